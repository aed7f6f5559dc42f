/*
 * Renders the current-day weather control to bitmaps and compares regions with a blank render to
 * see which areas were drawn. Day weather goes in the left of the top band, night weather in the
 * right, and four future columns below; config switches turn areas on and off. The config flags
 * are shared, so the test restores them.
 */
using System.Drawing;
using Xunit;
using static WeatherView.Tests.TestSupport;

namespace WeatherView.Tests
{
    public class WeatherViewTests
    {
        /// <summary>
        /// Each call gives a fresh bitmap of the control's current look for Differs to compare
        /// pixel by pixel.
        /// </summary>
        private static Bitmap Render(CtrlCurrentDayWeatherView view)
        {
            Bitmap image = new Bitmap(view.Width, view.Height);
            view.DrawToBitmap(image, new Rectangle(Point.Empty, view.Size));
            return image;
        }

        [Fact]
        public void ViewDrawsDayNightAndFutureAreasAndNoNightAreaWhenItIsSwitchedOff()
        {
            RalrolioWeatherInfo info = RalrolioWeatherInfo.NewFutureWeatherInfo();
            WeatherUtility.GetSinaWeatherInfo(info);
            RalrolioConfigInfo config = RalrolioConfigInfo.GetConfig();
            bool showNight = config.ShowNightWeather, showFuture = config.ShowFutureWeather;
            // The right half of the 612-wide view, 24 pixels down and 160 high, is where night
            // weather is expected.
            Rectangle night = new Rectangle(306, 24, 306, 160);
            try
            {
                config.ShowNightWeather = true;
                config.ShowFutureWeather = true;
                using (CtrlCurrentDayWeatherView view = new CtrlCurrentDayWeatherView())
                {
                    view.Size = new Size(612, 400);
                    Bitmap background = Render(view);
                    view.DrawCurrentDayWeather();
                    // With no weather info set, drawing is expected to leave the control as it
                    // was.
                    Assert.False(Differs(background, Render(view), new Rectangle(Point.Empty, view.Size)));

                    view.WeatherInfo = info;
                    view.DrawCurrentDayWeather();
                    Bitmap drawn = Render(view);
                    Assert.True(Differs(background, drawn, new Rectangle(0, 24, 306, 160)));
                    Assert.True(Differs(background, drawn, night));
                    // The area from y 190 to 400 is split into four columns of 153 pixels, 4 × 153
                    // = 612, one per future day, and each is expected to change.
                    for (int i = 0; i < 4; i++)
                        Assert.True(Differs(background, drawn, new Rectangle(i * 153, 190, 153, 210)));

                    config.ShowNightWeather = false;
                    view.DrawCurrentDayWeather();
                    // The night area was drawn before, so matching the blank render again shows
                    // each redraw starts from a clear background.
                    Assert.False(Differs(background, Render(view), night));

                    // Without a night icon the night text still goes to the night area.
                    config.ShowNightWeather = true;
                    info.NightWeather.WeatherIcon = null;
                    view.DrawCurrentDayWeather();
                    Assert.True(Differs(background, Render(view), night));
                }
            }
            finally
            {
                config.ShowNightWeather = showNight;
                config.ShowFutureWeather = showFuture;
            }
        }
    }
}
