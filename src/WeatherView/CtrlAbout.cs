/*
 * Shows the product name, version and description, read once in the constructor from the
 * attributes and the version of the assembly that contains this control, so the page changes only
 * when that assembly's metadata does.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace WeatherView
{
    /// <summary>
    /// 关于页：程序的名称、版本和说明，取自程序集的特性。
    /// </summary>
    public partial class CtrlAbout : UserControl
    {
        public CtrlAbout()
        {
            InitializeComponent();
            Assembly assembly = typeof(CtrlAbout).Assembly;
            lblProduct.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            lblVersion.Text = "版本 " + assembly.GetName().Version;
            lblDescription.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute))).Description;
        }
    }
}
