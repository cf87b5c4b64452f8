/*
 * Shows a two-column list of date/time and message rows that fills the control, with a right-click
 * menu to clear every row or dismiss the menu; the shown code adds no rows itself.
 */
using System;
using System.Windows.Forms;

namespace Coplink_Interface.CustomControls
{
    public partial class usrActivityMessages : UserControl
    {
        public usrActivityMessages()
        {
            InitializeComponent();
        }

        //------------------------------------------------------------
        // UI Events
        //------------------------------------------------------------
        private void mnuCancel_Click(System.Object sender, System.EventArgs e)
        {
            //Hide dropdown menu
            mnuDropdown.Hide();
        }
        private void mnuClearAll_Click(System.Object sender, System.EventArgs e)
        {
            //Clear all items from the listview
            lvwActivityMessages.Items.Clear();
        }
        private void lvwActivityMessages_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right))
            {
                // Only a right-button press opens the menu.
                mnuDropdown.DefaultDropDownDirection = ToolStripDropDownDirection.Right;
                //Show menu
                mnuDropdown.Show((this.ParentForm.Left + this.Left + lvwActivityMessages.Left + e.X), (this.ParentForm.Top + this.Top + lvwActivityMessages.Top + e.Y));
            }
        }
    }
}
