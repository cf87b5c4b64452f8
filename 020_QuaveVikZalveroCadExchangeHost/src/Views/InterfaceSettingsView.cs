/*
 * Provides a Windows Forms panel for editing interface settings: a logon ID, three directories,
 * three integer intervals and three check boxes. The constructor builds the controls, then has the
 * presenter fill them from the configuration manager's application settings while _suppressEvents
 * is set, so loading does not mark the view dirty. Each change handler recomputes _isDirty, which
 * drives the Save button. Save checks an edit lock, has the presenter write the settings and posts
 * XmlUpdatedEventArgs and SetTabStates on the shared event board. DoStartup and DoShutDown start
 * and stop the integration objects, and StartStopOptions locks or unlocks the inputs to match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Common.EventArgs;
using QuaveVik.Zalvero.CadExchange.Host.Common.Helpers;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Presenters;
using QuaveVik.Zalvero.CadExchange.Host.Services;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Views
{
    /// <summary>
    /// Interface Settings View
    /// </summary>
    public class InterfaceSettingsView : UserControl, IInterfaceSettingsView, IEventBoardSubscriber
    {
        //-------------
        #region Constants

        //***** IMPORTANT ****
        //Do NOT change these tabname settings for these constants.
        //If you change these, you break the interface.
        private const string _tabName = "tabPageInterfaceSettings";

        /// <summary>
        /// Names of the process environment variables that DoStartup sets from the three directory
        /// boxes; the data path variable is read back straight away to build the QuasaLin path.
        /// </summary>
        private const string EnvVarExeRunningPath = "ZalveroExeRunningPath";
        private const string EnvVarExeDataPath = "ZalveroDataPath";
        private const string EnvVarAgencyPath = "ZalveroAgencyPath";
        private bool useDotNetMDB = true;

        #endregion

        //-------------
        #region Private Member Variables

        private string _exportID = string.Empty;
        /// <summary>
        /// Matches strings made only of digits; IsInteger combines it with int.TryParse.
        /// </summary>
        private Regex _isNumber = new Regex(@"^\d+$");

        /// <summary>
        /// Created in the constructor with this view as its IInterfaceSettingsView, so it reads and
        /// writes the controls through the properties below; every change handler and Save call
        /// into it.
        /// </summary>
        private InterfaceSettingsPresenter _presenter;
        /// <summary>
        /// True while code fills the controls. The change handlers and Save check it and return
        /// early, so values written by the presenter are not treated as user edits.
        /// </summary>
        private bool _suppressEvents;
        /// <summary>
        /// Mirrors the Save button: EnableDisableSaveButton is called with this value after each
        /// change.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Element list loaded from the configuration manager, replaced by XmlUpdatedEventArgs from
        /// other senders and posted back after a successful save.
        /// </summary>
        private List<XElement> _xDoc;
        /// <summary>
        /// Application settings elements handed to the presenter both for Initialize and for Save.
        /// </summary>
        private List<XElement> _interfaceSettings;
        private ConfigurationManager _configManager;
        /// <summary>
        /// True after StartStopOptions(true). Change handlers pass it back into StartStopOptions so
        /// the running or stopped enabled state is reapplied after every edit.
        /// </summary>
        private bool _interfaceState;
        /// <summary>
        /// Full configuration file path; the constructor shows its file name and DoStartup passes
        /// it to TriggersManager.
        /// </summary>
        private string _configFile = string.Empty;
        /// <summary>
        /// Forwarded in the SetTabStates event posted by Save and replaced by any incoming
        /// SetTabStates.
        /// </summary>
        private bool _isConfigured;
        /// <summary>
        /// Active tab and export ID (_exportID above) are copied from XmlUpdatedEventArgs and
        /// echoed back when Save posts its own update.
        /// </summary>
        private string _activeTab = string.Empty;
        private string _configComboSelection = string.Empty;
        /// <summary>
        /// Folder searched for XML files by CheckIfSystemIsConfigured and used by CleanUpOldFiles
        /// to build the path of the file it deletes.
        /// </summary>
        private string _configFileDirectory = string.Empty;
        private string _defaultConfigFile = string.Empty;
        /// <summary>
        /// Updated from TraceOnEventArgs posted on the event board.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// These three managers are created in DoStartup and set back to null in DoShutDown; a
        /// non-null triggersManager is what DoShutDown disposes.
        /// </summary>
        private CallManager callManager;
        private ResponderManager responderManager;
        private TriggersManager triggersManager;
        /// <summary>
        /// Static instance passed to the DBHelpersOutgoing constructor in DoStartup.
        /// </summary>
        private static Utils _utils;
        private DBHelpersOutgoing dBHelpersOutgoing;
        /// <summary>
        /// Given to the constructor, replaced by a new instance in DoStartup. When it is null, Save
        /// skips the edit lock check.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Replaced in the constructor by the board passed in, so the view subscribes and posts on
        /// that board rather than on this instance.
        /// </summary>
        private EventBoard _eventBoard = new EventBoard();
        /// <summary>
        /// Maps tab names to flags sent with SetTabStates; incoming SetTabStates replaces the whole
        /// dictionary.
        /// </summary>
        private Dictionary<string, bool> _tabList = new Dictionary<string, bool>();
        
        #endregion

        //-------------
        #region Constructor

        public InterfaceSettingsView(ConfigurationManager configManager, EventBoard eventBoard, string configFile, bool isConfigured, QuasaLin quasaLin)
        {
            // The order matters here: the view subscribes to the board first, then builds the
            // controls, and only then does anything that touches them.
            _configManager = configManager;
            _quasaLin = quasaLin;
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            // Must run before labelDefaultConfig is set and before the presenter initializes,
            // because both write to controls created here.
            InitializeComponent();
            _isConfigured = isConfigured;
            _configFile = configFile;
            // Shows only the file name, e.g. a path ending in "\Settings.xml" displays
            // "Settings.xml".
            labelDefaultConfig.Text = Path.GetFileName(_configFile);
            
            try
            {
                _xDoc = configManager.GetXDocument();
                _interfaceSettings = _configManager.GetApplicationSettings();

                _presenter = new InterfaceSettingsPresenter(this, new InterfaceSettingsModel(), new InterfaceSettingsService(_eventBoard), _eventBoard);
                // Each assignment the presenter makes to a text box or check box raises its
                // changed event; with this flag set those handlers skip the dirty and presenter
                // steps.
                _suppressEvents = true;
                _presenter.Initialize(_interfaceSettings);
                _isDirty = false;
                // A freshly loaded view starts with Save disabled.
                EnableDisableSaveButton(_isDirty);
            }
            catch (Exception ex)
            {
                // Any failure while loading is traced and shown; the finally block still clears
                // _suppressEvents so later edits are handled normally.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("InterfaceSettingsView", "Constructor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                //Restore events
                _suppressEvents = false;
            }
        }
        #endregion
            
        //-------------
        #region  Published Events from the View

        /// <summary>
        /// Method to handle all events posted to the eventboard for this view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // The checks are separate ifs, not else-ifs, and event types not tested here are
            // ignored.
            if (e is XmlUpdatedEventArgs)
            {
                //We've received new info, update the display
                onDisplayInformation(sender, (XmlUpdatedEventArgs)e);
            }
            if (e is SetTabStates)
            {
                onSetTabStates(sender, (SetTabStates)e);
            }
            if (e is QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // Only stores the flag; nothing else in this view reacts to it.
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Enable or disable save button
        /// </summary>
        /// <param name="enabled"></param>
        private void EnableDisableSaveButton(bool enabled)
        {
            // Called after every change to _isDirty so the button and the flag agree.
            this.buttonSave.Enabled = enabled;
        }

        #endregion

        //-------------
        #region IInterfaceSettingsView Implementation

        //Properties
        public int InitializeInterval
        {
            // Convert.ToInt32 accepts the full int range. Empty text throws FormatException, which
            // reaches whoever reads the property.
            get { return Convert.ToInt32(this.textBoxInitInterval.Text); }
            // Assigning Text raises textBoxInitInterval_TextChanged, so setting this outside a
            // suppressed block can enable Save.
            set { this.textBoxInitInterval.Text = Convert.ToString(value); }
        }

        public int DispatchDelayInterval
        {
            // Same parsing as InitializeInterval: empty or non-numeric text throws from
            // Convert.ToInt32 to the reader.
            get { return Convert.ToInt32(this.textBoxDispatchDelayInterval.Text); }
            set { this.textBoxDispatchDelayInterval.Text = Convert.ToString(value); }
        }
        public int PollingInterval
        {
            // Same parsing as InitializeInterval, read from textBoxPollingInterval.
            get { return Convert.ToInt32(this.textBoxPollingInterval.Text);  }
            set { this.textBoxPollingInterval.Text = Convert.ToString(value);  }
        }
        public string LoginID
        {
            // textBoxLogonID_TextChanged upper-cases the box on every change, including loads, so
            // the value read back is upper case, e.g. "abc" becomes "ABC".
            get { return this.textBoxLogonID.Text; }
            set { this.textBoxLogonID.Text = value; }
        }
        public string MpsDataDirectory
        {
            get { return this.textBoxDataDirectory.Text; }
            set { this.textBoxDataDirectory.Text = value; }
        }
        public string DepFileDirectory
        {
            // Backed by the box labelled Depart File Directory; DoStartup copies it into the
            // ZalveroAgencyPath variable.
            get { return this.textBoxAgencyDirectory.Text; }
            set { this.textBoxAgencyDirectory.Text = value; }
        }
        public string ExeFileDirectory
        {
            // DoStartup copies this into the ZalveroExeRunningPath variable with a trailing
            // backslash.
            get { return this.textBoxExeDirectory.Text; }
            set { this.textBoxExeDirectory.Text = value; }
        }
        public bool AutoStart
        {
            // Assigning Checked raises checkBoxAutoStart_CheckedChanged, which marks the view
            // dirty unless events are suppressed.
            get { return this.checkBoxAutoStart.Checked; }
            set { this.checkBoxAutoStart.Checked = value; }
        }
        public bool Debug
        {
            get { return this.checkBoxDebug.Checked; }
            set { this.checkBoxDebug.Checked = value; }
        }
        public bool XsdValidation
        {
            get { return this.checkBoxXsdValidation.Checked; }
            set { this.checkBoxXsdValidation.Checked = value; }
        }

        /// <summary>
        /// Read-only here; it changes only through the handlers, the constructor, InitializeWindow
        /// and Save.
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
        }

        public void ShowValidationErrors(ErrorMessageCollection errorMessages)
        {
            // Posts one DisplayInformationEventArgs per message instead of showing a dialog; an
            // empty collection posts nothing.
            foreach (ErrorMessage errorMessage in errorMessages)
            {
                _eventBoard.PostEvent(this, new DisplayInformationEventArgs(string.Format("InterfaceSettingsView:ShowValidationErrors  Errors:{0}", errorMessage.Message)));
            }
        }
        //END Properties

        //Methods
        private void StartStopOptions(bool state)
        {
            //If interface is running
            if (state)
            {
                //Only StopServices button should be enabled
                textBoxLogonID.Enabled = false;
                // Running state: the logon, interval and directory boxes, the browse buttons and
                // two of the check boxes are disabled. buttonSave and checkBoxXsdValidation are
                // not touched by either branch.
                textBoxPollingInterval.Enabled = false;
                textBoxDispatchDelayInterval.Enabled = false;
                textBoxInitInterval.Enabled = false;
                textBoxAgencyDirectory.Enabled = false;
                textBoxExeDirectory.Enabled = false;
                textBoxAgencyDirectory.Enabled = false;
                textBoxDataDirectory.Enabled = false;
                buttonBrowseDataDirectory.Enabled = false;
                buttonBrowseAgencyDirectory.Enabled = false;
                buttonBrowseExeDirectory.Enabled = false;
                checkBoxAutoStart.Enabled = false;
                checkBoxDebug.Enabled = false;
                // Remembered so each change handler can call StartStopOptions with the current
                // state.
                _interfaceState = true;
            }
            else
            {
                //Only StartServices button should be enabled
                textBoxLogonID.Enabled = true;
                textBoxPollingInterval.Enabled = true;
                textBoxDispatchDelayInterval.Enabled = true;
                textBoxInitInterval.Enabled = true;
                textBoxAgencyDirectory.Enabled = true;
                textBoxExeDirectory.Enabled = true;
                textBoxAgencyDirectory.Enabled = true;
                textBoxDataDirectory.Enabled = true;
                buttonBrowseDataDirectory.Enabled = true;
                buttonBrowseAgencyDirectory.Enabled = true;
                buttonBrowseExeDirectory.Enabled = true;
                checkBoxAutoStart.Enabled = true;
                checkBoxDebug.Enabled = true;
                // Stopped state, set by DoShutDown and by change handlers while nothing is
                // running.
                _interfaceState = false;
            }
        }

        /// <summary>
        /// Method to enable/disable controls based on required fields
        /// </summary>
        private void SetupControls()
        {
        }

        /// <summary>
        /// Method to initialize the display
        /// </summary>
        private void InitializeWindow()
        {
            // The inner try and finally make sure _suppressEvents is cleared even when the
            // presenter throws; the outer catch then traces and shows the error.
            try
            {
                try
                {
                    //Suppress local events while we initialize the values for the selected node
                    _suppressEvents = true;

                    if (_interfaceSettings != null)
                    {
                        // Skipped when no settings were loaded, but _isDirty is still cleared
                        // below.
                        _presenter.Initialize(_interfaceSettings);
                    }
                    _isDirty = false;
                }
                finally
                {
                    //Restore local event processing
                    _suppressEvents = false;
                }
                SetupControls();
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("InterfaceSettingsView", "InitializeWindow - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
            
        /// <summary>
        /// Method to startup the DAL
        /// </summary>
        private void DoStartup()
        {
            // Steps run in order: lock the inputs, publish the directories as environment
            // variables, build the database helper and QuasaLin, create the database objects, then
            // create the managers. Any exception hands off to DoShutDown, which tears down
            // whatever was already built.
            try
            {
                //Turn off all controls on this tab
                StartStopOptions(true);

                //Set the environment variables for files
                Environment.SetEnvironmentVariable(EnvVarExeRunningPath, this.ExeFileDirectory + "\\");
                // A trailing backslash is appended to each box value, e.g. "C:\Data" becomes
                // "C:\Data\". A value already ending in a backslash gets a second one.
                Environment.SetEnvironmentVariable(EnvVarExeDataPath, this.MpsDataDirectory + "\\");
                Environment.SetEnvironmentVariable(EnvVarAgencyPath, this.DepFileDirectory + "\\");
                
                //Connect to DB
                dBHelpersOutgoing = new DBHelpersOutgoing(_utils, _eventBoard);
                // Reads the variable just set and appends "..\", e.g. "C:\Mps\Data\" gives
                // "C:\Mps\Data\..\", the parent of the data folder. This replaces the instance
                // given to the constructor, so later saves lock against it.
                _quasaLin = new QuasaLin(Environment.GetEnvironmentVariable(EnvVarExeDataPath) + @"..\");

                //Set up Outgoing DB
                dBHelpersOutgoing.CreateDataBaseObjects();

                //Try to start extracting
                callManager = new CallManager();
                responderManager = new ResponderManager();
                // TriggersManager takes the two managers created just above along with the board,
                // database helper, configuration file, configuration manager and QuasaLin.
                triggersManager = new TriggersManager(callManager, responderManager, _eventBoard, dBHelpersOutgoing, _configFile, _configManager, _quasaLin);
            }
            catch (Exception ex)
            {
                // Shutdown runs before the error is reported, so the inputs are unlocked again
                // while the message box is open.
                DoShutDown();
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("InterfaceSettingsView", "DoStartup - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Method to shut down the DAL
        /// </summary>
        private void DoShutDown()
        {
            // If nothing was started, this only unlocks the inputs and resets Text, because each
            // teardown step checks for null first.
            try
            {
                //Turn on all controls on this tab
                StartStopOptions(false);

                this.Text = "Cad Exchange Interface";

                //Disconnect DB
                if (dBHelpersOutgoing != null)
                {
                    // Database objects are destroyed before the reference is dropped, mirroring
                    // CreateDataBaseObjects in DoStartup.
                    dBHelpersOutgoing.DestroyDatabaseObjects();
                    dBHelpersOutgoing = null;
                }

                //Clean up Intgration Classes
                if (callManager != null)
                {
                    callManager = null;
                }
                if (responderManager != null)
                {
                    responderManager = null;
                }
                if (triggersManager != null)
                {
                    // triggersManager is the only manager disposed here; the other two references
                    // are simply cleared.
                    triggersManager.Dispose();
                    triggersManager = null;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("InterfaceSettingsView", "DoShutDown - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Method to clean up old files
        /// </summary>
        private void CleanUpOldFiles()
        {
            // Check if File Exists
            if (File.Exists(_configFileDirectory + @"\DefaultConfigSettings.xml") == true)
                File.Delete(_configFileDirectory + @"\DefaultConfigSettings.xml");
        }

        /// <summary>
        /// Method to check if there are any xml files in directory, if so, assume user's system is already configured.
        /// </summary>
        /// <returns></returns>
        private bool CheckIfSystemIsConfigured()
        {
            // Returns true as soon as one "*.xml" file is found; an empty folder gives false.
            // DirectoryInfo.GetFiles throws if the folder does not exist, and nothing here catches
            // that.
            bool status = false; 

            var directory = new DirectoryInfo(_configFileDirectory);
            var myFile = directory.GetFiles("*.xml");

            foreach (var file in myFile)
            {
                //Config file found so config has been done
                status = true;
                break;
            }

            return status;
        }
        #endregion

        //-------------
        #region Form Elements Events

        private void buttonStartInterface_Click(object sender, EventArgs e)
        {
            // DoStartup catches its own exceptions, so this handler needs no try block.
            DoStartup();
        }

        private void buttonStopInterface_Click(object sender, EventArgs e)
        {
            DoShutDown();
         }

        private void buttonBrowseDataDirectory_Click(object sender, EventArgs e)
        {
            // The three browse buttons share one folder dialog. Cancel leaves the box unchanged,
            // while OK sets Text, which runs that box's TextChanged handler.
            if (folderBrowserDialog1.ShowDialog() ==  System.Windows.Forms.DialogResult.OK)
                textBoxDataDirectory.Text = folderBrowserDialog1.SelectedPath;
        }

        private void buttonBrowseAgencyDirectory_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                textBoxAgencyDirectory.Text = folderBrowserDialog1.SelectedPath;
        }

        private void buttonBrowseExeDirectory_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                textBoxExeDirectory.Text = folderBrowserDialog1.SelectedPath;
        }

        private void buttonShowMDBInfo_Click(object sender, EventArgs e)
        {

        }
        
        private void buttonSave_Click(object sender, EventArgs e)
        {    
            // Stays false unless the lock check below passes; if it fails, the click does nothing
            // visible.
            bool canEditConfigSettings = false;

            // Guards against a click arriving while the presenter is filling the controls.
            if (_suppressEvents)
            {
                return;
            }
            try
            {
                // Try to acquire edit lock for General table constant records
                if (_quasaLin == null)
                {
                    // With no QuasaLin instance there is nothing to lock against, so saving goes
                    // ahead.
                    canEditConfigSettings = true;
                }
                else
                {
                    // The configuration manager decides whether the lock can be taken with this
                    // QuasaLin instance.
                    if (_configManager.CanSaveSettings(_quasaLin) == true)
                    {
                        canEditConfigSettings = true;
                    }
                }
            
                if (canEditConfigSettings == true)
                {
                    //Save local to xml doc
                    if (_presenter.Save(_configManager, _interfaceSettings))
                    {
                        //Signal that we're dirty to all
                        _eventBoard.PostEvent(this, new XmlUpdatedEventArgs(_exportID, _xDoc, _activeTab));

                        //Nothing has been changed so save is disabled
                        _isDirty = false;
                        // After a successful save the view is clean again and Save is disabled
                        // until the next edit.
                        EnableDisableSaveButton(_isDirty);

                        // Marks the export definitions tab before the tab list is broadcast below.
                        _tabList[@"exportDefinitionsView1"] = true;
                        // The view also receives this event, and onSetTabStates stores the same
                        // dictionary back into _tabList.
                        _eventBoard.PostEvent(this, new SetTabStates(_isConfigured, _tabList, true));

                        MessageBox.Show("Interface Settings successfully saved.", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the lock check, the presenter or the event posts all end up here and
                // are traced and shown.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("InterfaceSettingsView", "buttonSave_Click - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                MessageBox.Show(ex.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Keep track of changes.
        #region Keep track of changes to the configured fields

        private void checkBoxAutoStart_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            // Check box changes set dirty directly instead of calling requiredFieldsSet, so Save
            // becomes enabled even while a text field is invalid.
            _isDirty = true;
            EnableDisableSaveButton(_isDirty);
            _presenter.OnAutoStartChanged();
            // Reapplies the running or stopped enabled state after the presenter is told about the
            // change.
            StartStopOptions(_interfaceState);
        }

        private void checkBoxDebug_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            // Same pattern as Auto Start: set dirty, notify the presenter, reapply the enabled
            // state.
            _isDirty = true;
            EnableDisableSaveButton(_isDirty);
            _presenter.OnDebugChanged();
            StartStopOptions(_interfaceState);
        }

        private void textBoxLogonID_TextChanged(object sender, EventArgs e)
        {
            //uppercase the username as user is typing it in
            int i;
            // Assigning Text moves the caret, so its position is saved and restored around the
            // upper-casing.
            i = textBoxLogonID.SelectionStart;
            textBoxLogonID.Text = textBoxLogonID.Text.ToUpper();
            textBoxLogonID.SelectionStart = i;

            // Upper-casing runs before this check, so logon IDs loaded by the presenter are
            // upper-cased too.
            if (_suppressEvents)
            {
                return;
            }

            // Dirty here means all required fields are valid, not merely changed, e.g. clearing
            // the logon box gives false and disables Save.
            _isDirty = requiredFieldsSet();
            EnableDisableSaveButton(_isDirty);
            _presenter.OnLoginIDChanged();
            StartStopOptions(_interfaceState);
        }

        private void textBoxDataDirectory_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            // Same rule as the logon box: Save is enabled only when requiredFieldsSet passes.
            _isDirty = requiredFieldsSet();
            EnableDisableSaveButton(_isDirty);
            _presenter.OnMpsDataDirectoryChanged();
            StartStopOptions(_interfaceState);
        }

        private void textBoxAgencyDirectory_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            // Same rule, applied after the Depart File Directory box changes.
            _isDirty = requiredFieldsSet();
            EnableDisableSaveButton(_isDirty);
            _presenter.OnDepFileDirectoryChanged();
            StartStopOptions(_interfaceState);
        }

        private void textBoxExeDirectory_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            // Same rule, applied after the Exe Directory box changes.
            _isDirty = requiredFieldsSet();
            EnableDisableSaveButton(_isDirty);
            _presenter.OnExeFileDirectoryChanged();
            StartStopOptions(_interfaceState);
}

        private void textBoxPollingInterval_TextChanged(object sender, EventArgs e)
        {
            // Empty text is skipped entirely, so clearing the box leaves _isDirty and the Save
            // button as they were.
            if (!String.IsNullOrEmpty(this.textBoxPollingInterval.Text))
            {
                // The numeric test comes before the suppression check, so a non-numeric value
                // loaded by the presenter still shows the message.
                if (IsInteger(this.textBoxPollingInterval.Text))
                {
                    if (_suppressEvents)
                    {
                        return;
                    }
                    _isDirty = requiredFieldsSet();
                    EnableDisableSaveButton(_isDirty);
                    _presenter.OnPollingIntervalChanged();
                    StartStopOptions(_interfaceState);
                }
                else
                {
                    // e.g. "12a" or "-5" shows the message and disables Save until a valid value
                    // is typed.
                    MessageBox.Show("Value must be numeric", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    _isDirty = false;
                    EnableDisableSaveButton(_isDirty);
                }
            }
        }

        private void textBoxDispatchDelayInterval_TextChanged(object sender, EventArgs e)
        {
            // Same structure as the polling interval handler: empty text is ignored, non-numeric
            // text shows a message.
            if (!String.IsNullOrEmpty(this.textBoxDispatchDelayInterval.Text))
            {
                if (IsInteger(this.textBoxDispatchDelayInterval.Text))
                {
                    if (_suppressEvents)
                    {
                        return;
                    }
                    // requiredFieldsSet also looks at the dispatch delay box, so Save is enabled
                    // here only when every field is valid.
                    _isDirty = requiredFieldsSet();
                    EnableDisableSaveButton(_isDirty);
                    _presenter.OnPollingIntervalChanged();
                    StartStopOptions(_interfaceState);
                }
                else
                {
                    MessageBox.Show("Value must be numeric", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    _isDirty = false;
                    EnableDisableSaveButton(_isDirty);
                }
            }
        }

        private void textBoxInitInterval_TextChanged(object sender, EventArgs e)
        {
            // Same structure as the polling interval handler, for the initialize interval box.
            if (!String.IsNullOrEmpty(this.textBoxInitInterval.Text))
            {
                if (IsInteger(this.textBoxInitInterval.Text))
                {
                    if (_suppressEvents)
                    {
                        return;
                    }
                    _isDirty = requiredFieldsSet();
                    EnableDisableSaveButton(_isDirty);
                    _presenter.OnInitializeIntervalChanged();
                    StartStopOptions(_interfaceState);
                }
                else
                {
                    MessageBox.Show("Value must be numeric", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    _isDirty = false;
                    EnableDisableSaveButton(_isDirty);
                }
            }
        }

        private bool IsInteger(string theValue)
        {
            // The pattern accepts one or more digits and nothing else. "15" passes, while "-1",
            // "1.5", " 15" and "" fail. The value must also fit in an int.
            int parsed;
            // The regex runs first so signs and spaces that TryParse would accept are rejected;
            // TryParse then rejects digit strings too large for an int, e.g. "2147483648".
            return _isNumber.Match(theValue).Success && int.TryParse(theValue, out parsed);
        }

        /// <summary>
        /// This method handles the posted event and updates the display
        /// </summary>
        private void onDisplayInformation(object sender, XmlUpdatedEventArgs e)
        {
            //Save it if it isn't from this client
            if (sender != this)
            {
                // Updates this view posted itself from buttonSave_Click are skipped, since they
                // carry values it already holds.
                _exportID = e.NodeID;
                _xDoc = e.ElementList;
                _activeTab = e.ActiveTab;
            }
        }

        private void onSetTabStates(object sender, SetTabStates e)
        {
            // Accepted from any sender, including this view. The dictionary reference itself is
            // stored, so later writes in buttonSave_Click change that same object.
            _isConfigured = e.IsConfigured;
            _tabList = e.TabList;
        }

        private bool requiredFieldsSet()
        {
            // Every check runs and any failure leaves false. Trim makes whitespace-only text count
            // as empty. e.g. all boxes filled with polling "30", initialize "5" but dispatch delay
            // "" gives false.
            bool isValid = true;

            try
            {
                if (this.textBoxLogonID.Text.Trim() == string.Empty) isValid = false;
                if (this.textBoxDataDirectory.Text.Trim() == string.Empty) isValid = false;
                if (this.textBoxAgencyDirectory.Text.Trim() == string.Empty) isValid = false;
                if (this.textBoxExeDirectory.Text.Trim() == string.Empty) isValid = false;
                if (this.textBoxPollingInterval.Text.Trim() == string.Empty) isValid = false;
                if (this.textBoxInitInterval.Text.Trim() == string.Empty) isValid = false;
                if (this.textBoxDispatchDelayInterval.Text.Trim() == string.Empty) isValid = false;
               
                // These repeat the emptiness checks for the interval boxes and also reject
                // non-numeric or out-of-range values.
                if (!IsInteger(this.textBoxPollingInterval.Text)) isValid = false;
                if (!IsInteger(this.textBoxInitInterval.Text)) isValid = false;
                if (!IsInteger(this.textBoxDispatchDelayInterval.Text)) isValid = false;
              }
            catch (Exception ex)
            {
                // An unexpected error counts as invalid, so Save stays disabled, and is traced.
                isValid = false;
                 _eventBoard.PostEvent(this, new TraceWriteEventArgs("InterfaceSettingsView", "requiredFieldsSet - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
           }
            return isValid;
        }

        private void checkBoxXsdValidation_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            // Same pattern as the other check boxes: set dirty, notify the presenter, reapply the
            // enabled state.
            _isDirty = true;
            EnableDisableSaveButton(_isDirty);
            _presenter.OnXsdValidationChanged();
            StartStopOptions(_interfaceState);
        }
        #endregion
        #endregion

        //-------------
        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // IDisposable pattern
        private bool _isDisposed;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing after the first; components are
            // only disposed on the disposing path.
            if (!_isDisposed)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
                // Set after base.Dispose so the flag is only recorded once base cleanup has run.
                _isDisposed = true;
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxInterfaceSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxXsdValidation = new System.Windows.Forms.CheckBox();
            this.labelDefaultConfig = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelDefaultConfigFile = new System.Windows.Forms.Label();
            this.buttonBrowseExeDirectory = new System.Windows.Forms.Button();
            this.buttonBrowseAgencyDirectory = new System.Windows.Forms.Button();
            this.buttonBrowseDataDirectory = new System.Windows.Forms.Button();
            this.textBoxInitInterval = new System.Windows.Forms.TextBox();
            this.textBoxPollingInterval = new System.Windows.Forms.TextBox();
            this.textBoxExeDirectory = new System.Windows.Forms.TextBox();
            this.textBoxAgencyDirectory = new System.Windows.Forms.TextBox();
            this.textBoxDataDirectory = new System.Windows.Forms.TextBox();
            this.textBoxLogonID = new System.Windows.Forms.TextBox();
            this.labelInitInterval = new System.Windows.Forms.Label();
            this.labelPollingInterval = new System.Windows.Forms.Label();
            this.labelExeDirectory = new System.Windows.Forms.Label();
            this.labelAgencyDirectory = new System.Windows.Forms.Label();
            this.labelDataDirectory = new System.Windows.Forms.Label();
            this.labelLogonID = new System.Windows.Forms.Label();
            this.checkBoxDebug = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoStart = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.textBoxDispatchDelayInterval = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxInterfaceSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxInterfaceSettings
            // 
            this.groupBoxInterfaceSettings.Controls.Add(this.textBoxDispatchDelayInterval);
            this.groupBoxInterfaceSettings.Controls.Add(this.label1);
            this.groupBoxInterfaceSettings.Controls.Add(this.checkBoxXsdValidation);
            this.groupBoxInterfaceSettings.Controls.Add(this.labelDefaultConfig);
            this.groupBoxInterfaceSettings.Controls.Add(this.buttonSave);
            this.groupBoxInterfaceSettings.Controls.Add(this.labelDefaultConfigFile);
            this.groupBoxInterfaceSettings.Controls.Add(this.buttonBrowseExeDirectory);
            this.groupBoxInterfaceSettings.Controls.Add(this.buttonBrowseAgencyDirectory);
            this.groupBoxInterfaceSettings.Controls.Add(this.buttonBrowseDataDirectory);
            this.groupBoxInterfaceSettings.Controls.Add(this.textBoxInitInterval);
            this.groupBoxInterfaceSettings.Controls.Add(this.textBoxPollingInterval);
            this.groupBoxInterfaceSettings.Controls.Add(this.textBoxExeDirectory);
            this.groupBoxInterfaceSettings.Controls.Add(this.textBoxAgencyDirectory);
            this.groupBoxInterfaceSettings.Controls.Add(this.textBoxDataDirectory);
            this.groupBoxInterfaceSettings.Controls.Add(this.textBoxLogonID);
            this.groupBoxInterfaceSettings.Controls.Add(this.labelInitInterval);
            this.groupBoxInterfaceSettings.Controls.Add(this.labelPollingInterval);
            this.groupBoxInterfaceSettings.Controls.Add(this.labelExeDirectory);
            this.groupBoxInterfaceSettings.Controls.Add(this.labelAgencyDirectory);
            this.groupBoxInterfaceSettings.Controls.Add(this.labelDataDirectory);
            this.groupBoxInterfaceSettings.Controls.Add(this.labelLogonID);
            this.groupBoxInterfaceSettings.Controls.Add(this.checkBoxDebug);
            this.groupBoxInterfaceSettings.Controls.Add(this.checkBoxAutoStart);
            this.groupBoxInterfaceSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxInterfaceSettings.Location = new System.Drawing.Point(0, 0);
            this.groupBoxInterfaceSettings.Name = "groupBoxInterfaceSettings";
            this.groupBoxInterfaceSettings.Size = new System.Drawing.Size(507, 258);
            this.groupBoxInterfaceSettings.TabIndex = 0;
            this.groupBoxInterfaceSettings.TabStop = false;
            this.groupBoxInterfaceSettings.Text = "Set Interface Settings";
            // 
            // checkBoxXsdValidation
            // 
            this.checkBoxXsdValidation.AutoSize = true;
            this.checkBoxXsdValidation.Location = new System.Drawing.Point(266, 199);
            this.checkBoxXsdValidation.Name = "checkBoxXsdValidation";
            this.checkBoxXsdValidation.Size = new System.Drawing.Size(97, 17);
            this.checkBoxXsdValidation.TabIndex = 72;
            this.checkBoxXsdValidation.Text = "XSD Validation";
            this.checkBoxXsdValidation.UseVisualStyleBackColor = true;
            this.checkBoxXsdValidation.CheckedChanged += new System.EventHandler(this.checkBoxXsdValidation_CheckedChanged);
            // 
            // labelDefaultConfig
            // 
            this.labelDefaultConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelDefaultConfig.Location = new System.Drawing.Point(188, 173);
            this.labelDefaultConfig.Name = "labelDefaultConfig";
            this.labelDefaultConfig.Size = new System.Drawing.Size(222, 21);
            this.labelDefaultConfig.TabIndex = 50;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(262, 228);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(85, 24);
            this.buttonSave.TabIndex = 73;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelDefaultConfigFile
            // 
            this.labelDefaultConfigFile.AutoSize = true;
            this.labelDefaultConfigFile.Location = new System.Drawing.Point(78, 173);
            this.labelDefaultConfigFile.Name = "labelDefaultConfigFile";
            this.labelDefaultConfigFile.Size = new System.Drawing.Size(88, 13);
            this.labelDefaultConfigFile.TabIndex = 53;
            this.labelDefaultConfigFile.Text = "Configuration File";
            // 
            // buttonBrowseExeDirectory
            // 
            this.buttonBrowseExeDirectory.Location = new System.Drawing.Point(355, 92);
            this.buttonBrowseExeDirectory.Name = "buttonBrowseExeDirectory";
            this.buttonBrowseExeDirectory.Size = new System.Drawing.Size(40, 22);
            this.buttonBrowseExeDirectory.TabIndex = 66;
            this.buttonBrowseExeDirectory.Text = "...";
            this.buttonBrowseExeDirectory.UseVisualStyleBackColor = true;
            this.buttonBrowseExeDirectory.Click += new System.EventHandler(this.buttonBrowseExeDirectory_Click);
            // 
            // buttonBrowseAgencyDirectory
            // 
            this.buttonBrowseAgencyDirectory.Location = new System.Drawing.Point(355, 66);
            this.buttonBrowseAgencyDirectory.Name = "buttonBrowseAgencyDirectory";
            this.buttonBrowseAgencyDirectory.Size = new System.Drawing.Size(40, 22);
            this.buttonBrowseAgencyDirectory.TabIndex = 64;
            this.buttonBrowseAgencyDirectory.Text = "...";
            this.buttonBrowseAgencyDirectory.UseVisualStyleBackColor = true;
            this.buttonBrowseAgencyDirectory.Click += new System.EventHandler(this.buttonBrowseAgencyDirectory_Click);
            // 
            // buttonBrowseDataDirectory
            // 
            this.buttonBrowseDataDirectory.Location = new System.Drawing.Point(355, 40);
            this.buttonBrowseDataDirectory.Name = "buttonBrowseDataDirectory";
            this.buttonBrowseDataDirectory.Size = new System.Drawing.Size(40, 22);
            this.buttonBrowseDataDirectory.TabIndex = 62;
            this.buttonBrowseDataDirectory.Text = "...";
            this.buttonBrowseDataDirectory.UseVisualStyleBackColor = true;
            this.buttonBrowseDataDirectory.Click += new System.EventHandler(this.buttonBrowseDataDirectory_Click);
            // 
            // textBoxInitInterval
            // 
            this.textBoxInitInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxInitInterval.Location = new System.Drawing.Point(172, 144);
            this.textBoxInitInterval.Name = "textBoxInitInterval";
            this.textBoxInitInterval.Size = new System.Drawing.Size(62, 20);
            this.textBoxInitInterval.TabIndex = 69;
            this.textBoxInitInterval.TextChanged += new System.EventHandler(this.textBoxInitInterval_TextChanged);
            // 
            // textBoxPollingInterval
            // 
            this.textBoxPollingInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPollingInterval.Location = new System.Drawing.Point(172, 118);
            this.textBoxPollingInterval.Name = "textBoxPollingInterval";
            this.textBoxPollingInterval.Size = new System.Drawing.Size(62, 20);
            this.textBoxPollingInterval.TabIndex = 67;
            this.textBoxPollingInterval.TextChanged += new System.EventHandler(this.textBoxPollingInterval_TextChanged);
            // 
            // textBoxExeDirectory
            // 
            this.textBoxExeDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxExeDirectory.Location = new System.Drawing.Point(172, 92);
            this.textBoxExeDirectory.Name = "textBoxExeDirectory";
            this.textBoxExeDirectory.Size = new System.Drawing.Size(177, 20);
            this.textBoxExeDirectory.TabIndex = 65;
            this.textBoxExeDirectory.TextChanged += new System.EventHandler(this.textBoxExeDirectory_TextChanged);
            // 
            // textBoxAgencyDirectory
            // 
            this.textBoxAgencyDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAgencyDirectory.Location = new System.Drawing.Point(172, 66);
            this.textBoxAgencyDirectory.Name = "textBoxAgencyDirectory";
            this.textBoxAgencyDirectory.Size = new System.Drawing.Size(177, 20);
            this.textBoxAgencyDirectory.TabIndex = 63;
            this.textBoxAgencyDirectory.TextChanged += new System.EventHandler(this.textBoxAgencyDirectory_TextChanged);
            // 
            // textBoxDataDirectory
            // 
            this.textBoxDataDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDataDirectory.Location = new System.Drawing.Point(172, 40);
            this.textBoxDataDirectory.Name = "textBoxDataDirectory";
            this.textBoxDataDirectory.Size = new System.Drawing.Size(177, 20);
            this.textBoxDataDirectory.TabIndex = 61;
            this.textBoxDataDirectory.TextChanged += new System.EventHandler(this.textBoxDataDirectory_TextChanged);
            // 
            // textBoxLogonID
            // 
            this.textBoxLogonID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLogonID.Location = new System.Drawing.Point(172, 14);
            this.textBoxLogonID.Name = "textBoxLogonID";
            this.textBoxLogonID.Size = new System.Drawing.Size(132, 20);
            this.textBoxLogonID.TabIndex = 60;
            this.textBoxLogonID.TextChanged += new System.EventHandler(this.textBoxLogonID_TextChanged);
            // 
            // labelInitInterval
            // 
            this.labelInitInterval.AutoSize = true;
            this.labelInitInterval.Location = new System.Drawing.Point(84, 148);
            this.labelInitInterval.Name = "labelInitInterval";
            this.labelInitInterval.Size = new System.Drawing.Size(82, 13);
            this.labelInitInterval.TabIndex = 59;
            this.labelInitInterval.Text = "Initialize Interval";
            // 
            // labelPollingInterval
            // 
            this.labelPollingInterval.AutoSize = true;
            this.labelPollingInterval.Location = new System.Drawing.Point(90, 122);
            this.labelPollingInterval.Name = "labelPollingInterval";
            this.labelPollingInterval.Size = new System.Drawing.Size(76, 13);
            this.labelPollingInterval.TabIndex = 58;
            this.labelPollingInterval.Text = "Polling Interval";
            // 
            // labelExeDirectory
            // 
            this.labelExeDirectory.AutoSize = true;
            this.labelExeDirectory.Location = new System.Drawing.Point(96, 96);
            this.labelExeDirectory.Name = "labelExeDirectory";
            this.labelExeDirectory.Size = new System.Drawing.Size(70, 13);
            this.labelExeDirectory.TabIndex = 57;
            this.labelExeDirectory.Text = "Exe Directory";
            // 
            // labelAgencyDirectory
            // 
            this.labelAgencyDirectory.AutoSize = true;
            this.labelAgencyDirectory.Location = new System.Drawing.Point(63, 70);
            this.labelAgencyDirectory.Name = "labelAgencyDirectory";
            this.labelAgencyDirectory.Size = new System.Drawing.Size(103, 13);
            this.labelAgencyDirectory.TabIndex = 56;
            this.labelAgencyDirectory.Text = "Depart File Directory";
            // 
            // labelDataDirectory
            // 
            this.labelDataDirectory.AutoSize = true;
            this.labelDataDirectory.Location = new System.Drawing.Point(65, 44);
            this.labelDataDirectory.Name = "labelDataDirectory";
            this.labelDataDirectory.Size = new System.Drawing.Size(101, 13);
            this.labelDataDirectory.TabIndex = 55;
            this.labelDataDirectory.Text = "MPS Data Directory";
            // 
            // labelLogonID
            // 
            this.labelLogonID.AutoSize = true;
            this.labelLogonID.Location = new System.Drawing.Point(115, 18);
            this.labelLogonID.Name = "labelLogonID";
            this.labelLogonID.Size = new System.Drawing.Size(51, 13);
            this.labelLogonID.TabIndex = 54;
            this.labelLogonID.Text = "Logon ID";
            // 
            // checkBoxDebug
            // 
            this.checkBoxDebug.AutoSize = true;
            this.checkBoxDebug.Location = new System.Drawing.Point(172, 199);
            this.checkBoxDebug.Name = "checkBoxDebug";
            this.checkBoxDebug.Size = new System.Drawing.Size(58, 17);
            this.checkBoxDebug.TabIndex = 71;
            this.checkBoxDebug.Text = "Debug";
            this.checkBoxDebug.UseVisualStyleBackColor = true;
            this.checkBoxDebug.CheckedChanged += new System.EventHandler(this.checkBoxDebug_CheckedChanged);
            // 
            // checkBoxAutoStart
            // 
            this.checkBoxAutoStart.AutoSize = true;
            this.checkBoxAutoStart.Location = new System.Drawing.Point(64, 199);
            this.checkBoxAutoStart.Name = "checkBoxAutoStart";
            this.checkBoxAutoStart.Size = new System.Drawing.Size(73, 17);
            this.checkBoxAutoStart.TabIndex = 70;
            this.checkBoxAutoStart.Text = "Auto Start";
            this.checkBoxAutoStart.UseVisualStyleBackColor = true;
            this.checkBoxAutoStart.CheckedChanged += new System.EventHandler(this.checkBoxAutoStart_CheckedChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // textBoxDispatchDelayInterval
            // 
            this.textBoxDispatchDelayInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDispatchDelayInterval.Location = new System.Drawing.Point(346, 118);
            this.textBoxDispatchDelayInterval.Name = "textBoxDispatchDelayInterval";
            this.textBoxDispatchDelayInterval.Size = new System.Drawing.Size(49, 20);
            this.textBoxDispatchDelayInterval.TabIndex = 68;
            this.textBoxDispatchDelayInterval.TextChanged += new System.EventHandler(this.textBoxDispatchDelayInterval_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(243, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 52;
            this.label1.Text = "Dispatch Delay Int.";
            // 
            // InterfaceSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxInterfaceSettings);
            this.Name = "InterfaceSettingsView";
            this.Size = new System.Drawing.Size(507, 258);
            this.groupBoxInterfaceSettings.ResumeLayout(false);
            this.groupBoxInterfaceSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Controls built in InitializeComponent; the properties and handlers above read and write
        /// them.
        /// </summary>
        private GroupBox groupBoxInterfaceSettings;
        private Label labelDefaultConfigFile;
        private Button buttonBrowseExeDirectory;
        private Button buttonBrowseAgencyDirectory;
        private Button buttonBrowseDataDirectory;
        private TextBox textBoxInitInterval;
        private TextBox textBoxPollingInterval;
        private TextBox textBoxExeDirectory;
        private TextBox textBoxAgencyDirectory;
        private TextBox textBoxDataDirectory;
        private TextBox textBoxLogonID;
        private Label labelInitInterval;
        private Label labelPollingInterval;
        private Label labelExeDirectory;
        private Label labelAgencyDirectory;
        private Label labelDataDirectory;
        private Label labelLogonID;
        private CheckBox checkBoxDebug;
        private CheckBox checkBoxAutoStart;
        private Button buttonSave;
        /// <summary>
        /// Shared by the three browse buttons; each writes SelectedPath into its own text box.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog1;
        private OpenFileDialog openFileDialog1;
        private Label labelDefaultConfig;
        private CheckBox checkBoxXsdValidation;
        private TextBox textBoxDispatchDelayInterval;
        /// <summary>
        /// Caption "Dispatch Delay Int." placed beside textBoxDispatchDelayInterval.
        /// </summary>
        private Label label1;
        #endregion




    }
}
