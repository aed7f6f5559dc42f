/*
 * Draws Distance offset copies of the text, farthest first, with alpha 120 / i. At the default
 * Distance of 2, offset 2 gets alpha 60 and offset 1 gets alpha 120, drawn on top.
 */
using System.Drawing;

namespace WeatherView
{
    /// <summary>
    /// 文字阴影：在文字右下方 Distance 像素内画出由深到浅的阴影。
    /// </summary>
    public class TextShadow
    {
        public TextShadow()
        {
            Distance = 2;
        }

        public int Distance { get; set; }

        public void Draw(Graphics g, string text, Font font, Point pos)
        {
            for (int i = Distance; i > 0; i--)
            {
                using (Brush brush = new SolidBrush(Color.FromArgb(120 / i, Color.Black)))
                {
                    g.DrawString(text, font, brush, pos.X + i, pos.Y + i);
                }
            }
        }
    }
}
