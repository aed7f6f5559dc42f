/*
 * Declares user32's SystemParametersInfo with its third argument passed as a string.
 */
using System.Runtime.InteropServices;

namespace Microsoft
{
    /// <summary>
    /// Windows API 声明。
    /// </summary>
    public static class Win32Api
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);
    }
}
