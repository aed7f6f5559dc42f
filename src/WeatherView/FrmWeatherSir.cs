/*
 * Shows a small borderless window cut to the shape of its background image and placed at the
 * primary screen's right edge. The shape keeps every run of pixels whose ARGB value differs from
 * ForeColor. Mouse down, move and click share three fields, so dragging moves the window while a
 * plain left click opens the weather view. The context menu also reaches the main form's options
 * or about page, toggles a tray icon and closes the window.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeatherView
{
    /// <summary>
    /// 天气先生
    /// </summary>
    public partial class FrmWeatherSir : Form
    {
        /// <summary>
        /// Cursor position in screen coordinates and window location, both captured at mouse-down;
        /// while dragging, the window is offset from this location by the cursor's movement.
        /// </summary>
        private Point m_MousePoint;
        private Point m_FormPoint;
        /// <summary>
        /// Set by any left-button mouse move since the last mouse-down, so the click that ends a
        /// drag does not open the weather view.
        /// </summary>
        private bool m_isMove;

        /// <summary>
        /// 天气先生构造函数
        /// </summary>
        public FrmWeatherSir()
        {
            this.InitializeComponent();
        }
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Needs BackgroundImage to be set. The window is sized to it and placed flush right,
            // 60 pixels down: a 48-pixel-wide image on a 1920-pixel screen gives x = 1872.
            this.Height = this.BackgroundImage.Height;
            this.Width = this.BackgroundImage.Width;
            Rectangle rectw = Screen.PrimaryScreen.Bounds;
            Rectangle rect = new Rectangle(rectw.Width - this.Width, 60, this.Width, this.Height);
            // Bounds 获取或设置窗体边界
            this.Bounds = rect;
            BuildRegionPathd();
        }

        /// <summary>
        /// 设置窗体背景图
        /// </summary>
        /// <param name="bgImage">窗体背景图</param>
        public void SetBackgroundImage(Image bgImage)
        {
            // Images 16 or more pixels high and more than 16 wide are accepted, so a 16×16 image
            // is refused; the region is rebuilt either way.
            if (bgImage != null && bgImage.Height >= 16 && bgImage.Width > 16)
            {
                this.BackgroundImage = bgImage;
                this.Width = bgImage.Width;
                this.Height = bgImage.Height;
            }
            BuildRegionPathd();
        }


        /// <summary>
        /// 获取设定窗体的区域
        /// </summary>
        /// <returns>窗体显示区域信息</returns>
        private GraphicsPath GetRgnPath()
        {

            Image UsrImage = this.BackgroundImage;
            Color FrmTransColor = this.ForeColor;
            // The canvas is filled with ForeColor first, so any area the image leaves uncovered is
            // cut away too, and parts of the image beyond the window are clipped.
            Image canvas = new Bitmap(this.Width, this.Height);
            Graphics grf = Graphics.FromImage(canvas);
            grf.Clear(this.ForeColor);
            grf.DrawImage(UsrImage, new Rectangle(0, 0, UsrImage.Width, UsrImage.Height));
            grf.Dispose();
            GraphicsPath path = GetAutoRgn(canvas, FrmTransColor);
            canvas.Dispose();
            return path;
        }

        private Color BackgroundImageColor(Image image)
        {
            Bitmap img = new Bitmap(image);
            return img.GetPixel(0, 0);
        }

        /// <summary>
        /// 获取自定义窗体区域
        /// </summary>
        /// <param name="img">窗体背景图</param>
        /// <param name="transColor">窗体背景色</param>
        /// <returns>窗体显示区域</returns>
        private GraphicsPath GetAutoRgn(Image img, Color transColor)
        {

            int StartX = 0;  //起始点
            int EndX = 0;    //结束点
            Bitmap bitmap;
            bitmap = new Bitmap(img, ClientSize);
            GraphicsPath graph = new GraphicsPath();
            for (int i = 0; i < bitmap.Height; i++)
            {
                int j = 0;
                // Transparent pixels are skipped, then each run of other pixels becomes a
                // rectangle one pixel high: a row T X X T X adds x 1 width 2 and x 4 width 1.
                while (j < bitmap.Width)
                {
                    if (bitmap.GetPixel(j, i).ToArgb() == transColor.ToArgb())
                    {
                        j++;
                        continue;
                    }
                    StartX = j;
                    while (j < bitmap.Width && bitmap.GetPixel(j, i).ToArgb() != transColor.ToArgb())
                    {
                        j++;
                    }
                    EndX = j - 1;
                    if (StartX <= EndX)
                    {
                        graph.AddRectangle(new Rectangle(StartX, i, j - StartX, 1));
                    }
                }
            }
            bitmap.Dispose();
            return graph;
        }

        /// <summary>
        /// 设定窗体区域
        /// </summary>
        private void BuildRegionPathd()
        {
            GraphicsPath gp = this.GetRgnPath();
            this.Region = new Region(gp);
            gp.Dispose();
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tsmiOption_Click(object sender, EventArgs e)
        {
            ShowWeatherWithFlag(true);
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            ShowWeatherWithFlag(false);
        }

        private static void ShowWeatherWithFlag(bool isOpition)
        {
            // Looks up an open main form by name and creates one only if none is found, so
            // repeated menu clicks reuse it before switching it to the options or about page.
            FrmMain frmMain = Application.OpenForms["FrmMain"] as FrmMain;

            if (frmMain == null)
            {
                frmMain = new FrmMain();
                frmMain.Show();
            }

            if (isOpition)
                frmMain.ShowOptionItemOnly();
            else
                frmMain.ShowAboutItemOnly();

            frmMain.VisibleRunCheckBox = false;
            if (frmMain.WindowState == FormWindowState.Minimized)
            {
                frmMain.WindowState = FormWindowState.Normal;
            }

            frmMain.BringToFront();
        }

        private void tsmiToTask_Click(object sender, EventArgs e)
        {
            // The menu text doubles as the toggle state. The tray icon shares this context menu,
            // which is the way back once the window is minimized, because the window is not shown
            // in the taskbar.
            if (tsmiToTask.Text == "最小化到托盘")
            {
                niWeatherSir.Visible = true;
                tsmiToTask.Text = "显示天气先生";
                this.WindowState = FormWindowState.Minimized;
            }
            else
            {
                niWeatherSir.Visible = false;
                tsmiToTask.Text = "最小化到托盘";
                if (this.WindowState == FormWindowState.Minimized)
                { this.WindowState = FormWindowState.Normal; }
            }
        }


        private void FrmWeatherSir_MouseClick(object sender, MouseEventArgs e)
        {
            // Right clicks are left to the context menu, and a left click counts only when no drag
            // has happened since mouse-down.
            if (e.Button == MouseButtons.Left && !m_isMove)
            {
                ShowWeather();
            }
        }

        /// <summary>
        /// Unlike a single click, this ignores the drag flag.
        /// </summary>
        private void FrmWeatherSir_DoubleClick(object sender, EventArgs e)
        {
            ShowWeather();
        }

        private void ShowWeather()
        {
            Form openForm = Application.OpenForms["FrmWeatherView"];
            if (openForm == null)
            {
                new FrmWeatherView().Show();
            }
            else
            {
                openForm.BringToFront();

                if (openForm.WindowState == FormWindowState.Minimized)
                {
                    openForm.WindowState = FormWindowState.Normal;
                }
            }
        }

        private void tsmiShowWeather_Click(object sender, EventArgs e)
        {
            ShowWeather();
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            this.m_MousePoint = Control.MousePosition;

            this.m_FormPoint = this.Location;

            m_isMove = false;

            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                Point newPoint = Control.MousePosition;
                // The new location is the start location plus the cursor's offset: pressed at
                // (100,100) with the window at (1872,60), a cursor at (90,120) moves it to
                // (1862,80).
                this.Location = new Point(newPoint.X - m_MousePoint.X + m_FormPoint.X, newPoint.Y - m_MousePoint.Y + m_FormPoint.Y);

                m_isMove = true;

            }
        }


    }
}
