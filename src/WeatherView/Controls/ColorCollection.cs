/*
 * Declares a collection of colors with a count, lookup by name or index, add, remove, remove at
 * index and name-to-index lookup.
 */
using System.Drawing;

namespace WeatherView.Controls
{
    /// <summary>
    /// 颜色集合。
    /// </summary>
    public interface ColorCollection
    {
        int Count { get; }

        Color this[string szColor] { get; }

        Color this[int iColor] { get; }

        void Add(Color color);

        void Remove(Color color);

        void RemoveAt(int index);

        int IndexOf(string ColorName);
    }
}
