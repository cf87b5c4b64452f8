/*
 * A WinForms user control for editing message broker interface settings: tenant name, broker
 * version, agency ORI, next correlation ID, and checked lists of agency names and allowed response
 * types. Reading and saving are handed to a ConfigureTTMBPresenter, built in the constructor from
 * a model and a service. The presenter reads and writes the control's values through the
 * IConfigureTTMBView properties. Control events mark the view dirty, enable Save and notify the
 * presenter. The _suppressEvents flag stays set while the presenter initializes and the check
 * boxes are synced, so changes made in code are not treated as user edits.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using QuaveVik.Zalvero.ProxyEndPointReader.SubProxy;
using QuaveVik.Zalvero.State.Interfaces.MVP.Models;
using QuaveVik.Zalvero.State.Interfaces.MVP.Presenters;
using QuaveVik.Zalvero.State.Interfaces.MVP.Services;
using QuaveVik.Zalvero.State.Interfaces.MVP.Views.Interfaces;
using QuaveVik.Zalvero.TraceListener;

namespace QuaveVik.Zalvero.State.Interfaces.MVP.Views
{
    internal partial class ConfigureTTMBView : UserControl, IConfigureTTMBView
    {
        #region variables

        /// <summary>
        /// Raw array from which the four directory fields are taken by fixed index; it is also
        /// passed whole to the model and the service.
        /// </summary>
        private string[] _disk;

        private ConfigureTTMBPresenter _presenter;

        /// <summary>
        /// While true, the edit handlers return before touching _isDirty, the lists or the
        /// presenter; it is set only inside the constructor's try block.
        /// </summary>
        private bool _suppressEvents;
        /// <summary>
        /// True once the user has changed something since the last load or successful save, and
        /// mirrors whether Save is enabled.
        /// </summary>
        private bool _isDirty;

        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;

        /// <summary>
        /// Digits only: "123" matches, while "", "-1" and "12a" do not.
        /// </summary>
        private System.Text.RegularExpressions.Regex _isNumber = new System.Text.RegularExpressions.Regex(@"^\d+$");
        /// <summary>
        /// Dot-separated digit groups: "2", "2.10.3" match; "2.", ".2" and "v2" do not.
        /// </summary>
        private System.Text.RegularExpressions.Regex _isValidMajorVersion = new System.Text.RegularExpressions.Regex(@"^((([0-9]+)\.)*)([0-9]+)$");
        /// <summary>
        /// Empty, or one or two digits: "", "7" and "07" match; "123" does not.
        /// </summary>
        private System.Text.RegularExpressions.Regex _isValidMinorVersion = new System.Text.RegularExpressions.Regex(@"^([0-9]\d?)?$");
         
        private QuaveVik.Zalvero.ConfigProfilerExt.SettingsConfig _settingsConfig;

        private string _CmnDataDirectory;
        private string _ExeDataDirectory;
        private string _ExeDirectory;
        private string _AgencyDirectory;

        /// <summary>
        /// Holds the agencies currently checked, kept in step with checkedListBoxAgencyNames by the
        /// ItemCheck handler and UpdateAgencyNameItems.
        /// </summary>
        private List<string> _AgencyNames = new List<string>();
        private List<MessageType> _AllowedResponses = new List<MessageType>();
         
        #endregion
        
        #region Constructor

        /// <summary>
        /// Parameterless constructor builds only the controls; no presenter is created, so the edit
        /// handlers and Save need the other constructor.
        /// </summary>
        public ConfigureTTMBView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the controls, fills the response list, creates the presenter and loads the
        /// current settings, leaving Save disabled.
        /// </summary>
        public ConfigureTTMBView(string[] disk, TextWriterTraceListenerWithTime tracelistener, bool traceOn, QuaveVik.Zalvero.ConfigProfilerExt.SettingsConfig settingsConfig, string departAgency)
        {
            InitializeComponent();

            _disk = disk;

            _tracelistener = tracelistener;
            _traceOn = traceOn;

            _settingsConfig = settingsConfig;

            // disk must have at least 16 entries, or this line throws IndexOutOfRangeException
            // before the presenter exists.
            _CmnDataDirectory = _disk[15];
            _ExeDataDirectory = _disk[1];
            _ExeDirectory = _disk[2];
            _AgencyDirectory = disk[10];

            // The response names must be in the list before Initialize and
            // UpdateAllowedResponseItems, which check items by matching these names.
            LoadAllowedResponses();

            _presenter = new ConfigureTTMBPresenter
                (
                    this,
                    new ConfigureTTMBModel(_disk, _tracelistener, _traceOn),
                    new ConfigureTTMBService(_disk, _tracelistener, _traceOn, departAgency)
                );

            try
            {
                _suppressEvents = true;

                // Runs with _suppressEvents set, so TextChanged and ItemCheck events raised while
                // values are loaded do not mark the view dirty.
                _presenter.Initialize();

                _isDirty = false;
                EnableDisableSaveButton(_isDirty);

                // SetItemChecked raises ItemCheck, so the check sync must also stay inside the
                // suppressed block; otherwise the handler would add to the list being walked here.
                UpdateAllowedResponseItems();
                UpdateAgencyNameItems();
            }
            finally
            {
                // Cleared in finally so user edits are tracked even if Initialize throws.
                _suppressEvents = false;
            }
        }

        #endregion

        #region IView Members

        public string CmnDataDirectory
        {
            set { _CmnDataDirectory = value; }
            get { return _CmnDataDirectory; }
        }

        public string ExeDataDirectory
        {
            set { _ExeDataDirectory = value; }
            get { return _ExeDataDirectory; }
        }

        public string ExeDirectory
        {
            set { _ExeDirectory = value; }
            get { return _ExeDirectory; }
        }

        public string AgencyDirectory
        {
            set { _AgencyDirectory = value; }
            get { return _AgencyDirectory; }
        }

        public string NextCorrelationID
        {
            get { return textBoxCorrelationID.Text; }
            set { textBoxCorrelationID.Text = value; }
        }

        public string AgencyORI
        {
            get { return textBoxDeviceID.Text; }
            set { textBoxDeviceID.Text = value; }
        }

        public string TTMBVersion
        {
            get { return textBoxMajorVersion.Text; }
            set { textBoxMajorVersion.Text = value; }
        }

        public string TenantName
        {
            get { return textBoxTenantName.Text; }
            set { textBoxTenantName.Text = value; }
        }

        /// <summary>
        /// The setter replaces the list object; the ItemCheck handler and UpdateAgencyNameItems
        /// then work on the new one.
        /// </summary>
        public List<string> AgencyNames
        {
            get { return _AgencyNames; }
            set { _AgencyNames = value; }
        }
        public List<MessageType> AllowedResponses
        {
            get { return _AllowedResponses; }
            set { _AllowedResponses = value; }
        }

        /// <summary>
        /// Read-only: dirtiness changes only through the edit handlers, construction and a
        /// successful save.
        /// </summary>
        public bool IsDirty { get { return _isDirty; } }

        #endregion

        #region Control Events

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // On a failed save the view stays dirty and Save stays enabled, so the user can try
            // again.
            if (_presenter.Save())
            {
                _isDirty = false;
                EnableDisableSaveButton(_isDirty);

                MessageBox.Show("QuaveVik Message Broker configuration successfully saved", "TTMB Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region Text Boxes

        private void textBoxCorrelationID_TextChanged(object sender, EventArgs e)
        {
                // An empty box is ignored, so clearing the field neither marks the view dirty nor
                // shows a message.
                if (string.IsNullOrEmpty(textBoxCorrelationID.Text) == false)
                {
                    // The numeric check comes before the suppression check, so a non-numeric value
                    // shows the message even while events are suppressed.
                    if (IsInteger(textBoxCorrelationID.Text))
                    {
                        if (_suppressEvents)
                            return;

                        _isDirty = true;
                        EnableDisableSaveButton(_isDirty);

                        _presenter.OnNextCorrelationIDChanged();
                    }
                    else
                    {
                        MessageBox.Show("Value must be numeric", "Configure QuaveVik Message Broker Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
        }

        private void textBoxDeviceID_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty text counts as a change here; there is no format check as there is for
            // the correlation ID.
            if (string.IsNullOrEmpty(textBoxDeviceID.Text) == false)
            {
                if (_suppressEvents)
                    return;

                _isDirty = true;
                EnableDisableSaveButton(_isDirty);

                _presenter.OnAgencyORIChanged();
            }
        }

        /// <summary>
        /// Version edits are handled on Leave instead, so the value is checked only once the user
        /// leaves the box.
        /// </summary>
        private void textBoxMajorVersion_TextChanged(object sender, EventArgs e)
        {
        }

        private void textBoxTenantName_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxTenantName.Text) == false)
            {
                if (_suppressEvents)
                    return;

                _isDirty = true;
                EnableDisableSaveButton(_isDirty);

                _presenter.OnTenantNameChanged();
            }
        }

        #endregion

        #region Checked Boxes

        /// <summary>
        /// ItemCheck fires before the check state changes, so e.NewValue, not the list's
        /// CheckedItems, gives the state being applied.
        /// </summary>
        private void checkedListBoxAllowedResponses_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_suppressEvents) return;

            // The item text is parsed back to the enum; this works because LoadAllowedResponses
            // fills the list with the enum's own names.
            MessageType messageType = (MessageType)Enum.Parse(typeof(MessageType), checkedListBoxAllowedResponses.Items[e.Index].ToString());

            if (e.NewValue == CheckState.Checked)
            {
                _AllowedResponses.Add(messageType);
            }
            else
            {
                // Remove drops only the first matching entry if the list holds duplicates.
                _AllowedResponses.Remove(messageType);
            }

            _isDirty = true;
            EnableDisableSaveButton(_isDirty);

            _presenter.OnAllowedResponsesChanged();
        }

        private void checkedListBoxAgencyNames_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Agency names are stored as the item text itself, so later matching is an exact,
            // case-sensitive string compare.
            if (_suppressEvents) return;

            string agencyName = checkedListBoxAgencyNames.Items[e.Index].ToString();

            if (e.NewValue == CheckState.Checked)
            {
                _AgencyNames.Add(agencyName);
            }
            else
            {
                _AgencyNames.Remove(agencyName);
            }

            _isDirty = true;
            EnableDisableSaveButton(_isDirty);

            _presenter.OnAllowedResponsesChanged();
        }

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Writes through the static Trace class only when a listener was supplied, in the form
        /// "ClassName-X : MethodName-Y : TraceMessage-Z" with the given category.
        /// </summary>
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            //write trace
            if (_tracelistener != null)
            {
                Trace.WriteLine(string.Format("{0}-{1} : {2}-{3} : {4}-{5}", "ClassName", className, "MethodName", methodName, "TraceMessage", traceMessage), category);
            }
        }

        /// <summary>
        /// Returns the names of the enum's values in Enum.GetValues order.
        /// </summary>
        private List<string> GetEnumValues(Type enumType)
        {
            List<string> list = new List<string>();
            foreach (Object o in Enum.GetValues(enumType))
            {
                list.Add(o.ToString());
            }
            return list;
        }

        /// <summary>
        /// Appends the given names to the agency list without clearing it first; any exception is
        /// traced instead of thrown.
        /// </summary>
        public void LoadAgencyNames(List<String> allAvailableAgencies)
        {
            try
            {
                foreach (string item in allAvailableAgencies)
                {
                    checkedListBoxAgencyNames.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                WriteTrace("ConfigureTTMBView", "LoadAgencyNames", ex.ToString(), "Error");
            }
        }

        #endregion

        #region Private Methods

        private void LoadAllowedResponses()
        {
            foreach (string messageType in GetEnumValues(typeof(MessageType)))
            {
                //Add
                checkedListBoxAllowedResponses.Items.Add(messageType.ToString());
            }
        }

        /// <summary>
        /// Checks exactly the responses in _AllowedResponses and drops entries that match no list
        /// item; an empty list leaves all checks untouched.
        /// </summary>
        private void UpdateAllowedResponseItems()
        {
            if (_AllowedResponses.Count > 0)
            {
                for (int i = 0; i < checkedListBoxAllowedResponses.Items.Count; i++)
                {
                    checkedListBoxAllowedResponses.SetItemChecked(i, false);
                }

                // Walks backward so that removing an unmatched entry does not shift entries not
                // yet visited; for [A, X] with no X item, X is removed and A stays checked.
                for (int j = _AllowedResponses.Count - 1; j >= 0; j--)
                {
                    bool myMatch = false;
                    MessageType allowedResponse = _AllowedResponses[j];

                    for (int i = 0; i < checkedListBoxAllowedResponses.Items.Count; i++)
                    {
                        if (checkedListBoxAllowedResponses.Items[i].ToString() == allowedResponse.ToString())
                        {
                            checkedListBoxAllowedResponses.SetItemChecked(i, true);
                            myMatch = true;
                        }
                    }

                    if (myMatch == false)
                    {
                        _AllowedResponses.Remove(allowedResponse);
                    }
                }
            }
        }

        /// <summary>
        /// Same sync as UpdateAllowedResponseItems, for agency names: with items {N1, N2} and list
        /// [N2, Z], only N2 is checked and Z is removed.
        /// </summary>
        private void UpdateAgencyNameItems()
        {
            if (_AgencyNames.Count > 0)
            {
                for (int i = 0; i < checkedListBoxAgencyNames.Items.Count; i++)
                {
                    checkedListBoxAgencyNames.SetItemChecked(i, false);
                }

                string agencyName = string.Empty;

                for (int j = _AgencyNames.Count - 1; j >= 0; j--)
                {
                    bool myMatch = false;
                    agencyName = _AgencyNames[j];

                    for (int i = 0; i < checkedListBoxAgencyNames.Items.Count; i++)
                    {
                        if (checkedListBoxAgencyNames.Items[i].ToString() == agencyName)
                        {
                            checkedListBoxAgencyNames.SetItemChecked(i, true);
                            myMatch = true;
                        }
                    }

                    if (myMatch == false)
                    {
                        _AgencyNames.Remove(agencyName);
                    }
                }
            }
        }

        private Boolean IsInteger(string theValue)
        {
            return (_isNumber.Match(theValue).Success);
        }

        private Boolean IsMajor(string theValue)
        {
            return (_isValidMajorVersion.Match(theValue).Success);
        }

        private Boolean IsMinor(string theValue)
        {
            return (_isValidMinorVersion.Match(theValue).Success);
        }

        /// <summary>
        /// Save is enabled exactly when the view is dirty; every caller passes _isDirty.
        /// </summary>
        private void EnableDisableSaveButton(bool enabled)
        {
            buttonSave.Enabled = enabled;
        }

        /// <summary>
        /// Validates on focus loss, so partial input such as "2." while typing does not show the
        /// format message; "2.1" marks the view dirty and notifies the presenter.
        /// </summary>
        private void textBoxMajorVersion_Leave(object sender, EventArgs e)
        {
                if (string.IsNullOrEmpty(textBoxMajorVersion.Text) == false)
                {
                    if (IsMajor(textBoxMajorVersion.Text))
                    {
                        if (_suppressEvents)
                            return;

                        _isDirty = true;
                        EnableDisableSaveButton(_isDirty);

                        _presenter.OnTTMBVersionChanged();
                    }
                    else
                    {
                        MessageBox.Show("Value must be in version format", "Configure QuaveVik Message Broker Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
        }

        #endregion
    }
}
