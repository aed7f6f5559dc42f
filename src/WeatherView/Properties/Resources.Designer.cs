namespace WeatherView.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找 Resources.resx 中的图片。
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("WeatherView.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap bg1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bg1"); }
        }

        internal static System.Drawing.Bitmap Close
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Close"); }
        }

        internal static System.Drawing.Bitmap CloseE
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CloseE"); }
        }

        internal static System.Drawing.Bitmap d
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("d"); }
        }
    }
}
