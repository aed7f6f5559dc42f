/*
 * Builds the weather data by scraping the city's forecast page. The page is downloaded for the
 * configured city, HtmlElementReader cuts out today's block and the future-days list, and the day,
 * night and future entries are filled from the text and image URLs inside them. Today's entries
 * and future entries are parsed by separate helpers because their markup holds values in different
 * positions. Parsing helpers catch their own exceptions and write them to the console, leaving
 * unset any fields they did not reach, while download errors propagate. It also checks for an
 * Internet connection and renders the weather into a centred desktop wallpaper.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using WeatherView.Properties;

namespace WeatherView
{
    public static class WeatherUtility
    {
        /// <summary>
        /// Native WinINet call. GetConnectedState ignores the flags it writes back and uses only
        /// the returned bool.
        /// </summary>
        [DllImport("winInet.dll")]
        private extern static bool InternetGetConnectedState(ref int dwFlag, int dwReserved);

        /// <summary>
        /// 将天气图片生成壁纸
        /// </summary>
        public static void ShowWeatherToWallPaper()
        {
            WeatherImageHelper helper = new WeatherImageHelper();
            helper.WeatherInfo = RalrolioWeatherInfo.GetInstance();

            // Renders from the shared RalrolioWeatherInfo instance as it stands at this moment.
            Image wallimage = helper.DrawWallpaperImage();
     
            ImageLayoutPos pos = ImageLayoutPos.Centre;
            WallpaperUtility.SetWallpaper(wallimage, pos);
        }
 
        /// <summary>
        /// 获取新浪的天气页面
        /// </summary>
        /// <param name="city"></param>
        /// <returns></returns>
        public static string GetWeatherUrl(string city)
        {
            // The city name is percent-encoded from its GB2312 bytes, the same query that
            // GetSinaWeatherPage builds for its request.
            string content = HttpUtility.UrlEncode(city, Encoding.GetEncoding("GB2312"));
            string url = "http://php.weather.sina.com.cn/search.php?city=" + content;
            return url;
        }

        /// <summary>
        /// 检测网络是否已连接
        /// </summary>
        /// <returns></returns>
        public static bool GetConnectedState()
        {
            int dwFlag = 0;
            return WeatherUtility.InternetGetConnectedState(ref dwFlag, 0);
        }
     

        /// <summary>
        /// 获取新浪城市天气信息
        /// </summary>
        public static void GetSinaWeatherInfo(RalrolioWeatherInfo info)
        {
            // Marker that locates today's block; the day and night sections are then searched only
            // inside that block.
            string startAreaMode = "<div class=\"mod_today clearfix\">";
            RalrolioConfigInfo cinfo = RalrolioConfigInfo.GetConfig();
            string content = GetSinaWeatherPage(cinfo.City);
            string todayWeatherHtml = HtmlElementReader.GetElementOuterText(content, startAreaMode);
            //当天白天天气---------------------
            string dayWeatherDivId = "<div class=\"day\"";
            string dayWeatherHtml = HtmlElementReader.GetElementOuterText(todayWeatherHtml, dayWeatherDivId);
            //体感温度
            info.BodyFeelImage = GetUrlImage(dayWeatherHtml, "<div style=");
            RalrolioWeather day = new RalrolioWeather();
            info.DayWeather = day;
            day.DateString = string.Concat(HtmlElementReader.GetElementValueArray(dayWeatherHtml, "<h"));
            day.Date = DateTime.Now;
            day.WeatherIcon = GetUrlImage(dayWeatherHtml, "<div title=");
            // Must follow the assignment to info.DayWeather, because GetCurrentDayWeatherDetail
            // picks its target from info by weather type.
            GetCurrentDayWeatherDetail(dayWeatherHtml, info, WeatherType.Day);
            //当天夜晚天气---------------------
            string nightWeatherDivId = "<div class=\"night\"";
            string nightWeatherHtml = HtmlElementReader.GetElementOuterText(todayWeatherHtml, nightWeatherDivId);
            RalrolioWeather night = new RalrolioWeather();
            info.NightWeather = night;
            night.DateString = string.Concat(HtmlElementReader.GetElementValueArray(nightWeatherHtml, "<h"));
            night.Date = DateTime.Now;
            night.WeatherIcon = GetUrlImage(nightWeatherHtml, "<div title=");
            GetCurrentDayWeatherDetail(nightWeatherHtml, info, WeatherType.Night);
            //未来几天天气--------------
            string featuerWeatherStartLabel = "<div class=\"weather_list clearfix";
            string featuerWeatherHtml = HtmlElementReader.GetElementOuterText(content, featuerWeatherStartLabel);
            // Each child element of the list is one future day.
            string[] mutilElementTexts = HtmlElementReader.GetSubElementOuterTexts(featuerWeatherHtml);
            int index = 0;
            foreach (string elementText in mutilElementTexts)
            {
                RalrolioWeatherInfo fweatherInfo = RalrolioWeatherInfo.NewFutureWeatherInfo();
                // Entries are appended to FutureWeatherInfos, which this method never clears.
                info.FutureWeatherInfos.Add(fweatherInfo);
                // The pre-increment makes the first index 1, so the first future entry is dated
                // tomorrow.
                GetFutureWeatherInfo(fweatherInfo, elementText, ++index);
            }
        }

        private static void GetFutureWeatherInfo(RalrolioWeatherInfo fweatherInfo, string elementText,int index)
        {
            // Expects at least three children: the date heading, then the day part, then the night
            // part. Fewer throw IndexOutOfRangeException, which neither this method nor
            // GetSinaWeatherInfo catches.
            string[] currentDayElementTexts = HtmlElementReader.GetSubElementOuterTexts(elementText);                   
            //白天天气
            RalrolioWeather dayWeather = GetFutuerWeatherDetail(currentDayElementTexts[1]);
            dayWeather.Date = DateTime.Now.AddDays(index);
            dayWeather.DateString = string.Concat(HtmlElementReader.GetElementValueArray(currentDayElementTexts[0], "<h4"));
            fweatherInfo.DayWeather = dayWeather;
            //夜晚天气
            RalrolioWeather nightWeather = GetFutuerWeatherDetail(currentDayElementTexts[2]);
            nightWeather.Date = DateTime.Now.AddDays(index);
            // The night entry reuses the day's date heading, since each day has a single heading.
            nightWeather.DateString = dayWeather.DateString;
            fweatherInfo.NightWeather = nightWeather;

        }

        private static RalrolioWeather GetFutuerWeatherDetail(string areaElementHtml)
        { 
            RalrolioWeather weather = new RalrolioWeather();

            // An exception leaves the later fields null but still returns the object. If the list
            // yields no items, the icon and DayStatus are set while WeatherType, Temperature and
            // Wind stay null.
            try
            {
                weather.WeatherIcon = GetUrlImage(areaElementHtml, "<div title=");
                weather.DayStatus = string.Concat(HtmlElementReader.GetElementValueArray(areaElementHtml, "<h5"));
                string[] weatherTexts = HtmlElementReader.GetElementValueArray(areaElementHtml, "<ul");
                // Values are positional: type first, then temperature, then two wind parts joined
                // with a space. With three items only type and temperature are set.
                weather.WeatherType = weatherTexts[0];
                if (weatherTexts.Length > 1)
                {
                    weather.Temperature = weatherTexts[1];
                }
              
                if (weatherTexts.Length > 3)
                {
                    weather.Wind = string.Join(" ", weatherTexts[2], weatherTexts[3]);
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return weather;
        }

        private static void GetCurrentDayWeatherDetail(string areaElementHtml, RalrolioWeatherInfo info, WeatherType wType)
        {
            try
            { 
                string[] texts = HtmlElementReader.GetElementValueArray(areaElementHtml, "<ul class");
                // The caller has already placed this target object in info.
                RalrolioWeather weather = wType == WeatherType.Day ? info.DayWeather : info.NightWeather;
                SetWeather(texts, weather);
                // Only a day block with exactly five items carries feels-like values, at positions
                // 1 and 2; SetWeather has already taken positions 0, 3 and 4.
                if (texts.Length == 5 && wType == WeatherType.Day)
                {
                    //体感文字
                    info.BodyFeelText = texts[1];
                    //体感温度
                    info.BodyFeelTemperature = texts[2];
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        /// <summary>
        /// Temperature comes from the first item, and type and wind from the last two, so with five
        /// items these are 0, 3 and 4. Fewer than two items throw, and the caller catches and logs
        /// that.
        /// </summary>
        private static void SetWeather(string[] texts,RalrolioWeather weather)
        {
            weather.Temperature = texts[0];       
            weather.WeatherType = texts[texts.Length - 2];
            weather.Wind = texts[texts.Length - 1];
        }

        /// <summary>
        /// Returns null when no matching element is found or when finding or downloading the image
        /// fails.
        /// </summary>
        private static Image GetUrlImage(string sourceHtml, 
            string firstSearchStr)
        {
            Image image =null;
            try
            {          
                string imageDiv = HtmlElementReader.GetElementOuterText(sourceHtml, firstSearchStr);
                if (!string.IsNullOrWhiteSpace(imageDiv))
                {                       
                    string imageUrl = HtmlElementReader.GetUrl(imageDiv);
                    image = HtmlElementReader.GetImagefromUrl(imageUrl);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return image;        
        }


        public static string GetSinaWeatherPage(string city)
        {
            string pageText = string.Empty;
            string content = HttpUtility.UrlEncode(city, Encoding.GetEncoding("GB2312"));
            string url = "http://php.weather.sina.com.cn/search.php?city=" + content;
            HttpWebRequest web_request = (HttpWebRequest)HttpWebRequest.Create(url);
            // Exceptions from the request and response are not caught here, so they reach the
            // caller of GetSinaWeatherInfo.
            HttpWebResponse response = (HttpWebResponse)web_request.GetResponse();
            Stream stream = response.GetResponseStream();
            // Decodes with Encoding.Default, the system's default code page on .NET Framework,
            // rather than any charset the response declares.
            StreamReader reader = new StreamReader(stream, Encoding.Default);
            pageText = reader.ReadToEnd();
            reader.Close();
            stream.Close();
            response.Close();
            return pageText;
        }
    }
}
