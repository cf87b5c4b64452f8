/*
 * Shuts the process down when flag files appear in a watched folder, and drives editing of this
 * computer's API configuration from the API code list and its buttons. CheckForZalveroDown first
 * looks for flag files that already exist and exits at once if it finds one; otherwise it arms a
 * FileSystemWatcher whose three events all pass the file name to CheckWatchedFile. ShutDownApp
 * stops the server, reports the interface down and detaches the watcher handlers, and it also runs
 * when the form closes. The editing handlers share _cad2CadConfig and
 * _currentlySelectedApiItemToEdit: selecting a row finds or creates that row's Api entry and fills
 * the tabs, some field handlers write straight into that entry, Save persists through the
 * presenter, Cancel reloads the model and Delete removes the entry. The default-code drop-downs
 * fetch their lists from the presenter each time they open.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using QuaveVik.Zalvero.Cad2Cad.Cad2CadServiceHost;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using System.Diagnostics;
using System.IO;
using QuaveVik.Zalvero.Cad2Cad.Server.Presenters.Interfaces;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Interfaces;
using QuaveVik.Zalvero.Cad2Cad.Server.Presenters;
using ModelStateHelper = QuaveVik.Zalvero.Common.State.ModelStateHelper<object, QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad.Cad2CadConfig,
                                                                        QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad.Machine, 
                                                                        QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad.Api>;
using System.ServiceModel;
using QuaveVik.Zalvero.Business.Mps.DataSource;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Cad2Cad.ServiceLibrary;
using QuaveVik.Zalvero.Cad2Cad.ClientHost;
using QuaveVik.Zalvero.Business.Mps;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Views
{
    public partial class MainWindowView : Form, QuaveVik.Zalvero.Cad2Cad.Server.Views.Interfaces.IMainWindowView
    {
        /// <summary>
        /// Each flag constant is appended directly to watcherPath, so watcherPath must end with a
        /// directory separator to name a file inside the folder. If any of the three files already
        /// exists, the method shuts down and exits before any watcher is created, so a flag left
        /// over from before startup still stops the app.
        /// </summary>
        private void CheckForZalveroDown(string watcherPath, string filterFile)
        {           
            if (System.IO.File.Exists(watcherPath + _zalveroDownFile))
            {
                // ShutDownApp runs before Environment.Exit so the server is stopped and the down
                // status is reported before the process ends with exit code 0.
                ShutDownApp();
                System.Environment.Exit(0);
                return;
            }

            if (System.IO.File.Exists(watcherPath + _zalveroUpdateFile))
            {
                ShutDownApp();
                System.Environment.Exit(0);
                return;
            }

            if (System.IO.File.Exists(watcherPath + _zalveroSQLStopFile))
            {
                ShutDownApp();
                System.Environment.Exit(0);
                return;
            }

            // A failure here, such as setting Path to a folder that does not exist
            // (FileSystemWatcher throws ArgumentException), is swallowed by the empty catch, and
            // the app keeps running with no live flag detection.
            try
            {
                // The watcher is kept in a field so that ShutDownApp can detach these same
                // handlers later.
                _shutdownWatcher = new System.IO.FileSystemWatcher();
                _shutdownWatcher.Path = watcherPath;
                // Only names matching filterFile raise events, so a flag name the filter excludes
                // never reaches CheckWatchedFile.
                _shutdownWatcher.Filter = filterFile;
                _shutdownWatcher.Changed += new FileSystemEventHandler(zalveroStopFileWatcher_OnChanged);
                _shutdownWatcher.Created += new FileSystemEventHandler(zalveroStopFileWatcher_OnCreated);
                _shutdownWatcher.Renamed += new RenamedEventHandler(zalveroStopFileWatcher_OnRenamed);
                // No events are raised until this is set, so it comes after all three handlers are
                // attached.
                _shutdownWatcher.EnableRaisingEvents = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// e.Name is the new name, so renaming any file to a flag name triggers the same check as
        /// creating it. With no SynchronizingObject set, FileSystemWatcher raises this and the
        /// other two handlers on a worker thread rather than the UI thread.
        /// </summary>
        private void zalveroStopFileWatcher_OnRenamed(object sender, RenamedEventArgs e)
        {
            CheckWatchedFile(e.Name);
        }

        /// <summary>
        /// A write to an existing flag file also counts, so touching one that was created earlier
        /// still shuts the app down.
        /// </summary>
        private void zalveroStopFileWatcher_OnChanged(object sender, FileSystemEventArgs e)
        {
            CheckWatchedFile(e.Name);
        }

        private void zalveroStopFileWatcher_OnCreated(object sender, FileSystemEventArgs e)
        {
            CheckWatchedFile(e.Name);
        }

        /// <summary>
        /// Common target of all three watcher events; only the file name is matched, not its
        /// contents.
        /// </summary>
        private void CheckWatchedFile(string watchedFileName)
        {
            // The name is trimmed and lower-cased before matching, so the flag constants in the
            // case labels must be lower-case to match. For example, a file created as " Name " is
            // compared as "name".
            switch (watchedFileName.Trim().ToLower())
            {
                case _zalveroDownFile:
                    ShutDownApp();
                    System.Environment.Exit(0);
                    break;
                // This flag name is recognised but leaves the app running.
                case _zalveroShutFile:
                    break;
                case _zalveroUpdateFile:
                    ShutDownApp();
                    System.Environment.Exit(0);
                    break;
                case _zalveroSQLStopFile:
                    ShutDownApp();
                    System.Environment.Exit(0);
                    break;
                // Any other name that passes the watcher filter is ignored.
                default:
                    break;                
            }
        }

        /// <summary>
        /// Order matters: the server is stopped first, then the down status is pushed outside the
        /// poller's timer, then the poller reference is cleared so that a repeated call skips the
        /// status update. Removing the handlers with new delegate instances works because delegates
        /// compare equal by target and method.
        /// </summary>
        private void ShutDownApp()
        {            
            StopServer();
            if(_interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(Business.Common.InterfaceStatus.enInterfaceStatus.enDown);
                _interfacePoller = null;
            }
            if (_shutdownWatcher != null)
            {
                _shutdownWatcher.Changed -= new FileSystemEventHandler(zalveroStopFileWatcher_OnChanged);
                _shutdownWatcher.Created -= new FileSystemEventHandler(zalveroStopFileWatcher_OnCreated);
                _shutdownWatcher.Renamed -= new RenamedEventHandler(zalveroStopFileWatcher_OnRenamed);
            }
        }

        /// <summary>
        /// Closing the window runs the same shutdown as the flag-file path but does not call
        /// Environment.Exit itself.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            ShutDownApp();
        }

        /// <summary>
        /// Binds the editor to the first selected row. The method looks up this computer's Machine
        /// entry, clears the filter lists, translation defaults and current Api, then finds the
        /// row's Api by its Tag or creates and adds one, and calls the Edit* methods to fill the
        /// tabs. Clearing the selection elsewhere (Save, Cancel, Delete) also raises this event, so
        /// those methods set their button states after SelectedItems.Clear.
        /// </summary>
        private void listViewApiCodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no configuration loaded, selecting a row does nothing at all, including no
                // change to the buttons.
                if (_cad2CadConfig != null)
                {
                    // List Find returns the first Machine whose Name equals this computer's name,
                    // or null.
                    var machine = _cad2CadConfig.Items.Find(m => m.Name == System.Environment.MachineName);
                    // The else branch runs when no entry for this computer exists or its Items
                    // list is null, and adds a new Machine for this computer.
                    if (machine != null && machine.Items != null)
                    {
                        //Clear any current information.
                        SetCheckboxListControlDataSource(checkedListBoxFilterJurisdiction, null);
                        SetCheckboxListControlDataSource(checkedListBoxFilterReason, null);
                        SetCheckboxListControlDataSource(checkedListBoxFilterUnit, null);
                        SetCheckboxListControlDataSource(checkedListBoxIDAssignFilter, null);
                        SetCheckboxListControlDataSource(checkedListBoxAssignCode, null);
                        SetCheckboxListControlDataSource(checkedListBoxDutyCode, null);
                        ClearTranslationFields();
                        // Reset so that when the selection is empty and the loop body never runs,
                        // the field handlers find no Api and no stale entry stays bound.
                        if(_currentlySelectedApiItemToEdit != null)
                        {
                            _currentlySelectedApiItemToEdit = null;
                        }                        
                        if (machine.Items.Count > 0)
                        {

                            // Every path through the loop ends in break, so with several rows
                            // selected only the first is used.
                            foreach (ListViewItem lvi in ((ListView)sender).SelectedItems)
                            {
                                if (machine.Name == System.Environment.MachineName)
                                {
                                    // The row's Tag holds the API name as a string; a Tag of
                                    // another type throws InvalidCastException, which the outer
                                    // catch logs.
                                    var apiItem = machine.Items.Find(t => t.Name == (string)lvi.Tag);
                                    if (apiItem != null)
                                    {
                                        // The selection is stored before the Edit* calls; field
                                        // handlers in this file such as textBoxLogonID_TextChanged
                                        // write into whatever this field holds.
                                        _currentlySelectedApiItemToEdit = apiItem;
                                        EditSystemSettings();
                                        EditApiTranslations();
                                        EditFilters();
                                        EditEndpoint();
                                        break;
                                    }
                                    else
                                    {
                                        // A listed code with no saved entry gets a fresh Api,
                                        // added to the in-memory list at once, so it stays there
                                        // until Cancel reloads the model.
                                        var addApi = new Api();
                                        addApi.Name = (string)lvi.Tag;
                                        // The description is the second column's text after its
                                        // first space; for example, "N1 North Feed" gives "North
                                        // Feed". With no space, IndexOf returns -1, the start
                                        // index becomes 0 and the whole text is kept. A row with
                                        // fewer than two columns throws and is logged.
                                        addApi.Description = lvi.SubItems[1].Text.Substring(lvi.SubItems[1].Text.IndexOf(" ") + 1);
                                        machine.Items.Add(addApi);
                                        _currentlySelectedApiItemToEdit = addApi;
                                        EditSystemSettings();
                                        EditApiTranslations();
                                        EditFilters();
                                        EditEndpoint();
                                        break;
                                    }
                                }
                                else
                                {
                                    var addMachine = new Machine();
                                    addMachine.Name = System.Environment.MachineName;
                                    var localApi = new Api();
                                    localApi.Name = (string)lvi.Tag;
                                    localApi.Description = lvi.SubItems[1].Text.Substring(lvi.SubItems[1].Text.IndexOf(" ") + 1);
                                    addMachine.Items.Add(localApi);
                                    _cad2CadConfig.Items.Add(addMachine);
                                    _currentlySelectedApiItemToEdit = localApi;
                                    EditSystemSettings();
                                    EditApiTranslations();
                                    EditFilters();
                                    EditEndpoint();
                                    break;
                                }
                            }
                        }
                        else if (machine.Items.Count == 0)
                        {
                            foreach (ListViewItem lvi in ((ListView)sender).SelectedItems)
                            {
                                if (machine.Name == System.Environment.MachineName)
                                {
                                    var addApi = new Api();
                                    addApi.Name = (string)lvi.Tag;
                                    addApi.Description = lvi.SubItems[1].Text.Substring(lvi.SubItems[1].Text.IndexOf(" ") + 1);
                                    machine.Items.Add(addApi);
                                    _currentlySelectedApiItemToEdit = addApi;
                                    EditSystemSettings();
                                    EditApiTranslations();
                                    EditFilters();
                                    EditEndpoint();
                                    break;
                                }
                                else
                                {
                                    var addMachine = new Machine();
                                    addMachine.Name = System.Environment.MachineName;
                                    var addApi = new Api();
                                    addApi.Name = (string)lvi.Tag;
                                    addApi.Description = lvi.SubItems[1].Text.Substring(lvi.SubItems[1].Text.IndexOf(" ") + 1);
                                    addMachine.Items.Add(addApi);
                                    _cad2CadConfig.Items.Add(addMachine);
                                    _currentlySelectedApiItemToEdit = addApi;
                                    EditSystemSettings();
                                    EditApiTranslations();
                                    EditFilters();
                                    EditEndpoint();
                                    break;
                                }
                            }
                        }
                        // Once a row is bound, editing is locked (Edit off) and Delete, Save,
                        // Cancel, the API group and the tabs are enabled. This also runs when the
                        // selection is empty.
                        EnableDisableEditControls(false, "Edit");
                        EnableDisableEditControls(true, "Delete");
                        EnableDisableEditControls(true, "Save");
                        EnableDisableEditControls(true, "Cancel");
                        EnableDisableEditControls(true, "ApiGroup");
                        EnableDisableEditControls(true, "TabControl");
                        // Start is only ever enabled here, never disabled, when IsAbleToStart
                        // reports the configuration is ready.
                        if(IsAbleToStart())
                        {
                            EnableStart();
                        }
                    }
                    else
                    {
                        //Clear any current information.
                        SetCheckboxListControlDataSource(checkedListBoxFilterJurisdiction, null);
                        SetCheckboxListControlDataSource(checkedListBoxFilterReason, null);
                        SetCheckboxListControlDataSource(checkedListBoxFilterUnit, null);
                        SetCheckboxListControlDataSource(checkedListBoxIDAssignFilter, null);
                        SetCheckboxListControlDataSource(checkedListBoxAssignCode, null);
                        SetCheckboxListControlDataSource(checkedListBoxDutyCode, null);
                        ClearTranslationFields();
                        if (_currentlySelectedApiItemToEdit != null)
                        {
                            _currentlySelectedApiItemToEdit = null;
                        }
                        // Runs for the first selected row only and creates a new Machine for this
                        // computer holding the new Api.
                        foreach (ListViewItem lvi in ((ListView)sender).SelectedItems)
                        {
                            var addMachine = new Machine();
                            addMachine.Name = System.Environment.MachineName;
                            var addApi = new Api();
                            addApi.Name = (string)lvi.Tag;
                            addApi.Description = lvi.SubItems[1].Text.Substring(lvi.SubItems[1].Text.IndexOf(" ") + 1);
                            addMachine.Items.Add(addApi);
                            _cad2CadConfig.Items.Add(addMachine);
                            _currentlySelectedApiItemToEdit = addApi;
                            EditSystemSettings();
                            EditApiTranslations();
                            EditFilters();
                            EditEndpoint();
                            break;
                        }
                        // Same button state as the branch above, except that Start is not
                        // re-evaluated on this path.
                        EnableDisableEditControls(false, "Edit");
                        EnableDisableEditControls(true, "Delete");
                        EnableDisableEditControls(true, "Save");
                        EnableDisableEditControls(true, "Cancel");
                        EnableDisableEditControls(true, "ApiGroup");
                        EnableDisableEditControls(true, "TabControl");
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs one error line such as "ClassName:MainWindowView
                // MethodName:listViewApiCodes_SelectedIndexChanged  Exception:<message>", with the
                // message only and no stack trace.
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "listViewApiCodes_SelectedIndexChanged", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Unbinding each default combo empties its list, so the next drop-down of that box takes
        /// its first-load path and fetches codes again. The site default is a plain text box, so it
        /// is blanked instead.
        /// </summary>
        private void ClearTranslationFields()
        {
            comboBoxJurisdictionDefault.DataSource = null;
            comboBoxDispatchZoneDefault.DataSource = null;
            comboBoxSpecialReportingAreaDefault.DataSource = null;
            comboBoxCallReasonDefault.DataSource = null;
            comboBoxCallActionDefault.DataSource = null;
            comboBoxUnitDefault.DataSource = null;
            comboBoxPostDefault.DataSource = null;
            comboBoxStateDefault.DataSource = null;
            comboBoxPoliceShiftDesignatorDefault.DataSource = null;
            comboBoxLawPersonnelDefault.DataSource = null;
            comboBoxPlateTypeDefault.DataSource = null;
            comboBoxVehicleMakeDefault.DataSource = null;
            comboBoxVehicleStyleDefault.DataSource = null;
            comboBoxColorDefault.DataSource = null;
            comboBoxTowReasonDefault.DataSource = null;
            comboBoxTowedByDefault.DataSource = null;
            comboBoxTowedToDefault.DataSource = null;
            comboBoxFireShiftDesignatorDefault.DataSource = null;
            comboBoxFireStationDefault.DataSource = null;
            comboBoxFireDistrictDefault.DataSource = null;
            comboBoxFirePersonnelDefault.DataSource = null;
            comboBoxEMSServiceAreaDefault.DataSource = null;
            textBoxSiteDefault.Text = "";
            comboBoxDivisionDefault.DataSource = null;
            comboBoxSubDivisionDefault.DataSource = null;
            comboBoxDutyCodeDefault.DataSource = null;
            comboBoxAssignCodeDefault.DataSource = null;            
        }

        /// <summary>
        /// Each keystroke writes the text straight into the current Api's LoginID, then runs
        /// IsValidAPI. With no Api selected the null reference is caught and logged, and the text
        /// is not stored.
        /// </summary>
        private void textBoxLogonID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _currentlySelectedApiItemToEdit.SystemSettings.LoginID.Value = ((TextBox)sender).Text;
                IsValidAPI();
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "textBoxLogonID_TextChanged", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Requires a login before editing. The dialog returns a security string through its out
        /// parameter; null means no rights, otherwise the presenter decides. Then rows whose first
        /// column is "Y" are counted against _licenseCount.
        /// </summary>
        private void buttonEditApiCodes_Click(object sender, EventArgs e)
        {
            try
            {
                var hasSecurity = false;
                // The login dialog is built from _quasaLin.StartingPath.
                var login = new Server.Login.Login(_quasaLin.StartingPath);                
                string userSecurity;
                login.ShowDialog(out userSecurity);
                // The dialog is disposed right after it closes; only the out value is used
                // afterwards.
                login.Dispose();

                if(userSecurity != null)
                {
                    hasSecurity = _presenter.CheckEditSecurity(userSecurity);
                }
                else
                {
                    hasSecurity = false;
                }

                
                if(hasSecurity)
                {                   
                    // Counts the enabled rows; for example, with three "Y" rows and _licenseCount
                    // 2 the licence message is shown, while with two rows it is not.
                    int count = 0;
                    foreach (var i in listViewApiCodes.Items)
                    {
                        if(((ListViewItem)i).SubItems[0].Text == "Y")
                        {
                            count++;
                        }
                    }
                    // Called before the licence check, so the list is prepared for editing
                    // whatever the count.
                    EditApiListBox();
                    // Both outcomes leave the same state: only the API group enabled, auto-start
                    // unchecked and the tabs shown. The only difference is the licence message.
                    if (count <= _licenseCount)
                    {
                        EnableDisableEditControls(false, "Edit");
                        EnableDisableEditControls(false, "Delete");
                        EnableDisableEditControls(false, "Save");
                        EnableDisableEditControls(false, "Cancel");
                        EnableDisableEditControls(true, "ApiGroup");
                        EnableDisableEditControls(false, "TabControl");
                        // Auto-start is turned off whenever editing begins.
                        checkBoxEnableAutoStart.Checked = false;
                        tabControlConfigurations.Visible = true;
                    }
                    else
                    {
                        MessageBox.Show("Your agency is currently only licensed for " + _licenseCount.ToString() + " Cad to Cad connections.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        EnableDisableEditControls(false, "Edit");
                        EnableDisableEditControls(false, "Delete");
                        EnableDisableEditControls(false, "Save");
                        EnableDisableEditControls(false, "Cancel");
                        EnableDisableEditControls(true, "ApiGroup");
                        EnableDisableEditControls(false, "TabControl");
                        checkBoxEnableAutoStart.Checked = false;
                        tabControlConfigurations.Visible = true;
                    }
                }
                else
                {
                    MessageBox.Show("Security rights for table file maintenance are needed to edit the API configuration settings.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "buttonEditApiCodes_Click", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Nothing happens unless ValidateConfiguration passes and an Api is bound. Because of the
        /// &amp;&amp; order, validation runs first even when no Api is selected.
        /// </summary>
        private void buttonSaveApiCodes_Click(object sender, EventArgs e)
        {
            try
            {
                
                if (ValidateConfiguration() && _currentlySelectedApiItemToEdit != null)
                {
                    if (_cad2CadConfig != null)
                    {
                        var machine = _cad2CadConfig.Items.Find(m => m.Name == System.Environment.MachineName);
                        if (machine != null && machine.Items != null)
                        {
                            // Only the first selected row whose Tag matches a saved Api is written
                            // back; the Save* methods copy the tab contents into the model.
                            foreach (ListViewItem lvi in listViewApiCodes.SelectedItems)
                            {
                                var api = machine.Items.Find(t => t.Name == (string)lvi.Tag);
                                if (api != null)
                                {
                                    // The machine entry takes its name from labelMachine, so later
                                    // lookups by Environment.MachineName find it only if the label
                                    // shows that name.
                                    machine.Name = labelMachine.Text;
                                    SaveSystemSettings();
                                    SaveApiTranslations();
                                    SaveFilters();
                                    SaveEndpoint();
                                    break;
                                }
                            }
                        }
                    }
                    // Persistence runs once validation passes and an Api is bound, even if no
                    // configuration or matching row was found above.
                    _presenter.SaveModel();
                    SaveSettingsRecord();
                    // Clearing the selection raises listViewApiCodes_SelectedIndexChanged, which
                    // enables the edit buttons, so the final states are set after it.
                    listViewApiCodes.SelectedItems.Clear();
                    EnableDisableEditControls(true, "Edit");
                    EnableDisableEditControls(false, "Delete");
                    EnableDisableEditControls(false, "Save");
                    EnableDisableEditControls(false, "Cancel");
                    EnableDisableEditControls(false, "ApiGroup");
                    EnableDisableEditControls(false, "TabControl");
                    tabControlConfigurations.Visible = false;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                   "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "buttonSaveApiCodes_Click", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Confirms, then replaces the in-memory configuration with a fresh load from the
        /// presenter. This discards field edits and any Api entries created by selecting rows since
        /// the last save.
        /// </summary>
        private void buttonCancelApiCodes_Click(object sender, EventArgs e)
        {
            try
            {
                // "\r" puts the second sentence on its own line in the message box.
                var result = MessageBox.Show("Any changes made will be lost. \r Click Okay to continue.", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                if (result == DialogResult.OK)
                {                    
                    _cad2CadConfig = _presenter.LoadModel();
                    // Set after the reload, so the selection handler this raises works against the
                    // reloaded configuration.
                    listViewApiCodes.SelectedItems.Clear();
                    EnableDisableEditControls(true, "Edit");
                    EnableDisableEditControls(false, "Delete");
                    EnableDisableEditControls(false, "Save");
                    EnableDisableEditControls(false, "Cancel");
                    EnableDisableEditControls(false, "ApiGroup");
                    EnableDisableEditControls(false, "TabControl");
                    tabControlConfigurations.Visible = false;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "buttonCancelApiCodes_Click", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Deletes the first selected row's saved Api from both the list view and the model, and
        /// saves right away; no separate Save is needed.
        /// </summary>
        private void buttonDeleteApiCodes_Click(object sender, EventArgs e)
        {
            try
            {
                var result = MessageBox.Show("Click okay to delete this API or \r cancel to continue.", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                if (result == DialogResult.OK && _currentlySelectedApiItemToEdit != null)
                {
                    if (_cad2CadConfig != null)
                    {
                        var machine = _cad2CadConfig.Items.Find(m => m.Name == System.Environment.MachineName);
                        if (machine != null && machine.Items != null)
                        {
                            // The match is kept outside the loop so that removal happens after
                            // enumeration ends, since removing the row while iterating
                            // SelectedItems would change the collection being enumerated.
                            Api api = null;
                            ListViewItem syncLvi = null;

                            foreach (ListViewItem lvi in listViewApiCodes.SelectedItems)
                            {
                                api = machine.Items.Find(t => t.Name == (string)lvi.Tag);
                                if (api != null)
                                {
                                    syncLvi = lvi;
                                    break;
                                }
                            }

                            // A selected row with no saved Api is left in the list, but the model
                            // is still saved and edit mode is closed.
                            if (api != null)
                            {
                                listViewApiCodes.Items.Remove(syncLvi);
                                machine.Items.Remove(api);
                            }
                        }
                    }
                    _presenter.SaveModel();
                    listViewApiCodes.SelectedItems.Clear();
                    EnableDisableEditControls(true, "Edit");
                    EnableDisableEditControls(false, "Delete");
                    EnableDisableEditControls(false, "Save");
                    EnableDisableEditControls(false, "Cancel");
                    EnableDisableEditControls(false, "ApiGroup");
                    EnableDisableEditControls(false, "TabControl");
                    tabControlConfigurations.Visible = false;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "buttonDeleteApiCodes_Click", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// The UI and the interface status (idle) change only when StartServer reports success; on
        /// failure nothing is toggled.
        /// </summary>
        private void buttonStartServer_Click(object sender, EventArgs e)
        {
            try
            {
                if (StartServer())
                {
                    ToggleStartStop(true);
                    if(_interfacePoller != null)
                    {
                        _interfacePoller.SetInterfaceStatusOutsideTimer(Business.Common.InterfaceStatus.enInterfaceStatus.enISIdle);
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "buttonStartServer_Click", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// The buttons are toggled before StopServer runs, and the status reported is shutdown
        /// rather than the down status that ShutDownApp sends.
        /// </summary>
        private void buttonStopServer_Click(object sender, EventArgs e)
        {
            try
            {
                ToggleStartStop(false);
                StopServer();
                if (_interfacePoller != null)
                {
                    _interfacePoller.SetInterfaceStatusOutsideTimer(Business.Common.InterfaceStatus.enInterfaceStatus.enISShutdown);
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "buttonStopServer_Click", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Fetches codes of type "JR" from the MPSCODES table for _agencyCode. Restoring the
        /// selection relies on KeyValuePair being a value type compared field by field, so a pair
        /// with the same key and text in the reloaded list matches the old one.
        /// </summary>
        private void comboBoxJurisdictionDefault_DropDown(object sender, EventArgs e)
        {
            try
            {
                // The list loads on first open. Later opens reload it so new table codes appear,
                // keeping the chosen item across the rebind.
                if (comboBoxJurisdictionDefault.Items.Count == 0)
                {
                    SetControlDataSource((ComboBox)sender, LoadDropdownListItems(_presenter.GetDefaultDataItems("MPSCODES", "JR", _agencyCode)));
                }
                else if (comboBoxJurisdictionDefault.Items.Count > 0)
                {
                    var selected = comboBoxJurisdictionDefault.SelectedItem;
                    SetControlDataSource((ComboBox)sender, LoadDropdownListItems(_presenter.GetDefaultDataItems("MPSCODES", "JR", _agencyCode)));
                    // Rebinding replaces the items, so the previous item is put back by hand.
                    if (selected != null)
                    {
                        comboBoxJurisdictionDefault.SelectedItem = selected;
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "comboBoxJurisdictionDefault_DropDown", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// The chosen pair's key becomes the Api's jurisdiction default value and its text the
        /// description, then Start is re-checked. With no Api bound, the null reference is caught
        /// and logged.
        /// </summary>
        private void comboBoxJurisdictionDefault_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (((ComboBox)sender).SelectedItem != null)
                {
                    _jurisdictionDefault = (KeyValuePair<string, string>)((ComboBox)sender).SelectedItem;
                    _currentlySelectedApiItemToEdit.ApiTranslations.JurisdictionDefault.Value = _jurisdictionDefault.Key;
                    _currentlySelectedApiItemToEdit.ApiTranslations.JurisdictionDefault.Description = _jurisdictionDefault.Value;
                    if (IsAbleToStart())
                    {
                        EnableStart();
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "comboBoxJurisdictionDefault_SelectedIndexChanged", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Same reload-and-reselect pattern as the jurisdiction drop-down, using code type "ZO".
        /// </summary>
        private void comboBoxDispatchZoneDefault_DropDown(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxDispatchZoneDefault.Items.Count == 0)
                {
                    SetControlDataSource((ComboBox)sender, LoadDropdownListItems(_presenter.GetDefaultDataItems("MPSCODES", "ZO", _agencyCode)));
                }
                else if (comboBoxDispatchZoneDefault.Items.Count > 0)
                {
                    var selected = comboBoxDispatchZoneDefault.SelectedItem;
                    SetControlDataSource((ComboBox)sender, LoadDropdownListItems(_presenter.GetDefaultDataItems("MPSCODES", "ZO", _agencyCode)));
                    if (selected != null)
                    {
                        comboBoxDispatchZoneDefault.SelectedItem = selected;
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "comboBoxDispatchZoneDefault_DropDown", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Unlike the jurisdiction handler, this one only records the pair in _dispatchZoneDefault;
        /// it does not touch the current Api or the Start button.
        /// </summary>
        private void comboBoxDispatchZoneDefault_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (((ComboBox)sender).SelectedItem != null)
                {
                    _dispatchZoneDefault = (KeyValuePair<string, string>)((ComboBox)sender).SelectedItem;                    
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "comboBoxDispatchZoneDefault_SelectedIndexChanged", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Same reload-and-reselect pattern, using code type "SA".
        /// </summary>
        private void comboBoxSpecialReportingAreaDefault_DropDown(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxSpecialReportingAreaDefault.Items.Count == 0)
                {
                    SetControlDataSource((ComboBox)sender, LoadDropdownListItems(_presenter.GetDefaultDataItems("MPSCODES", "SA", _agencyCode)));
                }
                else if (comboBoxSpecialReportingAreaDefault.Items.Count > 0)
                {
                    var selected = comboBoxSpecialReportingAreaDefault.SelectedItem;
                    SetControlDataSource((ComboBox)sender, LoadDropdownListItems(_presenter.GetDefaultDataItems("MPSCODES", "SA", _agencyCode)));
                    if (selected != null)
                    {
                        comboBoxSpecialReportingAreaDefault.SelectedItem = selected;
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "comboBoxSpecialReportingAreaDefault_DropDown", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Records the pair in _specialReportingAreaDefault only; the Api is not updated here.
        /// </summary>
        private void comboBoxSpecialReportingAreaDefault_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (((ComboBox)sender).SelectedItem != null)
                {
                    _specialReportingAreaDefault = (KeyValuePair<string, string>)((ComboBox)sender).SelectedItem;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "comboBoxSpecialReportingAreaDefault_SelectedIndexChanged", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Same reload-and-reselect pattern, using code type "DS" for the call reason list.
        /// </summary>
        private void comboBoxCallReasonDefault_DropDown(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxCallReasonDefault.Items.Count == 0)
                {
                    SetControlDataSource((ComboBox)sender, LoadDropdownListItems(_presenter.GetDefaultDataItems("MPSCODES", "DS", _agencyCode)));
                }
                else if (comboBoxCallReasonDefault.Items.Count > 0)
                {
                    var selected = comboBoxCallReasonDefault.SelectedItem;
                    SetControlDataSource((ComboBox)sender, LoadDropdownListItems(_presenter.GetDefaultDataItems("MPSCODES", "DS", _agencyCode)));
                    if (selected != null)
                    {
                        comboBoxCallReasonDefault.SelectedItem = selected;
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "MainWindowView", "MethodName", "comboBoxCallReasonDefault_DropDown", "Exception", ex.Message);
            }
        }
    }
}
