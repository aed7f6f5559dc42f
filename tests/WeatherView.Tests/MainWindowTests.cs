/*
 * Checks the main window's tab strip, which is expected to raise SelectedTabChanged once per real
 * change and put only the chosen tab's control in the center panel. Also checks PanelEx painting,
 * which should leave the parent's color showing where border edges are left undrawn.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dalbetra.Windows.Forms;
using WELROFEN.Library.Controls;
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
                // Records each tab the event reports, so the list shows both the order and the
                // count of events.
                strip.SelectedTabChanged += (sender, e) => raised.Add(e.SelectedTab);

                // Assigning SelectedTab is expected to raise the event once and mark only that tab
                // as selected.
                strip.SelectedTab = option;
                Assert.Equal(new[] { option }, raised);
                Assert.IsType<CtrlOption>(center.Controls[0]);
                Assert.True(option.IsSelected);
                Assert.False(weather.IsSelected);

                about.PerformClick();
                Assert.Equal(new[] { option, about }, raised);
                Assert.IsType<CtrlAbout>(center.Controls[0]);
                // The previous tab's control is expected to be replaced, not stacked, leaving one
                // child.
                Assert.Single(center.Controls);

                // Choosing the selected tab again changes nothing.
                strip.SelectedTab = about;
                Assert.Equal(2, raised.Count);

                // Expected to switch back to the options tab, whose Tag holds the control shown
                // for it.
                frm.ShowOptionItemOnly();
                Assert.Same(option.Tag, center.Controls[0]);
                Assert.False(about.IsSelected);
            }
        }

        [Fact]
        public void PanelExRunsPaintHandlersAndCoversTheUndrawnEdgesOfA3DBorder()
        {
            using (Form form = new Form())
            using (PanelEx panel = new PanelEx())
            using (Bitmap image = new Bitmap(20, 20))
            using (Graphics g = Graphics.FromImage(image))
            {
                // A yellow parent background makes uncovered pixels easy to spot.
                form.BackColor = Color.Yellow;
                form.Controls.Add(panel);
                panel.Size = new Size(20, 20);
                panel.BorderStyle = PanelBorderStyle.Sunken;
                panel.UnDrawBorder = UnDrawBorder.Right | UnDrawBorder.Bottom;
                int painted = 0;
                panel.Paint += delegate { painted++; };

                // Calling OnPaint directly must still run the handlers added to Paint, which
                // painted counts.
                Raise(panel, "OnPaint", new PaintEventArgs(g, panel.ClientRectangle));
                Assert.Equal(1, painted);
                // (18, 10) is near the right edge and (10, 18) near the bottom edge of the 20 by
                // 20 panel, where a border would otherwise be drawn.
                Assert.Equal(Color.Yellow.ToArgb(), image.GetPixel(18, 10).ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), image.GetPixel(10, 18).ToArgb());
            }
        }
    }
}
