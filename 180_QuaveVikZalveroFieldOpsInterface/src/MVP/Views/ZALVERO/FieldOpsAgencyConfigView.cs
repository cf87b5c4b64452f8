/*
 * A WinForms user control for editing field-ops settings per agency: a list of Y/N feature
 * checkboxes, a console theme, and a search list limit. The constructor builds a presenter and
 * hands it this control, together with a new model and service that share the same utils and event
 * board. The control exposes the IFieldOpsAgencyConfigView properties that carry data between the
 * presenter and the controls, and the button handlers call the presenter's Save or Delete. Two
 * flags, _suppressEvents and _loadingAgencyList, silence handlers during construction and while
 * the agency list is being rebound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.DataAccess;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using Utils = QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON.Utils;
using QuaveVik.Zalvero.Common.Objects;
using System.Diagnostics;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO
{
    public partial class FieldOpsAgencyConfigView: UserControl, IFieldOpsAgencyConfigView, IEventBoardSubscriber
    {
        #region Field Declarations

        /// <summary>
        /// Assigned only in SetupFieldOpsConfigPresenter, and stays null if that constructor
        /// throws.
        /// </summary>
        FieldOpsAgencyConfigPresenter _presenter;
        EventBoard _eventBoard;
        Utils _utils;
        /// <summary>
        /// Theme keys are what gets stored in the config; the values are the text shown in the
        /// combo box.
        /// </summary>
        Dictionary<string, string> consoleThemeList = new Dictionary<string, string>();
        List<string> agencyList = new List<string>();
        /// <summary>
        /// Holds the last TraceOn value received from the event board.
        /// </summary>
        bool _traceOn;
        /// <summary>
        /// Set to true before each save or delete and cleared only when the presenter reports
        /// success, so it stays true after a failed call.
        /// </summary>
        bool _isDirty;
        /// <summary>
        /// True while the constructor runs. It stays true if presenter setup fails, and then every
        /// button handler returns at once.
        /// </summary>
        private bool _suppressEvents;
        /// <summary>
        /// Set while the agency combo box is rebound, so that the SelectedIndexChanged events
        /// raised by rebinding don't call LoadRecord.
        /// </summary>
        private bool _loadingAgencyList;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        /// <summary>
        /// Shared by the getter and setter of FieldOpsConfig. The getter overwrites its fields from
        /// the controls each time it is read.
        /// </summary>
        private FieldOpsConfigString _fieldOpsConfig;

        #endregion

        #region Constructor

        public FieldOpsAgencyConfigView(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            // Runs first so that all controls exist before the presenter receives this view.
            InitializeComponent();

            // Handlers stay disabled until setup finishes. If InitializeView fails, the early
            // return leaves this flag true.
            _suppressEvents = true;
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;            

            if (!InitializeView())
                return;
            _suppressEvents = false;
        }
        #endregion

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only trace on/off events are handled; every other event type is ignored.
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #region Setup Methods

        private bool InitializeView()
        {
            if (!SetupFieldOpsConfigPresenter()) return false;
            return true;
        }

        /// <summary>
        /// Any exception from building or initializing the presenter is posted as an Error trace
        /// and reported as false rather than rethrown. Initialize receives the server ID and the
        /// module ID as a string, both taken from the settings struct.
        /// </summary>
        private bool SetupFieldOpsConfigPresenter()
        {
            bool result = true;
            try
            {
                _presenter = new FieldOpsAgencyConfigPresenter(this, new FieldOpsAgencyConfigModel(), new FieldOpsAgencyConfigService(_utils,_eventBoard), _utils, _eventBoard);
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID, _zalveroInterfaceSettingsStruct.ModuleID.ToString());

            }
            catch (Exception ex)
            {
                if (_eventBoard != null)
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsConfigView", "FieldOpsConfigPresenter - Exception", ex.ToString(), TraceLevel.Error));
                result = false;
            }
            return result;
        }

        #endregion

        #region IFieldOpsConfigView Implementation

        /// <summary>
        /// Reading this property refreshes the object from the controls, so each read reflects the
        /// current UI. Setting it pushes the values into the controls, which requires a non-null
        /// value.
        /// </summary>
        public FieldOpsConfigString FieldOpsConfig
        {
            get
            {
                updateConfig();
                return _fieldOpsConfig;
            }
            set
            {
                _fieldOpsConfig = value;
                SetConfigFields();
            }
        }

        /// <summary>
        /// The setter binds the dictionary through a BindingSource, showing each Value and keeping
        /// each Key. Because of ExecuteSecure, the binding may finish asynchronously when it is
        /// called off the UI thread.
        /// </summary>
        public Dictionary<string, string> ConsoleThemeList
        {
            get { return consoleThemeList; }
            set
            {
                consoleThemeList = value;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsConfigView", @"ConsoleThemeList items - ", consoleThemeList.Count.ToString(), TraceLevel.Info));
                ExecuteSecure(() => consoleThemeID.DataSource = new BindingSource(consoleThemeList, null));
                ExecuteSecure(() => consoleThemeID.DisplayMember = "Value");
                ExecuteSecure(() => consoleThemeID.ValueMember = "Key");
            }
        }

        /// <summary>
        /// Rebinding loses the current selection, so it is restored as the first new entry whose
        /// text contains the old item's text. If no entry matches, the selection becomes null.
        /// </summary>
        public List<string> AgencyList
        {
            get { return agencyList; }
            set
            {
                _loadingAgencyList = true;
                var currIdx = comboBoxAgencyID.SelectedItem;
                agencyList = value;
                comboBoxAgencyID.DataSource = new BindingSource(agencyList, null);
                if(currIdx != null)
                {
                    string indexToSelect = agencyList.FirstOrDefault(t => t.Contains(currIdx.ToString()));
                    comboBoxAgencyID.SelectedItem = indexToSelect;
                }
                _loadingAgencyList = false;
                
            }
        }

        /// <summary>
        /// The getter treats the first 10 characters of the combo text as the agency ID, padded
        /// with spaces, so the text must be at least 10 characters long or Substring throws. The
        /// setter disables Delete for any value containing "default".
        /// </summary>
        public string AgencyIDSelected
        {
            get
            {
                return comboBoxAgencyID.Text.Substring(0,10).Trim();
            }
            set
            {
                ExecuteSecure(() => comboBoxAgencyID.Text = value);
                if (value.Contains("default"))
                    ExecuteSecure(() => btnDelete.Enabled = false);
                else
                    ExecuteSecure(() => btnDelete.Enabled = true);
            }
        }

        /// <summary>
        /// Reads and writes the text of the console theme combo box.
        /// </summary>
        public string MsgServerIDSelected
        {
            get
            {
                return consoleThemeID.Text;
            }
            set
            {
                ExecuteSecure(() => consoleThemeID.Text = value);
            }
        }

        /// <summary>
        /// When called from a non-UI thread, it queues the action with BeginInvoke and returns
        /// without waiting; otherwise it runs the action inline.
        /// </summary>
        void ExecuteSecure(Action a)
        {
            if (InvokeRequired)
            {
                BeginInvoke(a);
            }
            else
            {
                a.Invoke();
            }
        }


        #endregion

        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
        }

        /// <summary>
        /// Same logic as btnSave_Click: _isDirty reflects whether the presenter's Save returned
        /// true.
        /// </summary>
        private void buttonSaveIdentifier_Click(object sender, EventArgs e)
        {
            if (_suppressEvents)
                return;

            _isDirty = true;            
            if (_presenter.Save())
            {
                _isDirty = false;
            }
        }

        #region Checkbox and field value updating

        /// <summary>
        /// Each checkbox maps to "Y" when checked and "N" otherwise. A null config is created
        /// first, so the getter never returns null.
        /// </summary>
        private void updateConfig()
        {
            if (_fieldOpsConfig == null)
                _fieldOpsConfig = new FieldOpsConfigString();            
            _fieldOpsConfig.UserAssignmentYN = cbUserAssignments.Checked ? "Y" : "N";
            _fieldOpsConfig.AddNarrativeToCFSYN = cbAddNarrative.Checked ? "Y" : "N";
            _fieldOpsConfig.MediaUploadYN = cbMediaUpload.Checked ? "Y" : "N";
            _fieldOpsConfig.CaseSearchYN = cbCaseSearch.Checked ? "Y" : "N";
            _fieldOpsConfig.ChangeStatusYN = cbChangeStatus.Checked ? "Y" : "N";
            _fieldOpsConfig.UseAVLYN = cbUseAVL.Checked ? "Y" : "N";
            _fieldOpsConfig.AllowUserLogOffYN = cbUserLogOff.Checked ? "Y" : "N";
            _fieldOpsConfig.UseDeviceAVLYN = cbUseDeviceAVL.Checked ? "Y" : "N";
            _fieldOpsConfig.AllowPanicYN = cbAllowPanic.Checked ? "Y" : "N";
            _fieldOpsConfig.AllowClearPanicYN = cbAllowClearPanic.Checked ? "Y" : "N";
            _fieldOpsConfig.AllowClearStateHitYN = cbAllowClearStateHit.Checked ? "Y" : "N";
            _fieldOpsConfig.AllowDispatchToCallsYN = cbAllowDispatchToCalls.Checked ? "Y" : "N";
            _fieldOpsConfig.AllowResetAlarmYN = cbAllowResetAlarm.Checked ? "Y" : "N";
            _fieldOpsConfig.AllowAddGasYN = cbAllowAddGas.Checked ? "Y" : "N";
            _fieldOpsConfig.AllowSetOnAirYN = cbAllowSetOnAir.Checked ? "Y" : "N";
            _fieldOpsConfig.AllowSetOutOfVehicleYN = cbAllowSetOutOfVehicle.Checked ? "Y" : "N";
            // With no selected theme the current value is kept; the items are KeyValuePair entries
            // from the bound dictionary, and the key is what gets stored.
            if (consoleThemeID.SelectedItem != null)
                _fieldOpsConfig.ConsoleTheme = ((KeyValuePair<string,string>)consoleThemeID.SelectedItem).Key;
            // An empty or exactly "0" limit is stored as "25". Any other text is stored unchanged;
            // for example, "120" stays "120".
            if (txtBoxSearchListLimit.Text == string.Empty || txtBoxSearchListLimit.Text == "0")
                _fieldOpsConfig.SearchListLimit = "25";
            else
                _fieldOpsConfig.SearchListLimit = txtBoxSearchListLimit.Text;
            
        }

        /// <summary>
        /// Any value other than exactly "Y" leaves its box unchecked, including "y" and null.
        /// ConsoleTheme and SearchListLimit are trimmed, so they must be non-null.
        /// </summary>
        private void SetConfigFields()
        {
            cbUserAssignments.Checked = _fieldOpsConfig.UserAssignmentYN == "Y";
            cbAddNarrative.Checked = _fieldOpsConfig.AddNarrativeToCFSYN == "Y";
            cbMediaUpload.Checked = _fieldOpsConfig.MediaUploadYN == "Y";
            cbCaseSearch.Checked = _fieldOpsConfig.CaseSearchYN == "Y";
            cbChangeStatus.Checked = _fieldOpsConfig.ChangeStatusYN == "Y";
            cbUseAVL.Checked = _fieldOpsConfig.UseAVLYN == "Y";
            cbUserLogOff.Checked = _fieldOpsConfig.AllowUserLogOffYN == "Y";
            cbUseDeviceAVL.Checked = _fieldOpsConfig.UseDeviceAVLYN == "Y";
            cbAllowPanic.Checked = _fieldOpsConfig.AllowPanicYN == "Y";
            cbAllowClearPanic.Checked = _fieldOpsConfig.AllowClearPanicYN == "Y";
            cbAllowClearStateHit.Checked = _fieldOpsConfig.AllowClearStateHitYN == "Y";
            cbAllowDispatchToCalls.Checked = _fieldOpsConfig.AllowDispatchToCallsYN == "Y";
            cbAllowResetAlarm.Checked = _fieldOpsConfig.AllowResetAlarmYN == "Y";
            cbAllowAddGas.Checked = _fieldOpsConfig.AllowAddGasYN == "Y";
            cbAllowSetOnAir.Checked = _fieldOpsConfig.AllowSetOnAirYN == "Y";
            cbAllowSetOutOfVehicle.Checked = _fieldOpsConfig.AllowSetOutOfVehicleYN == "Y";
            // With no matching key, FirstOrDefault returns a default KeyValuePair with a null key,
            // and that is assigned as the selection.
            var selected = ConsoleThemeList.FirstOrDefault(t => t.Key == _fieldOpsConfig.ConsoleTheme.Trim());
            consoleThemeID.SelectedItem = selected;
            if (_fieldOpsConfig.SearchListLimit.Trim() == string.Empty)
                txtBoxSearchListLimit.Text = "25";
            else
                txtBoxSearchListLimit.Text = _fieldOpsConfig.SearchListLimit.Trim();
        }

        #endregion

        /// <summary>
        /// Ignored while AgencyList is rebinding; otherwise each user selection makes the presenter
        /// load that agency's record.
        /// </summary>
        private void comboBoxAgencyID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loadingAgencyList)
                return;
            var x = comboBoxAgencyID.SelectedItem.ToString().Substring(0, 10);
            var y = comboBoxAgencyID.SelectedItem;
            _presenter.LoadRecord();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_suppressEvents)
                return;

            _isDirty = true;
            if (_presenter.Save())
            {
                _isDirty = false;
            }
        }

        /// <summary>
        /// _isDirty reflects whether the presenter's Delete returned true.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_suppressEvents)
                return;

            _isDirty = true;
            if (_presenter.Delete())
            {
                _isDirty = false;
            }
        }

        /// <summary>
        /// Only digits and control keys such as Backspace get through. Together with MaxLength 3,
        /// typed values fall between 0 and 999, which always fits Convert.ToInt16.
        /// </summary>
        private void txtBoxSearchListLimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A value that parses to zero, such as "0" or "000", brings up the message and selects the
        /// first character so the next keystroke replaces it. The text itself is not changed.
        /// </summary>
        private void txtBoxSearchListLimit_TextChanged(object sender, EventArgs e)
        {
            if (txtBoxSearchListLimit.Text != string.Empty && Convert.ToInt16(txtBoxSearchListLimit.Text) == 0)
            {
                MessageBox.Show("Value must be between 1 and 999", "Field Ops Agency Configuration", MessageBoxButtons.OK);
                txtBoxSearchListLimit.SelectionStart = 0;
                txtBoxSearchListLimit.SelectionLength = 1;
            }
        }
    }
}
