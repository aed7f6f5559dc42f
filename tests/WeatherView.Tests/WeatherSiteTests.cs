/*
 * Checks that the weather parser fills today's day and night weather, the feels-like figures and
 * the future days for the configured city. Also checks the HTML reader's helpers for splitting
 * child elements, reading texts, URLs and attributes.
 */
using Xunit;

namespace WeatherView.Tests
{
    public class WeatherSiteTests
    {
        [Fact]
        public void GetSinaWeatherInfoReadsTodayAndTheNextDaysOfTheConfiguredCity()
        {
            RalrolioWeatherInfo info = RalrolioWeatherInfo.NewFutureWeatherInfo();
            // Fills the object it is given; the assertions read the fields straight from info.
            WeatherUtility.GetSinaWeatherInfo(info);

            Assert.Equal("5℃", info.DayWeather.Temperature);
            Assert.Equal("晴", info.DayWeather.WeatherType);
            Assert.Equal("北风 3-4级", info.DayWeather.Wind);
            // Icon widths tell the image sizes apart: 128 for today's day icon, 64 for the
            // feels-like image and 48 for each future day.
            Assert.Equal(128, info.DayWeather.WeatherIcon.Width);
            Assert.EndsWith("白天", info.DayWeather.DateString);
            Assert.Equal("-4℃", info.NightWeather.Temperature);
            Assert.Equal("多云", info.NightWeather.WeatherType);
            Assert.Equal("北风 1-2级", info.NightWeather.Wind);
            Assert.NotNull(info.NightWeather.WeatherIcon);
            Assert.Equal("体感温度", info.BodyFeelText);
            Assert.Equal("2℃", info.BodyFeelTemperature);
            Assert.Equal(64, info.BodyFeelImage.Width);

            Assert.Equal(4, info.FutureWeatherInfos.Count);
            RalrolioWeather next = info.FutureWeatherInfos[2].NightWeather;
            Assert.Equal("小雪", next.WeatherType);
            Assert.Equal("-6℃", next.Temperature);
            Assert.Equal("北风 3-4级", next.Wind);
            Assert.Equal("夜间", next.DayStatus);
            Assert.Equal(48, next.WeatherIcon.Width);
            // Index 2 is expected to fall three days after today, and its night entry to share the
            // day entry's DateString.
            Assert.Equal(System.DateTime.Today.AddDays(3), next.Date.Date);
            Assert.Equal(info.FutureWeatherInfos[2].DayWeather.DateString, next.DateString);
        }

        [Fact]
        public void HtmlElementReaderSplitsChildrenReadsTextsAndUrls()
        {
            // The children are separated by CR, LF, tab and space, which the split is expected to
            // drop, while nested tags stay inside their own child's text.
            string html = "<div class=\"list\">\r\n\t<p>a<br>b</p> <div><img src=\"x\"/><span> c </span></div></div>";

            Assert.Equal(new[] { "<p>a<br>b</p>", "<div><img src=\"x\"/><span> c </span></div>" },
                HtmlElementReader.GetSubElementOuterTexts(html));
            // A br inside the element splits its text into separate values.
            Assert.Equal(new[] { "a", "b" }, HtmlElementReader.GetElementValueArray(html, "<p"));
            Assert.Empty(HtmlElementReader.GetElementOuterText(html, "<table"));
            // URL( is matched without regard to case and the text up to the closing parenthesis is
            // returned; a style with no url gives an empty result.
            Assert.Equal("a.png", HtmlElementReader.GetUrl("background:URL(a.png) no-repeat"));
            Assert.Empty(HtmlElementReader.GetUrl("color:red"));
            // Attribute names match without regard to case, and a single-quoted value keeps its
            // inner space.
            Assert.Equal("x y", HtmlElementReader.GetElementPropertyValue("<div title='x y'>t</div>", "TITLE"));

            // A self-closing child ends at its own '>', "<br/>" closes nothing, and a last child
            // that never closes ends the split.
            Assert.Equal(new[] { "<img src=\"x\"/>", "<p>a<br/>b</p>" },
                HtmlElementReader.GetSubElementOuterTexts("<div><img src=\"x\"/><p>a<br/>b</p><br></div>"));
        }
    }
}
