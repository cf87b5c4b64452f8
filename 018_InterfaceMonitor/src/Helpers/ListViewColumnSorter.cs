namespace Helpers
{
    using System.Collections;
    using System.Windows.Forms;

    /// <summary>
    /// Compares ListView items by the text of the selected column.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private CaseInsensitiveComparer _objectCompare = new CaseInsensitiveComparer();

        /// <summary>
        /// Column index to sort (defaults to 0).
        /// </summary>
        public int SortColumn { get; set; }

        /// <summary>
        /// Sort direction; None leaves the items unsorted.
        /// </summary>
        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            int retVal = _objectCompare.Compare(((ListViewItem)x).SubItems[SortColumn].Text, ((ListViewItem)y).SubItems[SortColumn].Text);
            if (Order == SortOrder.Ascending)
                return retVal;
            else if (Order == SortOrder.Descending)
                return -retVal;
            return 0;
        }
    }

    /// <summary>
    /// ListView helpers.
    /// </summary>
    public static class ListViewExtensions
    {
        private const string _ascendingMark = " \u25B2";
        private const string _descendingMark = " \u25BC";

        /// <summary>
        /// Marks the sorted column's header with an arrow for the sort direction and clears the mark
        /// from the other headers.
        /// </summary>
        public static void SetSortIcon(this ListView listView, int columnIndex, SortOrder order)
        {
            foreach (ColumnHeader column in listView.Columns)
            {
                string text = column.Text;
                if (text.EndsWith(_ascendingMark) || text.EndsWith(_descendingMark))
                {
                    text = text.Substring(0, text.Length - _ascendingMark.Length);
                }
                if (column.Index == columnIndex && order != SortOrder.None)
                {
                    text += (order == SortOrder.Ascending) ? _ascendingMark : _descendingMark;
                }
                column.Text = text;
            }
        }
    }
}
