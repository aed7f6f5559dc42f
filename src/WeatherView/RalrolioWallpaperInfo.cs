/*
 * Holds the current user's wallpaper path, converted wallpaper path and layout. A static reader
 * fills them by opening the desktop registry key once and mapping its tile and style values to an
 * ImageLayoutPos. The constructor starts every field at an empty string or Centre, so a missing
 * key or value leaves that default.
 */
using Microsoft.Win32;

namespace WeatherView
{
    /// <summary>
    /// 当前用户的桌面墙纸设置，读自注册表 HKCU\Control Panel\Desktop。
    /// </summary>
    public class RalrolioWallpaperInfo
    {
        public RalrolioWallpaperInfo()
        {
            // The reader returns this object unchanged when the key is missing, so these empty
            // strings, not null, are what callers then get.
            ConvertedWallpaper = string.Empty;
            WallPaperDirectory = string.Empty;
            ImageLayoutPos = ImageLayoutPos.Centre;
        }

        /// <summary>
        /// Windows 保存的转换后的墙纸文件。
        /// </summary>
        public string ConvertedWallpaper { get; set; }

        /// <summary>
        /// 墙纸图片文件。
        /// </summary>
        public string WallPaperDirectory { get; set; }

        public ImageLayoutPos ImageLayoutPos { get; set; }

        /// <summary>
        /// TileWallpaper 为 "1" 时平铺；WallpaperStyle 为 "2" 时拉伸，"6"（适应）或 "10"（填充）
        /// 时缩放；其它为居中。没有的键或值使路径为空、布局为居中。
        /// </summary>
        public static RalrolioWallpaperInfo GetWallpaperInfoFromRegistTable()
        {
            RalrolioWallpaperInfo info = new RalrolioWallpaperInfo();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop"))
            {
                if (key == null)
                {
                    return info;
                }

                info.WallPaperDirectory = key.GetValue("Wallpaper", string.Empty).ToString();
                info.ConvertedWallpaper = key.GetValue("ConvertedWallpaper", string.Empty).ToString();
                string style = key.GetValue("WallpaperStyle", string.Empty).ToString();
                // TileWallpaper is checked first, so a "1" there wins over any style: tile "1"
                // with style "2" gives Tiled, not Streched.
                if (key.GetValue("TileWallpaper", string.Empty).ToString() == "1")
                {
                    info.ImageLayoutPos = ImageLayoutPos.Tiled;
                }
                else if (style == "2")
                {
                    info.ImageLayoutPos = ImageLayoutPos.Streched;
                }
                else if (style == "6" || style == "10")
                {
                    info.ImageLayoutPos = ImageLayoutPos.Zoom;
                }
            }
            return info;
        }
    }
}
