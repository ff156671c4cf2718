/*
 * Orders ListViewItems by the text of one subitem column, compared case-insensitively in the
 * current culture, with the sign reversed for descending order.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace VELTEVAN.QNotes
{
    /// <summary>
    /// Sorts list view items by the text of one column, ascending or descending.
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        int m_column;
        bool m_ascending;

        public ListViewItemComparer(int column, bool ascending)
        {
            m_column = column;
            m_ascending = ascending;
        }

        public int Column
        {
            get { return m_column; }
        }

        public bool Ascending
        {
            get { return m_ascending; }
        }

        /// <summary>
        /// Both arguments must be ListViewItems; any other object throws InvalidCastException at
        /// the cast.
        /// </summary>
        public int Compare(object x, object y)
        {
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;
            // An item with fewer subitems than the column counts as empty text, so it sorts first
            // when ascending.
            string textX = m_column < itemX.SubItems.Count ? itemX.SubItems[m_column].Text : "";
            string textY = m_column < itemY.SubItems.Count ? itemY.SubItems[m_column].Text : "";

            int result = string.Compare(textX, textY, StringComparison.CurrentCultureIgnoreCase);
            return m_ascending ? result : -result;
        }
    }
}
