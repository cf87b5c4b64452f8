using System.Collections;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        // Specifies the column to be sorted
        private int ColumnToSort;
        // Specifies the order in which to sort (i.e. 'Ascending').
        private SortOrder OrderOfSort;
        // Case insensitive comparer object
        private CaseInsensitiveComparer ObjectCompare;

        /// <summary>
        /// Class constructor.  Initializes various elements
        /// </summary>
        public ListViewColumnSorter()
        {
            // Initialize the column to '0'
            ColumnToSort = 0;

            // Initialize the sort order to 'none'
            OrderOfSort = SortOrder.None;

            // Initialize the CaseInsensitiveComparer object
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// Compare the column in the list view
        /// </summary>
        public int Compare(object x, object y)
        {
            // Both arguments must be ListViewItem or the cast throws, and both need a subitem at
            // SortColumn or the index throws. Text is compared without regard to case, in the
            // current culture. With SortOrder.None every pair counts as equal, so the sort gives
            // no defined order. Descending negates the result: "abc" against "ABD" is negative
            // ascending and positive descending.
            int compareResult;

            // Cast the objects to be compared to ListViewItem objects
            ListViewItem listviewX = (ListViewItem)x;
            ListViewItem listviewY = (ListViewItem)y;

            // Compare the two items
            compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text,
                                                  listviewY.SubItems[ColumnToSort].Text);

            // Calculate correct return value based on object comparison
            if (OrderOfSort == SortOrder.Ascending)
            {
                // Ascending sort is selected, return typical result of compare operation
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                // Descending sort is selected, return negative result of compare operation
                return (-compareResult);
            }
            else
            {
                // Return '0' to indicate they are equal
                return 0;
            }
        }

        /// <summary>
        /// The Column to sort.
        /// </summary>
        public int SortColumn
        {
            // The setter only stores the value; nothing is re-sorted until the list sorts again.
            set
            {
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        /// <summary>
        /// The order to sort (ascending, descending).
        /// </summary>
        public SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }
    }
}
