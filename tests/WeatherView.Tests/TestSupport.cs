using System.Drawing;
using System.Reflection;
using Xunit;

// The forms, the cached configuration and the registry are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WeatherView.Tests
{
    internal static class TestSupport
    {
        /// <summary>A designer field of a form or control.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Whether any pixel of the area differs between the two pictures.</summary>
        public static bool Differs(Bitmap a, Bitmap b, Rectangle area)
        {
            for (int y = area.Top; y < area.Bottom; y++)
                for (int x = area.Left; x < area.Right; x++)
                    if (a.GetPixel(x, y).ToArgb() != b.GetPixel(x, y).ToArgb())
                        return true;
            return false;
        }
    }
}
