/*
 * Starts the weather application as a single instance and picks a run mode from the first
 * command-line argument. "/A" or "-A" updates the wallpaper after a delay, "/AK" or "-AK" also
 * shows FrmWeatherSir, and anything else runs FrmMain. After FrmMain closes, FrmWeatherSir is
 * shown if FrmMain raised KeepRunSirForm with IsKeepRunSirForm set.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace WeatherView
{
    /// <summary>
    /// 程序的主类。
    /// </summary>
    static class Program
    {
        static int argCount = 0;
        static string[] argumemnts;
        static bool s_isKeepRunSir = false;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            argumemnts = args;
            if (args.Length > 0)
            {
                argCount = args.Length;
            }

            // When another instance is found, it is passed to HandleRunningInstance and this
            // process starts no UI.
            Process instance = SingleInstance.GetRunningInstance();
            if (instance != null)
            {
                SingleInstance.HandleRunningInstance(instance);
            }
            else
            {
                RunApplication();
            }
        }

        /// <summary>
        /// 程序运行的方法。
        /// </summary>
        private static void RunApplication()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.DoEvents();

            string arg = string.Empty;
            if (argumemnts.Length > 0)
            {
                arg = argumemnts[0];
            }
            // ToUpper makes "/a" and "/A" equivalent. With no arguments, arg stays empty and the
            // default branch runs.
            switch (arg.ToUpper())
            {
                case "/A":
                case "-A":
                    // Waits 30 * 1000 ms, that is 30 seconds, before updating the wallpaper. No
                    // form is shown in this mode.
                    Thread.Sleep(30 * 1000);
                    WeatherUtility.ShowWeatherToWallPaper();
                    break;
                case "/AK":
                case "-AK":
                    Thread.Sleep(30 * 1000);
                    WeatherUtility.ShowWeatherToWallPaper();

                    FrmWeatherSir frmSir = new FrmWeatherSir();
                    frmSir.SetBackgroundImage(RalrolioWeatherInfo.GetInstance().BodyFeelImage);
                    Application.Run(frmSir);
                    break;
                default:
                    RunAppNormal();
                    break;
            }

        }

        private static void RunAppNormal()
        {
            // The message only informs; the main form opens either way.
            if (!WeatherUtility.GetConnectedState())
            {
                MessageBox.Show("网络没有接通，请检查网络！    ", "消息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            FrmMain Frm = new FrmMain();
            Frm.KeepRunSirForm += new EventHandler(frm_KeepRunSirForm);
            // Blocks until the main form closes. The event handler may have set s_isKeepRunSir by
            // then.
            Application.Run(Frm);
            if (s_isKeepRunSir)
            {
                // The flag is cleared before a second message loop starts for FrmWeatherSir.
                s_isKeepRunSir = false;
                FrmWeatherSir frmSir = new FrmWeatherSir();
                frmSir.SetBackgroundImage(RalrolioWeatherInfo.GetInstance().BodyFeelImage);
                Application.Run(frmSir);
            }

        }

        static void frm_KeepRunSirForm(object sender, EventArgs e)
        {
            FrmMain Frm = (FrmMain)sender;
            // Copies the main form's choice into the static flag that RunAppNormal checks after
            // Application.Run returns.
            s_isKeepRunSir = Frm.IsKeepRunSirForm;
        }


    }
}
