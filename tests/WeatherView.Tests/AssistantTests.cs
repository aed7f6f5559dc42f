/*
 * Drives the assistant form and the forecast window through their protected mouse handlers and
 * menu items, then checks open windows, locations and disposal. Both tests use the process-wide
 * weather instance, and each closes every open form at the end so the next test starts with none.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dalbetra.Windows.Forms;
using WELROFEN.Library.Controls;
using Xunit;
using static WeatherView.Tests.TestSupport;

namespace WeatherView.Tests
{
    public class AssistantTests
    {
        private static readonly MouseEventArgs LeftButton = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);

        /// <summary>
        /// Counts open forecast windows by form name, which is how the test tells whether a click
        /// opened one.
        /// </summary>
        private static int OpenViews()
        {
            return Application.OpenForms.Cast<Form>().Count(form => form.Name == "FrmWeatherView");
        }

        [Fact]
        public void AssistantOpensOneViewOnClickMovesOnDragAndItsMenuOpensPagesTrayAndExit()
        {
            try
            {
                FrmWeatherSir sir = new FrmWeatherSir();
                sir.SetBackgroundImage(RalrolioWeatherInfo.GetInstance().BodyFeelImage);
                sir.Show();

                Raise(sir, "OnMouseClick", LeftButton);
                Assert.Equal(1, OpenViews());
                // A second click is expected to leave one forecast window, not open another.
                Raise(sir, "OnMouseClick", LeftButton);
                Assert.Equal(1, OpenViews());
                // Closed here so the drag below can check that its closing click opens none.
                Application.OpenForms["FrmWeatherView"].Close();

                Point start = sir.Location;
                // The cursor moves from (600, 300) to (570, 320), a change of (-30, +20), and the
                // form is expected to move by the same amount; the click after the drag must open
                // no window.
                Cursor.Position = new Point(600, 300);
                Raise(sir, "OnMouseDown", LeftButton);
                Cursor.Position = new Point(570, 320);
                Raise(sir, "OnMouseMove", LeftButton);
                Raise(sir, "OnMouseClick", LeftButton);
                Assert.Equal(new Point(start.X - 30, start.Y + 20), sir.Location);
                Assert.Equal(0, OpenViews());

                // The options item is expected to open the main window with only the options tab
                // visible, the tab's Tag control first in the center panel, and VisibleRunCheckBox
                // false.
                Field<ToolStripMenuItem>(sir, "tsmiOption").PerformClick();
                FrmMain main = (FrmMain)Application.OpenForms["FrmMain"];
                TabStripButton option = Field<TabStripButton>(main, "tsbtnOption");
                TabStripButton about = Field<TabStripButton>(main, "tsbtnAbout");
                TabStripButton weather = Field<TabStripButton>(main, "tsbtnWeatherView");
                Assert.Equal(new[] { true, false, false }, new[] { option.Visible, about.Visible, weather.Visible });
                Assert.Same(option.Tag, Field<Control>(main, "pnlCenter").Controls[0]);
                Assert.False(main.VisibleRunCheckBox);

                // The about item is expected to reuse the same main window and switch the visible
                // tab.
                Field<ToolStripMenuItem>(sir, "tsmiAbout").PerformClick();
                Assert.Same(main, Application.OpenForms["FrmMain"]);
                Assert.Equal(new[] { false, true, false }, new[] { option.Visible, about.Visible, weather.Visible });
                Assert.Same(about.Tag, Field<Control>(main, "pnlCenter").Controls[0]);

                ToolStripMenuItem toTask = Field<ToolStripMenuItem>(sir, "tsmiToTask");
                NotifyIcon tray = Field<NotifyIcon>(sir, "niWeatherSir");
                // The tray item toggles: the first click shows the tray icon and relabels the
                // item, and the second hides it and restores the label.
                toTask.PerformClick();
                Assert.True(tray.Visible);
                Assert.Equal("显示天气先生", toTask.Text);
                toTask.PerformClick();
                Assert.False(tray.Visible);
                Assert.Equal("最小化到托盘", toTask.Text);

                Field<ToolStripMenuItem>(sir, "tsmiExit").PerformClick();
                Assert.True(sir.IsDisposed);
            }
            finally
            {
                // Runs even when an assertion fails, so forms left open can't reach later tests.
                CloseOpenForms();
            }
        }

        [Fact]
        public void ForecastWindowShowsTheSharedWeatherMovesByItsTitleAndClosesByItsButton()
        {
            try
            {
                FrmWeatherView frm = new FrmWeatherView();
                frm.Show();
                CtrlCurrentDayWeatherView view = Field<CtrlCurrentDayWeatherView>(frm, "ctrlView");
                // The view is expected to hold the shared weather instance itself.
                Assert.Same(RalrolioWeatherInfo.GetInstance(), view.WeatherInfo);

                Label title = Field<Label>(view, "lblTitle");
                Point start = frm.Location;
                // Dragging the title from (300, 300) to (330, 280) is expected to move the window
                // by (+30, -20).
                Cursor.Position = new Point(300, 300);
                Raise(title, "OnMouseDown", LeftButton);
                Cursor.Position = new Point(330, 280);
                Raise(title, "OnMouseMove", LeftButton);
                Assert.Equal(new Point(start.X + 30, start.Y - 20), frm.Location);

                ShapeButton close = Field<ShapeButton>(frm, "btnClose");
                // A right-button release and a left release at (40, 5) are both expected to leave
                // the window open; only the left release at (5, 5) closes it.
                Raise(close, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                Raise(close, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 40, 5, 0));
                Assert.False(frm.IsDisposed);
                Raise(close, "OnMouseUp", LeftButton);
                Assert.True(frm.IsDisposed);
            }
            finally
            {
                CloseOpenForms();
            }
        }
    }
}
