/*
 * Borderless window that puts the shared weather data into its view control on load. The user
 * drags the window by the view's title area: the cursor and window positions are recorded at
 * mouse-down, and the window is then offset by how far the cursor has travelled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WeatherView
{
    public partial class FrmWeatherView : Form
    {
        public FrmWeatherView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ctrlView.WeatherInfo = RalrolioWeatherInfo.GetInstance();
            // Drawing runs only after the view has been given its data.
            ctrlView.DrawCurrentDayWeather();
        }

        private void ctrlView_TitleMouseDown(object sender, MouseEventArgs e)
        {
            m_MousePoint = Control.MousePosition;
            m_FormPoint = Location;
        }

        private void ctrlView_TitleMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point current = Control.MousePosition;
                // Example: pressed at (500, 300) with the form at (100, 100), and the cursor now
                // at (520, 310), gives a new location of (120, 110).
                Location = new Point(current.X - m_MousePoint.X + m_FormPoint.X, current.Y - m_MousePoint.Y + m_FormPoint.Y);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
