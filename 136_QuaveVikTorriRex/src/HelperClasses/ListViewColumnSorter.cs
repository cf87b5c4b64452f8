using System.Windows.Forms;
using System.Collections;

namespace QuaveVik.TorriRex.HelperClasses
{

    /// <summary>
    /// Compares ListView items by the text of a selected column.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Column index to sort
        /// </summary>
        private int ColumnToSort;

        /// <summary>
        /// Tells weither it is Ascendig or Descending
        /// </summary>
        private SortOrder OrderOfSort;
        /// <summary>
        /// The parameterless constructor takes the culture current at construction. Values are
        /// compared as text, so numbers sort by character: "10" comes before "9".
        /// </summary>
        private CaseInsensitiveComparer ObjectCompare;

        /// <summary>
        /// Constructor
        /// </summary>
        public ListViewColumnSorter()
        {
            // Initialize The Default Column to Sort = 0
            ColumnToSort = 0;

            // Initialize The Default Sort Order = None
            OrderOfSort = SortOrder.None;

            //Comparer to compare items Alphabetically (Case Insensitively)
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// Full implementation of _Compare method.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(object x, object y)
        {
            // With Order left at None, every pair compares equal, so a sort leaves no defined
            // order.
            int retVal;
            //The objects passed to us are ListViewItem objects
            //from the ListView that is being sorted
            ListViewItem listItemX = (ListViewItem)x;
            // Every item must have a sub-item at SortColumn, or the indexer below throws during
            // the sort.
            ListViewItem listItemY = (ListViewItem)y;

            //Compare The two items Case Insensitively
            retVal = ObjectCompare.Compare(listItemX.SubItems[ColumnToSort].Text, listItemY.SubItems[ColumnToSort].Text);

            //Find Out whether to return +ve, -ve or 0
            //as per ListView.ListViewItemSorter Property Guidlines
            if (OrderOfSort == SortOrder.Ascending)
                return retVal;
            else if (OrderOfSort == SortOrder.Descending)
                return (-retVal);
            else
                return 0;
        }

        /// <summary>
        /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
        /// </summary>
        public int SortColumn
        {
            // Setting the column does not re-sort the list. The new value is used only the next
            // time the ListView sorts.
            set {
                ColumnToSort = value;
            }
            get {
                return ColumnToSort;
            }
        }

        /// <summary>
        /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
        /// </summary>
        public SortOrder Order
        {
            // Like SortColumn, changing the order takes effect only on the next sort.
            set {
                OrderOfSort = value;
            }
            get {
                return OrderOfSort;
            }
        }

    }
}
