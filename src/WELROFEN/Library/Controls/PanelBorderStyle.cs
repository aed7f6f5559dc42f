using System.Windows.Forms;

namespace WELROFEN.Library.Controls
{
    /// <summary>
    /// PanelEx 的边框风格。None、System 和 Flat 由 PanelEx 自己绘制，其余的值与
    /// Border3DStyle 的数值相同，直接转换后绘制 3D 边框。
    /// </summary>
    public enum PanelBorderStyle
    {
        None = -1,
        System = -2,
        Flat = -3,
        Adjust = Border3DStyle.Adjust,
        Bump = Border3DStyle.Bump,
        Etched = Border3DStyle.Etched,
        Raised = Border3DStyle.Raised,
        RaisedInner = Border3DStyle.RaisedInner,
        RaisedOuter = Border3DStyle.RaisedOuter,
        Sunken = Border3DStyle.Sunken,
        SunkenInner = Border3DStyle.SunkenInner,
        SunkenOuter = Border3DStyle.SunkenOuter
    }
}
