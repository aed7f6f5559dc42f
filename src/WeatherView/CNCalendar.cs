/*
 * Converts a Gregorian date to a Chinese lunar month, day and festival name. The constructor reads
 * year, month, day and leap month once from a shared ChineseLunisolarCalendar into readonly
 * fields, and GetLunarHolDayName formats them, appending the festival from GetHoliday.
 */
using System;
using System.Globalization;

namespace WeatherView
{
    /// <summary>
    /// 农历：把公历日期换算为农历月、日和节日。
    /// </summary>
    public class CNCalendar
    {
        private const string MonthNames = "正二三四五六七八九十冬腊";
        private static readonly string[] s_DayNames = {
            "初一", "初二", "初三", "初四", "初五", "初六", "初七", "初八", "初九", "初十",
            "十一", "十二", "十三", "十四", "十五", "十六", "十七", "十八", "十九", "二十",
            "廿一", "廿二", "廿三", "廿四", "廿五", "廿六", "廿七", "廿八", "廿九", "三十" };

        private static readonly ChineseLunisolarCalendar s_Calendar = new ChineseLunisolarCalendar();

        private readonly int m_Month;
        private readonly int m_Day;
        private readonly bool m_IsLeapMonth;
        private readonly bool m_IsLastDayOfYear;

        public CNCalendar(DateTime date)
        {
            int year = s_Calendar.GetYear(date);
            int month = s_Calendar.GetMonth(date);
            int leapMonth = s_Calendar.GetLeapMonth(year);
            m_Day = s_Calendar.GetDayOfMonth(date);
            // In a year with a leap month, GetMonth counts it: leap month 7 is the leap sixth month.
            m_IsLeapMonth = leapMonth > 0 && month == leapMonth;
            // Months from the leap month on shift back by one: in a year whose leap month is 7,
            // month 7 becomes the sixth (flagged leap) and month 8 the seventh.
            m_Month = leapMonth > 0 && month >= leapMonth ? month - 1 : month;
            // True when the next day falls in another lunar year, which marks New Year's Eve for
            // GetHoliday.
            m_IsLastDayOfYear = s_Calendar.GetYear(date.AddDays(1)) != year;
        }

        /// <summary>
        /// 农历月日，如“冬月初五”“闰六月初一”；是农历节日时后跟节日名，如“正月初一 春节”。
        /// </summary>
        public string GetLunarHolDayName()
        {
            // Month and day are 1-based and index the name tables directly: month 12, day 8 gives
            // 腊月初八.
            string name = (m_IsLeapMonth ? "闰" : "") + MonthNames[m_Month - 1] + "月" + s_DayNames[m_Day - 1];
            string holiday = GetHoliday();
            return holiday == null ? name : name + " " + holiday;
        }

        private string GetHoliday()
        {
            // Checked before the leap test, so the year's last day is named whatever its month.
            if (m_IsLastDayOfYear)
                return "除夕";
            if (m_IsLeapMonth)
                return null;
            // Month and day are packed as month×100+day: eighth month, day 15 gives 815.
            switch (m_Month * 100 + m_Day)
            {
                case 101: return "春节";
                case 115: return "元宵节";
                case 202: return "龙抬头";
                case 505: return "端午节";
                case 707: return "七夕";
                case 715: return "中元节";
                case 815: return "中秋节";
                case 909: return "重阳节";
                case 1208: return "腊八节";
                case 1223: return "小年";
                default: return null;
            }
        }
    }
}
