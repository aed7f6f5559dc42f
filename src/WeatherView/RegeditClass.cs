/*
 * Windows shell helpers that create and delete .lnk shortcuts through the Windows Script Host COM
 * object and register or check an executable under the machine-wide App Paths registry key.
 * GetShortCutPath is the one place the shortcut file name is derived, so a path taken from it
 * matches what CreateShortCut writes and can be passed to RemoveShortCut.
 */
using System;
using Microsoft.Win32;
using System.Security.Principal;
using System.IO;
using System.Windows.Forms;


namespace WeatherView
{
    class RegeditClass
    {

        public static void RemoveShortCut(string shortcutName)
        {
            // A missing file is not an error, and the call then does nothing.
            if (File.Exists(shortcutName))
            {
                File.Delete(shortcutName);
            }
        }

        /// <summary>
        /// The shortcut CreateShortCut writes for applicationFile: "&lt;name&gt;.lnk" in outPath.
        /// </summary>
        public static string GetShortCutPath(string applicationFile, string outPath)
        {
            // For C:\Apps\Weather.exe and D:\Links this yields D:\Links\Weather.lnk.
            return Path.Combine(outPath, Path.GetFileNameWithoutExtension(applicationFile) + ".lnk");
        }

        public static void CreateShortCut(string applicationFile, string outPath, string descrition, string argument)
        {
            string application = Path.GetFileNameWithoutExtension(applicationFile);
            // The icon is looked for beside the executable under the same base name, for example
            // C:\Apps\Weather.exe gives C:\Apps\Weather.ico.
            string iconPath = Path.Combine(Path.GetDirectoryName(applicationFile), application + ".ico");
            bool deleteIcon = false;
            // Only an icon that this call asked ExtractIcon to produce is deleted after saving,
            // and an icon already there is left in place.
            if (!File.Exists(iconPath))
            {
                deleteIcon = true;
                ExtractIcon.GetIcon(applicationFile, iconPath, false);
            }
            string shortCut = GetShortCutPath(applicationFile, outPath);
            IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
            IWshRuntimeLibrary.IWshShortcut shut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortCut);
            
            shut.TargetPath = applicationFile;
            shut.Arguments = argument;
            // The working directory is the current process's directory, not the target's folder.
            shut.WorkingDirectory = Environment.CurrentDirectory;
            shut.WindowStyle = 1;
            shut.Description = descrition;
            shut.IconLocation = iconPath;
            shut.Save();
            if (deleteIcon)
            {
                File.Delete(iconPath);
            }
        }
        

        //注册应用程序路径
        public static void Create(string name, string filePath)
        {
            // Opened writable under HKLM, which generally needs administrative rights.
            // CreateSubKey also reopens an existing entry, so calling again overwrites its values.
            RegistryKey path = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths", true);
     
            RegistryKey start = path.CreateSubKey(name);
            start.SetValue("", filePath, RegistryValueKind.String);
            // Keeps everything up to and including the last backslash: C:\Apps\Weather.exe gives
            // C:\Apps\, and a path with no backslash gives an empty string.
            string directoryName = filePath.Substring(0, filePath.LastIndexOf(@"\") + 1);
            start.SetValue("Path", directoryName, RegistryValueKind.String);
            start.Close();
            path.Close();
        }

        public static bool Exist(string name)
        {
            RegistryKey start = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths");
            // The names are copied out before the key is closed, then compared case-insensitively
            // by lowering both sides.
            string[] ss = start.GetSubKeyNames();
            start.Close();
            foreach (string item in ss)
            {
                if (item.ToLower().Equals(name.ToLower()))
                    return true;
            }
            return false;
        }
    }
}
