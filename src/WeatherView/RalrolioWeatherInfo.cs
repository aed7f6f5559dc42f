/*
 * Holds one set of weather readings and advice texts. A single shared instance is created and
 * filled by WeatherUtility.GetSinaWeatherInfo on first request, and further instances serve as the
 * entries of its FutureWeatherInfos list.
 */
using System.Collections.Generic;
using System.Drawing;

namespace WeatherView
{
    public class RalrolioWeatherInfo
    {
        private static object objLock = new object();
        private static RalrolioWeatherInfo s_WeatherInfo;

        private List<RalrolioWeatherInfo> m_FutureWeatherInfos = new List<RalrolioWeatherInfo>();

        private RalrolioWeatherInfo() { }

        public static RalrolioWeatherInfo GetInstance()
        {
            // The lock keeps concurrent first calls from creating or filling twice. The field is
            // set before filling, so if the fill throws, later calls return that instance without
            // filling it again.
            lock (objLock)
            {
                if (s_WeatherInfo == null)
                {
                    s_WeatherInfo = new RalrolioWeatherInfo();
                    WeatherUtility.GetSinaWeatherInfo(s_WeatherInfo);
                }
            }
            return s_WeatherInfo;
        }

        public List<RalrolioWeatherInfo> FutureWeatherInfos { get { return m_FutureWeatherInfos; } }

        /// <summary>
        /// With the constructor private, this is the only way other code can create an instance
        /// besides the shared one.
        /// </summary>
        public static RalrolioWeatherInfo NewFutureWeatherInfo()
        {
            return new RalrolioWeatherInfo();
        }

        public Image BodyFeelImage { get; set; }
        public string BodyFeelTemperature { get; set; }
        public string BodyFeelText { get; set; }

        public RalrolioWeather DayWeather { get; set; }
        public RalrolioWeather NightWeather { get; set; }
        public string Costume { get; set; }

        public string MorningExercise { get; set; }

        public string Comfort { get; set; }

        public string Cold { get; set; }

        public string CarWash { get; set; }

        public string Traffic { get; set; }

        public string Ultraviolet { get; set; }

        public string AirPollution { get; set; }
    }
}
