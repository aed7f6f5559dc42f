/*
 * Plain data holder for one half-day forecast, with a helper that looks up the lunar holiday name
 * for its Date.
 */
using System.Drawing;
using System;

namespace WeatherView
{
    public class RalrolioWeather
    {
        public DateTime Date
        {
            get;
            set;
        }

        public string DayStatus { get; set; }

        public string DateString { get; set; }

        public string WeatherType { get; set; }

        public Image WeatherIcon { get; set; }

        public string Temperature { get; set; }

        public string Wind { get; set; }

        public string GetCNDate()
        {
            // Uses whatever Date holds, so Date has to be set first; an unset Date is
            // DateTime.MinValue.
            CNCalendar cal = new CNCalendar(Date);
            return cal.GetLunarHolDayName();
        }
    }
}
