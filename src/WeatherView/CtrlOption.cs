/*
 * Edits the application settings: the constructor copies the stored RalrolioConfigInfo into the
 * controls, the color button's BackColor holds the chosen text color, and Save builds a fresh
 * config from the controls, stores it, updates the startup shortcut and then raises UpdateConfig.
 */
using System;
using System.Windows.Forms;

namespace WeatherView
{
    /// <summary>
    /// 系统配置页：显示并保存 RalrolioConfigInfo，保存后引发 UpdateConfig。
    /// </summary>
    public partial class CtrlOption : UserControl
    {
        public CtrlOption()
        {
            InitializeComponent();
            RalrolioConfigInfo config = RalrolioConfigInfo.GetConfig();
            txtCity.Text = config.City;
            chkShowNightWeather.Checked = config.ShowNightWeather;
            chkShowFutureWeather.Checked = config.ShowFutureWeather;
            chkShowCalendar.Checked = config.ShowCalendar;
            chkAutoRun.Checked = config.AutoRun;
            btnFontColor.BackColor = config.FontColor;
        }

        public event EventHandler UpdateConfig;

        private void btnFontColor_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current color; cancelling leaves the button, and so the
            // pending value, unchanged.
            cdFontColor.Color = btnFontColor.BackColor;
            if (cdFontColor.ShowDialog(this) == DialogResult.OK)
            {
                btnFontColor.BackColor = cdFontColor.Color;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            RalrolioConfigInfo config = new RalrolioConfigInfo();
            // Surrounding spaces are trimmed from the city; an empty box gives an empty city.
            config.City = txtCity.Text.Trim();
            config.ShowNightWeather = chkShowNightWeather.Checked;
            config.ShowFutureWeather = chkShowFutureWeather.Checked;
            config.ShowCalendar = chkShowCalendar.Checked;
            config.AutoRun = chkAutoRun.Checked;
            config.FontColor = btnFontColor.BackColor;
            RalrolioConfigInfo.SaveConfig(config);

            SetAutoRun(config.AutoRun);
            // Raised last, after the settings are stored and the shortcut is updated.
            if (UpdateConfig != null) UpdateConfig(this, EventArgs.Empty);
        }

        /// <summary>
        /// 开机自动运行时在启动文件夹中放一个带 /AK 参数的快捷方式，否则删除它。
        /// </summary>
        private static void SetAutoRun(bool autoRun)
        {
            // The removal path finds the shortcut from the executable path and this same folder,
            // so both branches must use it.
            string startup = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            if (autoRun)
            {
                RegeditClass.CreateShortCut(Application.ExecutablePath, startup, "天气预报", "/AK");
            }
            else
            {
                RegeditClass.RemoveShortCut(RegeditClass.GetShortCutPath(Application.ExecutablePath, startup));
            }
        }
    }
}
