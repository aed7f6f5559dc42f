/*
 * Holds the user's display settings. It reads them from the application configuration once and
 * caches them in a static field, and SaveConfig writes all six values back and replaces that
 * cache. A new object starts with a white font colour and AutoRun set to true, and GetConfig keeps
 * the white when the stored colour is missing or unreadable.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Text.RegularExpressions;

namespace WeatherView
{
    public class RalrolioConfigInfo
    {
        public RalrolioConfigInfo()
        {
            FontColor = Color.White;
            AutoRun = true;
        }

        public String City { get; set; }

        public bool ShowNightWeather { get; set; }

        public bool ShowFutureWeather { get; set; }

        public bool ShowCalendar { get; set; }

        public Color FontColor { get; set; }

        public bool AutoRun
        {
            get;
            set;
        }

        /// <summary>
        /// Key names are shared by loading and saving, so changing one leaves values stored under
        /// the old name unread.
        /// </summary>
        private static String s_City = "City";
        private static String s_ShowNightWeather = "ShowNightWeather";
        private static String s_ShowFutureWeather = "ShowFutureWeather";
        private static String s_FontColor = "FontColor";
        private static String s_ShowCalendar = "ShowCalendar";
        private static String s_AutoRun = "AutoRun";

        private static RalrolioConfigInfo s_RalrolioConfigInfo = null;

        private static object objLock = new object();

        #region 加载、保存配置
        /// <summary>
        /// Reads the configuration until a read succeeds. Later calls return the cached object,
        /// including one stored by SaveConfig.
        /// </summary>
        public static RalrolioConfigInfo GetConfig()
        {
            lock (objLock)
            {
                if (s_RalrolioConfigInfo == null)
                {
                    RalrolioConfigInfo info = new RalrolioConfigInfo();

                    info.City = ConfigUtility.GetAppConfig(s_City);

                    // Boolean.Parse accepts only true or false, ignoring case and surrounding
                    // whitespace, and throws on a missing or other value, which leaves the cache
                    // empty.
                    info.ShowFutureWeather = Boolean.Parse(ConfigUtility.GetAppConfig(s_ShowFutureWeather));
                    info.ShowNightWeather = Boolean.Parse(ConfigUtility.GetAppConfig(s_ShowNightWeather));
                    info.ShowCalendar = Boolean.Parse(ConfigUtility.GetAppConfig(s_ShowCalendar));
                    info.AutoRun = Boolean.Parse(ConfigUtility.GetAppConfig(s_AutoRun));

                    String color = ConfigUtility.GetAppConfig(s_FontColor);

                    if (!String.IsNullOrWhiteSpace(color))
                    {
                        try
                        {
                            // Every '#' is removed, and hex-only text is read as a 32-bit ARGB
                            // value. So FFFF0000 is opaque red, FF0000 has alpha 0, and more than
                            // eight digits overflow into the catch.
                            String value = Regex.Replace(color, "#", "");
                            String regexStr = @"^[A-Fa-f0-9]+$";
                            if (Regex.IsMatch(value, regexStr))//十六进制数值
                            {
                                int regValue = Int32.Parse(value, System.Globalization.NumberStyles.HexNumber);
                                info.FontColor = Color.FromArgb(regValue);
                            }
                            else
                            {
                                // Other text is taken as a known colour name such as Red, and an
                                // unknown name yields a colour whose ARGB value is 0.
                                info.FontColor = Color.FromName(color);
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }

                    // Cached only once every value has been read, so a failed read is retried.
                    s_RalrolioConfigInfo = info;
                }
            }
            return s_RalrolioConfigInfo;
        }

        public static void SaveConfig(RalrolioConfigInfo info)
        {
            Configuration config = ConfigUtility.GetConfiguration();

            ConfigUtility.UpdateAppConfig(s_City, info.City, config);
            ConfigUtility.UpdateAppConfig(s_ShowNightWeather, info.ShowNightWeather.ToString(), config);
            ConfigUtility.UpdateAppConfig(s_ShowFutureWeather, info.ShowFutureWeather.ToString(), config);
            // Written as ARGB hex without '#', for example white as FFFFFFFF, which the hex branch
            // of GetConfig reads back.
            ConfigUtility.UpdateAppConfig(s_FontColor, info.FontColor.ToArgb().ToString("X"), config);
            ConfigUtility.UpdateAppConfig(s_AutoRun, info.AutoRun.ToString(), config);
            ConfigUtility.UpdateAppConfig(s_ShowCalendar, info.ShowCalendar.ToString(), config);

            ConfigUtility.SaveConfig(config);

            // Set only after ConfigUtility.SaveConfig returns, so a failed save keeps the old
            // cache. The caller's own object is stored, so later changes to it show through
            // GetConfig.
            s_RalrolioConfigInfo = info;
        }
        #endregion

    }
}
