/*
 * Shows twelve checkboxes for the call trigger settings of one node, identified by _exportID, and
 * hands the logic to CallTriggerPresenter in a model-view-presenter layout. The control subscribes
 * to a shared EventBoard. An XmlUpdatedEventArgs from another sender switches it to a new node and
 * reloads that node's settings through ConfigurationManager and the presenter, while
 * TraceOnEventArgs only records the trace flag. Checkbox changes mark the control dirty, enable
 * Save and notify the presenter, except while _suppressEvents is set during programmatic loads.
 * Save checks that saving is allowed, lets the presenter write the settings, then broadcasts an
 * XmlUpdatedEventArgs so other subscribers refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Presenters;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.CadExchange.Host.Common.EventArgs;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.CadExchange.Host.Views
{
    public class CallTriggerView : UserControl, ICallTriggerView, IEventBoardSubscriber
    {
        #region Class Level Variables

        /// <summary>
        /// Created once in the constructor and reused for every node switch; every checkbox handler
        /// and Save call into it, so it must exist before any user interaction.
        /// </summary>
        private CallTriggerPresenter _presenter;
        /// <summary>
        /// While true, every CheckedChanged handler returns at once, so checkbox values set during
        /// a load neither mark the control dirty nor echo back to the presenter.
        /// </summary>
        private bool _suppressEvents;
        /// <summary>
        /// True after a user change that requiredFieldsSet accepts; cleared after a load or a
        /// successful save, and it drives whether Save is enabled.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Element list taken from the configuration at construction and replaced by the list
        /// carried in each foreign XmlUpdatedEventArgs; it is sent back out unchanged on save.
        /// </summary>
        private List<XElement> _xDoc;
        private bool _traceOn;
        /// <summary>
        /// Trigger elements for the current _exportID; the presenter reads them on Initialize and
        /// receives the same list again on Save.
        /// </summary>
        private List<XElement> _callTriggerSettings;
        private ConfigurationManager _configManager;
        /// <summary>
        /// The field initializer's instance is replaced in the constructor by the board passed in,
        /// so all posts and the subscription use the shared board.
        /// </summary>
        private EventBoard _eventBoard = new EventBoard();
        /// <summary>
        /// Passed to ConfigurationManager.CanSaveSettings on every Save click.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Node identifier taken from XmlUpdatedEventArgs.NodeID; it selects which trigger settings
        /// are loaded and saved and appears in the group box title.
        /// </summary>
        private string _exportID = string.Empty;
        /// <summary>
        /// Active tab reported by the last foreign XmlUpdatedEventArgs, echoed back unchanged when
        /// this control posts its own update after saving.
        /// </summary>
        private string _activeTab = string.Empty;
        private IContainer components;
        private bool _isDisposed;

        private GroupBox groupBoxCallTriggers;
        private Button buttonCancel;
        private CheckBox checkBoxCallCases;
        private CheckBox checkBoxCallLocationChanges;
        private CheckBox checkBoxCallEMD;
        private CheckBox checkBoxCallNarrative;
        private CheckBox checkBoxCallVehicles;
        private CheckBox checkBoxCallGeneral;
        private Button buttonSave;
        private CheckBox checkBoxCallParties;
        private CheckBox checkBoxCallLocation;
        private CheckBox checkBoxCallClose;
        private CheckBox checkBoxPhoneNumbers;
        private CheckBox checkBoxCallCreated;
        private CheckBox checkBoxCallProtocols;

        #endregion

        /// <summary>
        /// Subscribes to the board first, then builds the controls, then loads the settings for the
        /// starting _exportID and fills the checkboxes through the presenter with events
        /// suppressed.
        /// </summary>
        public CallTriggerView(ConfigurationManager configManager, EventBoard eventBoard, QuasaLin quasaLin)
        {
            _configManager = configManager;
            _quasaLin = quasaLin;
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            InitializeComponent();
            try
            {
                // A failure in either configuration call lands in the catch, which logs a trace
                // event and shows the exception text; the control is still constructed, but
                // _presenter stays null if the failure comes before it is created.
                _xDoc = configManager.GetXDocument();
                _callTriggerSettings = _configManager.GetCallTriggers(_exportID);

                // initialize the presenter:
                _presenter = new CallTriggerPresenter(this, new CallTriggerModel(), new CallTriggerService(_eventBoard));
                // Raised before Initialize because the presenter fills the view through the
                // property setters, and each change to Checked raises the CheckedChanged handlers.
                _suppressEvents = true;
                _presenter.Initialize(_callTriggerSettings);
                _isDirty = false;
                this.EnableDisableSaveButton(_isDirty);
            }
            catch (System.Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallTriggerView", "Constructor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
            finally
            {
                // Reset in finally so a failed load cannot leave every checkbox handler silenced
                // for the life of the control.
                _suppressEvents = false;
            }
        }

        /// <summary>
        /// Both type tests run independently rather than as else-if, and any other event type
        /// posted on the board is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is XmlUpdatedEventArgs)
            {
                this.onDisplayInformation(sender, (XmlUpdatedEventArgs)e);
            }

            if (e is TraceOnEventArgs)
            {
                this.OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // Keeps only the latest TraceOn value from the board.
            _traceOn = e.TraceOn;
        }

        #region Implementation of ICallTriggerView

        /// <summary>
        /// Gets and sets the state of the Call Trigger checkbox for Call Created events.
        /// </summary>
        public bool CallCreated
        {
            // Each of these properties reads or writes its checkbox directly; writing a different
            // value raises that checkbox's CheckedChanged handler, which does nothing while
            // _suppressEvents is true.
            get { return this.checkBoxCallCreated.Checked; }
            set { this.checkBoxCallCreated.Checked = value; }
        }

        /// <summary>
        /// Gets and sets the state of the Call Trigger checkbox for Call General changes.
        /// </summary>
        public bool CallGeneral
        {
            get { return this.checkBoxCallGeneral.Checked; }
            set { this.checkBoxCallGeneral.Checked = value; }
        }

        /// <summary>
        /// Gets and sets the state of the Call Location checkbox.
        /// </summary>
        public bool CallLocation
        {
            get { return this.checkBoxCallLocation.Checked; }
            set { this.checkBoxCallLocation.Checked = value; }
        }

        /// <summary>
        /// Gets and sets the state of the Call Trigger checkbox for Call Party changes.
        /// </summary>
        public bool CallParties
        {
            get { return this.checkBoxCallParties.Checked; }
            set { this.checkBoxCallParties.Checked = value; }
        }

        /// <summary>
        /// Gets and sets the state of the Call Trigger checkbox for Phone Number changes.
        /// </summary>
        public bool CallPartyNumbers
        {
            get { return this.checkBoxPhoneNumbers.Checked; }
            set { this.checkBoxPhoneNumbers.Checked = value; }
        }

        /// <summary>
        /// Gets and sets the state of the Call Trigger checkbox for Call Vehicle changes.
        /// </summary>
        public bool CallVehicles
        {
            get { return this.checkBoxCallVehicles.Checked; }
            set { this.checkBoxCallVehicles.Checked = value; }
        }

        /// <summary>
        /// Gets and sets the state of the Call Trigger checkbox for Call Protocol changes.
        /// </summary>
        public bool CallProtocols
        {
            get { return this.checkBoxCallProtocols.Checked; }
            set { this.checkBoxCallProtocols.Checked = value; }
        }

        /// <summary>
        /// Gets and sets the state of the Call Trigger checkbox for Call Narrative changes.
        /// </summary>
        public bool CallNarrative
        {
            get { return this.checkBoxCallNarrative.Checked; }
            set { this.checkBoxCallNarrative.Checked = value; }
        }

        /// <summary>
        /// Gets and sets the state of the Call Trigger checkbox for Call EMD changes.
        /// </summary>
        public bool CallEMD
        {
            get { return this.checkBoxCallEMD.Checked; }
            set { this.checkBoxCallEMD.Checked = value; }
        }

        /// <summary>
        /// Gets and sets the state of the Call Trigger checkbox for Call Location Change events.
        /// </summary>
        public bool CallLocationChanges
        {
            get { return this.checkBoxCallLocationChanges.Checked; }
            set { this.checkBoxCallLocationChanges.Checked = value; }
        }

        /// <summary>
        /// Gets and sets the state of the Call Trigger checkbox for Call Cases changes.
        /// </summary>
        public bool CallCases
        {
            get { return this.checkBoxCallCases.Checked; }
            set { this.checkBoxCallCases.Checked = value; }
        }

        /// <summary>
        /// Gets and sets the state of the Call Trigger checkbox for when a Call Closes event occurs.
        /// </summary>
        public bool CallClose
        {
            get { return this.checkBoxCallClose.Checked; }
            set { this.checkBoxCallClose.Checked = value; }
        }

        /// <summary>
        /// Whether or not changes were made to this control
        /// </summary>
        public bool IsDirty
        {
            // Read-only from outside; only the handlers, load and save paths in this class change
            // it.
            get { return _isDirty; }
        }

        /// <summary>
        /// Post errors to the event board.
        /// </summary>
        /// <param name="errorMessages"></param>
        public void ShowValidationErrors(ErrorMessageCollection errorMessages)
        {
            // Posts one DisplayInformationEventArgs per message, so an empty collection posts
            // nothing; for a message "Missing" the text is "CallTriggerView:ShowValidationErrors
            // Errors:Missing", with two spaces before "Errors".
            foreach (ErrorMessage errorMsg in errorMessages)
            {
                _eventBoard.PostEvent(this, new DisplayInformationEventArgs(String.Format("{0}:{1}  {2}:{3}", "CallTriggerView", "ShowValidationErrors", "Errors", errorMsg.Message)));
            }
        }

        #endregion Implementation of ICallTriggerView

        #region Event Handlers

        /// <summary>
        /// Implements the clicking event for the Save button.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // If saving is not allowed, or the presenter's Save returns false, the click does
                // nothing visible: the dirty flag and the enabled Save button both stay as they
                // were.
                if (_configManager.CanSaveSettings(_quasaLin) == true)
                {
                    if (_presenter.Save(_configManager, _callTriggerSettings, _exportID) == true)
                    {
                        // Posted with this control as sender, so its own onDisplayInformation
                        // ignores it, while other subscribers receive the node ID, the element
                        // list and the active tab.
                        _eventBoard.PostEvent(this, new XmlUpdatedEventArgs(_exportID, _xDoc, _activeTab));
                        // Cleared only after a successful save, so the button is disabled again
                        // until the next user change.
                        _isDirty = false;
                        this.EnableDisableSaveButton(_isDirty);
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallTriggerView", "buttonSave_Click", "Call triggers successfully saved.", System.Diagnostics.TraceLevel.Info));
                        MessageBox.Show("Call triggers successfully saved.", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            
            catch (System.Exception ex)
            {
                // Any exception from the permission check, the presenter or the posts is logged at
                // Error level and shown in a message box; the dirty state is left unchanged.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallTriggerView", "buttonSave_Click - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);              
            }
        }

        /// <summary>
        /// Clicking event for the Cancel button
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Changed event for Call Created checkbox.
        /// </summary>
        private void checkBoxCallCreated_CheckedChanged(object sender, EventArgs e)
        {
            // Same shape as every handler below: return early while a load is running, otherwise
            // recompute dirty, refresh the Save button, then notify the presenter of this specific
            // checkbox.
            if (_suppressEvents == true)
            {
                return;
            }

            // requiredFieldsSet returns true as written, so any user toggle here marks the control
            // dirty and enables Save.
            _isDirty = requiredFieldsSet();
            this.EnableDisableSaveButton(_isDirty);

            _presenter.OnCallCreatedChanged();
        }

        /// <summary>
        /// Changed event for Call General checkbox.
        /// </summary>
        private void checkBoxCallGeneral_CheckedChanged(object sender, EventArgs e)
        {
            // Returns early during loads; otherwise marks dirty, refreshes Save and calls the
            // presenter's general-change callback.
            if (_suppressEvents == true)
            {
                return;
            }

            _isDirty = requiredFieldsSet();
            this.EnableDisableSaveButton(_isDirty);

            _presenter.OnCallGeneralChanged();
        }

        /// <summary>
        /// Changed event for Call Location checkbox.
        /// </summary>
        private void checkBoxCallLocation_CheckedChanged(object sender, EventArgs e)
        {
            // Returns early during loads; otherwise marks dirty, refreshes Save and calls the
            // presenter's location callback.
            if (_suppressEvents == true)
            {
                return;
            }

            _isDirty = requiredFieldsSet();
            this.EnableDisableSaveButton(_isDirty);

            _presenter.OnCallLocationChanged();
        }

        /// <summary>
        /// Changed event for Call Parties checkbox.
        /// </summary>
        private void checkBoxCallParties_CheckedChanged(object sender, EventArgs e)
        {
            // Returns early during loads; otherwise marks dirty, refreshes Save and calls the
            // presenter's parties callback.
            if (_suppressEvents == true)
            {
                return;
            }

            _isDirty = requiredFieldsSet();
            this.EnableDisableSaveButton(_isDirty);

            _presenter.OnCallPartiesChanged();
        }

        /// <summary>
        /// Changed event for Phone Numbers checkbox.
        /// </summary>
        private void checkBoxPhoneNumbers_CheckedChanged(object sender, EventArgs e)
        {
            // This checkbox maps to the CallPartyNumbers property and to the presenter's
            // OnCallPartyNumberChanged.
            if (_suppressEvents == true)
            {
                return;
            }

            _isDirty = requiredFieldsSet();
            this.EnableDisableSaveButton(_isDirty);

            _presenter.OnCallPartyNumberChanged();
        }

        /// <summary>
        /// Changed event for Call Vehicles checkbox.
        /// </summary>
        private void checkBoxCallVehicles_CheckedChanged(object sender, EventArgs e)
        {
            // Returns early during loads; otherwise marks dirty, refreshes Save and calls the
            // presenter's vehicles callback.
            if (_suppressEvents == true)
            {
                return;
            }

            _isDirty = requiredFieldsSet();
            this.EnableDisableSaveButton(_isDirty);

            _presenter.OnCallVehiclesChanged();
        }

        /// <summary>
        /// Changed event for Call Protocols checkbox.
        /// </summary>
        private void checkBoxCallProtocols_CheckedChanged(object sender, EventArgs e)
        {
            // Returns early during loads; otherwise marks dirty, refreshes Save and calls the
            // presenter's protocols callback.
            if (_suppressEvents == true)
            {
                return;
            }

            _isDirty = requiredFieldsSet();
            this.EnableDisableSaveButton(_isDirty);

            _presenter.OnCallProtocolsChanged();
        }

        /// <summary>
        /// Changed event for Call Narrative checkbox.
        /// </summary>
        private void checkBoxCallNarrative_CheckedChanged(object sender, EventArgs e)
        {
            // Returns early during loads; otherwise marks dirty, refreshes Save and calls the
            // presenter's narrative callback.
            if (_suppressEvents == true)
            {
                return;
            }

            _isDirty = requiredFieldsSet();
            this.EnableDisableSaveButton(_isDirty);

            _presenter.OnCallNarrativeChanged();
        }

        /// <summary>
        /// Changed event for Call EMD checkbox.
        /// </summary>
        private void checkBoxCallEMD_CheckedChanged(object sender, EventArgs e)
        {
            // Returns early during loads; otherwise marks dirty, refreshes Save and calls the
            // presenter's EMD callback.
            if (_suppressEvents == true)
            {
                return;
            }

            _isDirty = requiredFieldsSet();
            this.EnableDisableSaveButton(_isDirty);

            _presenter.OnCallEMDChanged();
        }

        /// <summary>
        /// Changed event for Call Location Changes checkbox.
        /// </summary>
        private void checkBoxCallLocationChanges_CheckedChanged(object sender, EventArgs e)
        {
            // Returns early during loads; otherwise marks dirty, refreshes Save and calls the
            // presenter's location-changes callback.
            if (_suppressEvents == true)
            {
                return;
            }

            _isDirty = requiredFieldsSet();
            this.EnableDisableSaveButton(_isDirty);

            _presenter.OnCallLocationChangesChanged();
        }

        /// <summary>
        /// Changed event for Call Cases checkbox.
        /// </summary>
        private void checkBoxCallCases_CheckedChanged(object sender, EventArgs e)
        {
            // Returns early during loads; otherwise marks dirty, refreshes Save and calls the
            // presenter's cases callback.
            if (_suppressEvents == true)
            {
                return;
            }

            _isDirty = requiredFieldsSet();
            this.EnableDisableSaveButton(_isDirty);

            _presenter.OnCallCasesChanged();
        }

        /// <summary>
        /// Changed event for Call Close checkbox.
        /// </summary>
        private void checkBoxCallClose_CheckedChanged(object sender, EventArgs e)
        {
            // Returns early during loads; otherwise marks dirty, refreshes Save and calls the
            // presenter's close callback.
            if (_suppressEvents == true)
            {
                return;
            }

            _isDirty = requiredFieldsSet();
            this.EnableDisableSaveButton(_isDirty);

            _presenter.OnCallCloseChanged();
        }        

        #endregion Event Handlers

        #region Private Helper Methods

        /// <summary>
        /// Setup the form with requested information.
        /// </summary>
        private void onDisplayInformation(object sender, XmlUpdatedEventArgs e)
        {
            // Skips updates this control posted itself after saving, so a save does not reload the
            // settings it has just written.
            if (sender != this)
            {
                _exportID = e.NodeID;
                // For a NodeID of "A1" the title becomes "Set Call Triggers for A1".
                groupBoxCallTriggers.Text = "Set Call Triggers for " + _exportID;
                _xDoc = e.ElementList;
                _activeTab = e.ActiveTab;
                // Settings are reloaded from the configuration manager for the new node rather
                // than taken from the event's element list.
                _callTriggerSettings = _configManager.GetCallTriggers(_exportID);
                // Same suppression as in the constructor, with finally restoring it even if
                // Initialize throws; here the exception is not caught and passes back to the
                // caller that posted the event.
                _suppressEvents = true;
                try
                {
                    _presenter.Initialize(_callTriggerSettings);
                    // Any unsaved edits for the previous node are dropped, and Save is disabled
                    // until the next user change.
                    _isDirty = false;
                    this.EnableDisableSaveButton(_isDirty);
                }
                finally
                {
                    _suppressEvents = false;
                }
            }
        }

        /// <summary>
        /// Wrapper method to enable or disable the save button
        /// </summary>
        /// <param name="enabled"></param>
        private void EnableDisableSaveButton(bool enabled)
        {
            buttonSave.Enabled = enabled;
        }

        /// <summary>
        /// Enables or disables all of the call trigger checkboxes
        /// </summary>
        /// <param name="enabled"></param>
        private void EnableDisableCheckBoxes(bool enabled)
        {
            // Covers all twelve trigger checkboxes in one call.
            checkBoxCallCases.Enabled = enabled;
            checkBoxCallClose.Enabled = enabled;
            checkBoxCallCreated.Enabled = enabled;
            checkBoxCallEMD.Enabled = enabled;
            checkBoxCallGeneral.Enabled = enabled;
            checkBoxCallLocation.Enabled = enabled;
            checkBoxCallLocationChanges.Enabled = enabled;
            checkBoxCallNarrative.Enabled = enabled;
            checkBoxCallParties.Enabled = enabled;
            checkBoxCallVehicles.Enabled = enabled;
            checkBoxCallProtocols.Enabled = enabled;
            checkBoxPhoneNumbers.Enabled = enabled;
        }

        /// <summary>
        /// Method to handled required fields
        /// </summary>
        /// <returns>bool</returns>
        private bool requiredFieldsSet()
        {
            // Always true as written, so every handler treats a user change as enough to enable
            // Save.
            bool returnValue = true;

            return returnValue;
        }

        /// <summary>
        /// Releases the resources used by the control
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls no-ops, so components and the base control are
            // released only once.
            if (!_isDisposed)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
                _isDisposed = true;
            }
        }

        #endregion Private Helper Methods

        #region Component Designer generated code

        /// <summary>
        /// Lays the checkboxes out in two columns at x 80 and x 262 inside a group box that fills
        /// the control, and wires each CheckedChanged event and the Save and Cancel clicks to the
        /// handlers above; Cancel is created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxCallTriggers = new System.Windows.Forms.GroupBox();
            this.checkBoxCallProtocols = new System.Windows.Forms.CheckBox();
            this.checkBoxCallCreated = new System.Windows.Forms.CheckBox();
            this.checkBoxPhoneNumbers = new System.Windows.Forms.CheckBox();
            this.checkBoxCallClose = new System.Windows.Forms.CheckBox();
            this.checkBoxCallCases = new System.Windows.Forms.CheckBox();
            this.checkBoxCallLocationChanges = new System.Windows.Forms.CheckBox();
            this.checkBoxCallEMD = new System.Windows.Forms.CheckBox();
            this.checkBoxCallNarrative = new System.Windows.Forms.CheckBox();
            this.checkBoxCallVehicles = new System.Windows.Forms.CheckBox();
            this.checkBoxCallGeneral = new System.Windows.Forms.CheckBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.checkBoxCallParties = new System.Windows.Forms.CheckBox();
            this.checkBoxCallLocation = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxCallTriggers.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCallTriggers
            // 
            this.groupBoxCallTriggers.BackColor = System.Drawing.Color.White;
            this.groupBoxCallTriggers.Controls.Add(this.checkBoxCallProtocols);
            this.groupBoxCallTriggers.Controls.Add(this.checkBoxCallCreated);
            this.groupBoxCallTriggers.Controls.Add(this.checkBoxPhoneNumbers);
            this.groupBoxCallTriggers.Controls.Add(this.checkBoxCallClose);
            this.groupBoxCallTriggers.Controls.Add(this.checkBoxCallCases);
            this.groupBoxCallTriggers.Controls.Add(this.checkBoxCallLocationChanges);
            this.groupBoxCallTriggers.Controls.Add(this.checkBoxCallEMD);
            this.groupBoxCallTriggers.Controls.Add(this.checkBoxCallNarrative);
            this.groupBoxCallTriggers.Controls.Add(this.checkBoxCallVehicles);
            this.groupBoxCallTriggers.Controls.Add(this.checkBoxCallGeneral);
            this.groupBoxCallTriggers.Controls.Add(this.buttonSave);
            this.groupBoxCallTriggers.Controls.Add(this.checkBoxCallParties);
            this.groupBoxCallTriggers.Controls.Add(this.checkBoxCallLocation);
            this.groupBoxCallTriggers.Controls.Add(this.buttonCancel);
            this.groupBoxCallTriggers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCallTriggers.Location = new System.Drawing.Point(0, 0);
            this.groupBoxCallTriggers.Name = "groupBoxCallTriggers";
            this.groupBoxCallTriggers.Size = new System.Drawing.Size(507, 258);
            this.groupBoxCallTriggers.TabIndex = 0;
            this.groupBoxCallTriggers.TabStop = false;
            this.groupBoxCallTriggers.Text = "Set Call Triggers";
            // 
            // checkBoxCallProtocols
            // 
            this.checkBoxCallProtocols.AutoSize = true;
            this.checkBoxCallProtocols.Location = new System.Drawing.Point(262, 177);
            this.checkBoxCallProtocols.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxCallProtocols.Name = "checkBoxCallProtocols";
            this.checkBoxCallProtocols.Size = new System.Drawing.Size(90, 17);
            this.checkBoxCallProtocols.TabIndex = 12;
            this.checkBoxCallProtocols.Text = "Call Protocols";
            this.checkBoxCallProtocols.UseVisualStyleBackColor = true;
            this.checkBoxCallProtocols.CheckedChanged += new System.EventHandler(this.checkBoxCallProtocols_CheckedChanged);
            // 
            // checkBoxCallCreated
            // 
            this.checkBoxCallCreated.AutoSize = true;
            this.checkBoxCallCreated.Location = new System.Drawing.Point(80, 63);
            this.checkBoxCallCreated.Name = "checkBoxCallCreated";
            this.checkBoxCallCreated.Size = new System.Drawing.Size(83, 17);
            this.checkBoxCallCreated.TabIndex = 1;
            this.checkBoxCallCreated.Text = "Call Created";
            this.checkBoxCallCreated.UseVisualStyleBackColor = true;
            this.checkBoxCallCreated.CheckedChanged += new System.EventHandler(this.checkBoxCallCreated_CheckedChanged);
            // 
            // checkBoxPhoneNumbers
            // 
            this.checkBoxPhoneNumbers.AutoSize = true;
            this.checkBoxPhoneNumbers.Location = new System.Drawing.Point(80, 155);
            this.checkBoxPhoneNumbers.Name = "checkBoxPhoneNumbers";
            this.checkBoxPhoneNumbers.Size = new System.Drawing.Size(102, 17);
            this.checkBoxPhoneNumbers.TabIndex = 5;
            this.checkBoxPhoneNumbers.Text = "Phone Numbers";
            this.checkBoxPhoneNumbers.UseVisualStyleBackColor = true;
            this.checkBoxPhoneNumbers.CheckedChanged += new System.EventHandler(this.checkBoxPhoneNumbers_CheckedChanged);
            // 
            // checkBoxCallClose
            // 
            this.checkBoxCallClose.AutoSize = true;
            this.checkBoxCallClose.Location = new System.Drawing.Point(262, 155);
            this.checkBoxCallClose.Name = "checkBoxCallClose";
            this.checkBoxCallClose.Size = new System.Drawing.Size(72, 17);
            this.checkBoxCallClose.TabIndex = 11;
            this.checkBoxCallClose.Text = "Call Close";
            this.checkBoxCallClose.UseVisualStyleBackColor = true;
            this.checkBoxCallClose.CheckedChanged += new System.EventHandler(this.checkBoxCallClose_CheckedChanged);
            // 
            // checkBoxCallCases
            // 
            this.checkBoxCallCases.AutoSize = true;
            this.checkBoxCallCases.Location = new System.Drawing.Point(262, 132);
            this.checkBoxCallCases.Name = "checkBoxCallCases";
            this.checkBoxCallCases.Size = new System.Drawing.Size(75, 17);
            this.checkBoxCallCases.TabIndex = 10;
            this.checkBoxCallCases.Text = "Call Cases";
            this.checkBoxCallCases.UseVisualStyleBackColor = true;
            this.checkBoxCallCases.CheckedChanged += new System.EventHandler(this.checkBoxCallCases_CheckedChanged);
            // 
            // checkBoxCallLocationChanges
            // 
            this.checkBoxCallLocationChanges.AutoSize = true;
            this.checkBoxCallLocationChanges.Location = new System.Drawing.Point(262, 109);
            this.checkBoxCallLocationChanges.Name = "checkBoxCallLocationChanges";
            this.checkBoxCallLocationChanges.Size = new System.Drawing.Size(132, 17);
            this.checkBoxCallLocationChanges.TabIndex = 9;
            this.checkBoxCallLocationChanges.Text = "Call Location Changes";
            this.checkBoxCallLocationChanges.UseVisualStyleBackColor = true;
            this.checkBoxCallLocationChanges.CheckedChanged += new System.EventHandler(this.checkBoxCallLocationChanges_CheckedChanged);
            // 
            // checkBoxCallEMD
            // 
            this.checkBoxCallEMD.AutoSize = true;
            this.checkBoxCallEMD.Location = new System.Drawing.Point(262, 86);
            this.checkBoxCallEMD.Name = "checkBoxCallEMD";
            this.checkBoxCallEMD.Size = new System.Drawing.Size(70, 17);
            this.checkBoxCallEMD.TabIndex = 8;
            this.checkBoxCallEMD.Text = "Call EMD";
            this.checkBoxCallEMD.UseVisualStyleBackColor = true;
            this.checkBoxCallEMD.CheckedChanged += new System.EventHandler(this.checkBoxCallEMD_CheckedChanged);
            // 
            // checkBoxCallNarrative
            // 
            this.checkBoxCallNarrative.AutoSize = true;
            this.checkBoxCallNarrative.Location = new System.Drawing.Point(262, 63);
            this.checkBoxCallNarrative.Name = "checkBoxCallNarrative";
            this.checkBoxCallNarrative.Size = new System.Drawing.Size(89, 17);
            this.checkBoxCallNarrative.TabIndex = 7;
            this.checkBoxCallNarrative.Text = "Call Narrative";
            this.checkBoxCallNarrative.UseVisualStyleBackColor = true;
            this.checkBoxCallNarrative.CheckedChanged += new System.EventHandler(this.checkBoxCallNarrative_CheckedChanged);
            // 
            // checkBoxCallVehicles
            // 
            this.checkBoxCallVehicles.AutoSize = true;
            this.checkBoxCallVehicles.Location = new System.Drawing.Point(80, 177);
            this.checkBoxCallVehicles.Name = "checkBoxCallVehicles";
            this.checkBoxCallVehicles.Size = new System.Drawing.Size(86, 17);
            this.checkBoxCallVehicles.TabIndex = 6;
            this.checkBoxCallVehicles.Text = "Call Vehicles";
            this.checkBoxCallVehicles.UseVisualStyleBackColor = true;
            this.checkBoxCallVehicles.CheckedChanged += new System.EventHandler(this.checkBoxCallVehicles_CheckedChanged);
            // 
            // checkBoxCallGeneral
            // 
            this.checkBoxCallGeneral.AutoSize = true;
            this.checkBoxCallGeneral.Location = new System.Drawing.Point(80, 86);
            this.checkBoxCallGeneral.Name = "checkBoxCallGeneral";
            this.checkBoxCallGeneral.Size = new System.Drawing.Size(83, 17);
            this.checkBoxCallGeneral.TabIndex = 2;
            this.checkBoxCallGeneral.Text = "Call General";
            this.checkBoxCallGeneral.UseVisualStyleBackColor = true;
            this.checkBoxCallGeneral.CheckedChanged += new System.EventHandler(this.checkBoxCallGeneral_CheckedChanged);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(262, 228);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(85, 24);
            this.buttonSave.TabIndex = 13;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // checkBoxCallParties
            // 
            this.checkBoxCallParties.AutoSize = true;
            this.checkBoxCallParties.Location = new System.Drawing.Point(80, 132);
            this.checkBoxCallParties.Name = "checkBoxCallParties";
            this.checkBoxCallParties.Size = new System.Drawing.Size(78, 17);
            this.checkBoxCallParties.TabIndex = 4;
            this.checkBoxCallParties.Text = "Call Parties";
            this.checkBoxCallParties.UseVisualStyleBackColor = true;
            this.checkBoxCallParties.CheckedChanged += new System.EventHandler(this.checkBoxCallParties_CheckedChanged);
            // 
            // checkBoxCallLocation
            // 
            this.checkBoxCallLocation.AutoSize = true;
            this.checkBoxCallLocation.Location = new System.Drawing.Point(80, 109);
            this.checkBoxCallLocation.Name = "checkBoxCallLocation";
            this.checkBoxCallLocation.Size = new System.Drawing.Size(87, 17);
            this.checkBoxCallLocation.TabIndex = 3;
            this.checkBoxCallLocation.Text = "Call Location";
            this.checkBoxCallLocation.UseVisualStyleBackColor = true;
            this.checkBoxCallLocation.CheckedChanged += new System.EventHandler(this.checkBoxCallLocation_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(262, 228);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 24);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Visible = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // CallTriggerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxCallTriggers);
            this.Name = "CallTriggerView";
            this.Size = new System.Drawing.Size(507, 258);
            this.groupBoxCallTriggers.ResumeLayout(false);
            this.groupBoxCallTriggers.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
