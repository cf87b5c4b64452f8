/*
 * Hosts a WinForms control that lists cross-agency regions with their members and lets the user
 * add or remove agency or region members of the selected region. The constructor builds the layout
 * and subscribes to the event board. It then creates and initializes a presenter that is handed
 * this view, and fills the combo boxes and list view from AgencyCode, RegionCode and XARegionList.
 * Selecting a row resets the edit state and, when the row has members, builds the delete-candidate
 * dictionaries; the Add or Delete button then picks the mode, a checkbox picks agency or region,
 * and Save hands off to the presenter and reloads everything on success. Login events posted on
 * the board gate saving and the filter checkboxes through _isLoggedIn and _suppressEvents.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;


using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using EventArgs = System.EventArgs;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO
{
    public partial class XAgencyRegionSetupView : UserControl, IXARegionSetupView, IEventBoardSubscriber
    {

        /// <summary>
        /// Created in SetupPresenter with this view, a new model and a new service; Save,
        /// RefreshView and both filter handlers call into it.
        /// </summary>
        private QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO.XAgencyRegionSetupPresenter _presenter = null;

        /// <summary>
        /// Used both to receive trace and login events and to post trace writes and logon requests;
        /// the same board is passed to the presenter and service.
        /// </summary>
        private QuaveVik.Zalvero.Messaging.Common.WeakEvents.EventBoard _eventBoard = null;
        private QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Utils _utils = null;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;


        private bool _traceOn = false;
        /// <summary>
        /// True only while _presenter.Save runs, and left true when that save reports failure;
        /// IsDirty exposes it.
        /// </summary>
        private bool _isDirty = false;
        /// <summary>
        /// When true, Save and both filter checkbox handlers return at once. It is raised while the
        /// constructor runs, stays raised if InitializeView fails, and afterwards follows the login
        /// state posted on the board.
        /// </summary>
        private bool _suppressEvents = false;
        private bool _isLoggedIn = false;

        private bool _activeOnly = false;
        private bool _thisHubServerOnly = false;
        /// <summary>
        /// At most one of these is true: SetStateAdd, SetStateDelete and SetStateDefault each set
        /// both together, and Save refuses to run when both are false.
        /// </summary>
        private bool _stateAdd = false;
        private bool _stateDelete = false;
        /// <summary>
        /// Caches of the two add/delete checkboxes; the IsAgency and IsRegion getters reread the
        /// checkbox, so these only hold the last value seen.
        /// </summary>
        private bool _isAgency = false;
        private bool _isRegion = false;

        /// <summary>
        /// Last region ID read from the list view; XARegionSelected keeps returning it after the
        /// selection is cleared.
        /// </summary>
        private string _xARegionSelected = String.Empty;
        private string _agencyCodeSelected = String.Empty;
        private string _regionCodeSelected = String.Empty;
        /// <summary>
        /// Combo text captured when each combo gains focus, put back by the PopupListClosed
        /// handlers when the popup closes with nothing chosen.
        /// </summary>
        private string _comboBoxAgencyCodeText = String.Empty;
        private string _comboBoxRegionCodeText = String.Empty;

        /// <summary>
        /// Keyed by region ID; each value holds the region description first, then member entries
        /// whose first character is A for an agency or R for a region and whose code starts at the
        /// third character.
        /// </summary>
        private SortedDictionary<string, List<string>> _xARegionList;
        private SortedDictionary<string, CrossAgencyCodes> _agencyCode;
        private SortedDictionary<string, CrossRegionCodes> _regionCode;
        /// <summary>
        /// Set by listViewRegions_ItemSelectionChanged; true when the selected row's member column
        /// is anything but the &lt;All Agencies&gt; placeholder. Delete, and Save in delete mode,
        /// both require it.
        /// </summary>
        private bool _regionHasItems = false;
        /// <summary>
        /// Members of the selected region split into agencies and regions by CreateDeleteCodes;
        /// SetStateDelete loads these, not the full lists, into the combos.
        /// </summary>
        private SortedDictionary<string, CrossAgencyCodes> _agencyCodeDelete;
        private SortedDictionary<string, CrossRegionCodes> _regionCodeDelete;

        public SortedDictionary<string, CrossAgencyCodes> AgencyCodeDelete
        {
            get { return _agencyCodeDelete; }
            set { _agencyCodeDelete = value; }
        }

        public SortedDictionary<string, CrossRegionCodes> RegionCodeDelete
        {
            get { return _regionCodeDelete; }
            set { _regionCodeDelete = value; }
        }


        /// <summary>
        /// Order matters: controls exist and are arranged before the board subscription, and
        /// _suppressEvents is raised first so CheckedChanged events fired during setup do nothing.
        /// If InitializeView fails the constructor returns early with events still suppressed,
        /// leaving Save and the filter checkboxes idle until a login event changes _suppressEvents.
        /// </summary>
        public XAgencyRegionSetupView(Common.Utils.COMMON.Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            InitializeComponent();
            InitializeControls();

            _suppressEvents = true;

            // Retrieve our event board
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;

            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;

            if (!InitializeView())
            {
                return;
            }

            _suppressEvents = false;

        }

        #region Implementation of IXARegionSetupView

        /// <summary>
        /// Refreshes the cache from the first selected row; MultiSelect is off, so there is at most
        /// one. With no row selected it returns the previous selection, or an empty string if none
        /// was ever made, and callers compare against String.Empty to mean nothing chosen.
        /// </summary>
        public string XARegionSelected
        {
            get
            {
                if (listViewRegions.SelectedItems != null && listViewRegions.SelectedItems.Count > 0)
                {
                    _xARegionSelected = listViewRegions.SelectedItems[0].Text;
                }

                return _xARegionSelected;
            }
            set { _xARegionSelected = value; }
        }

        public SortedDictionary<string, List<string>> XARegionList
        {
            get { return _xARegionList; }
            set { _xARegionList = value; }
        }

        public SortedDictionary<string, CrossAgencyCodes> AgencyCode
        {
            get { return _agencyCode; }
            set { _agencyCode = value; }
        }

        /// <summary>
        /// The getter prefers the combo's first selected record, falling back to the last value set
        /// or read. The setter updates the combo through ExecuteSecure, which is asynchronous off
        /// the UI thread, so the combo may change after the setter returns.
        /// </summary>
        public string AgencyCodeSelected
        {
            get
            {
                if (multiColumnComboBoxAgency.SelectedRecordItems != null && multiColumnComboBoxAgency.SelectedRecordItems.Count() > 0)
                {
                    _agencyCodeSelected = multiColumnComboBoxAgency.SelectedRecordItems[0];
                }

                return _agencyCodeSelected;
            }
            set
            {
                _agencyCodeSelected = value;
                if (_agencyCodeSelected != null)
                {
                    ExecuteSecure(() => multiColumnComboBoxAgency.SelectedText = _agencyCodeSelected);
                }
            }
        }

        public SortedDictionary<string, CrossRegionCodes> RegionCode
        {
            get { return _regionCode; }
            set { _regionCode = value; }
        }

        /// <summary>
        /// Same pattern as AgencyCodeSelected, for the region combo.
        /// </summary>
        public string RegionCodeSelected
        {
            get
            {
                if (multiColumnComboBoxRegion.SelectedRecordItems != null && multiColumnComboBoxRegion.SelectedRecordItems.Count() > 0)
                {
                    _regionCodeSelected = multiColumnComboBoxRegion.SelectedRecordItems[0];
                }

                return _regionCodeSelected;
            }
            set
            {
                _regionCodeSelected = value;
                if (_regionCodeSelected != null)
                {
                    ExecuteSecure(() => multiColumnComboBoxRegion.SelectedText = _regionCodeSelected);
                }
            }
        }

        public bool IsDirty
        {
            get { return _isDirty; }
        }

        /// <summary>
        /// The getter reads the checkbox directly, so the field is only a cache. Setting Checked
        /// raises CheckedChanged, which, unless events are suppressed, calls the presenter and
        /// rebuilds the whole view.
        /// </summary>
        public bool ThisHubServerOnly
        {
            get
            {
                _thisHubServerOnly = checkBoxHubServerOnly.Checked;
                return _thisHubServerOnly;
            }
            set
            {
                _thisHubServerOnly = value;
                ExecuteSecure(() => checkBoxHubServerOnly.Checked = _thisHubServerOnly);
            }
        }

        /// <summary>
        /// Same as ThisHubServerOnly, for the active-only filter.
        /// </summary>
        public bool ActiveOnly
        {
            get
            {
                _activeOnly = checkBoxActiveOnly.Checked;
                return _activeOnly;
            }
            set
            {
                _activeOnly = value;
                ExecuteSecure(() => checkBoxActiveOnly.Checked = _activeOnly);
            }
        }

        /// <summary>
        /// IsAgency and IsRegion read the add/delete checkboxes; setting one true unchecks the
        /// other through the CheckedChanged handlers.
        /// </summary>
        public bool IsAgency
        {
            get
            {
                _isAgency = checkBoxAddDeleteAgency.Checked;
                return _isAgency;
            }
            set
            {
                _isAgency = value;
                ExecuteSecure(() => checkBoxAddDeleteAgency.Checked = _isAgency);
            }
        }

        public bool IsRegion
        {
            get
            {
                _isRegion = checkBoxAddDeleteRegion.Checked;
                return _isRegion;
            }
            set
            {
                _isRegion = value;
                ExecuteSecure(() => checkBoxAddDeleteRegion.Checked = _isRegion);
            }
        }

        /// <summary>
        /// Plain flags; setting them here does not change button colors or combo contents the way
        /// the SetState methods do.
        /// </summary>
        public bool StateAdd
        {
            get { return _stateAdd; }
            set { _stateAdd = value; }
        }

        public bool StateDelete
        {
            get { return _stateDelete; }
            set { _stateDelete = value; }
        }

        #endregion

        #region Implementation of IEventBoardSubscriber

        /// <summary>
        /// Dispatches on the runtime type of the posted event args; only trace-toggle and login
        /// events are handled, all others are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if(e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
                return;
            }

            if (e is Hub2HubLoginEventArgs)
            {
                OnLoginEvent(sender, (Hub2HubLoginEventArgs)e);
                return;
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Logging out also suppresses events, so Save and the filter checkboxes stop acting until
        /// the next logged-in event.
        /// </summary>
        protected void OnLoginEvent(object sender, Hub2HubLoginEventArgs e)
        {
            _isLoggedIn = e.IsLoggedIn;
            _suppressEvents = (e.IsLoggedIn == false);
        }

        #endregion

        #region local methods

        /// <summary>
        /// Each step runs only if the previous one succeeded; the delete dictionaries are created
        /// last, so after a failure they stay null.
        /// </summary>
        private bool InitializeView()
        {
            if(!SetupPresenter())
            {
                return false;
            }

            if(!SetupMultiCombo())
            {
                return false;
            }

            if(!SetupListView())
            {
                return false;
            }

            AgencyCodeDelete = new SortedDictionary<string, CrossAgencyCodes>();
            RegionCodeDelete = new SortedDictionary<string, CrossRegionCodes>();

            return true;
        }

        /// <summary>
        /// Any exception from building or initializing the presenter is posted as an error trace
        /// and reported as false, which stops InitializeView.
        /// </summary>
        private bool SetupPresenter()
        {
            bool rtnValue = true;

            try
            {
                _presenter = new XAgencyRegionSetupPresenter(this, new XAgencyRegionSetupModel(), new XAgencyRegionsSetupService(_utils, _eventBoard, _zalveroInterfaceSettingsStruct), _utils, _eventBoard);
                _presenter.Initialize();
            }
            catch(Exception ex)
            {
                if(_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAgencyRegionSetupView", "SetupPresenter - Exception", ex.ToString(), TraceLevel.Error));
                }

                rtnValue = false;
            }

            return rtnValue;
        }

        /// <summary>
        /// The designer loads headers and widths from resources, and AddRange appends to them, so
        /// this runs once, from InitializeView only. Both combos are switched to single select
        /// without the select-all entry, overriding the designer settings.
        /// </summary>
        private bool SetupMultiCombo()
        {
            bool rtnValue = true;

            try
            {
                //agency combo setup
                multiColumnComboBoxAgency.ListTitle = "Agency Code";

                string[] cAStrings = new[] { "Agency Code", "Agency Desc" };
                multiColumnComboBoxAgency.ColumnHeaders.AddRange(cAStrings);

                // Widths pair by position with the headers above: 150 for the code, 250 for the
                // description.
                int[] cAIntValues = new[] {150, 250};
                multiColumnComboBoxAgency.ColumnWidths.AddRange(cAIntValues);

                multiColumnComboBoxAgency.DisplayContinue = true;
                multiColumnComboBoxAgency.DisplaySelectAll = false;
                multiColumnComboBoxAgency.MuliSelect = false;

                // Fills from whatever AgencyCode holds after the presenter's Initialize; a null or
                // empty dictionary just leaves the list empty.
                SetupAgencyCodeList(AgencyCode);

                //region combo setup
                multiColumnComboBoxRegion.ListTitle = "Region Code";

                string[] cRStrings = new[] {"Region Code", "Region Desc", "Hub Server ID"};
                multiColumnComboBoxRegion.ColumnHeaders.AddRange(cRStrings);

                int[] cRIntValues = new[] { 200, 300, 200 };
                multiColumnComboBoxRegion.ColumnWidths.AddRange(cRIntValues);

                multiColumnComboBoxRegion.DisplayContinue = true;
                multiColumnComboBoxRegion.DisplaySelectAll = false;
                multiColumnComboBoxRegion.MuliSelect = false;

                SetupRegionCodeList(RegionCode);

            }
            catch(Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAgencyRegionSetupView", "SetupMultiCombo - Exception", ex.ToString(), TraceLevel.Error));
                rtnValue = false;
            }

            return rtnValue;
        }

        /// <summary>
        /// Clears the typed text and rows before loading, so repeated calls replace rather than
        /// append; used for both the full code lists and the delete-only lists.
        /// </summary>
        private void SetupAgencyCodeList(SortedDictionary<string, CrossAgencyCodes> codes)
        {
            multiColumnComboBoxAgency.Text = "";
            multiColumnComboBoxAgency.LoadedRecordItems.Clear();
            if (codes != null && codes.Count > 0)
            {
                foreach (KeyValuePair<string, CrossAgencyCodes> kvp in codes)
                {
                    // Each row follows the header order set in SetupMultiCombo: Agency Code,
                    // then Agency Desc. Rows come in the key order of the sorted dictionary.
                    string[] item = new[] { kvp.Key, kvp.Value.AgencyDesc };
                    multiColumnComboBoxAgency.LoadedRecordItems.Add(item);
                }
            }
        }

        private void SetupRegionCodeList(SortedDictionary<string, CrossRegionCodes> codes)
        {
            multiColumnComboBoxRegion.Text = "";
            multiColumnComboBoxRegion.LoadedRecordItems.Clear();
            if (codes != null && codes.Count > 0)
            {
                foreach (KeyValuePair<string, CrossRegionCodes> kvp in codes)
                {
                    // Columns follow the headers set in SetupMultiCombo; the code comes from the
                    // value's RegionCode, not from the dictionary key.
                    string[] item = new[] { kvp.Value.RegionCode, kvp.Value.RegionDesc, kvp.Value.HubServerID };
                    multiColumnComboBoxRegion.LoadedRecordItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Wraps InitializeLview so a failure, such as XARegionList still being null when it is
        /// copied, is posted as an error trace and reported as false.
        /// </summary>
        private bool SetupListView()
        {
            bool rtnValue = true;

            try
            {
                InitializeLview(listViewRegions);
            }
            catch(Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAgencyRegionSetupView", "SetupListView - Exception", ex.ToString(), TraceLevel.Error));
                rtnValue = false;
            }

            return rtnValue;
        }

        private void InitializeLview(ListView lvwList)
        {
            //initialize the list of all regions and their members - clear out existing items first
            lvwList.Items.Clear();

            // Copying a null XARegionList throws, which SetupListView catches. The copy is shallow
            // and the member lists are still shared, which is why each list is copied again before
            // RemoveAt.
            SortedDictionary<String, List<string>> listRegions = new SortedDictionary<string, List<string>>(XARegionList);
            if (listRegions != null && listRegions.Count > 0)
            {
                foreach (KeyValuePair<string, List<string>> kvp in listRegions)
                {
                    // Columns are region ID, description and member list. Example: key K with
                    // value [D, m1, m2] gives K, D and "m1, m2, " with a trailing separator; [D]
                    // alone gives K, D and <All Agencies>; an empty list gives K, an empty
                    // description and a null third entry.
                    string[] listVal = new string[3];
                    listVal[0] = kvp.Key;

                    if (kvp.Value != null)
                    {

                        List<string> agencies = new List<string>(kvp.Value);

                        if (agencies != null && agencies.Count > 0)
                        {
                            listVal[1] = agencies[0];
                            agencies.RemoveAt(0);

                            if (agencies.Count > 0)
                            {
                                StringBuilder sb = new StringBuilder();
                                foreach (string agency in agencies)
                                {
                                    sb.Append(agency);
                                    sb.Append(", ");
                                }

                                listVal[2] = sb.ToString();
                            }
                            else
                            {
                                // This exact placeholder is what
                                // listViewRegions_ItemSelectionChanged tests to decide that a
                                // region has no members to delete.
                                listVal[2] = "<All Agencies>";
                            }

                        }
                        else
                        {
                            listVal[1] = String.Empty;
                        }

                    }
 
                    ListViewItem lvi = new ListViewItem(listVal);
                    // The names id, desc and lst are how the selection handler finds the ID and
                    // member columns.
                    if (lvi.SubItems.Count == 3)
                    {
                        lvi.SubItems[0].Name = "id";
                        lvi.SubItems[1].Name = "desc";
                        lvi.SubItems[2].Name = "lst";
                    }

                    lvwList.Items.Add(lvi);

                }
            }

            listRegions = null;
        }

        /// <summary>
        /// When not logged in nothing is saved; a Hub2HubShowLogOnEventArgs is posted to the board
        /// instead.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if(_isLoggedIn)
            {
                Save();
                return;
            }

            _eventBoard.PostEvent(this, new Hub2HubShowLogOnEventArgs(false));
        }

        /// <summary>
        /// Every guard returns silently with no message. Saving needs a selected region, an add or
        /// delete mode, members to remove in delete mode, and in add mode a chosen code for
        /// whichever checkbox is ticked.
        /// </summary>
        private void Save()
        {
            if (_suppressEvents)
            {
                return;
            }

            if (XARegionSelected == String.Empty)
            {
                return;
            }

            if (!StateDelete && !StateAdd)
            {
                return;
            }

            if (StateDelete && _regionHasItems == false)
            {
                return;
            }

            if (StateAdd && IsAgency && AgencyCodeSelected == String.Empty)
            {
                return;
            }

            if (StateAdd && IsRegion && RegionCodeSelected == String.Empty)
            {
                return;
            }

            // _isDirty brackets the presenter call; a false result leaves it set and skips the
            // refresh, so the screen keeps the unsaved choices.
            _isDirty = true;
            if (_presenter.Save())
            {
                _isDirty = false;
                RefreshView();
            }

        }

        /// <summary>
        /// Initialize runs first because the reloads below read AgencyCode, RegionCode and
        /// XARegionList. Both combos get the full code lists whatever the add or delete mode, and
        /// the mode and checkboxes are left as they were.
        /// </summary>
        private void RefreshView()
        {
            _presenter.Initialize();
            SetupAgencyCodeList(AgencyCode);
            SetupRegionCodeList(RegionCode);
            SetupListView();
        }

        /// <summary>
        /// Runs the action on the UI thread: off that thread BeginInvoke queues it and returns at
        /// once, so the caller may not see the effect yet; on the UI thread it runs inline.
        /// </summary>
        private void ExecuteSecure(Action a)
        {
            if (InvokeRequired)
                this.BeginInvoke(a);
            else
                a();
        }

        #endregion

        #region control events

        /// <summary>
        /// Places each combo directly after its label in the flow panel so each pair stays
        /// together. The add/delete group stays hidden until Add or Delete is pressed.
        /// </summary>
        private void InitializeControls()
        {
            flowLayoutPanelInner.Controls.SetChildIndex(multiColumnComboBoxAgency, flowLayoutPanelInner.Controls.GetChildIndex(labelAgencyID) + 1);
            flowLayoutPanelInner.Controls.SetChildIndex(multiColumnComboBoxRegion, flowLayoutPanelInner.Controls.GetChildIndex(labelRegionID) + 1);
            
            groupBoxAddDeleteagencies.Visible = false;
        }

        /// <summary>
        /// Does nothing until a region has been selected.
        /// </summary>
        private void buttonAddToRegion_Click(object sender, EventArgs e)
        {

            if (XARegionSelected == String.Empty)
            {
                return;
            }

            SetStateAdd(XARegionSelected);

            groupBoxAddDeleteagencies.Visible = true;
        }

        /// <summary>
        /// Delete also needs the selected region to have members, as worked out when its row was
        /// selected.
        /// </summary>
        private void buttonDeleteFromRegion_Click(object sender, EventArgs e)
        {

            if (XARegionSelected == String.Empty)
            {
                return;
            }

            if (!_regionHasItems)
            {
                return;
            }

            SetStateDelete(XARegionSelected);

            groupBoxAddDeleteagencies.Visible = true;
        }

        /// <summary>
        /// The combos get only the selected region's members from the delete dictionaries; when the
        /// region has none they keep their previous rows.
        /// </summary>
        private void SetStateDelete(string key)
        {

            //set colors to visually indicate
            buttonAddToRegion.BackColor = Color.White;
            buttonDeleteFromRegion.BackColor = Color.Yellow;

            groupBoxAddDeleteagencies.Text = "Delete from " + key;
            checkBoxAddDeleteAgency.Text = "Delete Agency from Region";
            checkBoxAddDeleteRegion.Text = "Delete Region from Region";

            //setup list agency and region
            if (XARegionSelected != String.Empty)
            {
                if (_regionHasItems)
                {
                    SetupAgencyCodeList(AgencyCodeDelete);
                    SetupRegionCodeList(RegionCodeDelete);
                }
            }

            _stateAdd = false;
            _stateDelete = true;
        }

        /// <summary>
        /// Offers every known agency and region code for adding.
        /// </summary>
        private void SetStateAdd(string key)
        {
            //set colors to visually indicate
            buttonAddToRegion.BackColor = Color.Yellow;
            buttonDeleteFromRegion.BackColor = Color.White;

            groupBoxAddDeleteagencies.Text = "Add to " + key;
            checkBoxAddDeleteAgency.Text = "Add Agency to Region";
            checkBoxAddDeleteRegion.Text = "Add Region to Region";

            //setup list agency and region
            if (XARegionSelected != String.Empty)
            {
                SetupAgencyCodeList(AgencyCode);
                SetupRegionCodeList(RegionCode);
            }

            _stateAdd = true;
            _stateDelete = false;

        }

        /// <summary>
        /// Called when a row is selected. Unchecking both checkboxes raises their CheckedChanged
        /// handlers, which hide the combos and the Save panel; the group box's own visibility is
        /// not changed.
        /// </summary>
        private void SetStateDefault(string key)
        {

            //set colors to visually indicate
            buttonAddToRegion.BackColor = Color.White;
            buttonDeleteFromRegion.BackColor = Color.White;

            if (String.IsNullOrEmpty(key))
            {
                groupBoxAddDeleteagencies.Text = "Add/Delete to ALL AGENCIES IN REGION";
            }
            else
            {
                groupBoxAddDeleteagencies.Text = "Add/Delete to " + key;
            }

            checkBoxAddDeleteAgency.Text = "Add/Delete Agency to Region";
            checkBoxAddDeleteRegion.Text = "Add/Delete Region to Region";
            checkBoxAddDeleteAgency.Checked = false;
            checkBoxAddDeleteRegion.Checked = false;

            _stateAdd = false;
            _stateDelete = false;

        }

        /// <summary>
        /// Agency and region choices are exclusive. Checking this box unchecks the region box,
        /// whose handler clears both flags; the flags are set after that call, so the final state
        /// is agency only.
        /// </summary>
        private void checkBoxAddDeleteAgency_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (sender as CheckBox);
            if (chk == null) return;

            if (!chk.Checked)
            {
                labelAgencyID.Visible = false;
                multiColumnComboBoxAgency.Visible = false;

                // The other box may still be ticked, so the Save panel hides only when neither is.
                if (!checkBoxAddDeleteRegion.Checked && !checkBoxAddDeleteAgency.Checked)
                {
                    panelButtonSave.Visible = false;
                }
                _isAgency = false;
                _isRegion = false;
            }
            else
            {
                labelAgencyID.Visible = true;
                multiColumnComboBoxAgency.Visible = true;

                labelRegionID.Visible = false;
                multiColumnComboBoxRegion.Visible = false;
                checkBoxAddDeleteRegion.Checked = false;
                panelButtonSave.Visible = true;

                _isAgency = true;
                _isRegion = false;
            }

        }

        /// <summary>
        /// Mirror of checkBoxAddDeleteAgency_CheckedChanged with agency and region swapped.
        /// </summary>
        private void checkBoxAddDeleteRegion_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (sender as CheckBox);
            if (chk == null) return;

            if (!chk.Checked)
            {
                labelRegionID.Visible = false;
                multiColumnComboBoxRegion.Visible = false;

                if (!checkBoxAddDeleteRegion.Checked && !checkBoxAddDeleteAgency.Checked)
                {
                    panelButtonSave.Visible = false;
                }

                _isAgency = false;
                _isRegion = false;
            }
            else
            {
                labelRegionID.Visible = true;
                multiColumnComboBoxRegion.Visible = true;

                labelAgencyID.Visible = false;
                multiColumnComboBoxAgency.Visible = false;
                checkBoxAddDeleteAgency.Checked = false;
                panelButtonSave.Visible = true;

                _isAgency = false;
                _isRegion = true;
            }

        }

        /// <summary>
        /// Shows the chosen agency code in the edit area, or, if the popup closed with nothing
        /// chosen, puts back the text captured on Enter. Either way the string is added to the
        /// combo's Items before it is shown.
        /// </summary>
        private void multiColumnComboBoxAgency_PopupListClosed(object sender, EventArgs e)
        {
            string item = string.Empty;
            MultiColumnComboBox cb = sender as MultiColumnComboBox;
            if (cb == null) return;

            if (cb.SelectedRecordItems.Count() > 0)
            {
                item = cb.SelectedRecordItems[0];
                cb.Items.Add(item);
                cb.SelectedText = item;
            }
            else
            {
                item = _comboBoxAgencyCodeText;
                cb.Items.Add(item);
                cb.SelectedText = item;
            }
        }

        /// <summary>
        /// Same as the agency handler, using the text captured in multiColumnComboBoxRegion_Enter.
        /// </summary>
        private void multiColumnComboBoxRegion_PopupListClosed(object sender, EventArgs e)
        {
            string item = string.Empty;
            MultiColumnComboBox cb = sender as MultiColumnComboBox;
            if (cb == null) return;

            if (cb.SelectedRecordItems.Count() > 0)
            {
                item = cb.SelectedRecordItems[0];
                cb.Items.Add(item);
                cb.SelectedText = item;
            }
            else
            {
                item = _comboBoxRegionCodeText;
                cb.Items.Add(item);
                cb.SelectedText = item;
            }

        }

        /// <summary>
        /// Ignored while events are suppressed, as during construction or when logged out.
        /// Otherwise the presenter is told first, then RefreshView reinitializes it and reloads
        /// every list.
        /// </summary>
        private void checkBoxActiveOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _activeOnly = checkBoxActiveOnly.Checked;
            _presenter.OnActiveOnlyChanged(checkBoxActiveOnly.Checked);
            RefreshView();
        }

        /// <summary>
        /// Same flow as the active-only filter.
        /// </summary>
        private void checkBoxHubServerOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _thisHubServerOnly = checkBoxHubServerOnly.Checked;
            _presenter.OnThisHubServerOnlyChanged(checkBoxHubServerOnly.Checked);
            RefreshView();
        }

        private void multiColumnComboBoxAgency_Enter(object sender, EventArgs e)
        {
            MultiColumnComboBox cb = sender as MultiColumnComboBox;
            if(cb == null) return; 

            _comboBoxAgencyCodeText = cb.Text;
        }

        /// <summary>
        /// Spaces are dropped by replacing them with '\0', and every other character is
        /// upper-cased, so typed agency codes come out in capitals.
        /// </summary>
        private void multiColumnComboBoxAgency_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == ' ')
            {
                e.KeyChar = '\0';
            }
            else
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
            }

        }

        private void multiColumnComboBoxRegion_Enter(object sender, EventArgs e)
        {
            MultiColumnComboBox cb = sender as MultiColumnComboBox;
            if (cb == null) return;

            _comboBoxRegionCodeText = cb.Text;
        }

        /// <summary>
        /// Every key is dropped, so a region code can be chosen only from the popup list.
        /// </summary>
        private void multiColumnComboBoxRegion_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = '\0';

        }

        /// <summary>
        /// Also fires when an item is deselected; if nothing is selected then, _regionHasItems is
        /// cleared. For the selected row, the id column resets the add/delete state, and the lst
        /// column decides whether the region has deletable members, building them first.
        /// </summary>
        private void listViewRegions_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            ListView list = sender as ListView;

            if (list != null && (list.Items != null && list.Items.Count > 0))
            {

                if (list.SelectedItems.Count > 0)
                {
                    ListViewItem lvi = list.SelectedItems[0];
                    foreach (ListViewItem.ListViewSubItem lvs in lvi.SubItems)
                    {
                        if (lvs.Name == "id")
                        {
                            SetStateDefault(lvs.Text);
                        }

                        // Any text other than the placeholder counts, including an empty member
                        // column.
                        if (lvs.Name == "lst" && lvs.Text != "<All Agencies>")
                        {
                            CreateDeleteCodes(lvi.Text);
                            _regionHasItems = true;
                        }
                        else if (lvs.Name == "lst" && lvs.Text == "<All Agencies>")
                        {
                            _regionHasItems = false;
                        }
                    }
                }
                else
                {
                    _regionHasItems = false;
                    return;
                }
            }
            else
            {
                _regionHasItems = false;
            }
        }

        /// <summary>
        /// Copies are made at two levels: the dictionary copy still shares each member list, so the
        /// list is copied again before its description is removed.
        /// </summary>
        private void CreateDeleteCodes(string key)
        {
            SortedDictionary<String, List<string>> tmpList = new SortedDictionary<string, List<string>>(XARegionList);
            if (!String.IsNullOrEmpty(key))
            {
                List<String> cList = null;

                // An unknown key or empty list leaves the previous delete dictionaries in place.
                tmpList.TryGetValue(key, out cList);
                if (cList != null && cList.Count > 0)
                {
                    //remove the region description and just deal with the members for the codes that need to be deleted
                    cList = new List<String>(cList);
                    cList.RemoveAt(0);
                    AgencyCodeDelete = new SortedDictionary<string, CrossAgencyCodes>();
                    RegionCodeDelete = new SortedDictionary<string, CrossRegionCodes>();

                    try
                    {
                        foreach (String agency in cList)
                        {
                            // The first character gives the kind and the code starts at the third
                            // character, skipping the second. An entry shorter than two characters
                            // throws here, and the catch below ends the loop, keeping the entries
                            // already added.
                            String s1 = agency.Substring(0, 1);
                            String s2 = agency.Substring(2);

                            if (s1 == "A")
                            {

                                CrossAgencyCodes agencyCodesValue = null;
                                // Only codes present in the current AgencyCode list are offered
                                // for deletion; others are skipped. A repeated code makes Add
                                // throw, which also ends the loop.
                                AgencyCode.TryGetValue(s2, out agencyCodesValue);

                                if (agencyCodesValue != null)
                                {
                                    AgencyCodeDelete.Add(s2, agencyCodesValue);
                                }
                            }
                            else if (s1 == "R")
                            {

                                CrossRegionCodes regionCodesValue = null;
                                // Same rule for region members, checked against RegionCode.
                                RegionCode.TryGetValue(s2, out regionCodesValue);

                                if (regionCodesValue != null)
                                {
                                    RegionCodeDelete.Add(s2, regionCodesValue);
                                }

                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        if (_eventBoard != null)
                        {
                            _eventBoard.PostEvent(this,
                                                  new TraceWriteEventArgs("XAgencyRegionSetupView",
                                                                          "CreateDeleteCodes - Exception",
                                                                          ex.ToString(),
                                                                          TraceLevel.Error));
                        }
                    }
                }
            }


            tmpList = null;

        }
        #endregion

    }

}
