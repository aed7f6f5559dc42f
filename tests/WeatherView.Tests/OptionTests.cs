/*
 * Tests the options page's save path end to end, the configuration helper editing the object it is
 * given, a configuration read that fails in a separate application domain, and color lookup by
 * name. The save test changes the real application configuration and startup shortcut, so it
 * writes the original settings back in finally.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WeatherView.Controls;
using Xunit;
using static WeatherView.Tests.TestSupport;

namespace WeatherView.Tests
{
    public class OptionTests
    {
        [Fact]
        public void SavingOptionsWritesTheConfigRaisesUpdateConfigAndPlacesOrRemovesTheShortcut()
        {
            // Kept so finally can restore every setting even if an assertion fails.
            RalrolioConfigInfo original = RalrolioConfigInfo.GetConfig();
            // The shortcut is named after the executable: an executable app.exe gives app.lnk in
            // the user's Startup folder.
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
                    // Flipping the current value makes the check below fail if saving leaves
                    // ShowCalendar unchanged.
                    Field<CheckBox>(option, "chkShowCalendar").Checked = !original.ShowCalendar;
                    Field<CheckBox>(option, "chkAutoRun").Checked = true;
                    // One save is expected to raise UpdateConfig once, update the config GetConfig
                    // returns, write City, ShowCalendar and AutoRun to the executable's
                    // appSettings as strings, and create the shortcut.
                    Field<Button>(option, "btnSave").PerformClick();

                    Assert.Equal(1, raised);
                    Assert.Equal("上海", RalrolioConfigInfo.GetConfig().City);
                    KeyValueConfigurationCollection saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings;
                    Assert.Equal("上海", saved["City"].Value);
                    Assert.Equal((!original.ShowCalendar).ToString(), saved["ShowCalendar"].Value);
                    Assert.Equal("True", saved["AutoRun"].Value);
                    // The shortcut is read as text lines, and it must pass /AK as its arguments.
                    Assert.Contains("Arguments=/AK", File.ReadAllLines(shortcut));

                    // Clearing autorun and saving again is expected to delete the shortcut and
                    // store AutoRun as false.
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

        [Fact]
        public void ConfigEditsCheckTheConfigTheyChangeAndAFailedReadIsNotCached()
        {
            Configuration first = ConfigUtility.GetConfiguration();
            string saved = File.ReadAllText(first.FilePath);
            try
            {
                // The first Configuration gets "a" and is saved; a fresh read must then take its
                // own edit to "b", so the helper has to change the object passed in.
                ConfigUtility.UpdateConnectionStringsConfig("Weather", "a", "", first);
                ConfigUtility.SaveConfig(first);
                Configuration second = ConfigUtility.GetConfiguration();
                ConfigUtility.UpdateConnectionStringsConfig("Weather", "b", "", second);
                Assert.Equal("b", second.ConnectionStrings.ConnectionStrings["Weather"].ConnectionString);
            }
            finally
            {
                // Puts back the file text the save above changed.
                File.WriteAllText(first.FilePath, saved);
            }

            // A config file without the flags, read in a domain of its own.
            string file = Path.GetFullPath("flagless.config");
            File.WriteAllText(file, "<configuration><appSettings /></configuration>");
            // The new domain loads assemblies from the test folder but reads its settings from
            // flagless.config.
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = file };
            AppDomain domain = AppDomain.CreateDomain("flagless", null, setup);
            try
            {
                // Both calls are expected to throw, giving a count of 2; the count comes back
                // through the domain's data slot because the callback runs in the other domain.
                domain.DoCallBack(GetConfigTwice);
                Assert.Equal(2, domain.GetData("failures"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Runs inside the flagless domain, counts how many of two GetConfig calls throw
        /// ArgumentNullException, and stores the count under "failures".
        /// </summary>
        private static void GetConfigTwice()
        {
            int failures = 0;
            for (int i = 0; i < 2; i++)
            {
                try { RalrolioConfigInfo.GetConfig(); }
                catch (ArgumentNullException) { failures++; }
            }
            AppDomain.CurrentDomain.SetData("failures", failures);
        }

        [Fact]
        public void ColorCollectionFindsAnAddedColorByItsName()
        {
            // Red is added second, so looking it up by name is expected to give index 1.
            CustomColorCollection colors = new CustomColorCollection();
            colors.Add(Color.White);
            colors.Add(Color.Red);
            Assert.Equal(1, colors.IndexOf("Red"));
        }
    }
}
