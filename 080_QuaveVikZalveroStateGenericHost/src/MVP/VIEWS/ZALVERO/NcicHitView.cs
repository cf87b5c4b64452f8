using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO
{
    /// <summary>
    /// This class implements the INcicHitView interface.
    /// </summary>
    public partial class NcicHitView : UserControl, IEventBoardSubscriber, INcicHitView
    {
        #region Private Fields
        private NcicHitPresenter _presenter;
        private WeakEvents.EventBoard _eventBoard;
        private bool _defaultsUsed;
        private bool _traceOn;
        private bool _isDirty;
        private bool _suppressEvents;
        private int _lvwIndex;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        private ListViewItem _selectedItem;
        private bool _isEnabled;
        private ListView lvNcicHits;
        #endregion Private Fields

        #region Constructor        
        /// <summary>
        /// Constructor for the class. This class is extended from UserControl.
        /// </summary>
        /// <param name="utils">An instance of COMMON.Utils</param>
        /// <param name="eventBoard">The event board used to post and receive events.</param>
        /// <param name="zalveroInterfaceSettingsStruct">Zalvero Settings Value</param>
        public NcicHitView(Utils utils, EventBoard eventBoard,
            ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            InitializeComponent();

            // Handlers ignore events while the presenter fills the controls. If setup fails, the
            // constructor returns with this still true, so every button and selection handler
            // stays inert.
            _suppressEvents = true;
            
            _eventBoard = eventBoard;
            // The board is stored before the presenter is built because the service and the error
            // path both post to it.
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;

            if (!InitializeView())
            {
                return;
            }

            _suppressEvents = false;

            // Starts in browse mode: only Add is enabled and both text boxes are locked.
            ToggleButtons(false);
        }

        /// <summary>
        /// The implementation of the handler for the ZALVERO State Framework DataBus event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only trace on/off events are handled; all other posted events are ignored.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        /// <summary>
        /// Protected method called to respond to a Trace On Event received from the
        /// ZALVERO State Framework Host via the DataBus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion Constructer

        #region Private Methods
        /// <summary>
        /// This method initializes all the setting for this user control.
        /// </summary>
        private bool InitializeView()
        {
            //Initialize Ncic Hit Presenter
            if (!SetupNcicHitPresenter())
            {
                return false;
            }
     
            return true;
        }

        private bool SetupNcicHitPresenter()
        {
            var retVal = true;

            try
            {
                //Create new Model, Service and Presenters
                _presenter = new NcicHitPresenter(this, new NcicHitModel(), new NcicHitService(_utils, _eventBoard), _utils, _eventBoard);

                //Initialize the presenter.
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
            }
            catch (Exception ex)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this,
                        new TraceWriteEventArgs(GetType().Name, "SetupNcicHitPresenter - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                // A false result makes the constructor stop before events are unsuppressed.
                retVal = false;
            }
            return retVal;
        }

        #endregion Private Methods

        #region Implementation of Interface

        public ListView LvNcicHits {
            get { return lvNcicHits; }
            set {
                // A null assignment is ignored and leaves both lists unchanged.
                if (value != null)
                {
                    // The assigned list stays the master copy for saving. listViewIdentifier gets
                    // clones because a ListViewItem can belong to only one ListView at a time.
                    lvNcicHits = value;

                    // Clear and update the identifier list.
                    ExecuteSecure(() =>
                    {
                        listViewIdentifier.Items.Clear();
                    });

                    foreach (ListViewItem item in lvNcicHits.Items)
                    {
                        // Add each item to the list of ZALVERO Identifiers. We are cloning it to avoid collision in the list itemization.
                        var tmpItem = item.Clone();

                        ExecuteSecure(() =>
                        {
                            listViewIdentifier.Items.Add((ListViewItem)tmpItem);
                        });
                    }
                }
            } 
        }//End of LvNcicHits

        /// <summary>
        /// The store uses "Y"/"N". A null value is ignored, and any value other than exactly "Y"
        /// unchecks the box.
        /// </summary>
        public string EnableNcicHit {
            get { return checkBoxActivateHit.Checked ? "Y" : "N"; }
            set {
                if (value != null)
                {
                    ExecuteSecure(() =>
                    {
                        checkBoxActivateHit.Checked = value == "Y";
                    });
                }
            }
        }//End of EnableNcicHit

        public string FullName {
            get { return checkBoxFullName.Checked ? "Y" : "N"; }
            set 
            { 
                if(value != null)
                {
                    ExecuteSecure(() =>
                    {
                        checkBoxFullName.Checked = value == "Y";
                    });
                }
            }
        }//End of FullName

        public string Sex {
            get { return checkBoxSex.Checked ? "Y" : "N"; }
            set 
            { 
                if(value != null)
                {
                    ExecuteSecure(() =>
                    {
                        checkBoxSex.Checked = value == "Y";
                    });
                }
            }
        }//End of Sex

        public string Race {
            get { return checkBoxRace.Checked ? "Y" : "N"; }
            set 
            { 
                if(value != null)
                {
                    ExecuteSecure(() =>
                    {
                        checkBoxRace.Checked = value == "Y";
                    });
                }
            }
        }//End of Race

        public string FullDOB {
            get { return checkBoxFullDOB.Checked ? "Y" : "N"; }
            set 
            { 
                if(value != null)
                {
                    ExecuteSecure(() =>
                    {
                        checkBoxFullDOB.Checked = value == "Y";
                    });
                }
            }
        }//End of FullDOB

        public string DobMmYyyy {
            get { return checkBoxDOBMMYYYY.Checked ? "Y" : "N"; }
            set 
            { 
                if(value != null)
                {
                    ExecuteSecure(() =>
                    {
                        checkBoxDOBMMYYYY.Checked = value == "Y";
                    });
                }
            }
        }//End of DobMmYyyy

        public string MessageServerID {
            get { return labelHeaderText.Text; }
            set {
                if (value != null)
                {
                    ExecuteSecure(() =>
                    {
                        // The header shows the trimmed ID, so the getter never returns the
                        // surrounding whitespace.
                        labelHeaderText.Text = value.Trim();
                    });
                }
            } 
        }

        /// <summary>
        /// Only stored here; nothing in this class reads it.
        /// </summary>
        public bool DefaultsUsed { get { return _defaultsUsed; } set { _defaultsUsed = value; } }
        /// <summary>
        /// True from the start of a save or delete until Save succeeds.
        /// </summary>
        public bool IsDirty { get { return _isDirty; } }
        #endregion

        #region Private Method Call

        /// <summary>
        /// Runs the action on the UI thread. Off that thread, BeginInvoke only queues it and
        /// returns, so code after a call may run before the change is applied.
        /// </summary>
        private void ExecuteSecure(Action a)
        {
            if (InvokeRequired)
            {
                BeginInvoke(a);
                return;
            }

            a();
        }

        private void ToggleButtons(bool enabled)
        {
            // Add is enabled exactly when the edit controls are not, so edit mode and Add never
            // overlap.
            buttonFooterAdd.Enabled = !enabled;
            buttonFooterSave.Enabled = enabled;
            buttonFooterDelete.Enabled = enabled;
            buttonFooterCancel.Enabled = enabled;
            textBoxHitIdentifier.Enabled = enabled;
            textBoxDescription.Enabled = enabled;
        }

        private void ClearTextBoxes()
        {
            textBoxHitIdentifier.Text = string.Empty;
            textBoxDescription.Text = string.Empty;
        }

        /// <summary>
        /// Editing an existing row writes into the selected clone in listViewIdentifier, then
        /// rebuilds LvNcicHits from that list. A new row is added checked to LvNcicHits only and
        /// appears in listViewIdentifier after the next reload.
        /// </summary>
        private void SaveRecord()
        {
            if (_selectedItem != null)
            {
                _selectedItem.Text = textBoxHitIdentifier.Text;
                // SubItems[1] needs a description column; rows built here and in the setter always
                // have two cells.
                _selectedItem.SubItems[1].Text = textBoxDescription.Text;

                //We are clearing the items in LvNcicHits 
                LvNcicHits.Items.Clear();

                //We are at this point adding back items that are checked into the LvNcicHits ListView. After all checks are done,
                //items will be saved and used by the Mobile.
                foreach (ListViewItem item in listViewIdentifier.Items)
                {
                    // Only checked rows are kept, so unchecking a row drops it from the list that
                    // is saved.
                    if (item.Checked)
                    {
                        // The row already belongs to listViewIdentifier, so a clone is added
                        // instead.
                        var itemClone = item.Clone();
                        LvNcicHits.Items.Add((ListViewItem)itemClone);
                    }
                }
            }
            else
            {
                var item = new ListViewItem(new string[]
                {
                    textBoxHitIdentifier.Text,
                    textBoxDescription.Text
                });

                //Check the item to set Active.
                item.Checked = true;

                LvNcicHits.Items.Add(item);
            }
        }
        #endregion

        #region Controls Implementation

        private void listViewIdentifier_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            var itemSelected = listViewIdentifier.SelectedItems;
            

            // SelectedItems is never null. When several rows are selected, the last one wins. Each
            // pass puts the view in edit mode.
            if (itemSelected != null)
            {
                foreach (ListViewItem item in itemSelected)
                {
                    _selectedItem = item;

                    textBoxHitIdentifier.Text = item.Text;

                    textBoxDescription.Text = item.SubItems[1].Text;

                    if (!_isEnabled)
                    {
                        _isEnabled = true;
                        ToggleButtons(_isEnabled);
                    }
                    else
                    {
                        if (_isEnabled)
                        {
                            _isEnabled = true;
                            ToggleButtons(_isEnabled);
                        }
                    }
                }           
            }
        }

        private void buttonFooterAdd_Click(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            // Clearing the selection makes SaveRecord take the new-row branch.
            if (_selectedItem != null)
            {
                _selectedItem = null;
            }

            if (!_isEnabled)
            {
                _isEnabled = true;
                ToggleButtons(_isEnabled);
            }
            else
            {
                if (_isEnabled)
                {
                    _isEnabled = false;
                    ToggleButtons(_isEnabled);
                }
            }
        }

        /// <summary>
        /// The order matters: the presenter's Delete runs first, then the in-memory list is
        /// rebuilt, then the whole list is saved. If Save returns false, the Delete has still run.
        /// </summary>
        private void buttonFooterSave_Click(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            // The flag is set before any database work and is cleared only when Save succeeds, so
            // it stays true after a failed save.
            _isDirty = true;

            if (!_isEnabled)
            {
                _isEnabled = true;
                ToggleButtons(_isEnabled);
            }
            else
            {
                if (_isEnabled)
                {
                    _isEnabled = false;
                    ToggleButtons(_isEnabled);
                }
            }
            //Delete the records in DB.
            _presenter.Delete();

            //Update lvNcicHits records in memory.
            SaveRecord();

            //Save the lvNcicHits in DB.
            if (_presenter.Save())
            {
                _isDirty = false;

                if (_selectedItem != null)
                {
                    _selectedItem = null;
                }

                //Make a round trip to the DB to get all updated Hit Codes.
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
            }

            // The text boxes are cleared whether or not the save succeeded.
            ClearTextBoxes();
        }

        private void buttonFooterDelete_Click(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;

            ClearTextBoxes();

            if (!_isEnabled)
            {
                _isEnabled = true;
                ToggleButtons(_isEnabled);
            }
            else
            {
                if (_isEnabled)
                {
                    _isEnabled = false;
                    ToggleButtons(_isEnabled);
                }
            }

            // With nothing selected, the handler returns after clearing and toggling, before any
            // database call.
            if (listViewIdentifier.SelectedItems.Count == 0)
            {
                return;
            }

            // This index comes from listViewIdentifier but is used to index lvNcicHits below, so
            // it relies on both lists holding the same rows in the same order, as they do right
            // after the LvNcicHits setter copies every item.
            _lvwIndex = listViewIdentifier.SelectedItems[0].Index;

            if (_presenter.Delete())
            {
                var item = lvNcicHits.Items[_lvwIndex];

                //Remove the item from the grid.
                lvNcicHits.Items.Remove(item);

                //Save the lvNcicHits in DB.
                if (_presenter.Save())
                {
                    if (_selectedItem != null)
                    {
                        _selectedItem = null;
                    }

                    _isDirty = false;

                    // Both lists are emptied so the reload below starts from nothing.
                    ExecuteSecure(() =>
                    {
                        listViewIdentifier.Items.Clear();
                    });

                    ExecuteSecure(() =>
                    {
                        lvNcicHits.Items.Clear();
                    });

                    if (_selectedItem != null)
                    {
                        _selectedItem = null;
                    }

                    //Make a round trip to the DB to get all Hit Codes.
                    _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);

                    // Reset after a successful delete; otherwise it keeps the last deleted row's
                    // index.
                    _lvwIndex = 0;
                }
            }
        }

        private void buttonFooterCancel_Click(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            ClearTextBoxes();

            if (!_isEnabled)
            {
                _isEnabled = true;
                ToggleButtons(_isEnabled);
            }
            else
            {
                if (_isEnabled)
                {
                    _isEnabled = false;
                    ToggleButtons(_isEnabled);
                }
            }

            if (_selectedItem != null)
            {
                _selectedItem = null;
            }

            // Reloading from the database discards in-memory edits that were not saved.
            _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
        }

        /// <summary>
        /// Deletes the stored hit list; the reload then shows the defaults.
        /// </summary>
        private void buttonResetHitList_Click(object sender, EventArgs e)
        {
            _isDirty = true;
            _presenter.Delete();
            _isDirty = false;
            _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
        }

        /// <summary>
        /// This will help us to save the entire hit list when user clicks on Apply button. 
        /// </summary>
        public void SaveHitList()
        {
            // Saves LvNcicHits as it stands. SaveRecord is not called, so unsaved text box
            // contents are not applied.
            _isDirty = true;

            //Delete the records in DB.
            _presenter.Delete();
            
            //Save the lvNcicHits in DB.
            if (_presenter.Save())
            {
                    //Make a round trip to the DB to get all updated Hit Codes.
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
                _isDirty = false;
            }
        }
        #endregion
    }
}
