namespace WELROFEN.Library.Controls
{
    /// <summary>
    /// ShapeButton 的形状：Custom 按图片生成，Circle 为椭圆，Normal 为矩形。
    /// </summary>
    public enum ShapeEffect
    {
        Custom,
        Circle,
        Normal
    }
}
