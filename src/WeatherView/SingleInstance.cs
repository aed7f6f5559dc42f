/*
 * Finds another running process with this process's name and brings its main window to the front.
 * GetRunningInstance is called first, and a non-null result is what HandleRunningInstance expects.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace WeatherView
{
    /// <summary>
    /// 保证程序只运行一个实例。
    /// </summary>
    public static class SingleInstance
    {
        private const int SW_SHOWNORMAL = 1;

        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 返回同名的另一个正在运行的进程，没有时返回 null。
        /// </summary>
        public static Process GetRunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            // Matching is by process name only, so any other process with the same name counts,
            // and the first one found other than this one is returned.
            foreach (Process process in Process.GetProcessesByName(current.ProcessName))
            {
                if (process.Id != current.Id)
                {
                    return process;
                }
            }
            return null;
        }

        /// <summary>
        /// 以正常大小显示已运行实例的主窗口，并把它放到前台。
        /// </summary>
        public static void HandleRunningInstance(Process instance)
        {
            ShowWindowAsync(instance.MainWindowHandle, SW_SHOWNORMAL);
            SetForegroundWindow(instance.MainWindowHandle);
        }
    }
}
