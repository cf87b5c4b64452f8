using System;
using System.Collections;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.WinF.ListViewSorters.AllPurpose
{
    /// <summary>
    /// Sorts list view items on one column: as dates when both texts are dates, as numbers when both are numbers,
    /// else as text ignoring case. Choosing the same column again reverses the order. An item whose sub-item in
    /// that column is tagged AlwaysLastTag stays last either way.
    /// </summary>
    public class AllPurposeSorter : IComparer
    {
        private int _column;
        private SortOrder _order = SortOrder.Descending;

        public void ChangeSortColumn(int column)
        {
            if (column == _column)
            {
                _order = _order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            }
            else
            {
                _column = column;
                _order = SortOrder.Ascending;
            }
        }

        public int Compare(object x, object y)
        {
            ListViewItem.ListViewSubItem a = subItem((ListViewItem)x);
            ListViewItem.ListViewSubItem b = subItem((ListViewItem)y);
            bool aLast = a != null && a.Tag is AlwaysLastTag;
            bool bLast = b != null && b.Tag is AlwaysLastTag;
            if (aLast || bLast)
            {
                return aLast == bLast ? 0 : (aLast ? 1 : -1);
            }
            string aText = a == null ? string.Empty : a.Text;
            string bText = b == null ? string.Empty : b.Text;
            int result;
            DateTime aDate, bDate;
            decimal aNumber, bNumber;
            if (DateTime.TryParse(aText, out aDate) && DateTime.TryParse(bText, out bDate))
            {
                result = aDate.CompareTo(bDate);
            }
            else if (decimal.TryParse(aText, out aNumber) && decimal.TryParse(bText, out bNumber))
            {
                result = aNumber.CompareTo(bNumber);
            }
            else
            {
                result = string.Compare(aText, bText, StringComparison.CurrentCultureIgnoreCase);
            }
            return _order == SortOrder.Descending ? -result : result;
        }

        private ListViewItem.ListViewSubItem subItem(ListViewItem item)
        {
            return _column < item.SubItems.Count ? item.SubItems[_column] : null;
        }
    }

    /// <summary>
    /// Marks a list view sub-item whose row sorts last (such as "Click here to load more...").
    /// </summary>
    public class AlwaysLastTag
    {
    }
}
