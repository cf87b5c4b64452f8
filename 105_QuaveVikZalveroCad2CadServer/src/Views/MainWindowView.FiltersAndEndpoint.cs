/*
 * Edits the filters of the selected API item and its client and server endpoint settings. A list
 * view holds one row per filter with five columns: an active flag, a name, and comma-terminated
 * code lists for jurisdiction, call reason and unit. Three checked list boxes write their codes
 * into the selected row through their ItemCheck handlers. A right click on a row sets
 * _currentlySelectedFilterItemToEdit, which every editor handler below writes to; the add button
 * also sets it, to a new row. The endpoint text boxes and SaveSystemSettings write into
 * _currentlySelectedApiItemToEdit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;
using QuaveVik.Zalvero.Cad2Cad.Server.Presenters;
using QuaveVik.Zalvero.Cad2Cad.Server.Views.Interfaces;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Views
{
    public partial class MainWindowView : Form, IMainWindowView
    {

        /// <summary>
        /// Keeps SubItems[4] of the row in _currentlySelectedAssignFilterItemToEdit in step with
        /// the duty code box. Each checked code is stored as its Value followed by a comma, and an
        /// unchecked code has that text removed.
        /// </summary>
        private void checkedListBoxDutyCode_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Items are cast to KeyValuePair<string, string>, so the box must hold such pairs. The
            // Key is only tested for emptiness; the Value is what goes into the row text.
            KeyValuePair<string, string> item = (KeyValuePair<string, string>)checkedListBoxDutyCode.Items[e.Index];
            string itemKey = item.Key;
            string itemValue = item.Value;

            // ItemCheck fires before the box changes state, so NewValue is the state about to be
            // set. Indeterminate matches neither branch and leaves the row as it is.
            if (e.NewValue == CheckState.Checked)
            {
                // Example: with row text "A1 X," checking Value "B2 Y" gives "A1 X,B2 Y,". The
                // Contains test on "value," keeps a code from being added twice when the same item
                // is checked again.
                if (!string.IsNullOrEmpty(itemKey) && !string.IsNullOrEmpty(itemValue) && !_currentlySelectedAssignFilterItemToEdit.SubItems[4].Text.Contains(itemValue + ","))
                    _currentlySelectedAssignFilterItemToEdit.SubItems[4].Text += string.Format("{0},", itemValue);
            }
            else if (e.NewValue == CheckState.Unchecked)
            {
                // Replace removes every occurrence of "value,". For example, with "A1 X,B2 Y,"
                // unchecking "A1 X" leaves "B2 Y,".
                if (!string.IsNullOrEmpty(itemKey) && !string.IsNullOrEmpty(itemValue) && _currentlySelectedAssignFilterItemToEdit.SubItems[4].Text.Contains(itemValue + ","))
                    _currentlySelectedAssignFilterItemToEdit.SubItems[4].Text = _currentlySelectedAssignFilterItemToEdit.SubItems[4].Text.Replace(itemValue + ",","");
            }
        }

        /// <summary>
        /// On a right click over a row, makes that row the one being edited and shows the Edit
        /// Filter / Delete Filter menu there. This is how existing rows become
        /// _currentlySelectedFilterItemToEdit.
        /// </summary>
        private void listViewFilters_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                bool isMenuItemToBeDisplayed = false;
                // The menu is rebuilt on every press, so its two entries never pile up across
                // clicks.
                _filtersMenu.Items.Clear();
                ((ListView)sender).ContextMenuStrip = null; // its' an always on.
                // A left click, or a right click outside every row, leaves ContextMenuStrip null,
                // so no menu shows. The previously selected row stays selected.
                if (e.Button == MouseButtons.Right)
                {
                    foreach (ListViewItem item in ((ListView)sender).Items)
                    {
                        // Bounds and the mouse point are both in the list view's client
                        // coordinates. The first row containing the point wins, and the loop stops
                        // there.
                        if (item.Bounds.Contains(new Point(e.X, e.Y)))
                        {
                            _currentlySelectedFilterItemToEdit = item;
                            isMenuItemToBeDisplayed = true;
                            break;
                        }
                    }
                    if (isMenuItemToBeDisplayed)
                    {
                        // These texts must match the case labels in _filtersMenu_ItemClicked
                        // exactly, because that handler switches on the clicked item's Text.
                        _filtersMenu.Items.Add("Edit Filter");
                        _filtersMenu.Items.Add("Delete Filter");

                        ((ListView)sender).ContextMenuStrip = _filtersMenu;
                        ((ListView)sender).ContextMenuStrip.Show((ListView)sender, new Point(e.X, e.Y));
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs only the message at Error level with event id 1. The format pairs labels
                // with values, giving "ClassName:MainWindowView
                // MethodName:listViewFilters_MouseDown  Exception:<message>".
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "listViewFilters_MouseDown", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Handles the row menu. Edit copies the selected row into the editor controls and
        /// re-checks its codes. Delete removes the row from the list view and its Filter from the
        /// API item's Filters.Items.
        /// </summary>
        private void _filtersMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                string clickedMnuItem = e.ClickedItem.Text;
                switch (clickedMnuItem)
                {
                    case "Edit Filter":
                        //call the methods to fill all the items needed to edit.
                        listViewFilters.ContextMenuStrip.Visible = false;
                        // Read the stored codes before the boxes are cleared, because each uncheck
                        // raises ItemCheck, which edits this row.
                        List<string> jrItemsToCheck = new List<string> { };
                        // These lists hold the row's stored code entries, one per comma-separated
                        // piece.
                        List<string> reasonItemsToCheck = new List<string> { };
                        List<string> unitItemsToCheck = new List<string> { };

                        // Splitting "A1 X,B2 Y," gives "A1 X", "B2 Y" and a trailing "". Empty
                        // text gives a single "". Empty entries are skipped when re-checking
                        // below.
                        jrItemsToCheck.AddRange(_currentlySelectedFilterItemToEdit.SubItems[2].Text.Split(new char[] { ',' })); //jurisdiction.
                        reasonItemsToCheck.AddRange(_currentlySelectedFilterItemToEdit.SubItems[3].Text.Split(new char[] { ',' })); //call reason.
                        unitItemsToCheck.AddRange(_currentlySelectedFilterItemToEdit.SubItems[4].Text.Split(new char[] { ',' })); //unit.
                        //empty out all check board items first.
                        for (int jrIndex = 0; jrIndex < checkedListBoxFilterJurisdiction.Items.Count; jrIndex++)
                        {
                            // Each uncheck that changes a box raises ItemCheck, which removes that
                            // code from the selected row. After these loops the row's code columns
                            // can be empty until the re-checks below put codes back.
                            checkedListBoxFilterJurisdiction.SetItemChecked(jrIndex, false);
                        }
                        for (int reasonIndex = 0; reasonIndex < checkedListBoxFilterReason.Items.Count; reasonIndex++)
                        {
                            checkedListBoxFilterReason.SetItemChecked(reasonIndex, false);
                        }
                        for (int unitIndex = 0; unitIndex < checkedListBoxFilterUnit.Items.Count; unitIndex++)
                        {
                            checkedListBoxFilterUnit.SetItemChecked(unitIndex, false);
                        }

                        //set all controls to item selected
                        checkBoxFilterActive.Checked = _currentlySelectedFilterItemToEdit.SubItems[0].Text == "Y" ? true : false;
                        // Setting this box and the active checkbox raises TextChanged and
                        // CheckedChanged. Their handlers write the same values back into
                        // SubItems[1] and SubItems[0] of this row, so the row keeps them.
                        textBoxFilterName.Text = _currentlySelectedFilterItemToEdit.SubItems[1].Text;

                        //load original data source again and all all.
                        this.SetCheckboxListControlDataSource(checkedListBoxFilterJurisdiction, this.LoadDropdownListItems(this._presenter.GetDefaultDataItems("MPSCODES", "JR", _agencyCode))); 
                        // The jurisdiction box is reloaded from the "JR" group for _agencyCode.
                        // Each stored entry is then matched against every item in it.
                        if (jrItemsToCheck.Count > 0)
                        {
                            foreach (string itemName in jrItemsToCheck) //jurisdiction.
                            {
                                if (!string.IsNullOrEmpty(itemName))
                                {
                                    for (int jrIndex = 0; jrIndex < checkedListBoxFilterJurisdiction.Items.Count; jrIndex++)
                                    {
                                        var jrItem = (KeyValuePair<string, string>)checkedListBoxFilterJurisdiction.Items[jrIndex];//contains the data.
                                        // The Key is compared to the stored entry's text before
                                        // its first space, ignoring case and surrounding spaces;
                                        // for example "A1 X" matches Key "a1". An entry without a
                                        // space makes IndexOf return -1, so Substring throws
                                        // ArgumentOutOfRangeException. The catch below then logs
                                        // it, and the remaining boxes stay unchecked. Each match
                                        // raises ItemCheck, which appends the item's Value back to
                                        // SubItems[2].
                                        if (jrItem.Key.Trim().ToUpper() == itemName.Substring(0, itemName.IndexOf(" ")).Trim().ToUpper())
                                            checkedListBoxFilterJurisdiction.SetItemChecked(jrIndex, true);
                                    }
                                }
                            }
                        }
                        // Reason codes come from the "DS" group and are matched the same way
                        // against the entries taken from SubItems[3].
                        this.SetCheckboxListControlDataSource(checkedListBoxFilterReason, this.LoadDropdownListItems(this._presenter.GetDefaultDataItems("MPSCODES", "DS", _agencyCode)));
                        if (reasonItemsToCheck.Count > 0)
                        {
                            foreach (string itemName in reasonItemsToCheck) //call reason.
                            {
                                if (!string.IsNullOrEmpty(itemName))
                                {
                                    for (int reasonIndex = 0; reasonIndex < checkedListBoxFilterReason.Items.Count; reasonIndex++)
                                    {
                                        var reasonItem = (KeyValuePair<string, string>)checkedListBoxFilterReason.Items[reasonIndex];//contains the data.
                                        if (reasonItem.Key.Trim().ToUpper() == itemName.Substring(0, itemName.IndexOf(" ")).Trim().ToUpper())
                                            checkedListBoxFilterReason.SetItemChecked(reasonIndex, true);
                                    }
                                }
                            }
                        }
                        // Unit codes come from the "CR" group and are matched the same way against
                        // the entries taken from SubItems[4].
                        this.SetCheckboxListControlDataSource(checkedListBoxFilterUnit, this.LoadDropdownListItems(this._presenter.GetDefaultDataItems("MPSCODES", "CR", _agencyCode)));
                        if (unitItemsToCheck.Count > 0)
                        {
                            foreach (string itemName in unitItemsToCheck) //unit.
                            {
                                if (!string.IsNullOrEmpty(itemName))
                                {
                                    for (int unitIndex = 0; unitIndex < checkedListBoxFilterUnit.Items.Count; unitIndex++)
                                    {
                                        var unitItem = (KeyValuePair<string, string>)checkedListBoxFilterUnit.Items[unitIndex];//contains the data.
                                        if (unitItem.Key.Trim().ToUpper() == itemName.Substring(0, itemName.IndexOf(" ")).Trim().ToUpper())
                                            checkedListBoxFilterUnit.SetItemChecked(unitIndex, true);
                                    }
                                }
                            }
                        }
                        break;
                    case "Delete Filter":
                        listViewFilters.ContextMenuStrip.Visible = false;
                        // OK deletes the filter. Cancel leaves both the row and the stored Filter
                        // untouched.
                        if (MessageBox.Show("Click okay to delete this filter or \r cancel to continue editing", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                        {
                            // Tag is typed object, so == compares references. Only the selected
                            // row's own Tag instance matches here.
                            foreach (var item in listViewFilters.Items)
                            {
                                //A Tag is not saved but anything saved does have a Tag value, string name so has to be unique.
                                //so even though the listview item gets deleted the tag name is still there and the underlying object is set and that is what we are really saving along with the values here.
                                //so if the item was new but manually deleted from the list it does not give us a name match and leaves it in memory to save, if it's the item that was highlighted, its name is here and it is cleared, removed from memory.
                                if (((ListViewItem)item).Tag == _currentlySelectedFilterItemToEdit.Tag)
                                    listViewFilters.Items.Remove(_currentlySelectedFilterItemToEdit);
                            }

                            //remove the item from the underlying memory holder.
                            var itemToRemove = _currentlySelectedApiItemToEdit.Filters.Items.Find(f => f.Name == (string)_currentlySelectedFilterItemToEdit.Tag);
                            // Find returns null when no Filter's Name equals the row's Tag. The
                            // collection is then left as it is, even though the row is already
                            // gone from the list view.
                            if (itemToRemove != null)
                                this._currentlySelectedApiItemToEdit.Filters.Items.Remove(itemToRemove);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure in Edit or Delete is logged and ends the handler, leaving the
                // controls as far as they got.
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "_filtersMenu_ItemClicked", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Adds a blank filter row and resets the editor for it. AddNewFilterItem runs first so
        /// that the unchecks below raise ItemCheck against the new empty row and don't strip codes
        /// from the previously selected one.
        /// </summary>
        private void buttonAddFilterItem_Click(object sender, EventArgs e)
        {
            AddNewFilterItem();
            //empty out all check board items.
            for (int jrIndex = 0; jrIndex < checkedListBoxFilterJurisdiction.Items.Count; jrIndex++)
            {
                checkedListBoxFilterJurisdiction.SetItemChecked(jrIndex, false);
            }
            for (int reasonIndex = 0; reasonIndex < checkedListBoxFilterReason.Items.Count; reasonIndex++)
            {
                checkedListBoxFilterReason.SetItemChecked(reasonIndex, false);
            }
            for (int unitIndex = 0; unitIndex < checkedListBoxFilterUnit.Items.Count; unitIndex++)
            {
                checkedListBoxFilterUnit.SetItemChecked(unitIndex, false);
            }

            //set all controls to defaults
            checkBoxFilterActive.Checked = false;
            // Resetting these two controls raises their handlers, which write "N" and "" into the
            // new row, the same values it was created with.
            textBoxFilterName.Text = string.Empty;
            //load original data source again and all all.
            this.SetCheckboxListControlDataSource(checkedListBoxFilterJurisdiction, this.LoadDropdownListItems(this._presenter.GetDefaultDataItems("MPSCODES", "JR",_agencyCode)));
            // The three code boxes are reloaded from the "JR", "DS" and "CR" groups for
            // _agencyCode, so they start with fresh items.
            this.SetCheckboxListControlDataSource(checkedListBoxFilterReason, this.LoadDropdownListItems(this._presenter.GetDefaultDataItems("MPSCODES", "DS", _agencyCode)));
            this.SetCheckboxListControlDataSource(checkedListBoxFilterUnit, this.LoadDropdownListItems(this._presenter.GetDefaultDataItems("MPSCODES", "CR", _agencyCode)));
        }

        /// <summary>
        /// Appends an inactive row with empty columns and adds a Filter to the selected API item.
        /// The row's Tag and the Filter's Name are the same string, and Delete uses that string to
        /// find the Filter. Example: with _editSessionFilterCount at 3 the Tag is "XXX3" and the
        /// count becomes 4, so each new row in a session gets a different Tag.
        /// </summary>
        private void AddNewFilterItem()
        {
            // Column order is active flag, name, jurisdiction codes, reason codes, unit codes; the
            // handlers index SubItems by this order.
            var lvitem = new ListViewItem(new string[] { "N", "", "", "", "" }) { Tag = "XXX" + _editSessionFilterCount++ };
            listViewFilters.Items.Add(lvitem);

            // From here on every editor handler writes into this new row.
            _currentlySelectedFilterItemToEdit = lvitem; //set the state.
            //try and save this with the filters listview tag name to help find it on save from the listview and the underlying collection.
            _currentlySelectedApiItemToEdit.Filters.Items.Add(new Filter() { Name = (string)lvitem.Tag, Active = "false", CallReason = "", Jurisdiction = "", Unit = "" });
        }

        /// <summary>
        /// Mirrors the active checkbox into SubItems[0] as "Y" or "N". Edit reads the row back as
        /// active only when that column is exactly "Y".
        /// </summary>
        private void checkBoxFilterActive_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Before any row has been selected or added the field is null, and the change is
                // ignored.
                if (_currentlySelectedFilterItemToEdit != null)
                {
                    _currentlySelectedFilterItemToEdit.SubItems[0].Text = checkBoxFilterActive.Checked ? "Y" : "N";
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "checkBoxFilterActive_CheckedChanged", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Mirrors the name box into SubItems[1] on every change, including the ones raised when
        /// Edit or Add set the text.
        /// </summary>
        private void textBoxFilterName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (_currentlySelectedFilterItemToEdit != null)
                {
                    _currentlySelectedFilterItemToEdit.SubItems[1].Text = textBoxFilterName.Text;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "textBoxFilterName_TextChanged", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// A right click rebuilds and shows the Select All / UnSelect All menu on the jurisdiction
        /// box. Other buttons only clear the menu's items.
        /// </summary>
        private void checkedListBoxFilterJurisdiction_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                this._jurisdictionSelectAllMenu.Items.Clear();
                if (e.Button == MouseButtons.Right)
                {
                    this._jurisdictionSelectAllMenu.Items.Add("Select All");
                    this._jurisdictionSelectAllMenu.Items.Add("UnSelect All");
                    ((CheckedListBox)sender).ContextMenuStrip = this._jurisdictionSelectAllMenu;
                    ((CheckedListBox)sender).ContextMenuStrip.Show((CheckedListBox)sender, new Point(e.X, e.Y));
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "checkedListBoxFilterJurisdiction_MouseDown", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Select All checks every jurisdiction item, and each check raises ItemCheck, which
        /// appends that item's code to SubItems[2] unless it is already there. UnSelect All
        /// unchecks them, which removes the codes.
        /// </summary>
        private void _jurisdictionSelectAllMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                string clickedMnuItem = e.ClickedItem.Text;
                switch (clickedMnuItem)
                {
                    case "Select All":
                        for (int jrIndex = 0; jrIndex < checkedListBoxFilterJurisdiction.Items.Count; jrIndex++)
                        {
                            checkedListBoxFilterJurisdiction.SetItemChecked(jrIndex, true);
                        }
                        break;
                    case "UnSelect All":
                        for (int jrIndex = 0; jrIndex < checkedListBoxFilterJurisdiction.Items.Count; jrIndex++)
                        {
                            checkedListBoxFilterJurisdiction.SetItemChecked(jrIndex, false);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "_jurisdictionSelectAllMenu_ItemClicked", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Keeps SubItems[2] (jurisdiction) of the selected filter row in step with the box, using
        /// the same Value-plus-comma scheme as the duty code handler. With no row selected it
        /// returns at once, so the box can be toggled without touching any row.
        /// </summary>
        private void checkedListBoxFilterJurisdiction_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_currentlySelectedFilterItemToEdit == null)
                return;
            KeyValuePair<string, string> item = (KeyValuePair<string, string>)checkedListBoxFilterJurisdiction.Items[e.Index];
            string itemKey = item.Key;
            string itemValue = item.Value;

            if (e.NewValue == CheckState.Checked)
            {
                // Example: with SubItems[2] "A1 X," checking "B2 Y" gives "A1 X,B2 Y,". A second
                // check of "A1 X" finds "A1 X," and adds nothing.
                if(!string.IsNullOrEmpty(itemKey) && !string.IsNullOrEmpty(itemValue) && !_currentlySelectedFilterItemToEdit.SubItems[2].Text.Contains(itemValue + ","))
                    _currentlySelectedFilterItemToEdit.SubItems[2].Text += string.Format("{0},", itemValue);
            }
            else if (e.NewValue == CheckState.Unchecked)
            {
                if (!string.IsNullOrEmpty(itemKey) && !string.IsNullOrEmpty(itemValue) && _currentlySelectedFilterItemToEdit.SubItems[2].Text.Contains(itemValue + ","))
                    _currentlySelectedFilterItemToEdit.SubItems[2].Text = _currentlySelectedFilterItemToEdit.SubItems[2].Text.Replace(itemValue + ",","");
            }
        }

        //filter reason.

        private void checkedListBoxFilterReason_MouseDown(object sender, MouseEventArgs e)
        {
            // Same menu logic as the jurisdiction box, using _reasonSelectAllMenu on the reason
            // box.
            try
            {
                this._reasonSelectAllMenu.Items.Clear();
                if (e.Button == MouseButtons.Right)
                {
                    this._reasonSelectAllMenu.Items.Add("Select All");
                    this._reasonSelectAllMenu.Items.Add("UnSelect All");
                    ((CheckedListBox)sender).ContextMenuStrip = this._reasonSelectAllMenu;
                    ((CheckedListBox)sender).ContextMenuStrip.Show((CheckedListBox)sender, new Point(e.X, e.Y));
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "checkedListBoxFilterReason_MouseDown", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Checks or unchecks every reason item. Each change raises
        /// checkedListBoxFilterReason_ItemCheck, which edits SubItems[3] of the selected row.
        /// </summary>
        private void _reasonSelectAllMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                string clickedMnuItem = e.ClickedItem.Text;
                switch (clickedMnuItem)
                {
                    case "Select All":
                        for (int jrIndex = 0; jrIndex < checkedListBoxFilterReason.Items.Count; jrIndex++)
                        {
                            checkedListBoxFilterReason.SetItemChecked(jrIndex, true);
                        }
                        break;
                    case "UnSelect All":
                        for (int jrIndex = 0; jrIndex < checkedListBoxFilterReason.Items.Count; jrIndex++)
                        {
                            checkedListBoxFilterReason.SetItemChecked(jrIndex, false);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "_reasonSelectAllMenu_ItemClicked", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Keeps SubItems[3] (call reason) of the selected filter row in step with the reason box.
        /// It returns early when no row is selected.
        /// </summary>
        private void checkedListBoxFilterReason_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_currentlySelectedFilterItemToEdit == null)
                return;
            KeyValuePair<string, string> item = (KeyValuePair<string, string>)checkedListBoxFilterReason.Items[e.Index];
            string itemKey = item.Key;
            string itemValue = item.Value;

            if (e.NewValue == CheckState.Checked)
            {
                // Appends "value," only when that exact text isn't already in the column.
                if (!string.IsNullOrEmpty(itemKey) && !string.IsNullOrEmpty(itemValue) && !_currentlySelectedFilterItemToEdit.SubItems[3].Text.Contains(itemValue + ","))
                    _currentlySelectedFilterItemToEdit.SubItems[3].Text += string.Format("{0},", itemValue);
            }
            else if (e.NewValue == CheckState.Unchecked)
            {
                if (!string.IsNullOrEmpty(itemKey) && !string.IsNullOrEmpty(itemValue) && _currentlySelectedFilterItemToEdit.SubItems[3].Text.Contains(itemValue + ","))
                    _currentlySelectedFilterItemToEdit.SubItems[3].Text = _currentlySelectedFilterItemToEdit.SubItems[3].Text.Replace(itemValue + ",", "");
            }
        }

        //filter unit.
        private void checkedListBoxFilterUnit_MouseDown(object sender, MouseEventArgs e)
        {
            // Same menu logic as the jurisdiction box, using _unitSelectAllMenu on the unit box.
            try
            {
                this._unitSelectAllMenu.Items.Clear();
                if (e.Button == MouseButtons.Right)
                {
                    this._unitSelectAllMenu.Items.Add("Select All");
                    this._unitSelectAllMenu.Items.Add("UnSelect All");
                    ((CheckedListBox)sender).ContextMenuStrip = this._unitSelectAllMenu;
                    ((CheckedListBox)sender).ContextMenuStrip.Show((CheckedListBox)sender, new Point(e.X, e.Y));
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "checkedListBoxFilterUnit_MouseDown", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Checks or unchecks every unit item. Each change raises
        /// checkedListBoxFilterUnit_ItemCheck, which edits SubItems[4] of the selected row.
        /// </summary>
        private void _unitSelectAllMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                string clickedMnuItem = e.ClickedItem.Text;
                switch (clickedMnuItem)
                {
                    case "Select All":
                        for (int jrIndex = 0; jrIndex < checkedListBoxFilterUnit.Items.Count; jrIndex++)
                        {
                            checkedListBoxFilterUnit.SetItemChecked(jrIndex, true);
                        }
                        break;
                    case "UnSelect All":
                        for (int jrIndex = 0; jrIndex < checkedListBoxFilterUnit.Items.Count; jrIndex++)
                        {
                            checkedListBoxFilterUnit.SetItemChecked(jrIndex, false);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "_unitSelectAllMenu_ItemClicked", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Keeps SubItems[4] (unit) of the selected filter row in step with the unit box. This is
        /// the same column the duty code handler edits, but on the row in
        /// _currentlySelectedAssignFilterItemToEdit rather than this one.
        /// </summary>
        private void checkedListBoxFilterUnit_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_currentlySelectedFilterItemToEdit == null)
                return;
            KeyValuePair<string, string> item = (KeyValuePair<string, string>)checkedListBoxFilterUnit.Items[e.Index];
            string itemKey = item.Key;
            string itemValue = item.Value;

            if (e.NewValue == CheckState.Checked)
            {
                if (!string.IsNullOrEmpty(itemKey) && !string.IsNullOrEmpty(itemValue) && !_currentlySelectedFilterItemToEdit.SubItems[4].Text.Contains(itemValue + ","))
                    _currentlySelectedFilterItemToEdit.SubItems[4].Text += string.Format("{0},", itemValue);
            }
            else if (e.NewValue == CheckState.Unchecked)
            {
                // Replace removes every "value," in the column, not only the first.
                if (!string.IsNullOrEmpty(itemKey) && !string.IsNullOrEmpty(itemValue) && _currentlySelectedFilterItemToEdit.SubItems[4].Text.Contains(itemValue + ","))
                    _currentlySelectedFilterItemToEdit.SubItems[4].Text = _currentlySelectedFilterItemToEdit.SubItems[4].Text.Replace(itemValue + ",", "");
            }
        }

        /// <summary>
        /// Each endpoint box copies its raw text into the selected API item's EndPoint on every
        /// change, then calls IsValidAPI. If _currentlySelectedApiItemToEdit is null the resulting
        /// exception is only logged.
        /// </summary>
        private void textBoxClientEndpointName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _currentlySelectedApiItemToEdit.EndPoint.ClientName = ((TextBox)sender).Text;
                this.IsValidAPI();
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "textBoxClientEndpointName_TextChanged", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Client IP is stored as typed, with no parsing here.
        /// </summary>
        private void textBoxClientIP_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _currentlySelectedApiItemToEdit.EndPoint.ClientIP = ((TextBox)sender).Text;
                this.IsValidAPI();
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "textBoxClientIP_TextChanged", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// The port is kept as text, so any characters typed reach ClientPort unchanged.
        /// </summary>
        private void textBoxClientPort_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _currentlySelectedApiItemToEdit.EndPoint.ClientPort = ((TextBox)sender).Text;
                this.IsValidAPI();
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "textBoxClientPort_TextChanged", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Server name is stored as typed, followed by the same IsValidAPI call.
        /// </summary>
        private void textBoxServerEndpointName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _currentlySelectedApiItemToEdit.EndPoint.ServerName = ((TextBox)sender).Text;
                this.IsValidAPI();
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "textBoxServerEndpointName_TextChanged", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Server IP is stored as typed, with no parsing here.
        /// </summary>
        private void textBoxServerIP_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _currentlySelectedApiItemToEdit.EndPoint.ServerIP = ((TextBox)sender).Text;
                this.IsValidAPI();
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "textBoxServerIP_TextChanged", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Server port is kept as text, like the client port.
        /// </summary>
        private void textBoxServerPort_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _currentlySelectedApiItemToEdit.EndPoint.ServerPort = ((TextBox)sender).Text;
                this.IsValidAPI();
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "textBoxServerPort_TextChanged", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Copies the logon ID, three directory paths and four debug flags into the selected API
        /// item's SystemSettings, each as a string in the setting's Value.
        /// </summary>
        private void SaveSystemSettings()
        {
            try
            {
                // With no API item selected, or one without SystemSettings, nothing is written.
                if (this._currentlySelectedApiItemToEdit != null)
                {
                    if (this._currentlySelectedApiItemToEdit.SystemSettings != null)
                    {    
                        this._currentlySelectedApiItemToEdit.SystemSettings.LoginID.Value = textBoxLogonID.Text;
                        // The directory values come from _quasaLin.Disk with FileName constants
                        // rather than from any control on the form.
                        this._currentlySelectedApiItemToEdit.SystemSettings.MpsDataDirectory.Value = this._quasaLin.Disk(FileName.DIR_HOME);
                        this._currentlySelectedApiItemToEdit.SystemSettings.DepFileDirectory.Value = this._quasaLin.Disk(FileName.DIR_DEP_FILES);
                        this._currentlySelectedApiItemToEdit.SystemSettings.ExeFileDirectory.Value = this._quasaLin.Disk(FileName.DIR_EXE);
                        // Convert.ToString of a bool yields "True" or "False", so each debug flag
                        // is stored in that form.
                        this._currentlySelectedApiItemToEdit.SystemSettings.IsDebugInbound.Value = Convert.ToString(checkBoxIsInboundDebug.Checked);
                        this._currentlySelectedApiItemToEdit.SystemSettings.IsDebugOutbound.Value = Convert.ToString(checkBoxIsOutboundDebug.Checked);
                        this._currentlySelectedApiItemToEdit.SystemSettings.IsDebugMdb.Value = Convert.ToString(checkBoxIsMdbDebug.Checked);
                        this._currentlySelectedApiItemToEdit.SystemSettings.IsDebugInternalChat.Value = Convert.ToString(checkBoxIsChatDebug.Checked);
                    }

                }
            }
            catch (Exception ex)
            {
                // Settings assigned before an exception keep their new values; the rest stay as
                // they were.
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "SaveSystemSettings", "Exception", ex.Message);

            }
        }
    }
}
