/*
 * Composes a desktop wallpaper bitmap the size of the primary screen: it loads a background
 * picture chosen from the wallpaper settings and lays it out by the configured layout. It then
 * paints the current weather panels on top. Drawing relies on shared transform state on the
 * Graphics: each panel method resets the transform and translates to its panel origin, and the
 * text helpers that follow draw relative to that origin. WeatherInfo must be set before any
 * drawing method runs, because every layout reads the day weather icon's size. Fonts and brushes
 * are created and disposed within each call.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace WeatherView
{
    public class WeatherImageHelper
    {
        /// <summary>
        /// Obtained once per instance, when the helper is constructed; font colour, city and which
        /// panels to show come from this object.
        /// </summary>
        RalrolioConfigInfo m_config = RalrolioConfigInfo.GetConfig();
        /// <summary>
        /// Also obtained once per instance; supplies the picture paths and the layout style for the
        /// background.
        /// </summary>
        RalrolioWallpaperInfo m_wallpaperInfo = RalrolioWallpaperInfo.GetWallpaperInfoFromRegistTable();

        public RalrolioWeatherInfo WeatherInfo { get; set; } //天气图绘制数据源

        /// <summary>
        /// 绘制桌面背景图
        /// </summary>
        public Image DrawWallpaperImage()
        {
            // The converted wallpaper is preferred, and the wallpaper path is the fallback; each
            // is used only if the file exists. If neither exists, no picture is drawn.
            string strWallpaperPath = string.Empty;//背景图路径

            if (!string.IsNullOrWhiteSpace(m_wallpaperInfo.ConvertedWallpaper) && System.IO.File.Exists(m_wallpaperInfo.ConvertedWallpaper))
            {
                strWallpaperPath = m_wallpaperInfo.ConvertedWallpaper;
            }
            else if (!string.IsNullOrWhiteSpace(m_wallpaperInfo.WallPaperDirectory) && System.IO.File.Exists(m_wallpaperInfo.WallPaperDirectory))
            {
                strWallpaperPath = m_wallpaperInfo.WallPaperDirectory;
            }

            Image image = null;
            // The picture is loaded only when a path was chosen and the wallpaper path is also
            // non-empty.
            if (!string.IsNullOrWhiteSpace(strWallpaperPath) && !string.IsNullOrWhiteSpace(m_wallpaperInfo.WallPaperDirectory))
            {
                image = Image.FromFile(strWallpaperPath);
            }

            // The canvas always matches the primary screen, whatever the picture's own size.
            Rectangle bound = this.GetScreanBound();
            Image img = new Bitmap(bound.Width, bound.Height);
            Graphics g = Graphics.FromImage(img);

            //填充桌面边框的颜色
            g.Clear(SystemColors.Desktop);

            // The picture goes down first so that the weather panels and their text are drawn over
            // it.
            DrawBroundImage(g, image, bound, m_wallpaperInfo.ImageLayoutPos);
            // Image.FromFile keeps the file open until the image is disposed, so it is released as
            // soon as it has been drawn; the returned bitmap belongs to the caller.
            if (image != null) image.Dispose();

            DrawWeatherImageAndInfo(g, bound);

            g.Dispose();
            return img;
        }

        /// <summary>
        /// If the day icon is missing, the method returns and the result is only the background.
        /// Positions are in screen pixels. For a 1920x1080 screen and a 300x300 icon, the day panel
        /// starts at (1610, 10), so its right edge sits 10 px from the screen edge. The night panel
        /// starts at (1610, 720).
        /// </summary>
        private void DrawWeatherImageAndInfo(Graphics g, Rectangle srcBounds)
        {
            Image weatherIcon = this.WeatherInfo.DayWeather.WeatherIcon;
            if (weatherIcon == null)
            {
                return;
            }

            Point position = new Point();
            int margin = 10;
            int weatherX = srcBounds.Width - weatherIcon.Width;
            int weatherY = srcBounds.Height - weatherIcon.Height;

            position.X = weatherX - margin;
            position.Y = margin;
            DrawCurrentDayWeather(g, this.WeatherInfo, position);

            // DrawCurrentDayWeather leaves the transform translated to the day panel's origin, so
            // the city block below is positioned inside that panel.
            if (m_config.ShowCalendar)
            {
                DrawCity(g, this.WeatherInfo, weatherIcon.Height - 10);
            }
            else
            {
                DrawCityOnly(g, this.WeatherInfo, m_config.City, position);
            }

            if (m_config.ShowNightWeather)
            {
                position.Y = weatherY - 6 * margin;
                DrawCurrentNightWeather(g, this.WeatherInfo, position);
            }

        }


        /// <summary>
        /// The day icon is drawn at (0, 40) and the night icon at (half the width, 40). The title
        /// is centred over the full width at y 6. Each column's text is then centred within its
        /// half, with the night column drawn by translating the origin to the midpoint.
        /// </summary>
        public void DrawFutureWeather(Graphics g, RalrolioWeatherInfo weatherInfo, Rectangle bound)
        {
            Point startpos = new Point();
            startpos.Y = 40;
            DrawFutureWeatherImage(g, weatherInfo.DayWeather, startpos);
            startpos.X = bound.Width / 2;
            DrawFutureWeatherImage(g, weatherInfo.NightWeather, startpos);

            g.ResetTransform();
            int weatherSplitPos = bound.Width / 2;
            string strTitle = weatherInfo.DayWeather.DateString;
            startpos.Y = 6;
            DrawFutureWeatherText(g, bound.Width, ref startpos, strTitle, 14);
            DrawFutureWeatherDayOrNightText(g, weatherInfo.DayWeather, weatherSplitPos, ref startpos,12); //y坐标不变
            g.ResetTransform();
            g.TranslateTransform(weatherSplitPos, 0);
            startpos.Y = 6;
            DrawFutureWeatherDayOrNightText(g, weatherInfo.NightWeather, weatherSplitPos, ref startpos, 12);
        }

        /// <summary>
        /// Rows stack downward from the incoming Y. Starting from 6, the day status is at 26, the
        /// weather type at 101 (leaving room for the icon), and the temperature at 116. Each
        /// space-separated wind part adds a row 15 px lower. All rows use size 12.
        /// </summary>
        private void DrawFutureWeatherDayOrNightText(Graphics g, RalrolioWeather weather, int boundWidth, ref Point offset, int ifontSize)
        {
            offset.Y += 20;
            DrawFutureWeatherText(g, boundWidth, ref offset, weather.DayStatus,12);

            offset.Y += 75;
            DrawFutureWeatherText(g, boundWidth, ref offset, weather.WeatherType, 12);

            offset.Y += 15;
            DrawFutureWeatherText(g, boundWidth, ref offset, weather.Temperature, 12);

            if (weather.Wind != null)
            {
                string[] winds = weather.Wind.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string wind in winds)
                {
                    offset.Y += 15;
                    DrawFutureWeatherText(g, boundWidth, ref offset, wind, 12);
                }
            }
        }

        /// <summary>
        /// Centres the text horizontally by writing the X into the caller's offset: with a width of
        /// 200 and text 80 px wide, X becomes 60. Blank text draws nothing and leaves the offset
        /// unchanged.
        /// </summary>
        private void DrawFutureWeatherText(Graphics g, int boundWidth, ref Point offset, string text, int ifontSize)
        {
            if (!string.IsNullOrWhiteSpace(text))
            {
                FontFamily fontFamily = new FontFamily("幼圆");
                Font font = new Font(fontFamily, ifontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                SizeF strSize = g.MeasureString(text, font);
                offset.X = (boundWidth - (int)strSize.Width) / 2;
                this.DrawText(g, text, font, offset);
                font.Dispose();
            }
        }

        private void DrawFutureWeatherImage(Graphics g, RalrolioWeather weather, Point offset)
        {
            g.ResetTransform();

            this.DrawWeatherImage(g, weather.WeatherIcon, offset);
        }

        /// <summary>
        /// 绘制指定天气日期当前晚上天气图
        /// </summary>
        public void DrawCurrentNightWeather(Graphics g, RalrolioWeatherInfo weatherInfo, Point offset)
        {
            g.ResetTransform();
            this.DrawWeatherImage(g, weatherInfo.NightWeather.WeatherIcon, offset);
            this.DrawWeatherText(g, weatherInfo.NightWeather);

            this.DrawNightTemperature(g, weatherInfo);
        }

        /// <summary>
        /// 绘制指定天气日期当前白天天气图
        /// </summary>
        public void DrawCurrentDayWeather(Graphics g, RalrolioWeatherInfo weatherInfo, Point offset)
        {
            g.ResetTransform();
            this.DrawWeatherImage(g, weatherInfo.DayWeather.WeatherIcon, offset);
            this.DrawWeatherText(g, weatherInfo.DayWeather);

            this.DrawDayTemperature(g, weatherInfo);
        }

        /// <summary>
        /// Right-aligns the city name to the day icon's right edge at y 6, in the current panel
        /// coordinates.
        /// </summary>
        private void DrawCityOnly(Graphics g, RalrolioWeatherInfo weatherInfo, string city, Point offset)
        {
            FontFamily fontFamily = new FontFamily("幼圆");
            Font font = new Font(fontFamily, 30.0f, FontStyle.Bold, GraphicsUnit.Pixel);

            SizeF cityDim = g.MeasureString(city, font);

            Point position = new Point();

            position.X = weatherInfo.DayWeather.WeatherIcon.Width - (int)cityDim.Width;
            position.Y += 6;
            DrawText(g, city, font, position);

            font.Dispose();
        }

        /// <summary>
        /// The text block starts at beginPosY + 20 and stacks downward: the city at size 24, then
        /// the title 29 px lower and the date 25 px lower. The weekday and lunar date each follow
        /// 21 px lower. Each line is centred on the day icon's width.
        /// </summary>
        private void DrawCity(Graphics g, RalrolioWeatherInfo weatherInfo, int beginPosY)
        {
            FontFamily fontFamily = new FontFamily("幼圆");
            Font font = new Font(fontFamily, 24.0f, FontStyle.Bold, GraphicsUnit.Pixel);

            SizeF textDim = g.MeasureString(m_config.City, font);

            Point postion = new Point();

            postion.X = (weatherInfo.DayWeather.WeatherIcon.Width - (int)textDim.Width) / 2;
            postion.Y += beginPosY + 20;
            DrawText(g, m_config.City, font, postion);
            font.Dispose();

            font = new Font(fontFamily, 20.0f, FontStyle.Bold, GraphicsUnit.Pixel);
            string title = "天气预报";

            textDim = g.MeasureString(title, font);
            postion.X = (weatherInfo.DayWeather.WeatherIcon.Width - (int)textDim.Width) / 2;
            postion.Y += 29;
            DrawText(g, title, font, postion);
            font.Dispose();

            //Solar date
            font = new Font(fontFamily, 16.0f, FontStyle.Bold, GraphicsUnit.Pixel);
            // The format prints the month and day without leading zeros.
            string source = WeatherInfo.DayWeather.Date.ToString("yyyy年M月d日");

            textDim = g.MeasureString(source, font);
            postion.X = (weatherInfo.DayWeather.WeatherIcon.Width - (int)textDim.Width) / 2;
            postion.Y += 25;
            DrawText(g, source, font, postion);

            //Day of Week
            string dayOfWeek = "星期" + "日一二三四五六".Substring((int)WeatherInfo.DayWeather.Date.DayOfWeek, 1);
            textDim = g.MeasureString(dayOfWeek, font);
            postion.X = (weatherInfo.DayWeather.WeatherIcon.Width - (int)textDim.Width) / 2;
            postion.Y += 21;
            DrawText(g, dayOfWeek, font, postion);

            //Lunar date
            string cnCalendar = "农历" + weatherInfo.DayWeather.GetCNDate();
            textDim = g.MeasureString(cnCalendar, font);
            postion.X = (weatherInfo.DayWeather.WeatherIcon.Width - (int)textDim.Width) / 2;
            postion.Y += 21;
            DrawText(g, cnCalendar, font, postion);

            font.Dispose();
        }

        /// <summary>
        /// The temperature is centred on the day icon's width, just below its vertical midpoint, so
        /// that the night layout lines up with the day one.
        /// </summary>
        private void DrawNightTemperature(Graphics g, RalrolioWeatherInfo weatherInfo)
        {
            FontFamily fontFamily = new FontFamily("幼圆");
            Font font = new Font(fontFamily, 30.0f, FontStyle.Bold, GraphicsUnit.Pixel);

            SizeF tempDim = g.MeasureString(weatherInfo.NightWeather.Temperature, font);

            Point position = new Point();
            position.Y += weatherInfo.DayWeather.WeatherIcon.Height / 2 + 6;
            position.X += (weatherInfo.DayWeather.WeatherIcon.Width - (int)tempDim.Width) / 2;
            this.DrawText(g, weatherInfo.NightWeather.Temperature, font, position);

            font.Dispose();
        }

        /// <summary>
        /// The temperature, the body-feel label and the body-feel value form one row. The row is
        /// centred on the icon's total width and then shifted 5 px right.
        /// </summary>
        private void DrawDayTemperature(Graphics g, RalrolioWeatherInfo weatherInfo)
        {
            FontFamily fontFamily = new FontFamily("幼圆");
            Font fontTemp = new Font(fontFamily, 30.0f, FontStyle.Bold, GraphicsUnit.Pixel);
            SizeF tempDim = g.MeasureString(weatherInfo.DayWeather.Temperature, fontTemp);

            Font fontFeelText = new Font(fontFamily, 16.0f, FontStyle.Bold, GraphicsUnit.Pixel);
            SizeF feelTextDim = g.MeasureString(weatherInfo.BodyFeelText, fontFeelText);

            Font fontFeelTemp = new Font(fontFamily, 20.0f, FontStyle.Bold, GraphicsUnit.Pixel);
            SizeF feelTempDim = g.MeasureString(weatherInfo.BodyFeelTemperature, fontFeelTemp);

            Point position = new Point();
            position.X += (weatherInfo.DayWeather.WeatherIcon.Width - (int)(tempDim.Width + feelTextDim.Width + feelTempDim.Width)) / 2 + 5;
            position.Y += weatherInfo.DayWeather.WeatherIcon.Height / 2 + 6;
            this.DrawText(g, weatherInfo.DayWeather.Temperature, fontTemp, position);

            // The label overlaps the temperature by 5 px and drops 14 px, because its font is
            // smaller. The value then rises 4 px, so the pieces sit on a similar baseline.
            position.X += (int)tempDim.Width - 5;
            position.Y += 14;
            this.DrawText(g, weatherInfo.BodyFeelText, fontFeelText, position);

            position.X += (int)feelTextDim.Width;
            position.Y -= 4;
            this.DrawText(g, weatherInfo.BodyFeelTemperature, fontFeelTemp, position);

            fontTemp.Dispose();
            fontFeelText.Dispose();
            fontFeelTemp.Dispose();
        }

        /// <summary>
        /// The date string is drawn at y 10. The weather type is drawn at icon height / 2 + 40 (168
        /// for a 256 px icon), with the wind 20 px below it. Both are centred on the icon's width.
        /// </summary>
        private void DrawWeatherText(Graphics g, RalrolioWeather weather)
        {
            FontFamily fontFamily = new FontFamily("幼圆");
            Font font = new Font(fontFamily, 20.0f, FontStyle.Bold, GraphicsUnit.Pixel);

            Point postion = new Point();
            // Without its own icon the weather is laid out by the day icon's size.
            Image icon = weather.WeatherIcon ?? this.WeatherInfo.DayWeather.WeatherIcon;

            postion.Y = 10;
            DrawText(g, weather.DateString, font, postion);

            font.Dispose();
            font = new Font(fontFamily, 16.0f, FontStyle.Bold, GraphicsUnit.Pixel);

            SizeF weatherStrDim = g.MeasureString(weather.WeatherType, font);
            postion.Y += icon.Height / 2 + 30;
            postion.X = (icon.Width - (int)weatherStrDim.Width) / 2;
            this.DrawText(g, weather.WeatherType, font, postion);

            weatherStrDim = g.MeasureString(weather.Wind, font);
            postion.X = (icon.Width - (int)weatherStrDim.Width) / 2;
            postion.Y += 20;
            this.DrawText(g, weather.Wind, font, postion);

            font.Dispose();

        }

        /// <summary>
        /// The shadow is drawn first, so the coloured text covers it. Blank strings draw neither.
        /// </summary>
        private void DrawText(Graphics g, string drawString, Font font, Point pos)
        {
            if (string.IsNullOrWhiteSpace(drawString))
                return;

            TextShadow shadow = new TextShadow();
            shadow.Distance = 5;
            shadow.Draw(g, drawString, font, pos);

            // The hint is set on the shared Graphics and stays in effect for later drawing on it.
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            Brush brush = new SolidBrush(m_config.FontColor);
            g.DrawString(drawString, font, brush, pos);
            brush.Dispose();
        }

        /// <summary>
        /// 绘制天气图
        /// </summary>
        /// <param name="g">图像</param>
        /// <param name="img">天气图</param>
        /// <param name="offset">绘制偏移量</param>
        private void DrawWeatherImage(Graphics g, Image img, Point offset)
        {
            // The translation is applied even with a null image, so the text drawn afterwards
            // still lands in its own panel.
            g.TranslateTransform(offset.X, offset.Y);
            if (img != null)
            {
                //矩形定义
                Rectangle bounds = new Rectangle(0, 0, img.Width, img.Height);
                //绘制背景图
                g.DrawImage(img, bounds, bounds, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// 绘制桌面背景图
        /// </summary>
        /// <param name="g">图像</param>
        /// <param name="orgImage">背景图</param>
        /// <param name="drawBounds">绘制边界</param>
        /// <param name="imageLayoutStyle">背景图像布局方式</param>
        public void DrawBroundImage(Graphics g, Image orgImage, Rectangle drawBounds, ImageLayoutPos imageLayoutStyle)
        {
            if (orgImage == null)
                return;

            if (imageLayoutStyle == ImageLayoutPos.Streched)
            {
                g.DrawImage(orgImage, drawBounds);
            }
            else if (imageLayoutStyle == ImageLayoutPos.Centre)
            {
                Point offset = Point.Empty;
                // Negative offsets arise when the picture is larger than the bounds, and they crop
                // it equally on both sides: a 2400 px wide picture on 1920 px starts at X -240.
                offset.X = (drawBounds.Width - orgImage.Width) / 2;
                offset.Y = (drawBounds.Height - orgImage.Height) / 2;
                g.DrawImage(orgImage, new Rectangle(offset, orgImage.Size));
            }
            else if (imageLayoutStyle == ImageLayoutPos.Tiled)
            {
                // The brush tiles from the Graphics origin, so tiles align with the canvas's
                // top-left corner.
                using (TextureBrush brush = new TextureBrush(orgImage))
                {
                    //Tile 水平垂直方向重复
                    brush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                    g.FillRectangle(brush, drawBounds);
                }
            }
            else if (imageLayoutStyle == ImageLayoutPos.Zoom)
            {
                // Zoom only shrinks the picture, keeps its aspect ratio and anchors it top-left.
                // For example, 3840x1600 in 1920x1080 scales by 0.5 to 1920x800. 1000x2000 in
                // 1920x1080 fails only the height check and becomes 540x1080. A picture that
                // already fits is drawn at its own size.
                double scale = 0;
                int imgWidth = orgImage.Width;
                int imgHeight = orgImage.Height;

                if (imgWidth > drawBounds.Width)
                {
                    scale = (double)drawBounds.Width / imgWidth;
                    imgWidth = (int)(imgWidth * scale);
                    imgHeight = (int)(imgHeight * scale);
                }

                if (imgHeight > drawBounds.Height)
                {
                    scale = (double)drawBounds.Height / imgHeight;
                    imgWidth = (int)(imgWidth * scale);
                    imgHeight = (int)(imgHeight * scale);
                }

                g.DrawImage(orgImage, new Rectangle(0, 0, imgWidth, imgHeight), new Rectangle(0, 0, orgImage.Width, orgImage.Height), GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// 获取主屏幕大小
        /// </summary>
        private Rectangle GetScreanBound()
        {
            // Only the primary monitor is measured, so other monitors do not affect the canvas
            // size.
            return Screen.PrimaryScreen.Bounds;
        }
    }

}
