/*
 * A WinForms user control for editing connector settings: agency IDs, polling and existence-check
 * intervals, geocoding with its API key, certificate name and passphrase, URI and log level. The
 * constructor builds the controls, subscribes to the event board and creates a presenter with a
 * fresh model and service, then calls its Initialize. The FieldOpsConnectorConfig property is how
 * data moves between view and config object: reading copies the controls into it, assigning copies
 * it into the controls. The Use*Config setters show or hide agency fields, and ValidateFields only
 * checks the fields that are visible. Both save buttons mark the view dirty and clear the flag
 * only when the presenter's Save succeeds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Interfaces.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.FieldOps.Melvato.Helpers;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO
{
    public partial class FieldOpsConnectorConfigView : UserControl, IFieldOpsConnectorConfigView, IEventBoardSubscriber
    {
        // Required private members.
        private FieldOpsConnectorConfigPresenter _presenter;
        EventBoard _eventBoard;
        Utils _utils;
        private bool _traceOn;
        /// <summary>
        /// True from the moment a save is attempted until the presenter's Save returns true, so it
        /// stays set after failed validation or a failed save.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Set during construction and cleared only if initialization succeeds; while true, both
        /// save click handlers return without doing anything.
        /// </summary>
        private bool _suppressEvents;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        /// <summary>
        /// Last config object handed in or built by updateConfig; the property getter refreshes it
        /// from the controls before returning it.
        /// </summary>
        FieldOpsConnConfigString _fieldOpsConnectorConfig;
        /// <summary>
        /// Backing values for the Use*Config properties; the controls' Visible flags mirror them.
        /// </summary>
        bool usePoliceConfig, useFireConfig, useEMSConfig;
        #region Constructor
        public FieldOpsConnectorConfigView(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct
                            )
        {
            // Controls must exist before the presenter is created, because setters such as
            // UsePoliceConfig and FieldOpsConnectorConfig write straight to them.
            InitializeComponent();
            _suppressEvents = true;
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;
            

            // Initialize the View.
            if (InitializeView() == false)
            {
                // Returning here leaves _suppressEvents true, so the save buttons stay inert for
                // the life of the control.
                return;
            }

            _suppressEvents = false;
        }
        #endregion

        #region Event-Receptor Methods - IEventBoardSubscriber
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only trace on/off notifications are handled; every other event type is ignored.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, e as TraceOnEventArgs);
            }
        }
        #endregion

        #region Event-Receptor Methods - System Traces
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion  
        #region Initialize  
        /// <summary>
        /// Initializes the view.  Step 1 of view-presenter pair construction.
        /// </summary>
        private bool InitializeView()
        {
            if (SetupFieldOpsConfigPresenter() == false)
            {
                return false;
            }
            return true;
        }
        private bool SetupFieldOpsConfigPresenter()
        {
            bool returnValue = true;

            try
            {

                // The presenter receives this view plus a new model and a service that share the
                // same Utils and EventBoard instances.
                _presenter = new FieldOpsConnectorConfigPresenter(this, new FieldOpsConnectorConfigModel(),
                    new FieldOpsConnectorConfigService(_utils, _eventBoard),
                    _utils, _eventBoard);

                // The module ID is passed as its string form, next to the server ID from the
                // settings struct.
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID, _zalveroInterfaceSettingsStruct.ModuleID.ToString());
            }
            catch (Exception e)
            {
                if (_eventBoard != null)
                {
                    // The exception is reported as an error-level trace event and not rethrown;
                    // the caller sees only the false return value.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsConfigView", "FieldOpsConfigPresenter - Exception", e.ToString(), TraceLevel.Error));
                }
                returnValue = false;
            }

            return returnValue;
        }
        #endregion

        public FieldOpsConnConfigString FieldOpsConnectorConfig
        {
            get
            {
                // Each read rebuilds the object from current control values, so callers always get
                // what is on screen, trimmed.
                updateConfig();
                return _fieldOpsConnectorConfig;
            }
            set
            {
                _fieldOpsConnectorConfig = value;
                // The value and each of its string properties must be non-null, since
                // SetConfigFields calls Trim on every one of them.
                SetConfigFields();
            }
        }

        public Dictionary<string, string> ConsoleThemeList
        {
            get { return consoleThemeList; }
            set
            {
                consoleThemeList = value;
                // Binding a dictionary makes each item a key/value pair; the text shown is the
                // Value and SelectedValue becomes the Key, which updateConfig then stores as the
                // log level.
                comboBoxLogLevel.DataSource = new BindingSource(consoleThemeList, null);
                comboBoxLogLevel.DisplayMember = "Value";
                comboBoxLogLevel.ValueMember = "Key";
            }
        }

        public string MsgServerIDSelected
        {
            // Reads and writes the text of the log-level combo box.
            get { return comboBoxLogLevel.Text; }
            set
            {
                ExecuteSecure(() => comboBoxLogLevel.Text = value);
            }
        }

        public bool UsePoliceConfig
        {
            get { return usePoliceConfig; }
            set
            {
                usePoliceConfig = value;
                // Label and text box are hidden or shown together, and hidden fields are skipped
                // by ValidateFields.
                ExecuteSecure(() => txtPoliceAgencyDesc.Visible = usePoliceConfig);
                ExecuteSecure(() => lblPoliceAgency.Visible = usePoliceConfig);
            }
        }

        public bool UseFireConfig
        {
            get { return useFireConfig; }
            set
            {
                useFireConfig = value;
                ExecuteSecure(() => txtFireAgencyDesc.Visible = useFireConfig);
                ExecuteSecure(() => lblFireAgency.Visible = useFireConfig);
            }
        }

        public bool UseEMSConfig
        {
            get { return useEMSConfig; }
            set
            {
                useEMSConfig = value;
                ExecuteSecure(() => txtEMSAgencyDesc.Visible = useEMSConfig);
                ExecuteSecure(() => lblEMSAgency.Visible = useEMSConfig);
            }
        }

        // Runs the action on the UI thread.
        private void ExecuteSecure(Action a)
        {
            // From a worker thread the action is queued with BeginInvoke and not waited for, so
            // the control may change after the caller has returned.
            if (InvokeRequired)
            {
                BeginInvoke(a);
                return;
            }
            // Already on the UI thread, so the action runs at once.
            a();
        }

        public bool IsDirty
        {
            get { return _isDirty; }
        }

        /// <summary>
        /// Unlike btnSave_Click, this handler calls Save without running ValidateFields first.
        /// </summary>
        private void buttonSaveIdentifier_Click(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            _isDirty = true;
            if (_presenter.Save())
            {
                _isDirty = false;
            }
        }

        private void updateConfig()
        {
            // Created on demand so the getter works even before any config was assigned.
            if (_fieldOpsConnectorConfig == null)
            {
                _fieldOpsConnectorConfig = new FieldOpsConnConfigString();
            }
            _fieldOpsConnectorConfig.PoliceAgencyID = txtPoliceAgencyDesc.Text.Trim();
            _fieldOpsConnectorConfig.FireAgencyID = txtFireAgencyDesc.Text.Trim();
            _fieldOpsConnectorConfig.EMSAgencyID = txtEMSAgencyDesc.Text.Trim();
            _fieldOpsConnectorConfig.PollInterval = txtPollInterval.Text.Trim();
            // The checkbox state is stored as "Y" or "N".
            _fieldOpsConnectorConfig.EnableGeoCodeYN = cbUseGeoCode.Checked ? "Y" : "N";
            _fieldOpsConnectorConfig.GoogleAPIKey = txtGoogleApiKey.Text.Trim();
            _fieldOpsConnectorConfig.ExistenceCheckInterval = txtExistenceCheckInterval.Text.Trim();
            _fieldOpsConnectorConfig.URL = txtURI.Text.Trim();
            _fieldOpsConnectorConfig.CertName = txtCertName.Text.Trim();
            _fieldOpsConnectorConfig.CertPassword = txtCertPassphrase.Text.Trim();
            // With a bound dictionary SelectedValue is the key, for example "3" when the pair
            // {"3","Debug"} is selected; with plain items SelectedValue is null and the item
            // string itself is used; with nothing selected the combo text is the fallback.
            object selectedLogLevel = comboBoxLogLevel.SelectedValue ?? comboBoxLogLevel.SelectedItem;
            _fieldOpsConnectorConfig.LogLevel = selectedLogLevel != null ? selectedLogLevel.ToString() : comboBoxLogLevel.Text.Trim();
        }

        private void SetConfigFields()
        {
            txtPoliceAgencyDesc.Text = _fieldOpsConnectorConfig.PoliceAgencyID.Trim();
            txtFireAgencyDesc.Text = _fieldOpsConnectorConfig.FireAgencyID.Trim();
            txtEMSAgencyDesc.Text = _fieldOpsConnectorConfig.EMSAgencyID.Trim();
            txtPollInterval.Text = _fieldOpsConnectorConfig.PollInterval.Trim();
            // Only an exact "Y" checks the box; "y", "N" or an empty string leave it unchecked.
            cbUseGeoCode.Checked = _fieldOpsConnectorConfig.EnableGeoCodeYN == "Y";
            txtGoogleApiKey.Text = _fieldOpsConnectorConfig.GoogleAPIKey.Trim();
            txtExistenceCheckInterval.Text = _fieldOpsConnectorConfig.ExistenceCheckInterval.Trim();
            txtURI.Text = _fieldOpsConnectorConfig.URL.Trim();
            txtCertName.Text = _fieldOpsConnectorConfig.CertName.Trim();
            txtCertPassphrase.Text = _fieldOpsConnectorConfig.CertPassword.Trim();
            // The trimmed string is matched against the combo's items to pick the selection.
            comboBoxLogLevel.SelectedItem = _fieldOpsConnectorConfig.LogLevel.Trim();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            _isDirty = true;
            // The && short-circuits, so Save runs only when every check passes.
            if (ValidateFields() && _presenter.Save())
            {
                _isDirty = false;
            }
        }

        private bool ValidateFields()
        {
            // Messages accumulate, each with a leading space, so all problems are reported
            // together in one box.
            bool isValid = false;
            string message = string.Empty;
           
            // The API key is required only when geocoding is enabled.
            if (cbUseGeoCode.Checked && String.IsNullOrEmpty(txtGoogleApiKey.Text))
            {
                message = "A google API Key must be entered tu use Geo Coding.";
            }
            // Emptiness is tested on the raw text, while the duplicate checks below compare
            // trimmed text.
            if (txtPoliceAgencyDesc.Visible == true && String.IsNullOrEmpty(txtPoliceAgencyDesc.Text))
            {
                message += " A unique Police Agency description must be entered following the recommended format of state-agencyName-agencyType (ma-aldera-pd).";
            }
            if (txtFireAgencyDesc.Visible == true )
            {
                if (String.IsNullOrEmpty(txtFireAgencyDesc.Text))
                {
                    message += " A unique Fire Agency description must be entered following the recommended format of state-agencyName-agencyType (ma-aldera-fd).";
                }
                else if (txtPoliceAgencyDesc.Visible == true && txtPoliceAgencyDesc.Text.Trim() == txtFireAgencyDesc.Text.Trim())
                {
                    message += " The Police and Fire Agency ID's must be different and unique.";
                }
            }
            if (txtEMSAgencyDesc.Visible == true)
            {
                // The else-if chain reports at most one problem for EMS: with police, fire and EMS
                // all "ma-a-pd", the fire block adds the police/fire message and this block adds
                // only police/EMS, not fire/EMS.
                if (String.IsNullOrEmpty(txtEMSAgencyDesc.Text))
                {
                    message += " A unique EMS Agency description must be entered.";
                }
                else if (txtPoliceAgencyDesc.Visible == true &&txtPoliceAgencyDesc.Text.Trim() == txtEMSAgencyDesc.Text.Trim())
                {
                    message += " The Police and EMS Agency ID's must be different and unique.";
                }
                else if (txtFireAgencyDesc.Visible == true && txtFireAgencyDesc.Text.Trim() == txtEMSAgencyDesc.Text.Trim())
                {
                    message += " The Fire and EMS Agency ID's must be different and unique.";
                }
            }
            // Only presence is checked for both intervals here; the text is passed on as typed.
            if (String.IsNullOrEmpty(txtPollInterval.Text))
            {
                message += " A Polling Interval must be entered.";
            }
            if (String.IsNullOrEmpty(txtExistenceCheckInterval.Text))
            {
                message += " An Interval must be entered for checking for outdated units and calls.";
            }
            if (String.IsNullOrEmpty(txtCertName.Text))
            {
                message += " A Certificate Name must be entered of the certificate provided as part of configuring this customer in Field Ops Admin.";
            }
            if (String.IsNullOrEmpty(txtURI.Text))
            {
                message += " A URI must be entered of the connection for this customer to Amazon Web Services.";
            }
            if (String.IsNullOrEmpty(message))
            {
                isValid = true;
            }
            else
            {
                // Returns false after showing the combined message; no field is focused or
                // highlighted.
                MessageBox.Show(message);
            }
            return isValid;

        }

        private void groupBoxMidLeft_Enter(object sender, EventArgs e)
        {

        }


        private void btnAddCertificates_Click(object sender, EventArgs e)
        {
            string pemLocation = string.Empty;
            try
            {
                // LoadCertificates returns a result flag and a message, and the message is
                // appended to the text shown in either outcome.
                var t = new CertificateHelper().LoadCertificates();
                if (t.result)
                {
                    MessageBox.Show("Certificates were successfully installed." + t.message);
                }
                else
                {
                    MessageBox.Show("Unable to install certificates. " + t.message);
                }
            }
            catch (Exception ex)
            {
                // Any exception is caught and shown in a message box with its full text, so the
                // control keeps running.
                MessageBox.Show("An Error was encountered while trying to add certificates to the certificate store for " + pemLocation + "Error-" + ex.ToString()); ;
            }
        }
    }
}
