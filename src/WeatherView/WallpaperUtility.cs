using Microsoft;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace WeatherView
{
    public class WallpaperUtility
    {
        private static readonly string strWallFileName = Path.Combine(Path.GetTempPath(), "WeatherWallpaper.bmp");
        private static RalrolioWallpaperInfo s_WallpaperInfo;


        #region 静态构造函数
        /// <summary>
        /// Loads the wallpaper info from the registry once, the first time the class is used.
        /// </summary>
        static WallpaperUtility()
        {
            if (s_WallpaperInfo == null)
                s_WallpaperInfo = RalrolioWallpaperInfo.GetWallpaperInfoFromRegistTable();
        }
        #endregion

        #region 设置桌面
        /// <summary>
        /// The picture is saved as a bitmap at a fixed path in the temporary folder, overwriting
        /// any earlier file. The style is written before the system call so the wallpaper is
        /// applied with it.
        /// </summary>
        public static void SetWallpaper(Image wallPicture, ImageLayoutPos wallpaperPos)
        {
            //保存选中的壁纸，保存到固定位置
            wallPicture.Save(strWallFileName, ImageFormat.Bmp);

            //设置桌面图片样式
            SetWallpaperStyle(wallpaperPos);
            Win32Api.SystemParametersInfo(20, 0, strWallFileName, 0x2);
        }
        #endregion


        #region 设置桌面样式
        /// <summary>
        /// Tiled sets TileWallpaper to "1" and Streched sets WallpaperStyle to "2". Any other value
        /// leaves both at "0". The values are stored as strings.
        /// </summary>
        public static void SetWallpaperStyle(ImageLayoutPos wallpaperStyle)
        {
            string tile = "0";
            string WallpaperStyle = "0";
            if (wallpaperStyle == ImageLayoutPos.Tiled)
            {
                tile = "1";
            }
            else if (wallpaperStyle == ImageLayoutPos.Streched)
            {
                WallpaperStyle = "2";
            }

            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Control Panel\desktop", true);
            regKey.SetValue("TileWallpaper", tile);
            regKey.SetValue("WallpaperStyle", WallpaperStyle);
            regKey.Close();
        }
        #endregion

    }

}
