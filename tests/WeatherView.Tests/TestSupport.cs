using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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

        /// <summary>Raises an event of a form or control through its protected On... method.</summary>
        public static void Raise(Control owner, string method, EventArgs e)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { e });
        }

        /// <summary>Closes every form the test left open.</summary>
        public static void CloseOpenForms()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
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
