/*
 * Shows a weather window whose left tab strip swaps content into the center panel, using each tab
 * button's Tag as the control to show. Loading attaches the shared weather data to the current-day
 * view and draws it, and an options update redraws it.
 */
using System;
using System.Windows.Forms;

namespace WeatherView
{
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
            IsKeepRunSirForm = true;
            // Every tab's Tag must hold a Control: Dispose casts and disposes all three, and the
            // tab handler docks it and shows it.
            tsbtnWeatherView.Tag = dwCurrentWeather;

            CtrlAbout ctrlAbout = new CtrlAbout();
            tsbtnAbout.Tag = ctrlAbout;

            CtrlOption ctrlOption = new CtrlOption();
            ctrlOption.UpdateConfig += ctrlOption_UpdateConfig;
            tsbtnOption.Tag = ctrlOption;
        }

        void ctrlOption_UpdateConfig(object sender, EventArgs e)
        {
            dwCurrentWeather.DrawCurrentDayWeather();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Raised before base.OnFormClosing runs the FormClosing handlers, so it fires even if
            // one of them then cancels the close.
            if (IsKeepRunSirForm && chkKeepRunSir.Checked)
            {
                if (this.KeepRunSirForm != null) KeepRunSirForm(this, EventArgs.Empty);
            }
            base.OnFormClosing(e);
        }

        public event EventHandler KeepRunSirForm;
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // GetInstance fills the data only on its first call; later loads reuse the same
            // object.
            dwCurrentWeather.WeatherInfo = RalrolioWeatherInfo.GetInstance();
            dwCurrentWeather.DrawCurrentDayWeather();
        }


        public bool VisibleRunCheckBox
        {
            get { return chkKeepRunSir.Visible; }
            set { chkKeepRunSir.Visible = value; }
        }

        public bool IsKeepRunSirForm { get; set; }
        public void ShowOptionItemOnly()
        {
            tsbtnOption.Visible = true;
            tsMainToolbox.SelectedTab = tsbtnOption;

            btnShowToWallPaper.Visible = true;

            tsbtnAbout.Visible = false;
            tsbtnWeatherView.Visible = false;
        }

        public void ShowAboutItemOnly()
        {
            tsbtnAbout.Visible = true;
            tsMainToolbox.SelectedTab = tsbtnAbout;

            btnShowToWallPaper.Visible = false;

            tsbtnOption.Visible = false;
            tsbtnWeatherView.Visible = false;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnShowToWallPaper_Click(object sender, EventArgs e)
        {
            WeatherUtility.ShowWeatherToWallPaper();
        }

        private void tsMainToolbox_SelectedTabChanged(object sender, Dalbetra.Windows.Forms.SelectedTabChangedEventArgs e)
        {
            // The panel always holds exactly one control, at first the designer's weather view, so
            // Controls[0] is the current content; reselecting it changes nothing.
            if (!object.ReferenceEquals(
                pnlCenter.Controls[0], e.SelectedTab.Tag))
            {
                pnlCenter.SuspendLayout();
                // Clear detaches the old content without disposing it, so it can be shown again;
                // Dispose frees the tab contents.
                pnlCenter.Controls.Clear();

                Control ctrlContent = e.SelectedTab.Tag as Control;
                ctrlContent.Dock = DockStyle.Fill;
                this.Text = e.SelectedTab.Text;
                pnlCenter.Controls.Add(ctrlContent);
                pnlCenter.ResumeLayout(true);
            }
        }
    }
}
