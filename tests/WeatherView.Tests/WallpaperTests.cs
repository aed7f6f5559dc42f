/*
 * Exercises wallpaper handling against the current user's desktop registry key, which SetDesktop
 * deletes and rebuilds with only the values a test passes. Covers painting weather over the
 * wallpaper and the layout values left afterwards, reading the layout back, zoom sizing and lunar
 * date names.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WeatherView.Tests
{
    public class WallpaperTests
    {
        private const string DesktopKey = @"Control Panel\Desktop";

        private static void SetDesktop(string wallpaper, string style, string tile)
        {
            // Deleting the key first, with false so a missing key raises no error, means a value
            // passed as null is truly absent.
            Registry.CurrentUser.DeleteSubKey(DesktopKey, false);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(DesktopKey))
            {
                if (wallpaper != null) key.SetValue("Wallpaper", wallpaper);
                if (style != null) key.SetValue("WallpaperStyle", style);
                if (tile != null) key.SetValue("TileWallpaper", tile);
            }
        }

        [Fact]
        public void ShowWeatherToWallPaperPaintsTheWeatherOverTheWallpaperAndResetsTheStyle()
        {
            // A plain dark green picture, so any pixel that isn't green must come from the weather
            // drawing.
            string picture = Path.GetFullPath("desktop.png");
            using (Bitmap image = new Bitmap(64, 48))
            {
                using (Graphics g = Graphics.FromImage(image))
                    g.Clear(Color.DarkGreen);
                image.Save(picture, ImageFormat.Png);
            }
            // Style "2" with tile "0" reads as Streched, and the check at a quarter of the screen
            // width expects the green to be there.
            SetDesktop(picture, "2", "0");
            string wallpaper = Path.Combine(Path.GetTempPath(), "WeatherWallpaper.bmp");
            // Deleted first so the file opened below must be the one this call writes.
            File.Delete(wallpaper);

            WeatherUtility.ShowWeatherToWallPaper();

            Rectangle screen = Screen.PrimaryScreen.Bounds;
            using (Bitmap wall = new Bitmap(wallpaper))
            {
                Assert.Equal(screen.Size, wall.Size);
                Assert.Equal(Color.DarkGreen.ToArgb(), wall.GetPixel(screen.Width / 4, screen.Height / 2).ToArgb());
                // The day icon's top-left corner, 10 pixels in from the top right.
                Assert.NotEqual(Color.DarkGreen.ToArgb(), wall.GetPixel(screen.Width - 128 - 10 + 4, 14).ToArgb());
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(DesktopKey))
            {
                // After painting, both layout values are expected to be "0".
                Assert.Equal("0", key.GetValue("WallpaperStyle"));
                Assert.Equal("0", key.GetValue("TileWallpaper"));
            }

            using (Bitmap small = new Bitmap(8, 8))
                WallpaperUtility.SetWallpaper(small, ImageLayoutPos.Tiled);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(DesktopKey))
                Assert.Equal("1", key.GetValue("TileWallpaper"));
        }

        [Theory]
        [InlineData("1", "2", ImageLayoutPos.Tiled)]
        [InlineData("0", "2", ImageLayoutPos.Streched)]
        [InlineData("0", "10", ImageLayoutPos.Zoom)]
        [InlineData(null, null, ImageLayoutPos.Centre)]
        public void WallpaperInfoReadsTheLayoutFromTheDesktopSettings(string tile, string style, ImageLayoutPos expected)
        {
            // Wallpaper is never set, so the path should come back empty; the null row leaves tile
            // and style unset as well, which gives Centre.
            SetDesktop(null, style, tile);
            RalrolioWallpaperInfo info = RalrolioWallpaperInfo.GetWallpaperInfoFromRegistTable();
            Assert.Equal(expected, info.ImageLayoutPos);
            Assert.Equal(string.Empty, info.WallPaperDirectory);
        }

        /// <summary>
        /// Zoom is expected to fit the picture into 1920 by 1080 from the top-left corner, keeping
        /// its aspect and never enlarging it. For example, 1000 by 2000 scales by 1080 / 2000 =
        /// 0.54 to 540 by 1080, 3840 by 2160 scales by 0.5, and 100 by 50 stays as it is.
        /// </summary>
        [Theory]
        [InlineData(1000, 2000, 540, 1080)]
        [InlineData(3840, 2160, 1920, 1080)]
        [InlineData(100, 50, 100, 50)]
        public void ZoomShrinksToFitKeepingTheAspectAndNeverEnlarges(int width, int height, int zoomedWidth, int zoomedHeight)
        {
            using (Bitmap picture = new Bitmap(width, height))
            using (Bitmap screen = new Bitmap(1920, 1080))
            {
                using (Graphics g = Graphics.FromImage(picture))
                    g.Clear(Color.Red);
                using (Graphics g = Graphics.FromImage(screen))
                {
                    g.Clear(Color.White);
                    new WeatherImageHelper().DrawBroundImage(g, picture, new Rectangle(0, 0, 1920, 1080), ImageLayoutPos.Zoom);
                }
                // Red just inside the expected corner and white two pixels past an edge pin the
                // size; each edge check is skipped where the picture fills that whole side.
                Assert.Equal(Color.Red.ToArgb(), screen.GetPixel(zoomedWidth - 3, zoomedHeight - 3).ToArgb());
                if (zoomedWidth < 1920)
                    Assert.Equal(Color.White.ToArgb(), screen.GetPixel(zoomedWidth + 2, zoomedHeight / 2).ToArgb());
                if (zoomedHeight < 1080)
                    Assert.Equal(Color.White.ToArgb(), screen.GetPixel(zoomedWidth / 2, zoomedHeight + 2).ToArgb());
            }
        }

        /// <summary>
        /// Each row gives a Gregorian date and its expected lunar name: month and day, a leap-month
        /// prefix where it applies, and a festival after a space.
        /// </summary>
        [Theory]
        [InlineData(2026, 2, 17, "正月初一 春节")]
        [InlineData(2026, 12, 13, "冬月初五")]
        [InlineData(2026, 2, 16, "腊月廿九 除夕")]
        [InlineData(2025, 7, 25, "闰六月初一")]
        [InlineData(2025, 8, 23, "七月初一")]
        public void LunarDateNamesMonthDayLeapMonthAndFestival(int year, int month, int day, string expected)
        {
            RalrolioWeather weather = new RalrolioWeather();
            weather.Date = new DateTime(year, month, day);
            Assert.Equal(expected, weather.GetCNDate());
        }
    }
}
