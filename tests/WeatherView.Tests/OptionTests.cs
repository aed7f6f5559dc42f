using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static WeatherView.Tests.TestSupport;

namespace WeatherView.Tests
{
    public class OptionTests
    {
        [Fact]
        public void SavingOptionsWritesTheConfigRaisesUpdateConfigAndPlacesOrRemovesTheShortcut()
        {
            RalrolioConfigInfo original = RalrolioConfigInfo.GetConfig();
            string shortcut = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup),
                Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".lnk");
            try
            {
                using (Form form = new Form())
                using (CtrlOption option = new CtrlOption())
                {
                    form.Controls.Add(option);
                    form.Show();
                    int raised = 0;
                    option.UpdateConfig += delegate { raised++; };
                    Field<TextBox>(option, "txtCity").Text = "上海";
                    Field<CheckBox>(option, "chkShowCalendar").Checked = !original.ShowCalendar;
                    Field<CheckBox>(option, "chkAutoRun").Checked = true;
                    Field<Button>(option, "btnSave").PerformClick();

                    Assert.Equal(1, raised);
                    Assert.Equal("上海", RalrolioConfigInfo.GetConfig().City);
                    KeyValueConfigurationCollection saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings;
                    Assert.Equal("上海", saved["City"].Value);
                    Assert.Equal((!original.ShowCalendar).ToString(), saved["ShowCalendar"].Value);
                    Assert.Equal("True", saved["AutoRun"].Value);
                    Assert.Contains("Arguments=/AK", File.ReadAllLines(shortcut));

                    Field<CheckBox>(option, "chkAutoRun").Checked = false;
                    Field<Button>(option, "btnSave").PerformClick();
                    Assert.Equal(2, raised);
                    Assert.False(File.Exists(shortcut));
                    Assert.False(RalrolioConfigInfo.GetConfig().AutoRun);
                }
            }
            finally
            {
                RalrolioConfigInfo.SaveConfig(original);
            }
        }
    }
}
