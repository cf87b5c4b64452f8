/*
 * A WinForms user control that edits FoxTalk interface settings and hands the work to a presenter.
 * The constructor builds a model and a service from the same path array and trace settings, wires
 * them into a ConfigureFoxTalkPresenter, and lets the presenter fill the controls through the
 * IConfigureFoxTalkView properties while change events are suppressed. Those properties expose
 * text boxes as raw strings and check boxes as "Y" or an empty string. Change handlers validate
 * the numeric fields, mark the view dirty, enable Save and notify the presenter. Save calls the
 * presenter and clears the dirty state only when it reports success.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;
using QuaveVik.Zalvero.State.Interfaces.MVP.Models;
using QuaveVik.Zalvero.State.Interfaces.MVP.Services;
using QuaveVik.Zalvero.State.Interfaces.MVP.Presenters;
using QuaveVik.Zalvero.State.Interfaces.MVP.Views.Interfaces;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.ConfigProfilerExt;

namespace QuaveVik.Zalvero.State.Interfaces.MVP.Views
{
    internal partial class ConfigureFoxTalkView : UserControl, IConfigureFoxTalkView
    {
        /// <summary>
        /// Path array from the caller; the second constructor reads indexes 1, 2 and 15, so it must
        /// hold at least 16 entries.
        /// </summary>
        private String[] _disk;
        private ConfigureFoxTalkPresenter _presenter;
        /// <summary>
        /// While true, control change events neither mark the view dirty nor reach the presenter;
        /// it is set only around presenter initialization.
        /// </summary>
        private Boolean _suppressEvents = false;
        /// <summary>
        /// Set by every accepted edit and cleared by construction or a successful save; it also
        /// drives the Save button's Enabled state.
        /// </summary>
        private Boolean _isDirty = false;
        /// <summary>
        /// One or more digits with nothing else, so "", "-1" and "1.5" all fail.
        /// </summary>
        private Regex _isNumber = new Regex("^\\d+$");
        /// <summary>
        /// Empty, or 1 to 99 without a leading zero: "7" and "99" match, "0" and "07" do not.
        /// </summary>
        private Regex _isValidMajorVersion = new Regex("^([1-9]\\d?)?$");
        /// <summary>
        /// Empty, or one or two digits: "0", "07" and "99" match.
        /// </summary>
        private Regex _isValidMinorVersion = new Regex("^([0-9]\\d?)?$");
        private TextWriterTraceListenerWithTime _tracelistener;
        private Boolean _traceOn = false;
        private SettingsConfig _settingsConfig;

        private string _CmnDataDirectory;
        private string _ExeDataDirectory;
        private string _ExeDirectory;

        /// <summary>
        /// Builds only the controls; the presenter and directory fields stay unset, so this form
        /// suits designer hosting rather than live editing.
        /// </summary>
        public ConfigureFoxTalkView()
        {
            InitializeComponent();
        }

        public ConfigureFoxTalkView(String[] disk, TextWriterTraceListenerWithTime tracelistener, Boolean traceOn, SettingsConfig settingsConfig)
        {
            InitializeComponent();

            _disk = disk;
            _tracelistener = tracelistener;
            _traceOn = traceOn;
            _settingsConfig = settingsConfig;

            // Fixed slots of the path array: 15 feeds the common data directory, 1 the exe data
            // directory and 2 the exe directory.
            _CmnDataDirectory = _disk[15];
            _ExeDataDirectory = _disk[1];
            _ExeDirectory = _disk[2];

            ConfigureFoxTalkModel foxtalk = new ConfigureFoxTalkModel(_disk, _tracelistener, _traceOn);
            ConfigureFoxTalkService service = new ConfigureFoxTalkService(_disk, _tracelistener, _traceOn);

            _presenter = new ConfigureFoxTalkPresenter(this, foxtalk, service);

            try
            {
                // Initialize fills the controls through the property setters, which raise
                // TextChanged and CheckedChanged; suppressing them keeps loaded values from
                // counting as user edits.
                _suppressEvents = true;
                _presenter.Initialize();
                // Resets after loading so the Save button starts disabled.
                _isDirty = false;
                EnableDisableSaveButton(_isDirty);
            }
            finally
            {
                // In a finally block so a throwing Initialize still leaves later user edits live.
                _suppressEvents = false;
            }
        }

        #region Public Properties

        public string CmnDataDirectory
        {
            get { return _CmnDataDirectory; }
            set { _CmnDataDirectory = value; }
        }

        public string ExeDataDirectory
        {
            get { return _ExeDataDirectory; }
            set { _ExeDataDirectory = value; }
        }
        public string ExeDirectory
        {
            get { return _ExeDirectory; }
            set { _ExeDirectory = value; }
        }
        public String RemoteIPAddress
        {
            get { return textBoxRemoteIPAddress.Text; }
            set { textBoxRemoteIPAddress.Text = value; }
        }

        public string RemotePort
        {
            get { return textBoxRemotePort.Text; }
            set { textBoxRemotePort.Text = value; }
        }

        public string ReconnectInterval
        {
            // Returns the selected list entry as text, one of "1", "15", "30" or "60".
            get { return comboBoxReconnectInterval.SelectedItem.ToString(); }
            // An empty or null value selects "30"; any other value is matched against the list
            // entries as a string.
            set { if (String.IsNullOrEmpty(value)) {comboBoxReconnectInterval.SelectedItem = "30";} else {comboBoxReconnectInterval.SelectedItem = value; }  }
        }

        public string NextCorrelationID
        {
            get { return textBoxCorrelationID.Text; }
            set { textBoxCorrelationID.Text = value; }
        }

        public string OwnerLookup
        {
            // Checked maps to "Y" and unchecked to an empty string; the other check box properties
            // use the same mapping.
            get { if (checkBoxOwnerLookup.Checked) { return "Y"; } else { return ""; } }
            set
            {
                // Null or empty clears the box and "Y" checks it; any other value leaves the
                // current state unchanged.
                if (String.IsNullOrEmpty(value))
                {
                    checkBoxOwnerLookup.Checked = false;
                }
                else
                {
                    if (value == "Y")
                    {
                        checkBoxOwnerLookup.Checked = true;
                    }
                }
                // Image requests can be toggled only while owner lookup is checked; this runs only
                // in this setter, not when the user clicks the owner lookup box.
                checkBoxRequestImage.Enabled = checkBoxOwnerLookup.Checked;
            }
        }

        public string UseEncryption
        {
            get { if (checkBoxEncryption.Checked) { return "Y"; } else { return ""; } }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    checkBoxEncryption.Checked = false;
                }
                else
                {
                    if (value == "Y")
                    {
                        checkBoxEncryption.Checked = true;
                    }
                }
            }
        }

        public string AgencyORI
        {
            get { return txtDeviceID.Text; }
            set { txtDeviceID.Text = value; }
        }

        public string FoxTalkDAC
        {
            get { return textBoxDAC.Text; }
            set { textBoxDAC.Text = value; }
        }

        public string FoxTalkMajorVersion
        {
            get { return textBoxMajorVersion.Text; }
            set { textBoxMajorVersion.Text = value; }
        }

        public string FoxTalkMinorVersion
        {
            get { return textBoxMinorVersion.Text; }
            set { textBoxMinorVersion.Text = value; }
        }

        public string AutoRequestImage
        {
            get { if (checkBoxRequestImage.Checked) { return "Y"; } else { return ""; } }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    checkBoxRequestImage.Checked = false;
                }
                else
                {
                    if (value == "Y")
                    {
                        checkBoxRequestImage.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Read-only to callers; only this control's handlers and constructor change it.
        /// </summary>
        public Boolean IsDirty
        {
            get { return _isDirty; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Used for the port, correlation ID and both version boxes before their range checks.
        /// </summary>
        private Boolean IsInteger(string theValue)
        {
            Match m = _isNumber.Match(theValue);
            return m.Success;
        }

        private Boolean IsMajor(string theValue)
        {
            Match m = _isValidMajorVersion.Match(theValue);
            return m.Success;
        }

        private Boolean IsMinor(string theValue)
        {
            Match m = _isValidMinorVersion.Match(theValue);
            return m.Success;
        }

        #endregion

        #region Private Methods

        private void EnableDisableSaveButton(Boolean enabled)
        {
            buttonSave.Enabled = enabled;
        }

        #endregion

        #region User Events

        /// <summary>
        /// Dirty state is cleared and the confirmation shown only when the presenter reports a
        /// successful save; on false the form stays dirty and Save stays enabled.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (_presenter.Save())
            {
                _isDirty = false;
                EnableDisableSaveButton(_isDirty);
                MessageBox.Show("FoxTalk configuration successfully saved", "FoxTalk Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void textBoxRemoteIPAddress_TextChanged(object sender, EventArgs e)
        {
            // Any change counts, including clearing the box, because no content check comes first.
            if (_suppressEvents) { return; }

            _isDirty = true;
            EnableDisableSaveButton(_isDirty);
            _presenter.OnRemoteIPAddressChanged();
        }
        
        private void textBoxRemotePort_TextChanged(object sender, EventArgs e)
        {
            // An empty port is ignored entirely, so clearing the box neither marks dirty nor
            // notifies the presenter.
            if (!String.IsNullOrEmpty(textBoxRemotePort.Text))
            {
                if (IsInteger(textBoxRemotePort.Text))
                {
                    // Validation runs before this check, so a non-numeric value loaded during
                    // initialization still shows the message box.
                    if (_suppressEvents) { return; }

                    _isDirty = true;
                    EnableDisableSaveButton(_isDirty);
                    _presenter.OnRemotePortChanged();
                }
                else
                {
                    // The invalid text stays in the box and the dirty flag is left as it was.
                    MessageBox.Show("Value must be numeric", "Configure FoxTalk Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        
        /// <summary>
        /// During initialization the ReconnectInterval setter changes the selection, which is why
        /// this handler also checks the flag.
        /// </summary>
        private void comboBoxReconnectInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) { return; }

            _isDirty = true;
            EnableDisableSaveButton(_isDirty);
            _presenter.OnReconnectIntervalChanged();
        }

        private void textBoxCorrelationID_TextChanged(object sender, EventArgs e)
        {
            // Same pattern as the port box: empty text is skipped and non-digits show a message,
            // both before the suppression check.
            if (!String.IsNullOrEmpty(textBoxCorrelationID.Text))
            {
                if (IsInteger(textBoxCorrelationID.Text))
                {
                    if (_suppressEvents) { return; }

                    _isDirty = true;
                    EnableDisableSaveButton(_isDirty);
                    _presenter.OnRemotePortChanged();
                }
                else
                {
                    MessageBox.Show("Value must be numeric", "Configure FoxTalk Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void checkBoxOwnerLookup_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) { return; }

            _isDirty = true;
            EnableDisableSaveButton(_isDirty);
            _presenter.OnOwnerLookupChanged();
        }

        private void checkBoxEncryption_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) { return; }

            _isDirty = true;
            EnableDisableSaveButton(_isDirty);
            _presenter.OnUseEncryptionChanged();
        }

        private void txtDeviceID_TextChanged(object sender, EventArgs e)
        {
            // Clearing the agency box is not treated as an edit; only non-empty text marks dirty.
            if (!String.IsNullOrEmpty(txtDeviceID.Text))
            {
                if (_suppressEvents) { return; }

                _isDirty = true;
                EnableDisableSaveButton(_isDirty);
                _presenter.OnAgencyORIChanged();
            }
        }

        private void textBoxMajorVersion_TextChanged(object sender, EventArgs e)
        {
            // Two-stage check: "ab" fails the digit test with "must be numeric", "0" passes it but
            // fails the major range with "between 1 and 99", and "12" is accepted. MaxLength 2 on
            // the box caps input length.
            if (!String.IsNullOrEmpty(textBoxMajorVersion.Text))
            {
                if (IsInteger(textBoxMajorVersion.Text))
                {
                    if (IsMajor(textBoxMajorVersion.Text))
                    {
                        if (_suppressEvents) { return; }

                        _isDirty = true;
                        EnableDisableSaveButton(_isDirty);
                        _presenter.OnFoxTalkMajorVersionChanged();
                    }
                    else
                    {
                        MessageBox.Show("Value must be between 1 and 99", "Configure FoxTalk Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Value must be numeric", "Configure FoxTalk Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void textBoxMinorVersion_TextChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(textBoxMinorVersion.Text))
            {
                if (IsInteger(textBoxMinorVersion.Text))
                {
                    // Unlike the major version, "0" and "00" pass here, so only non-digits reach a
                    // message and the range branch's message is not shown for two-digit input.
                    if (IsMinor(textBoxMinorVersion.Text))
                    {
                        if (_suppressEvents) { return; }

                        _isDirty = true;
                        EnableDisableSaveButton(_isDirty);
                        _presenter.OnFoxTalkMinorVersionChanged();
                    }
                    else
                    {
                        MessageBox.Show("Value must be between 0 and 99", "Configure FoxTalk Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Value must be numeric", "Configure FoxTalk Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void textBoxDAC_TextChanged(object sender, EventArgs e)
        {
            // Empty DAC text is ignored, matching the agency box handling.
            if (!String.IsNullOrEmpty(textBoxDAC.Text))
            {
                if (_suppressEvents) { return; }

                _isDirty = true;
                EnableDisableSaveButton(_isDirty);
                _presenter.OnFoxTalkDACChanged();
            }
        }

        private void checkBoxRequestImage_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) { return; }

            _isDirty = true;
            EnableDisableSaveButton(_isDirty);
            _presenter.OnAutoRequestImageChanged();
        }

        #endregion

        #region Trace

        /// <summary>
        /// Emits through the static Trace class rather than the stored listener, and only when a
        /// listener was supplied. Example: className "View", methodName "Save", traceMessage "ok"
        /// writes "ClassName-View : MethodName-Save : TraceMessage-ok" under the given category.
        /// </summary>
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            if (_tracelistener != null)
            {
                Trace.WriteLine(String.Format("{0}-{1} : {2}-{3} : {4}-{5}", "ClassName", className, "MethodName", methodName, "TraceMessage", traceMessage), category);
            }
        }
        #endregion
    }
}
