using System.Drawing;
using System.IO;

namespace WeatherView
{
    /// <summary>
    /// 提取文件的图标。
    /// </summary>
    public static class ExtractIcon
    {
        /// <summary>
        /// 把 fileName 的图标保存为 iconFile；iconFile 已存在且 overwrite 为 false 时保留原文件。
        /// </summary>
        public static void GetIcon(string fileName, string iconFile, bool overwrite)
        {
            if (File.Exists(iconFile) && !overwrite)
            {
                return;
            }

            using (Icon icon = Icon.ExtractAssociatedIcon(fileName))
            using (FileStream stream = File.Create(iconFile))
            {
                icon.Save(stream);
            }
        }
    }
}
