/*
 * Hands a Windows Forms list view item to event handlers; the reference is stored as given, so
 * sender and handlers share one item.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.State.Generic.Business.ZALVERO.EventArgs
{
    public class UpdateMessageListEventArgs : System.EventArgs
    {
        private ListViewItem _lvi;

        public UpdateMessageListEventArgs(ListViewItem lvi)
        {
            _lvi = lvi;
        }

        public ListViewItem Lvi
        {
            get { return _lvi; }
            set { _lvi = value; }
        }
    }
}
