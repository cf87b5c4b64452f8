/*
 * Passes one Windows Forms ListViewItem to subscribers of a message-list update event; the
 * constructor and setter accept any item, null included.
 */
using System;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs
{
    public class UpdateMessageListEventArgs : System.EventArgs
    {
        #region Class Members

        private ListViewItem _lvi = null;

        #endregion

        #region Constructors

        public UpdateMessageListEventArgs(ListViewItem lvi)
        {
            _lvi = lvi;
        }

        #endregion

        #region Properties

        public ListViewItem Lvi
        {
            get { return _lvi; }
            set { _lvi = value; }
        }

        #endregion
    }
}
