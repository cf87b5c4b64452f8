using System;
using System.Drawing;
using System.Windows.Forms;

// One copy for both programs: 151 (PelvirelServer) compiles this file with PELVIREL defined, so the
// control and its delegates stand in its Helpers namespace beside its own SubItemEventArgs.
#if PELVIREL
namespace QuaveVik.Zalvero.PelvirelServer.Helpers
#else
namespace RemoteConnectionManager.CustomControls
#endif
{
    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);

    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);

    /// <summary>
    /// A details list view whose cells are edited in place: a click (or double click) on a cell
    /// raises SubItemClicked, the handler hands an editor control to StartEditing, and Enter, a
    /// lost focus or EndEditing(true) writes the editor's text back and raises SubItemEndEditing.
    /// </summary>
    public class ExtendedListView : ListView
    {
        private bool _doubleClickActivation;
        private Control _editor;
        private ListViewItem _editItem;
        private int _editSubItem;

        public event SubItemEventHandler SubItemClicked;
        public event SubItemEventHandler SubItemBeginEditing;
        public event SubItemEndEditingEventHandler SubItemEndEditing;

        public ExtendedListView()
        {
            FullRowSelect = true;
            View = View.Details;
        }

        public bool DoubleClickActivation
        {
            get { return _doubleClickActivation; }
            set { _doubleClickActivation = value; }
        }

        /// <summary>
        /// Returns the column index under the point and the row in item; -1 and null where there is
        /// none.
        /// </summary>
        public int GetSubItemAt(int x, int y, out ListViewItem item)
        {
            item = GetItemAt(x, y);
            if (item == null)
                return -1;

            int left = item.Bounds.Left;
            for (int i = 0; i < Columns.Count; i++)
            {
                if (x >= left && x < left + Columns[i].Width)
                    return i;
                left += Columns[i].Width;
            }
            return -1;
        }

        public Rectangle GetSubItemBounds(ListViewItem item, int subItem)
        {
            int left = item.Bounds.Left;
            for (int i = 0; i < subItem && i < Columns.Count; i++)
                left += Columns[i].Width;
            int width = subItem < Columns.Count ? Columns[subItem].Width : 0;
            return new Rectangle(left, item.Bounds.Top, width, item.Bounds.Height);
        }

        public void StartEditing(Control editor, ListViewItem item, int subItem)
        {
            EndEditing(true);
            if (SubItemBeginEditing != null)
                SubItemBeginEditing(this, new SubItemEventArgs(item, subItem));

            Rectangle bounds = GetSubItemBounds(item, subItem);
            if (editor.Parent != null && editor.Parent != this)
                bounds = editor.Parent.RectangleToClient(RectangleToScreen(bounds));

            _editor = editor;
            _editItem = item;
            _editSubItem = subItem;

            editor.Bounds = bounds;
            if (editor is ComboBox && ((ComboBox)editor).DropDownStyle == ComboBoxStyle.DropDownList)
                ((ComboBox)editor).SelectedIndex = ((ComboBox)editor).FindStringExact(item.SubItems[subItem].Text);
            else
                editor.Text = item.SubItems[subItem].Text;
            editor.Visible = true;
            editor.BringToFront();
            editor.Focus();
            editor.Leave += new EventHandler(Editor_Leave);
            editor.KeyPress += new KeyPressEventHandler(Editor_KeyPress);
        }

        public void EndEditing(bool acceptChanges)
        {
            if (_editor == null)
                return;

            Control editor = _editor;
            ListViewItem item = _editItem;
            _editor = null;
            editor.Leave -= new EventHandler(Editor_Leave);
            editor.KeyPress -= new KeyPressEventHandler(Editor_KeyPress);

            string text = acceptChanges ? editor.Text : item.SubItems[_editSubItem].Text;
            SubItemEndEditingEventArgs e = new SubItemEndEditingEventArgs(item, _editSubItem, text, !acceptChanges);
            if (SubItemEndEditing != null)
                SubItemEndEditing(this, e);

            if (!e.Cancel)
                item.SubItems[_editSubItem].Text = e.DisplayText;
            editor.Visible = false;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!_doubleClickActivation)
                RaiseSubItemClicked(e.X, e.Y);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (_doubleClickActivation)
                RaiseSubItemClicked(e.X, e.Y);
        }

        private void RaiseSubItemClicked(int x, int y)
        {
            ListViewItem item;
            int subItem = GetSubItemAt(x, y, out item);
            if (item != null && subItem >= 0 && SubItemClicked != null)
                SubItemClicked(this, new SubItemEventArgs(item, subItem));
        }

        private void Editor_Leave(object sender, System.EventArgs e)
        {
            EndEditing(true);
        }

        private void Editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
                EndEditing(true);
            else if (e.KeyChar == (char)Keys.Escape)
                EndEditing(false);
        }
    }
}
