/*
 * Names the four ways a wallpaper picture can be laid out.
 */
namespace WeatherView
{
    /// <summary>
    /// 墙纸图片的布局方式。
    /// </summary>
    public enum ImageLayoutPos
    {
        Centre,
        Tiled,
        Streched,
        Zoom
    }
}
