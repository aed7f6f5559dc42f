/*
 * Keeps a list of Color values in an ArrayList and exposes it through the ColorCollection members:
 * count, positional access, add and remove, and lookup by name. Enumeration walks the stored
 * colors in the order they were added. The string indexer resolves a name with Color.FromName
 * rather than searching the list.
 */
using System.Collections;
using System.Drawing;

namespace WeatherView.Controls
{
    public class CustomColorCollection : ColorCollection, IEnumerable
    {
        /// <summary>
        /// Backing store, holding the boxed Color values from Add, which the int indexer casts
        /// back.
        /// </summary>
        private ArrayList m_Array;
        #region 构造方法

        public CustomColorCollection()
        {
            m_Array = new ArrayList();
        }

        #endregion

        #region IEnumerable 成员

        /// <summary>
        /// 创建并返回一个枚举器，循环当前 ColorCollection
        /// </summary>
        /// <returns>System.Collections.IEnumerator</returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return m_Array.GetEnumerator();
        }

        #endregion

        #region ColorCollection 成员

        public int Count
        {
            get
            {
                return m_Array.Count;
            }
        }

        public Color this[string szColor]
        {
            get
            {
                // An empty name throws ArgumentNullException, and any other string goes straight
                // to Color.FromName, so the result need not be in the list.
                if (szColor.Length == 0)
                    throw new System.ArgumentNullException();

                return System.Drawing.Color.FromName(szColor);
            }
        }

        public Color this[int iColor]
        {
            get
            {
                return (System.Drawing.Color)m_Array[iColor];
            }
        }

        public void Add(System.Drawing.Color color)
        {
            m_Array.Add(color);
        }

        /// <summary>
        /// Removes only the first equal entry and does nothing when none matches.
        /// </summary>
        public void Remove(System.Drawing.Color color)
        {
            m_Array.Remove(color);
        }

        public void RemoveAt(int index)
        { 
            if (index < 0 || index >= m_Array.Count)
                throw new System.ArgumentOutOfRangeException();
            m_Array.RemoveAt(index);
        }

        public int IndexOf(string ColorName)
        {
            // The list holds Color values, so the name is resolved the way the name indexer does.
            return m_Array.IndexOf(System.Drawing.Color.FromName(ColorName));
        }

        #endregion
    }

}
