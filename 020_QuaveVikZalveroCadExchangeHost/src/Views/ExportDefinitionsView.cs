/*
 * A WinForms user control for choosing, creating, editing and removing export setting elements,
 * which it reads from a ConfigurationManager as lists of XElement. It also fills a jurisdiction
 * list through QuasaLin and a LookupDataManager and limits how many settings can be active. Saving
 * and removing go through an ExportDefinitionsPresenter; afterwards the view re-reads the
 * settings, rebuilds the ID list and goes back to list mode with a programmatic click on the
 * New/Cancel button. Every edit reruns the required-field check, which sets the Save button and,
 * through the shared EventBoard, the enabled state of four other tabs. The _suppressEvents flag
 * silences most handlers while controls are filled from code. XmlUpdatedEventArgs posted by other
 * subscribers move this view to the ID they name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Presenters;
using QuaveVik.Zalvero.CadExchange.Host.Services;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Common.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.CadExchange.Host.Common.Data;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.CadExchange.Host.Views
{
    public partial class ExportDefinitionsView : UserControl, IExportDefinitionsView, IEventBoardSubscriber
    {        
        /// <summary>
        /// The shared event bus. The constructor registers this view on it, and the view posts
        /// trace messages, tab states, XML updates and display messages through it.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Set only by OnTraceOn from TraceOnEventArgs.
        /// </summary>
        private bool _traceOn = false;
        private ExportDefinitionsPresenter _presenter;
        /// <summary>
        /// While true, most handlers return at once and EnableDisableSaveButton only sets the Save
        /// button without posting tab states. It is raised around the constructor's loading and
        /// around onDisplayInformation. comboBoxConfigID_SelectedIndexChanged does not check it.
        /// </summary>
        private bool _suppressEvents = false;
        /// <summary>
        /// Holds the last result of requiredFieldsSet and is passed to EnableDisableSaveButton to
        /// enable or disable Save.
        /// </summary>
        private bool _isDirty = false;
        /// <summary>
        /// ID of the setting on display. onDisplayInformation compares it with the NodeID of
        /// incoming events so that it skips the ID it already shows.
        /// </summary>
        private string _exportID = string.Empty;
        /// <summary>
        /// Taken from the last incoming XmlUpdatedEventArgs and sent back out in the posts made
        /// after save and remove.
        /// </summary>
        private string _activeTab = string.Empty;
        /// <summary>
        /// Sent as the active tab when a selection in the ID combo is broadcast.
        /// </summary>
        private string _tabName = "tabPageExportDefinition";        
        /// <summary>
        /// The full configuration element list. The type combo is filled from its DestinationType
        /// elements, and it travels in every XmlUpdatedEventArgs this view posts.
        /// </summary>
        private List<XElement> _xDoc;            
        /// <summary>
        /// Export setting elements, re-read from the configuration manager after each save, remove
        /// and incoming update, so the combo and the lookups follow the stored state.
        /// </summary>
        private List<XElement> _exportSettings;                    
        /// <summary>
        /// The element under edit. It is either an entry of _exportSettings picked in the combo or,
        /// in new mode, a default element from GetDefaultExportSettings that is not in the list
        /// until it is saved. The text box writes its ID into it, and the presenter saves or
        /// removes it.
        /// </summary>
        private XElement _curSetting;
        /// <summary>
        /// True in new-entry mode, when the text box replaces the ID combo. It switches the
        /// ConfigID property between the two controls and makes GetExportIDs select the last item
        /// after a save.
        /// </summary>
        private bool _isNew = false;
        /// <summary>
        /// Set by SetValidLicenses when no more active entries are allowed. While it is true,
        /// checking Active is refused.
        /// </summary>
        private bool _limitReached = false;
        private ConfigurationManager _configManager;
        private int _licensesUsed;
        /// <summary>
        /// Read together with buttonNew's caption. Only "New" combined with true enters new-entry
        /// mode; every other combination returns to the ID list.
        /// </summary>
        private bool _cancelled = false;
        /// <summary>
        /// Copied from incoming SetTabStates events and echoed back in every tab-state post.
        /// </summary>
        private bool _isConfigured = false;
        private bool _tabsActivated = false;
        private string _defaultConfig = string.Empty;
        /// <summary>
        /// Number of checked jurisdictions. SetAgencyCheckBoxes and the ItemCheck handler keep it
        /// up to date, and requiredFieldsSet needs at least one.
        /// </summary>
        private int _checkedAgencies = 0;
        /// <summary>
        /// Enable flags keyed by the four tab control names. onSetTabStates replaces it with the
        /// dictionary carried by the event, so later writes change that same object.
        /// </summary>
        private Dictionary<string, bool> _tabList = new Dictionary<string, bool>();
        /// <summary>
        /// Zero blocks new entries and -1 lifts the cap in SetValidLicenses. A positive value is
        /// compared with the active count from the configuration manager.
        /// </summary>
        private int _licenseLimit;
        /// <summary>
        /// Jurisdiction lookup for the department. Only its values are shown in the list, and those
        /// values are matched against Agency ID attributes.
        /// </summary>
        private Dictionary<string, string> _myJurs;
        /// <summary>
        /// Process-level environment variable names that GetValidAgencies sets before it builds a
        /// QuasaLin from application settings.
        /// </summary>
        private const string EnvVarExeRunningPath = "ZalveroExeRunningPath";
        private const string EnvVarExeDataPath = "ZalveroDataPath";
        private const string EnvVarAgencyPath = "ZalveroAgencyPath";
        /// <summary>
        /// May arrive as null. GetValidAgencies then tries to build one from the ApplicationSetting
        /// values.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Application base directory, always ending in a backslash, so that folder names such as
        /// SavedConfigurationFiles can be appended directly.
        /// </summary>
        private string _exeFolder = string.Empty;
        
        //Constructor
        public ExportDefinitionsView(ConfigurationManager configManager, EventBoard eventBoard, DBHelpersOutgoing dBHelpersOutgoing, QuasaLin quasaLin, int licenseLimit)
        {                        
            _exeFolder = AppDomain.CurrentDomain.BaseDirectory;
            // Adds the trailing separator that the path joins in IsDefaultPresent and
            // LoadConfigDefaults depend on.
            if (!_exeFolder.EndsWith("\\")) _exeFolder = _exeFolder + "\\";
            
            _configManager = configManager;
            _quasaLin = quasaLin;
            _eventBoard = eventBoard;            
            // Registering puts this view on the board, so it receives XmlUpdated, SetTabStates and
            // TraceOn events posted by other views.
            _eventBoard.AddSubscriber(this); 
            InitializeComponent();
            _licenseLimit = licenseLimit;

            // Starts out cancelled, so a later click on a button captioned "New" enters new-entry
            // mode rather than leaving it.
            _cancelled = true;
            _checkedAgencies = 0;

            try
            {
                // Keeps the programmatic control changes below from calling the presenter or
                // posting tab states while the view loads.
                _suppressEvents = true;

                _xDoc = configManager.GetXDocument();                
                _exportSettings = _configManager.GetExportSettings();                
                // GetExportTypes reads the DestinationType elements of _xDoc, so _xDoc has to be
                // loaded before this call.
                GetExportTypes(_exportSettings);

                _presenter = new ExportDefinitionsPresenter(this, new ExportDefinitionsModel(), new ExportDefinitionsService());

                // If no ExportSetting element exists, First throws and the catch below shows the
                // exception. The presenter then starts with the first stored setting.
                _curSetting = _exportSettings.Descendants("ExportSetting").First();
                _presenter.Initialize(_curSetting);
                _isDirty = false;
                // While suppressed, this only disables Save; no SetTabStates is posted.
                EnableDisableSaveButton(_isDirty, _isDirty);
                // GetExportIDs resets _cancelled to false and reads _curSetting's ID at its end,
                // so _curSetting has to be set first and _cancelled is restored just below.
                GetExportIDs(_exportSettings);                
                _cancelled = true;
                // The jurisdiction list is filled before SetAgencyCheckBoxes checks its items.
                // SetValidLicenses runs last because it decides which ID control is visible and
                // sets _limitReached.
                GetValidAgencies(_exportSettings);
                SetAgencyCheckBoxes(_exportSettings);
                SetSettingsCheckBoxes(_exportSettings);
                SetValidLicenses();
            }
            catch (Exception ex)
            {
                // A failure is traced and shown, and construction still finishes with whatever
                // controls were filled.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "Constructor - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _suppressEvents = false;
                // Runs with events enabled again, so the selection handler can load the first ID
                // and post updates. If the combo has no items, this setter throws from inside
                // finally and the exception leaves the constructor.
                comboBoxConfigID.SelectedIndex = 0;
            }
        }       
        
        /// <summary>
        /// Called for every event on the board. Only three event types are acted on and all others
        /// are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // XmlUpdatedEventArgs tells the view to show another ID, and SetTabStates carries the
            // shared tab flags and edit mode.
            if (e is XmlUpdatedEventArgs) onDisplayInformation(sender, (XmlUpdatedEventArgs)e);
            if (e is SetTabStates) onSetTabStates(sender, (SetTabStates)e);            
            if (e is TraceOnEventArgs) OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #region Properties
        /// <summary>
        /// In new mode the ID comes from the free-text box. Otherwise it comes from the drop-down
        /// of existing IDs, which sits at the same location.
        /// </summary>
        public string ConfigID
        {
            get
            {
                if (_isNew)
                {
                    return textBoxConfigID.Text;
                }
                else
                {
                    return comboBoxConfigID.Text;
                }                
            }
            set
            {
                if (_isNew)
                {
                    textBoxConfigID.Text = value;
                }
                else
                {
                    // Writes SelectedText of the combo rather than choosing an item.
                    comboBoxConfigID.SelectedText = value;
                }                
            }
        }

        /// <summary>
        /// The getter puts a comma before every checked item: checked "North" and "East" give
        /// ",North,East", and nothing checked gives an empty string.
        /// </summary>
        public string AgencyID
        {
            get
            {
                string selectedAgencies = string.Empty;
                foreach (var checkedItem in checkedListBoxAgencies.CheckedItems)
                {
                    selectedAgencies = selectedAgencies + ',' + checkedItem;
                }                
                return selectedAgencies;
            }
            set
            {
                // Each piece is found with FindStringExact, which ignores case. A piece that
                // matches no item is skipped, and items that are already checked are never cleared
                // here.
                string[] selectedAgencies = value.Split(',');
                foreach (string val in selectedAgencies)
                {
                    int index = checkedListBoxAgencies.FindStringExact(val);
                    if (index != -1)
                    {
                        // Setting the check state raises ItemCheck, which updates _checkedAgencies
                        // unless events are suppressed.
                        checkedListBoxAgencies.SetItemCheckState(index,CheckState.Checked);
                    }
                }
            }
        }

        public Boolean IsActive
        {
            get
            {
                return checkBoxIsActive.Checked;                
            }
            set
            {
                checkBoxIsActive.Checked = value;                
            }
        }

        public int LicenseLimit
        {
            get
            {
                return _licenseLimit;
            }
            // Only a positive limit refreshes the license layout and the jurisdiction list.
            // Storing 0 or -1 takes effect at the next SetValidLicenses call.
            set
            {
                _licenseLimit = value;
                if (_licenseLimit > 0)
                {
                    SetValidLicenses();
                    GetValidAgencies(_exportSettings);
                    SetAgencyCheckBoxes(_exportSettings);
                }                              
            }
        }

        public Boolean IncludePoliceResponders
        {
            get
            {
                return checkBoxPolice.Checked;                
            }
            set
            {
                checkBoxPolice.Checked = value;                
            }
        }

        public Boolean IncludeFireResponders
        {
            get
            {
                return checkBoxFire.Checked;                
            }
            set
            {
                checkBoxFire.Checked = value;                
            }
        }

        public Boolean IncludeEMSResponders
        {
            get
            {
                return checkBoxEMS.Checked;                
            }
            set
            {
                checkBoxEMS.Checked = value;                
            }
        }
        
        public Boolean IncludeNarratives
        {
            get
            {
                return checkBoxNarratives.Checked;
            }
            set
            {
                checkBoxNarratives.Checked = value;
            }
        }
        
        public Boolean IncludeVehicles
        {
            get
            {
                return checkBoxVehicles.Checked;
            }
            set
            {
                checkBoxVehicles.Checked = value;
            }
        }
        /// <summary>
        /// The getter throws if no type is selected. The setter uses FindString, a case-insensitive
        /// prefix match, so "GEN" selects the first item starting with it, and a miss sets the
        /// index to -1.
        /// </summary>
        public string ConfigType
        {
            get
            {
                return comboBoxConfigType.SelectedItem.ToString();
            }
            set
            {
                // Changing the index raises comboBoxConfigType_SelectedIndexChanged, which can
                // load defaults in new mode.
                comboBoxConfigType.SelectedIndex = comboBoxConfigType.FindString(value);
            }
        }

        /// <summary>
        /// Read-only, because the dirty state is derived inside the view from requiredFieldsSet.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
        }
        #endregion
        /// <summary>
        /// Each message becomes its own display post, formatted as
        /// "ExportDefinitionsView:ShowValidationErrors  Errors:&lt;message&gt;".
        /// </summary>
        public void ShowValidationErrors(ErrorMessageCollection errorMessages)
        {
            foreach (ErrorMessage message in errorMessages)
            {
                _eventBoard.PostEvent(this, new DisplayInformationEventArgs(string.Format("{0}:{1}  {2}:{3}", "ExportDefinitionsView", "ShowValidationErrors", "Errors", message.Message)));
            }
        }

        #region Events
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            try
            {
                // If CanSaveSettings refuses for this QuasaLin, the click does nothing and shows
                // no message.
                if (_configManager.CanSaveSettings(_quasaLin))
                {
                    // The blank-ID test reads _curSetting, which the text box updates only with
                    // non-blank text.
                    if (_curSetting.Attribute("ID").Value.Trim() == "")
                    {
                        MessageBox.Show("You must enter an Export Definition ID!", @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        textBoxConfigID.Focus();              
                    }
                    else if (checkBoxIsActive.Checked && _limitReached && _isNew)
                    {
                        // This guard applies only to new entries. For an existing entry, the
                        // Active check box handler refuses activation while the limit is reached.
                        MessageBox.Show("You have reached your license limit of active destinations. \n Please inactivate one to continue", @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (_presenter.Save(_configManager, _curSetting, _isNew))
                    {
                        // After a successful save, the active count is taken again and the
                        // settings are re-read. GetExportIDs then runs while _isNew is still true,
                        // so it selects the last item.
                        SetValidLicenses();
                        _exportSettings = _configManager.GetExportSettings();
                        GetExportIDs(_exportSettings);
                        // With _cancelled false, the click below takes the leave-new-mode branch
                        // whatever the caption is. Enabling the button first matters because
                        // PerformClick does nothing on a disabled button, and SetValidLicenses may
                        // just have disabled it.
                        _cancelled = false;
                        buttonNew.Enabled = true;
                        buttonNew.PerformClick();
                        // Other views reload the edited ID from the shared document.
                        _eventBoard.PostEvent(this, new XmlUpdatedEventArgs(_exportID, _xDoc, _activeTab));
                        // Turns all four tabs on and posts with edit mode true, so the other views
                        // accept editing of the saved entry.
                        _tabList["callTriggersView1"] = true;
                        _tabList["responderTriggerView1"] = true;
                        _tabList["exportView1"] = true;
                        _tabList["transformView1"] = true;
                        _eventBoard.PostEvent(this, new SetTabStates(_isConfigured, _tabList, true));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "buttonSave_Click", "Export definitions successfully saved.", TraceLevel.Info));
                        MessageBox.Show(@"Export definitions successfully saved.", @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "buttonSave_Click - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }

        /// <summary>
        /// Cancelling a new entry is done through buttonNew, whose caption switches to "Cancel";
        /// this hidden button's handler has no body.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {

        }
        
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            try
            {
                // Set before the presenter call; if Remove returns false, the flag stays true and
                // Save is left as it was.
                _isDirty = true;

                // No message is shown when the presenter declines.
                if (_presenter.Remove(_configManager, _curSetting))
                {                    
                    SetValidLicenses();
                    _isDirty = false;
                    EnableDisableSaveButton(_isDirty, _isDirty);
                    _exportSettings = _configManager.GetExportSettings();                    
                    // Rebuilding the IDs also resets _cancelled. If only a blank ID remains,
                    // GetExportIDs sets _cancelled to true and the caption to "New", so the click
                    // below opens new-entry mode. Otherwise the click returns to the list.
                    GetExportIDs(_exportSettings);                                        
                    buttonNew.PerformClick();
                    _eventBoard.PostEvent(this, new XmlUpdatedEventArgs(_exportID, _xDoc, _activeTab));
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "buttonRemove_Click", "Export definition removed.", TraceLevel.Info));
                    MessageBox.Show(@"Export definition successfully removed.", @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }                
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "buttonRemove_Click - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // Disables Save and enables the four tabs. This handler does not check
            // _suppressEvents.
            EnableDisableSaveButton(false, true);
        }
        
        private void buttonNew_Click(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            try
            {
                // Captioned "New" and cancelled: start a new entry. Captioned "Cancel", or not
                // cancelled: go back to the list of existing IDs.
                if (buttonNew.Text == @"New" && _cancelled)
                {
                    // The text box and the combo share one location, so swapping their visibility
                    // swaps the way the ID is entered.
                    comboBoxConfigID.Visible = false;
                    comboBoxConfigID.Enabled = false;
                    textBoxConfigID.Visible = true;
                    textBoxConfigID.Enabled = true;
                    textBoxConfigID.Text = "";
                    // These changes raise the check box handlers, which notify the presenter
                    // before _curSetting is replaced below. Narratives and Vehicles keep their
                    // state.
                    checkBoxIsActive.Checked = false;
                    checkBoxEMS.Checked = false;
                    checkBoxFire.Checked = false;
                    checkBoxPolice.Checked = false;
                    // i and j advance together, so every item is unchecked. Each uncheck raises
                    // ItemCheck, and the counter is zeroed afterwards whatever those handlers did.
                    int i = 0;
                    for (int j = 0; j < checkedListBoxAgencies.Items.Count; j++)
                    {
                        checkedListBoxAgencies.SetItemChecked(i, false);
                        i++;
                    }
                    _checkedAgencies = 0;
                    // A fresh default element that joins the stored list only when Save succeeds.
                    _curSetting = _configManager.GetDefaultExportSettings();                    
                    textBoxConfigID.Focus();
                    // The new caption makes the next click take the leave-new-mode branch.
                    buttonNew.Text = @"Cancel";
                    buttonRemove.Visible = false;
                    buttonRemove.Enabled = false;
                    _isNew = true;
                    _cancelled = false;
                }
                else
                {
                    // Marked as cancelled, so the next click on the button, captioned "New" again,
                    // starts a new entry.
                    _cancelled = true;
                    comboBoxConfigID.Visible = true;
                    comboBoxConfigID.Enabled = true;
                    textBoxConfigID.Visible = false;
                    textBoxConfigID.Enabled = false;
                    // Selects the last ID, and that raises the selection handler, which loads
                    // _curSetting before the check boxes are refreshed from it. With no items, the
                    // index becomes -1.
                    comboBoxConfigID.SelectedIndex = comboBoxConfigID.Items.Count - 1;                    
                    SetAgencyCheckBoxes(_exportSettings);
                    SetSettingsCheckBoxes(_exportSettings);
                    if (comboBoxConfigID.SelectedItem != null)
                    {
                        _exportID = comboBoxConfigID.SelectedItem.ToString();
                    }
                    else
                    {
                        // With nothing selected, the ID that was on display before is selected
                        // again if the list still contains it.
                        comboBoxConfigID.SelectedItem = _exportID;
                    }
                    buttonNew.Text = @"New";
                    buttonRemove.Visible = true;
                    buttonRemove.Enabled = true;
                    _isNew = false;
                }
                
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "buttonNew_Click - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }             
        }

        /// <summary>
        /// No _suppressEvents check here, so programmatic selection changes also load the setting
        /// and broadcast it.
        /// </summary>
        private void comboBoxConfigID_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxConfigID.SelectedIndex < 0)
                {
                    // A cleared selection falls back to the first item. Setting the index runs
                    // this handler again, nested, for item 0, and the outer call then goes on with
                    // the same item. On an empty combo the setter throws and the catch reports it.
                    comboBoxConfigID.SelectedIndex = 0;
                    comboBoxConfigType.SelectedIndex = 0;
                }                
                // Finds the first setting whose ID equals the selected text exactly. A blank ID is
                // never matched.
                foreach (XElement exportSetting in _exportSettings.Descendants("ExportSetting"))
                {
                    if (exportSetting.Attribute("ID").Value == comboBoxConfigID.SelectedItem.ToString() && exportSetting.Attribute("ID").Value.Trim() != "")
                    {
                        // _curSetting has to be replaced before the check box refresh, because
                        // both helpers read from it.
                        _curSetting = exportSetting;                        
                        SetAgencyCheckBoxes(_exportSettings);
                        SetSettingsCheckBoxes(_exportSettings);
                        _exportID = comboBoxConfigID.SelectedItem.ToString();                        
                        // Goes through the ConfigType setter and so raises the type handler, which
                        // loads defaults only in new mode.
                        ConfigType = _curSetting.Attribute("Type").Value;                                                
 
                        // The type is compared in upper case. GENERIC shows Narratives and
                        // Vehicles with the group 188 high, FIREHOUSE shows only Narratives at
                        // 148, and any other type hides both at 118.
                        if (ConfigType.ToUpper() == "GENERIC" || ConfigType.ToUpper() == "FIREHOUSE")
                        {
                            checkBoxNarratives.Enabled = true;
                            checkBoxNarratives.Visible = true;
                            groupBoxIncludes.Height = 148;
                            if (ConfigType.ToUpper() == "GENERIC")
                            {                                
                                checkBoxVehicles.Enabled = true;
                                checkBoxVehicles.Visible = true;
                                groupBoxIncludes.Height = 188;
                            }
                            else
                            {                                
                                checkBoxVehicles.Enabled = false;
                                checkBoxVehicles.Visible = false;
                                groupBoxIncludes.Height = 148;
                            }                            
                        }
                        else
                        {                            

                            checkBoxNarratives.Enabled = false;
                            checkBoxNarratives.Visible = false;
                            checkBoxVehicles.Enabled = false;
                            checkBoxVehicles.Visible = false;
                            groupBoxIncludes.Height = 118;
                        }
                        if (_curSetting.Attribute("ID").Value.Trim() != "")
                        {
                            // Tells other views to switch to this ID, naming this tab as the
                            // active one.
                            _eventBoard.PostEvent(this, new XmlUpdatedEventArgs(_exportID, _xDoc, _tabName));
                        }
                        if (_curSetting.Attribute("ID").Value.Trim() == "")
                        {
                            buttonNew.Text = @"New";
                            buttonNew.PerformClick();
                        }                        
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "comboBoxConfigID_SelectedIndexChanged - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs even after an exception or when no setting matched: Save is disabled and
                // the tabs are enabled.
                _isDirty = false;
                EnableDisableSaveButton(_isDirty, true);
            }
        }

        private void comboBoxConfigType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the constructor fills the type list, the selection changes are ignored here.
            if (_suppressEvents) return;

            try
            {
                if (comboBoxConfigType.SelectedIndex < 0)
                {
                    // Falls back to the first type, which raises this handler again, nested.
                    comboBoxConfigType.SelectedIndex = 0;
                }
                if (_isNew)
                {
                    // IsDefaultPresent stores the matching file in _defaultConfig, which
                    // LoadConfigDefaults then reads, so the two calls have to stay in this order.
                    // Type "Generic" matches a file named "site_GENERIC.default".
                    if (IsDefaultPresent(comboBoxConfigType.SelectedItem.ToString()))
                    {
                        LoadConfigDefaults(comboBoxConfigType.SelectedItem.ToString());
                    }
                }                
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "comboBoxConfigType_SelectedIndexChanged - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Save stays disabled after a type change, even when defaults were just loaded
                // into _curSetting.
                _isDirty = false;
                EnableDisableSaveButton(_isDirty, true);
            }
        }

        private void textBoxConfigID_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;
            // Leading spaces are trimmed and trailing ones are kept: " A1 " is stored as "A1 ".
            // Clearing the box leaves the last non-blank ID in _curSetting.
            if (textBoxConfigID.Text.Trim() != "")
            {
                _exportID = textBoxConfigID.Text.TrimStart();                
                _curSetting.Attribute("ID").Value = _exportID;
            }
            // In new mode this writes back into the same box. For " A1" the text changes to "A1"
            // and this handler runs once more; that second write changes nothing, so no further
            // event follows.
            ConfigID = textBoxConfigID.Text.TrimStart();            
            _isDirty = requiredFieldsSet();
            EnableDisableSaveButton(_isDirty, _isDirty);
            // The presenter hears of the change after _curSetting already carries the new ID.
            _presenter.OntextBoxConfigIDChanged();
        }

        private void checkedListBoxAgencies_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_suppressEvents) return;

            // ItemCheck is raised before the state changes, so CurrentValue is the old state and
            // the presenter is given CheckedItems only once this click has been applied. The
            // counter moves only from Unchecked to Checked and back, never drops below zero, and
            // ignores Indeterminate.
            if(e.CurrentValue == 0 && e.NewValue == CheckState.Checked)
            {
                _checkedAgencies ++;
            }
            if (e.CurrentValue == CheckState.Checked && e.NewValue == 0 && _checkedAgencies > 0)
            {
                _checkedAgencies--;
            }
           
            // requiredFieldsSet reads the counter just adjusted, so unchecking the last
            // jurisdiction disables Save.
            _isDirty = requiredFieldsSet();
            EnableDisableSaveButton(_isDirty, _isDirty);
            // Before the view has a window (loading, or checks set from code) nothing can be
            // posted, so the presenter is told at once.
            if (IsHandleCreated)
                BeginInvoke((MethodInvoker)(() => _presenter.OnAgencyIDChanged(checkedListBoxAgencies.CheckedItems)));
            else
                _presenter.OnAgencyIDChanged(checkedListBoxAgencies.CheckedItems);
        }

        private void checkBoxIsActive_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            if (checkBoxIsActive.Checked && _limitReached)
            {
                MessageBox.Show("You have reached your license limit of active detinations \n Please inactivate one to continue", @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);                            
                // Resetting Checked raises this handler again with the box clear, which takes
                // the final branch.
                checkBoxIsActive.Checked = false;
                return;
            }

            else if (checkBoxIsActive.Checked)
            {
                // CanActivate checks the stored attributes of _curSetting, not the check boxes on
                // screen.
                if (!(CanActivate()))
                {
                    MessageBox.Show("You must configure this setting id completely before you can set it as active.", @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);                   
                    // Clearing the box runs this handler again through its final branch, so the
                    // presenter is told the entry is inactive.
                    checkBoxIsActive.Checked = false;
                    return;
                }

                // Save follows the required-field check, and the tabs are enabled whichever way
                // the box was set.
                _isDirty = requiredFieldsSet();
                EnableDisableSaveButton(_isDirty, true);
                _presenter.OnIsActiveChanged();                
            }
            else
            {
                _isDirty = requiredFieldsSet();
                EnableDisableSaveButton(_isDirty, true);
                _presenter.OnIsActiveChanged();
            }
        }

        /// <summary>
        /// Each include box follows the same steps: recompute the dirty state, enable the tabs,
        /// then tell the presenter which field changed.
        /// </summary>
        private void checkBoxPolice_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;
            _isDirty = requiredFieldsSet();
            EnableDisableSaveButton(_isDirty, true);
            _presenter.OnPoliceRespondersChanged();
        }

        private void checkBoxFire_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;
            _isDirty = requiredFieldsSet();
            EnableDisableSaveButton(_isDirty, true);
            _presenter.OnFireRespondersChanged();
        }

        private void checkBoxEMS_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;
            _isDirty = requiredFieldsSet();
            EnableDisableSaveButton(_isDirty, true);
            _presenter.OnEMSRespondersChanged();
        }

        /// <summary>
        /// Runs even while the box is hidden, because SetSettingsCheckBoxes sets it from the stored
        /// attribute for every type.
        /// </summary>
        private void checkBoxNarratives_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;
            _isDirty = requiredFieldsSet();
            EnableDisableSaveButton(_isDirty, true);
            _presenter.OnIncludeNarrativesChanged();
        }

        /// <summary>
        /// Like Narratives, this is set from the stored attribute even when the current type hides
        /// the box.
        /// </summary>
        private void checkBoxVehicles_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;
            _isDirty = requiredFieldsSet();
            EnableDisableSaveButton(_isDirty, true);
            _presenter.OnIncludeVehiclesChanged();
        }

        /// <summary>
        /// saveFlag sets only the Save button, and tabFlag sets all four tab entries. While events
        /// are suppressed the tab flags are neither changed nor posted.
        /// </summary>
        private void EnableDisableSaveButton(bool saveFlag, bool tabFlag)
        {
            buttonSave.Enabled = saveFlag;
            if (!_suppressEvents)
            {
                // _tabList may be the dictionary received in onSetTabStates, so these writes also
                // change the object the other subscriber handed over.
                _tabList["callTriggersView1"] = tabFlag;
                _tabList["responderTriggerView1"] = tabFlag;
                _tabList["exportView1"] = tabFlag;
                _tabList["transformView1"] = tabFlag;            
                _eventBoard.PostEvent(this, new SetTabStates(_isConfigured, _tabList, tabFlag));                    
            }            
        }

        private void onDisplayInformation(object sender, XmlUpdatedEventArgs e)
        {
            // Skips this view's own posts and any update for the ID already on display, so no
            // reload loop forms.
            if (sender == this || _exportID == e.NodeID) return;

            // Keeps the control updates below from calling the presenter. The ID combo's selection
            // handler still runs, because it does not check this flag.
            _suppressEvents = true;
            _exportID = e.NodeID;
            comboBoxConfigID.SelectedItem = _exportID;

            // Zeroed here, then recounted by SetAgencyCheckBoxes after the jurisdiction list is
            // rebuilt.
            _checkedAgencies = 0;

            _xDoc = e.ElementList;
            _activeTab = e.ActiveTab;
            _exportSettings = _configManager.GetExportSettings();
            // GetValidAgencies clears and refills the list, which drops every check, so
            // SetAgencyCheckBoxes has to follow it.
            GetValidAgencies(_exportSettings);
            SetAgencyCheckBoxes(_exportSettings);
            SetValidLicenses();                                             
            // The Active box is usable only when the loaded setting passes every completeness
            // check in CanActivate.
            if (CanActivate())
            {
                checkBoxIsActive.Enabled = true;
            }
            else
            {
                checkBoxIsActive.Enabled = false;
            }            
            _isDirty = requiredFieldsSet();
            // While suppressed, this only sets Save; no tab states are posted back.
            EnableDisableSaveButton(_isDirty, true);
            if (e.NodeID.Trim() == "")
            {
                buttonNew.Text = @"New";
                _cancelled = true;
                InvokeOnClick(buttonNew, EventArgs.Empty);                
            }
            // Handlers respond to the user again.
            _suppressEvents = false;
        }

        private void onSetTabStates(object sender, SetTabStates e)
        {
            // There is no sender check here, so if the board also delivers this view's own
            // SetTabStates posts, Save follows their edit-mode flag.
            _isConfigured = e.IsConfigured;
            // Keeps a reference to the dictionary from the event, not a copy.
            _tabList = e.TabList;
            buttonSave.Enabled = e.IsEditMode;
        }
        #endregion

    //End Events
    #region Methods
        private void GetExportIDs(List<XElement> exportSettings)
        {
            try
            {
                // Cleared at the start of every rebuild; only the single-blank case below sets it
                // to true again.
                _cancelled = false;                
                // The earlier position is remembered so that an existing entry keeps its place
                // after the list is rebuilt.
                int Index = 0;
                if (comboBoxConfigID.SelectedIndex > -1)
                {
                    Index = comboBoxConfigID.SelectedIndex;
                }
                comboBoxConfigID.Items.Clear();
                // Adds every ExportSetting ID in document order, blanks and duplicates included.
                exportSettings.Descendants("ExportSetting").Select(e => e).ToList()
                .ForEach(x => comboBoxConfigID.Items.Add(x.Attribute("ID").Value));
                // With several items, only the first blank ID is removed from the list.
                if (comboBoxConfigID.Items.Count > 1)
                {
                    int index = -1;
                    foreach (var item in comboBoxConfigID.Items)
                    {
                        if (item.ToString().Trim() == "")
                        {
                            index = comboBoxConfigID.Items.IndexOf(item);
                            break;
                        }
                    }
                    if (index > -1)
                    {
                        comboBoxConfigID.Items.RemoveAt(index);
                    }
                    // No current ID selects the first item, new mode selects the last, and
                    // otherwise the old index is kept, reset to 0 when it runs past the end. Old
                    // index 3 with three items left gives 3 > 2, so item 0 is selected.
                    if (_exportID.Trim() == "")
                    {
                        comboBoxConfigID.SelectedIndex = 0;
                    }
                    else
                    {
                        if (Index > comboBoxConfigID.Items.Count - 1)
                        {
                            Index = 0;
                        }
                        if (_isNew)
                        {
                            comboBoxConfigID.SelectedIndex = comboBoxConfigID.Items.Count - 1;
                        }
                        else
                        {
                            comboBoxConfigID.SelectedIndex = Index;
                        }
                    }
                    
                }                
                else
                {
                    // With one item or none, a lone blank ID puts the view back to the "New"
                    // caption, cancelled, with the first type selected.
                    foreach (var item in comboBoxConfigID.Items)
                    {
                        if (item.ToString().Trim() == "")
                        {
                            _exportID = "";
                            buttonNew.Text = @"New";
                            _cancelled = true;                            
                            comboBoxConfigType.SelectedIndex = 0;
                        }                        
                    }                    
                }

                // A current setting with a blank ID counts as new, so ConfigID reads from the text
                // box.
                if (_curSetting.Attribute("ID").Value.Trim() == "")
                {
                    _isNew = true;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "GetExportIDs - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }                       
        }

        private void GetExportTypes(List<XElement> exportSettings)
        {
            try
            {
                // The type choices are the ID attributes of every DestinationType element in
                // _xDoc, in document order.
                foreach (XElement destType in _xDoc.Descendants("DestinationType").Select(e => e).ToList())
                {
                    comboBoxConfigType.Items.Add(destType.Attribute("ID").Value);
                }
                // With no types, this setter throws and the catch reports it.
                comboBoxConfigType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "GetExportTypes - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);               
            }          
        }

        private void GetValidAgencies(List<XElement> exportSettings)
        {
            try
            {
                XElement Juriskiction = exportSettings.First().Element("Agencies");
                
                // Without a QuasaLin, one is built from the ExeFileDirectory, MpsDataDirectory and
                // DepFileDirectory application settings. Single throws if any of them is missing
                // or duplicated.
                if (_quasaLin == null)
                {
                    List<XElement> appSettings = _configManager.GetApplicationSettings();                    
                    string ExeFileDir = appSettings.Descendants("ApplicationSetting").Where(e => e.Attribute("ID").Value == "ExeFileDirectory").Select(e => e.Attribute("Value").Value).Single();
                    string MpsDataDir = appSettings.Descendants("ApplicationSetting").Where(e => e.Attribute("ID").Value == "MpsDataDirectory").Select(e => e.Attribute("Value").Value).Single();
                    string DepDataDir = appSettings.Descendants("ApplicationSetting").Where(e => e.Attribute("ID").Value == "DepFileDirectory").Select(e => e.Attribute("Value").Value).Single();
                    // All three directories have to be non-blank. They are stored with a trailing
                    // backslash in process-level variables before the QuasaLin is created from the
                    // exe path.
                    if (ExeFileDir.Trim() != "" && MpsDataDir.Trim() != "" && DepDataDir.Trim() != "")
                    {
                        Environment.SetEnvironmentVariable(EnvVarExeRunningPath, ExeFileDir + "\\", EnvironmentVariableTarget.Process);
                        Environment.SetEnvironmentVariable(EnvVarExeDataPath, MpsDataDir + "\\", EnvironmentVariableTarget.Process);
                        Environment.SetEnvironmentVariable(EnvVarAgencyPath, DepDataDir + "\\", EnvironmentVariableTarget.Process);                        
                        _quasaLin = new QuasaLin(Environment.GetEnvironmentVariable(EnvVarExeRunningPath));
                    }
                }
                
                // If no QuasaLin could be obtained, the list keeps its current items.
                if (_quasaLin != null)
                {
                    // Clearing the items drops every check, so callers run SetAgencyCheckBoxes
                    // afterwards.
                    checkedListBoxAgencies.Items.Clear();
                    string myDeptID = _quasaLin.GetDepartmentAgency();
                    LookupDataManager myManager = new LookupDataManager(_quasaLin);
                    // Fetches the agency lookup for code "JR" and this department. Only the values
                    // are listed, so settings refer to jurisdictions by their shown text.
                    _myJurs = myManager.GetLookupTable(LookupTableType.Agency, "JR", myDeptID);
                    foreach (KeyValuePair<string, string> item in _myJurs)
                    {
                        checkedListBoxAgencies.Items.Add(item.Value);
                    }                    
                    // The lookup manager is disposed once its values have been copied into the
                    // list.
                    myManager.Dispose();
                    myManager = null;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "GetValidAgencies - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }         
        }

        private void SetAgencyCheckBoxes(List<XElement> exportSettings)
        {
            try
            {
                // Clears every check first, so items left over from the previous setting never
                // stay checked.
                for (int i = 0; i < checkedListBoxAgencies.Items.Count; i++)
                {
                    checkedListBoxAgencies.SetItemChecked(i, false);
                }
                // Reset to zero here and raised once for each match below.
                _checkedAgencies = 0;
                int Index = 0;
                for (int i = 0; i < checkedListBoxAgencies.Items.Count; i++)
                {
                    // Checks an item when any Agency element at any depth under _curSetting has an
                    // ID equal to its text, compared case-sensitively. With items A, B and C and
                    // one Agency ID "B", only B is checked.
                    if (_curSetting.Descendants("Agency").Where(ag => ag.Attribute("ID").Value == checkedListBoxAgencies.Items[i].ToString()).Count() > 0)
                    {
                        checkedListBoxAgencies.SetItemChecked(Index, true);
                        _checkedAgencies ++;
                    }
                    else
                    {
                        checkedListBoxAgencies.SetItemChecked(Index, false);
                    }
                    Index++;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "SetAgencyCheckBoxes - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SetSettingsCheckBoxes(List<XElement> exportSettings)
        {
            try
            {
                // _limitReached is cleared for a moment so that loading an already active setting
                // does not trigger the license warning in the Active handler. It is restored right
                // after.
                bool tempLimit = _limitReached;
                _limitReached = false;
                checkBoxIsActive.Checked = Convert.ToBoolean(_curSetting.Attribute("IsActive").Value);
                _limitReached = tempLimit;
                // Convert.ToBoolean accepts "True" or "False" in any case and throws on other
                // text. A failure skips the remaining boxes, which keep their earlier state.
                checkBoxPolice.Checked = Convert.ToBoolean(_curSetting.Attribute("IncludePOLICEResponders").Value);
                checkBoxFire.Checked = Convert.ToBoolean(_curSetting.Attribute("IncludeFIREResponders").Value);
                checkBoxEMS.Checked = Convert.ToBoolean(_curSetting.Attribute("IncludeEMSResponders").Value);
                checkBoxNarratives.Checked = Convert.ToBoolean(_curSetting.Attribute("IncludeNarratives").Value);
                checkBoxVehicles.Checked = Convert.ToBoolean(_curSetting.Attribute("IncludeVehicles").Value);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "SetSettingsCheckBoxes - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }                       
        }        

        public void SetValidLicenses()
        {
            try
            {
                // Cleared first; only the branches that block new entries set it again.
                _limitReached = false;
                // The branches below test a zero limit first, then counts of -1 and 0, then an
                // unlimited (-1) limit, then the cap.
                _licensesUsed = _configManager.GetActiveLicenceCount();
                
                // A zero limit shows the ID list but disables it and disables New, whatever the
                // count.
                if (_licenseLimit == 0)
                {
                    textBoxConfigID.Visible = false;
                    textBoxConfigID.Enabled = false;
                    comboBoxConfigID.Visible = true;
                    comboBoxConfigID.Enabled = false;
                    buttonRemove.Visible = true;
                    buttonRemove.Enabled = true;
                    buttonNew.Text = @"New";
                    buttonNew.Enabled = false;
                    _limitReached = true;
                }
                else if (_licensesUsed == -1)
                {
                    // A count of -1 switches to the free-text ID box with the button captioned
                    // "Cancel".
                    textBoxConfigID.Visible = true;
                    textBoxConfigID.Enabled = true;
                    comboBoxConfigID.Visible = false;
                    comboBoxConfigID.Enabled = false;
                    buttonRemove.Visible = false;
                    buttonRemove.Enabled = false;
                    buttonNew.Text = @"Cancel";
                    // A zero limit was handled above, so only limits below -1 reach the else
                    // branch here.
                    if (_licenseLimit > 0 || _licenseLimit == -1)
                    {
                        buttonNew.Enabled = true;
                    }
                    else
                    {
                        buttonNew.Enabled = false;
                        _limitReached = true;
                    }                    
                    textBoxConfigID.Focus();
                }
                else if (_licensesUsed == 0)
                {
                    textBoxConfigID.Visible = false;
                    textBoxConfigID.Enabled = false;
                    comboBoxConfigID.Visible = true;
                    comboBoxConfigID.Enabled = true; 
                    buttonRemove.Visible = true;
                    buttonRemove.Enabled = true;
                    buttonNew.Text = @"New";
                    if (_licenseLimit > 0 || _licenseLimit == -1)
                    {
                        buttonNew.Enabled = true;
                    }
                    else
                    {
                        buttonNew.Enabled = false;
                        _limitReached = true;
                    }
                }
                else if (_licenseLimit == -1)
                {
                    textBoxConfigID.Visible = false;
                    textBoxConfigID.Enabled = false;
                    comboBoxConfigID.Visible = true;
                    comboBoxConfigID.Enabled = true;                    
                    buttonRemove.Visible = true;
                    buttonRemove.Enabled = true;
                    buttonNew.Text = @"New";
                    buttonNew.Enabled = true;
                }
                else if (_licensesUsed >= _licenseLimit)
                {
                    textBoxConfigID.Visible = false;
                    textBoxConfigID.Enabled = false;
                    comboBoxConfigID.Visible = true;
                    comboBoxConfigID.Enabled = true;                    
                    buttonRemove.Visible = true;
                    buttonRemove.Enabled = true;
                    buttonNew.Text = @"New";
                    buttonNew.Enabled = false;
                    _limitReached = true;
                }
                else
                {
                    textBoxConfigID.Visible = false;
                    textBoxConfigID.Enabled = false;
                    comboBoxConfigID.Visible = true;
                    comboBoxConfigID.Enabled = true;                    
                    buttonRemove.Visible = true;
                    buttonRemove.Enabled = true;
                    buttonNew.Text = @"New";
                    buttonNew.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "SetValidLicenses - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }          
        }

        public Boolean IsDefaultPresent(string defaultPath)
        {            
            try
            {
                // Defaults live in SavedConfigurationFiles under the exe folder. A missing folder
                // throws, is reported, and the method returns false.
                string myFile = _exeFolder;
                myFile = myFile + "SavedConfigurationFiles";
                DirectoryInfo myDir = new DirectoryInfo(myFile);                
                foreach (var file in myDir.GetFiles("*.default"))
                {
                    // The type is matched as a case-insensitive substring of the file name without
                    // extension: "FIREHOUSE" matches "firehouse_v2.default". The first file in
                    // GetFiles order that matches wins.
                    if (Path.GetFileNameWithoutExtension(file.Name).ToUpper().IndexOf(defaultPath.ToUpper()) > -1)
                    {
                        // Kept in a field because LoadConfigDefaults reads the path from here and
                        // not from its argument.
                        _defaultConfig = myFile + "\\" + file.Name;
                        return true;
                    }
                }                
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "IsDefaultPresent - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);                                  
            }
            return false;
        }

        public Boolean LoadConfigDefaults(string defaultPath)
        {
            Boolean loadResult = false;
            try
            {
                // A separate ConfigurationManager reads the default file, so the main
                // configuration is left alone.
                ConfigurationManager myManager = new ConfigurationManager(_eventBoard);
                myManager.SetConfigFile(_defaultConfig);
                List<XElement> legacyDoc = myManager.GetLegacyDocument();

                // The type comes from the argument, and a setting loaded from defaults always
                // starts inactive.
                _curSetting.Attribute("Type").Value = defaultPath;
                _curSetting.Attribute("IsActive").Value = "False";
                // Each field takes the trimmed text of the entry element with the matching name
                // attribute, or "False" when there is no such entry. Single throws on duplicate
                // entries and stops the load, keeping the fields already written.
                _curSetting.Attribute("IncludePOLICEResponders").Value = legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "IncludePOLICEResponders") 
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "IncludePOLICEResponders").Select(e => e.Value).Single().Trim())
                                                                         : "False";
                _curSetting.Attribute("IncludeFIREResponders").Value = legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "IncludeFIREResponders")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "IncludeFIREResponders").Select(e => e.Value).Single().Trim())
                                                                         : "False";
                _curSetting.Attribute("IncludeEMSResponders").Value = legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "IncludeEMSResponders")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "IncludeEMSResponders").Select(e => e.Value).Single().Trim())
                                                                         : "False";
                _curSetting.Attribute("IncludeNarratives").Value = legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "IncludeNarratives")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "IncludeNarratives").Select(e => e.Value).Single().Trim())
                                                                         : "False";
                _curSetting.Attribute("IncludeVehicles").Value = legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "IncludeVehicles")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "IncludeVehicles").Select(e => e.Value).Single().Trim())
                                                                         : "False";
                // The folder's DeleteFile flag comes from the "DeleteFile" entry. This needs
                // exactly one Folder, since SingleOrDefault gives null when there is none.
                _curSetting.Descendants("Folders").Elements("Folder").SingleOrDefault().Attribute("DeleteFile").Value = legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "DeleteFile")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "DeleteFile").Select(e => e.Value).Single().Trim())
                                                                         : "False";
                // The template ID is always blanked, so CanActivate refuses the setting until a
                // template ID is set.
                _curSetting.Descendants("PageTemplates").SingleOrDefault().Descendants("PageTemplate").SingleOrDefault().Attribute("ID").Value = "";
                string templateName = legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "PageTemplate")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "PageTemplate").Select(e => e.Value).Single().Trim())
                                                                         : "";
                // Only a non-blank template name sets FilePath, as the PageTemplates folder under
                // the exe plus that name; otherwise the earlier path stays.
                if (templateName.Trim() != "")
                {                    
                    _curSetting.Descendants("PageTemplates").SingleOrDefault().Descendants("PageTemplate").SingleOrDefault().Attribute("FilePath").Value = _exeFolder + "PageTemplates\\" + templateName;
                }                  
                // Each responder trigger needs exactly one ResponderTrigger with that ID in
                // _curSetting, or Single throws and the catch reports it.
                _curSetting.Descendants("ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderDispatch")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "ResponderDispatch")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "ResponderDispatch").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderEnroute")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "ResponderEnroute")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "ResponderEnroute").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderArrive")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "ResponderArrive")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "ResponderArrive").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderClear")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "ResponderClear")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "ResponderClear").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderArriveAtHospital")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "ResponderArriveAtHospital")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "ResponderArriveAtHospital").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderClearFromHospital")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "ResponderClearFromHospital")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "ResponderClearFromHospital").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderPutBackInQuarters")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "ResponderPutBackInQuarters")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "ResponderPutBackInQuarters").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderPutBackInService")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "ResponderPutBackInService")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "ResponderPutBackInService").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                // The EMS, FIRE and POLICE responder triggers read entries named "EMSResponder",
                // "FIREResponder" and "POLICEResponder", whose names differ from the trigger IDs.
                _curSetting.Descendants("ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderEMS")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "EMSResponder")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "EMSResponder").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderFIRE")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "FIREResponder")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "FIREResponder").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("ResponderTriggers").Elements("ResponderTrigger").Where(e => e.Attribute("ID").Value.Equals("ResponderPOLICE")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "POLICEResponder")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "POLICEResponder").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                // Call triggers follow the same rule, with each entry name equal to its trigger
                // ID.
                _curSetting.Descendants("CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallCreated")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "CallCreated")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "CallCreated").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallCases")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "CallCases")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "CallCases").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallGeneral")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "CallGeneral")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "CallGeneral").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallLocation")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "CallLocation")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "CallLocation").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallParties")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "CallParties")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "CallParties").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallVehicles")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "CallVehicles")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "CallVehicles").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallNarrative")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "CallNarrative")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "CallNarrative").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallEMD")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "CallEMD")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "CallEMD").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallProtocols")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "CallProtocols")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "CallProtocols").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallLocationChanges")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "CallLocationChanges")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "CallLocationChanges").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallClose")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "CallClose")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "CallClose").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallPartyNumbers")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "CallPartyNumbers")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "CallPartyNumbers").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallEMS")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "CallEMS")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "CallEMS").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallFIRE")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "CallFIRE")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "CallFIRE").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                _curSetting.Descendants("CallTriggers").Elements("CallTrigger").Where(e => e.Attribute("ID").Value.Equals("CallPOLICE")).Select(e => e.Attribute("Value")).Single().SetValue(legacyDoc.Descendants("entry").Attributes("name").Any(att => att.Value == "CallPOLICE")
                                                                         ? (legacyDoc.Descendants("entry").Where(e => e.Attribute("name").Value == "CallPOLICE").Select(e => e.Value).Single().Trim())
                                                                         : "False");
                // The presenter is initialised again with the changed element, so it works with
                // the loaded defaults.
                _presenter.Initialize(_curSetting);

                return loadResult;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "LoadConfigDefaults - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public Boolean CanActivate()
        {
            bool canActivate = true;
            try
            {
                // The entry needs a non-blank ID and type, and at least one of the police, fire or
                // EMS include attributes equal to "TRUE", ignoring case.
                if (_curSetting.Attribute("ID").Value.Trim() == "" || _curSetting.Attribute("Type").Value.Trim() == "" 
                    || (_curSetting.Attribute("IncludePOLICEResponders").Value.ToUpper() != "TRUE"
                        && _curSetting.Attribute("IncludeFIREResponders").Value.ToUpper() != "TRUE"
                        && _curSetting.Attribute("IncludeEMSResponders").Value.ToUpper() != "TRUE"))
                {
                    canActivate = false;
                }

                // Needs exactly one Folder with a non-blank ID and FilePath. A missing element
                // gives null, the call throws, and the catch returns false.
                if (_curSetting.Descendants("Folders").SingleOrDefault().Descendants("Folder").SingleOrDefault().Attribute("ID").Value.Trim() == ""
                    || _curSetting.Descendants("Folders").SingleOrDefault().Descendants("Folder").SingleOrDefault().Attribute("FilePath").Value.Trim() == "")
                {
                    canActivate = false;
                }

                // The page template follows the same rule. LoadConfigDefaults blanks its ID, so a
                // setting fresh from defaults fails this test.
                if (_curSetting.Descendants("PageTemplates").SingleOrDefault().Descendants("PageTemplate").SingleOrDefault().Attribute("ID").Value.Trim() == ""
                    || _curSetting.Descendants("PageTemplates").SingleOrDefault().Descendants("PageTemplate").SingleOrDefault().Attribute("FilePath").Value.Trim() == "")
                {
                    canActivate = false;
                }
                // Call and responder triggers are counted together, and one "TRUE" among all of
                // them is enough. With every trigger "False" the count stays 0 and activation is
                // refused.
                int checkCount = 0;
                foreach (XElement trigger in _curSetting.Descendants("CallTrigger").ToList())
                {
                    if (trigger.Attribute("Value").Value.ToUpper() == "TRUE")
                    {
                        checkCount++;
                    }                    
                }

                foreach (XElement trigger in _curSetting.Descendants("ResponderTrigger").ToList())
                {
                    if (trigger.Attribute("Value").Value.ToUpper() == "TRUE")
                    {
                        checkCount++;
                    }
                }

                if (checkCount == 0)
                {
                    canActivate = false;
                }

                return canActivate;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "CanActivate - Exception", ex.ToString(), TraceLevel.Error));
                MessageBox.Show(ex.ToString(), @"Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }            
        }

        private bool requiredFieldsSet()
{
            bool canSave = true;

            try
            {
                // A control that is disabled is not checked, so when SetValidLicenses disables the
                // ID combo, its selection does not matter.
                if (comboBoxConfigID.Enabled && comboBoxConfigID.SelectedIndex < 0) { canSave = false; }
                if (textBoxConfigID.Enabled && textBoxConfigID.Text.Trim() == string.Empty) { canSave = false; }
                if (comboBoxConfigType.SelectedIndex < 0) { canSave = false; }
                // With an ID and a type but no jurisdiction checked, the result is false and Save
                // stays disabled.
                if (_checkedAgencies < 1) { canSave = false; }

            }
            catch (Exception ex)
            {
                // An exception is traced without a message box and counts as not ready to save.
                canSave = false;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ExportDefinitionsView", "requiredFieldsSet - Exception", ex.ToString(), TraceLevel.Error));
            }

            return canSave;
}

    //End Methods
    #endregion

        private void checkedListBoxAgencies_MouseLeave(object sender, EventArgs e)
        {
        }
    }

   
}
