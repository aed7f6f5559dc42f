using System.Collections.Generic;
using System.Windows.Forms;
using Dalbetra.Windows.Forms;
using Xunit;
using static WeatherView.Tests.TestSupport;

namespace WeatherView.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void SelectingATabRaisesSelectedTabChangedAndShowsTheTabsControl()
        {
            using (FrmMain frm = new FrmMain())
            {
                TabStrip strip = Field<TabStrip>(frm, "tsMainToolbox");
                TabStripButton weather = Field<TabStripButton>(frm, "tsbtnWeatherView");
                TabStripButton option = Field<TabStripButton>(frm, "tsbtnOption");
                TabStripButton about = Field<TabStripButton>(frm, "tsbtnAbout");
                Control center = Field<Control>(frm, "pnlCenter");
                List<TabStripButton> raised = new List<TabStripButton>();
                strip.SelectedTabChanged += (sender, e) => raised.Add(e.SelectedTab);

                strip.SelectedTab = option;
                Assert.Equal(new[] { option }, raised);
                Assert.IsType<CtrlOption>(center.Controls[0]);
                Assert.True(option.IsSelected);
                Assert.False(weather.IsSelected);

                about.PerformClick();
                Assert.Equal(new[] { option, about }, raised);
                Assert.IsType<CtrlAbout>(center.Controls[0]);
                Assert.Single(center.Controls);

                // Choosing the selected tab again changes nothing.
                strip.SelectedTab = about;
                Assert.Equal(2, raised.Count);

                frm.ShowOptionItemOnly();
                Assert.Same(option.Tag, center.Controls[0]);
                Assert.False(about.IsSelected);
            }
        }
    }
}
