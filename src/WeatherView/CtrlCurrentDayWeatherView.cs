/*
 * Renders weather data into an off-screen bitmap and paints it under a title label that forwards
 * its mouse events. DrawCurrentDayWeather has WeatherImageHelper draw the day, and per the config
 * the night and future days, then swaps in the new image and invalidates; OnPaint only copies it.
 * The control owns m_WeatherImage and disposes it on replacement and in Dispose.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WeatherView
{
    /// <summary>
    /// 天气预报视图：上半部左边是当天白天的天气，右边是夜晚的天气，下半部是未来几天的天气。
    /// 拖动标题栏时引发 TitleMouseDown 和 TitleMouseMove。
    /// </summary>
    public partial class CtrlCurrentDayWeatherView : UserControl
    {
        /// <summary>
        /// Y offset where the row of future-day panels starts.
        /// </summary>
        private const int FutureWeatherTop = 190;
        private Image m_WeatherImage;

        public CtrlCurrentDayWeatherView()
        {
            InitializeComponent();
        }

        public RalrolioWeatherInfo WeatherInfo { get; set; }

        public event MouseEventHandler TitleMouseDown;
        public event MouseEventHandler TitleMouseMove;

        /// <summary>
        /// 按当前配置绘制 WeatherInfo；WeatherInfo 为 null 时不绘制。
        /// </summary>
        public void DrawCurrentDayWeather()
        {
            if (WeatherInfo == null)
            {
                return;
            }

            RalrolioConfigInfo config = RalrolioConfigInfo.GetConfig();
            WeatherImageHelper helper = new WeatherImageHelper();
            helper.WeatherInfo = WeatherInfo;
            // Sized to the control when this runs, so the picture follows the size at the last
            // call.
            Image image = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                // Day and night sections start 10 pixels under the title; the night half begins at
                // the horizontal center plus 20.
                int top = lblTitle.Bottom + 10;
                helper.DrawCurrentDayWeather(g, WeatherInfo, new Point(20, top));
                if (config.ShowNightWeather)
                {
                    helper.DrawCurrentNightWeather(g, WeatherInfo, new Point(Width / 2 + 20, top));
                }

                int count = WeatherInfo.FutureWeatherInfos.Count;
                if (config.ShowFutureWeather && count > 0)
                {
                    // DrawFutureWeather resets the transform, so each day is drawn on its own image.
                    Size size = new Size(Width / count, Height - FutureWeatherTop);
                    g.ResetTransform();
                    // Column i is drawn at x = i×width: with 612 pixels and 4 days the 153-pixel
                    // columns start at 0, 153, 306 and 459, each 400−190 = 210 high.
                    for (int i = 0; i < count; i++)
                    {
                        using (Bitmap dayImage = new Bitmap(size.Width, size.Height))
                        {
                            using (Graphics dayGraphics = Graphics.FromImage(dayImage))
                            {
                                helper.DrawFutureWeather(dayGraphics, WeatherInfo.FutureWeatherInfos[i], new Rectangle(Point.Empty, size));
                            }
                            g.DrawImage(dayImage, new Rectangle(new Point(i * size.Width, FutureWeatherTop), size));
                        }
                    }
                }
            }

            // The old image is released only after the new one is complete, so the control always
            // holds a finished picture.
            if (m_WeatherImage != null)
            {
                m_WeatherImage.Dispose();
            }
            m_WeatherImage = image;
            // Passing true also invalidates the title label, whose transparent background shows
            // the new picture.
            Invalidate(true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_WeatherImage != null)
            {
                e.Graphics.DrawImage(m_WeatherImage, 0, 0, m_WeatherImage.Width, m_WeatherImage.Height);
            }
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Re-raised with this control as sender; the coordinates in e stay relative to the
            // label.
            if (TitleMouseDown != null) TitleMouseDown(this, e);
        }

        private void lblTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (TitleMouseMove != null) TitleMouseMove(this, e);
        }
    }
}
