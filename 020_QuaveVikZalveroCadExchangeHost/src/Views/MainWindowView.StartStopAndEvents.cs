/*
 * Loads the interface configuration into the destination list, starts and stops the CAD exchange
 * interface, routes event-board events to the screen, and keeps the window in the system tray.
 * InitializeWindow calls RefreshDestinationList, which builds the ConfigurationManager on first
 * use and reads three working directories and the license limit. The start button runs DoStartup
 * only when all three directories are set. DoStartup sets process environment variables, builds
 * QuasaLin, the database helpers, the license check and the trigger managers, and calls DoShutDown
 * if any step fails. Static watchers end the process when a shutdown flag file appears.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Collections.Generic;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Common.EventArgs;
using QuaveVik.Zalvero.CadExchange.Host.Common.Helpers;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Managers.Exceptions;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.CadExchange.Host.Presenters;
using QuaveVik.Zalvero.Common.ZalveroLogin;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using System.Text.RegularExpressions;


namespace QuaveVik.Zalvero.CadExchange.Host.Views
{
    public partial class MainWindowView : System.Windows.Forms.Form, IApplicationView, IEventBoardSubscriber
    {
        private void InitializeWindow()
        {
            try
            {
                RefreshDestinationList();

                // _licenseLimit is whatever RefreshDestinationList left in it, so this check must
                // follow that call. A limit of zero also keeps RefreshDestinationList from adding
                // any rows to the list.
                if (_licenseLimit == 0)
                {
                    StartStopOptions(true, false);
                }

                // The dirty flag is cleared only after the list has been rebuilt from the file,
                // and before SetupControls runs.
                _isDirty = false;

                SetupControls();
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MainWindowView", "InitializeWindow - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
                MessageBox.Show(exc.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does nothing when the config file does not exist. The ConfigurationManager, the cached
        /// application settings and the presenter's Initialize call happen only once, while
        /// _configManager is still null. Later calls reuse the cached settings and only rebuild the
        /// labels and the list.
        /// </summary>
        private void RefreshDestinationList()
        {
            try
            {
                if (System.IO.File.Exists(_configFile))
                {
                    //Initialize ConfigurationManager class
                    if (_configManager == null)
                    {
                        _configManager = new ConfigurationManager(_eventBoard);
                        _configManager.SetConfigFile(_configFile);
                        _applicationSettings = _configManager.GetApplicationSettings();
                        _presenter.Initialize(_applicationSettings);
                    }

                    if (_applicationSettings != null)
                    {
                        // Single() throws when a setting ID is missing or appears twice, and a
                        // missing ID or Value attribute throws too. For example, two
                        // "ExeFileDirectory" entries raise an InvalidOperationException. The catch
                        // at the end of this method traces it and shows it in a message box.
                        _exeFileDirectory = _applicationSettings.Descendants("ApplicationSetting").
                            Where(a => a.Attribute("ID").Value == "ExeFileDirectory").
                            Select(v => v.Attribute("Value").Value).Single();
                        _mpsDataDirectory = _applicationSettings.Descendants("ApplicationSetting").
                            Where(a => a.Attribute("ID").Value == "MpsDataDirectory").
                            Select(v => v.Attribute("Value").Value).Single();
                        _depFileDirectory = _applicationSettings.Descendants("ApplicationSetting").
                            Where(a => a.Attribute("ID").Value == "DepFileDirectory").
                            Select(v => v.Attribute("Value").Value).Single();
                    }

                    // GetLicenseLimit runs only when all three directories are non-blank.
                    // Otherwise _licenseLimit keeps its earlier value, and the start button's same
                    // test will also refuse to start.
                    if (_exeFileDirectory.Trim() != "" && _mpsDataDirectory.Trim() != "" && _depFileDirectory.Trim() != "")
                    {
                        GetLicenseLimit();
                    }

                    // A limit of -1 is shown as "Unlimited". Any other value, including 0, is
                    // shown as the number.
                    if (_licenseLimit == -1)
                    {
                        labelLicensesAvailable.Text = "Unlimited";
                    }
                    else
                    {
                        labelLicensesAvailable.Text = _licenseLimit.ToString();
                    }

                    // The used-licence count is read again on every refresh, not cached like the
                    // settings.
                    _licensesUsed = _configManager.GetActiveLicenceCount();

                    labelDefaultConfigFile.Text = System.IO.Path.GetFileName(_configFile);

                    // Clear removes the columns as well as the items, so the three columns can be
                    // added again on each refresh without piling up.
                    listViewDestinations.Clear();
                    //Create columns for the items and subitems.
                    listViewDestinations.View = View.Details;
                    listViewDestinations.Columns.Add("Active?", 50, HorizontalAlignment.Left);
                    listViewDestinations.Columns.Add("Name", 135, HorizontalAlignment.Left);
                    listViewDestinations.Columns.Add("Type", 80, HorizontalAlignment.Left);


                    foreach (XElement exportSetting in _configManager.GetExportSettings().Descendants("ExportSetting"))
                    {
                        ListViewItem item1 = new ListViewItem();
                        // A row is added to the list only when the limit is non-zero and the ID is
                        // non-blank. Otherwise item1 stays the detached ListViewItem made above:
                        // its sub-items are filled, but it never appears. With a limit of 0, a
                        // file with three export settings shows an empty list.
                        if (_licenseLimit != 0 && exportSetting.Attribute("ID").Value.Trim() != "")
                        {
                            item1 = listViewDestinations.Items.Add(exportSetting.Attribute("IsActive").Value);
                        }

                        item1.SubItems.Add(exportSetting.Attribute("ID").Value);
                        item1.SubItems.Add(exportSetting.Attribute("Type").Value);

                    }
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MainWindowView", "InitializeWindow - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
                MessageBox.Show(exc.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Do the start up code
        /// </summary>
        private void buttonStartInterface_Click(object sender, System.EventArgs e)
        {
            // The same three-directory test used by RefreshDestinationList. If any directory is
            // blank, the click does nothing. The poller status is set after DoStartup whether or
            // not it succeeded, because DoStartup catches its own exceptions.
            if (_exeFileDirectory.Trim() != "" && _mpsDataDirectory.Trim() != "" && _depFileDirectory.Trim() != "")
            {
                DoStartup();

                if (_interfacePoller != null)
                {
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.PendingExternal);
                }
            }
        }

        private void DoStartup()
        {
            try
            {
                _eventBoard.PostEvent(this,
                    new TraceWriteEventArgs("MainWindowView", "Starting CAD Exchange Interface", "STARTING...", System.Diagnostics.TraceLevel.Info));

                // PostTabSet(false) here mirrors PostTabSet(true) in DoShutDown.
                PostTabSet(false);

                StartStopOptions(true, true);

                // These must be set before QuasaLin is built, because it reads the run path
                // back from its variable. Each path gets a trailing backslash, so "C:\Zalvero" becomes
                // "C:\Zalvero\". They are set for this process only.
                System.Environment.SetEnvironmentVariable(EnvVarExeRunningPath, _exeFileDirectory + @"\");
                System.Environment.SetEnvironmentVariable(EnvVarExeDataPath, _mpsDataDirectory + @"\");
                System.Environment.SetEnvironmentVariable(EnvVarAgencyPath, _depFileDirectory + @"\"); 

                // QuasaLin is built only on the first start and kept across later starts. Its
                // constructor gets the run path read back from the variable set just above, for
                // example "C:\Zalvero\".
                if (_quasaLin == null)
                {
                    _quasaLin = new QuasaLin(Environment.GetEnvironmentVariable(EnvVarExeRunningPath));
                }

                // The login ID is copied on every start to both this QuasaLin and the one held by
                // _utils.
                _quasaLin.LoggedInID = _loginID;
                _utils.QuasaLin.LoggedInID = _loginID;

                // A new helper is made and its database objects are created on each start.
                // DoShutDown destroys those objects and drops the helper.
                dBHelpersOutgoing = new DBHelpersOutgoing(_utils, _eventBoard);
                dBHelpersOutgoing.CreateDataBaseObjects();

                LicenseManager license = new LicenseManager(_quasaLin);
                // The system code must be set before the license and user count are processed.
                license.SystemCode = "MPS";

                // The registration object is disposed as soon as its number has been copied into
                // the license serial number.
                using (ZALVERORegistration iReg = new ZALVERORegistration(_quasaLin.Depart.ZALVERORegString))
                {
                    license.SerialNumber = iReg.RegistrationNumber;
                }

                // A failed check throws with the license's own message. The catch below then shuts
                // the interface down and reports that message.
                bool LicenseResult = license.ProcessLicenseAndUserCount(LicenseType.CADExechange, _quasaLin.Disk(10));

                if (LicenseResult == false)
                {
                    throw new Exception(license.ErrorMsg);
                }

                // The user count runs only after the license check has passed.
                license.UserCount(LicenseType.CADExechange);

                // The managers are created only after licensing succeeds. TriggersManager is given
                // both of them plus the shared event board, the database helper, the config file,
                // the config manager and QuasaLin.
                callManager = new CallManager();
                responderManager = new ResponderManager();
                triggersManager = new TriggersManager(callManager, responderManager, _eventBoard, dBHelpersOutgoing, _configFile, _configManager, _quasaLin);
                // Call and message displays are emptied so a new run starts with blank lists.
                displayCallListView1.ClearList();
                displayMessageView1.RemoveListViewTransaction();

                _eventBoard.PostEvent(this,
                    new TraceWriteEventArgs("MainWindowView", "Started CAD Exchange Interface", "STARTED", System.Diagnostics.TraceLevel.Info));
            }
            catch (Exception exc)
            {
                // Runs with whatever has been built so far. DoShutDown checks each field for null,
                // so a failure partway through still tears down the pieces that exist.
                DoShutDown();
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MainWindowView", "DoStartup - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
                MessageBox.Show(exc.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonStopInterface_Click(object sender, System.EventArgs e)
        {
            DoShutDown();
        }

        /// <summary>
        /// Can be called when nothing was started, from the stop button, from a failed DoStartup,
        /// or when the call triggers tab is enabled again. Each field it finds is released and set
        /// to null, so a second call skips it.
        /// </summary>
        private void DoShutDown()
        {
            try
            {
                PostTabSet(true);

                StartStopOptions(false, false);

                if (dBHelpersOutgoing != null)
                {
                    dBHelpersOutgoing.DestroyDatabaseObjects();
                    dBHelpersOutgoing = null;
                }

                if (callManager != null)
                {
                    // The call and responder managers are only dropped, while the triggers manager
                    // is also disposed.
                    callManager = null;
                }

                if (responderManager != null)
                {
                    responderManager = null;
                }

                if (triggersManager != null)
                {
                    triggersManager.Dispose();
                    triggersManager = null;
                }

                if (_interfacePoller != null)
                {
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Paused);
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MainWindowView", "DoShutDown - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
                MessageBox.Show(exc.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        ///     Gets the path of the CmnData folder, two levels above the current directory.
        /// </summary>
        /// <returns>string : String containing the path</returns>
        private static string GetCmnDataFolderPath()
        {
            string returnVal;

            // Goes by the current directory, not the executable's folder. For "C:\A\B\C", two
            // GetDirectoryName calls give "C:\A", and the result is "C:\A\CmnData". If the current
            // directory is a drive root, GetDirectoryName returns null and Path.Combine throws.
            returnVal = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Environment.CurrentDirectory)), "CmnData");

            return returnVal;
        }

        /// <summary>
        /// Flag names are appended straight to watcherPath, so that path must end with a separator.
        /// If any of the three flag files already exists, the process exits at once with code 0 and
        /// no watcher is made.
        /// </summary>
        private static void CheckForZalveroDown(string watcherPath, string filterFile)
        {
            //Check for imcdown.flg
            if (System.IO.File.Exists(watcherPath + _zalveroDownFile))
            {
                Environment.Exit(0);
                return;
            }

            //Check for imcupdat.flg
            if (System.IO.File.Exists(watcherPath + _zalveroUpdateFile))
            {
                Environment.Exit(0);
                return;
            }

            //Check for imcsqldb.flg
            if (System.IO.File.Exists(watcherPath + _zalveroSQLStopFile))
            {
                Environment.Exit(0);
                return;
            }
            // Any failure creating the watcher is ignored, and the process then runs with no
            // shutdown watcher.
            try
            {
                //Create the downfile watchers
                _shutdownWatcher = new System.IO.FileSystemWatcher
                {
                    Path = watcherPath,
                    Filter = filterFile
                };

                // All three event kinds are routed to the same name check in CheckWatchedFile.
                _shutdownWatcher.Changed += zalveroStopFileWatcher_OnChanged;
                _shutdownWatcher.Created += zalveroStopFileWatcher_OnCreated;
                _shutdownWatcher.Renamed += zalveroStopFileWatcher_OnRenamed;

                // Raising starts only after the handlers are attached, so no early event is missed
                // by a handler.
                _shutdownWatcher.EnableRaisingEvents = true;
            }
            catch (Exception)
            {
                //if the file directory does not exist
            }
        }

        private static void zalveroStopFileWatcher_OnRenamed(object sender, RenamedEventArgs e)
        {
            CheckWatchedFile(e.Name);
        }

        private static void zalveroStopFileWatcher_OnChanged(object sender, FileSystemEventArgs e)
        {
            CheckWatchedFile(e.Name);
        }

        private static void zalveroStopFileWatcher_OnCreated(object sender, FileSystemEventArgs e)
        {
            CheckWatchedFile(e.Name);
        }

        /// <summary>
        /// Receives the file name only, not its path. The name is trimmed and lower-cased before
        /// the exact comparison, so extra case or spaces still match. Any of the three flag names
        /// ends the process with code 0, and every other name is ignored. This runs on the
        /// watcher's event thread.
        /// </summary>
        private static void CheckWatchedFile(string watchedFileName)
        {
            switch (watchedFileName.Trim().ToLower())
            {
                case _zalveroDownFile:
                case _zalveroUpdateFile:
                case _zalveroSQLStopFile:
                    Environment.Exit(0);
                    break;
            }
        }

        /// <summary>
        /// One of the display events is dispatched by the first type that matches in the chain.
        /// TraceOnEventArgs is tested separately, outside that chain. Events of any other type are
        /// ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is DisplayInformationEventArgs)
            {
                onDisplayInformation(sender, (DisplayInformationEventArgs)e);
            }
            else if (e is DisplayCallListEventArgs)
            {
                onDisplayCallList(sender, (DisplayCallListEventArgs)e);
            }
            else if (e is DisplayInitializeEventArgs)
            {
                onDisplayInitialize(sender, (DisplayInitializeEventArgs)e);
            }
            else if (e is XmlUpdatedEventArgs)
            {
                onDisplayInformation(sender, (XmlUpdatedEventArgs)e);
            }
            else if (e is SetTabStates)
            {
                onSetTabStates(sender, (SetTabStates)e);
            }


            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);

        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        private void onDisplayInformation(object sender, DisplayInformationEventArgs e)
        {
            displayMessageView1.AddListViewTransaction(e.Message);
        }

        /// <summary>
        /// Posts whose sender is this form are skipped, because tabControlMain_SelectedIndexChanged
        /// raises this same event type itself. For other senders, the export ID, document and
        /// active tab are taken over before the list is refreshed.
        /// </summary>
        private void onDisplayInformation(object sender, XmlUpdatedEventArgs e)
        {
            if (sender != this)
            {
                _exportID = e.NodeID;
                //Host contains the updated Xml file of the user. Therefore, it must also set its version of the Xml
                _xDoc = e.ElementList;
                _activeTab = e.ActiveTab;

                RefreshDestinationList();

                // A blank export ID leaves the start and stop options as they were. Otherwise
                // _autoStart chooses which pair is applied.
                if (_exportID.Trim() != "")
                {
                    if (_autoStart)
                    {
                        StartStopOptions(true, false);
                    }
                    else
                    {
                        StartStopOptions(false, true);
                    }
                }

                // Gives the export definitions view the limit just read by RefreshDestinationList.
                if (exportDefinitionsView1 != null)
                { exportDefinitionsView1.LicenseLimit = _licenseLimit; }
            }
        }

        /// <summary>
        /// Ignores its own posts. Each key is matched against a child view's name, and unknown keys
        /// are ignored.
        /// </summary>
        private void onSetTabStates(object sender, SetTabStates e)
        {
            if (sender != this)
            {
                foreach (KeyValuePair<string, bool> tab in e.TabList)
                {
                    if (tab.Key == "interfaceSettingsView1")
                    { interfaceSettingsView1.Enabled = tab.Value; }

                    if (tab.Key == "exportDefinitionsView1")
                    { exportDefinitionsView1.Enabled = tab.Value; }

                    if (tab.Key == "callTriggersView1")
                    {
                        // When the call triggers tab goes from disabled to enabled, the running
                        // interface is shut down before the tab is enabled.
                        if (!callTriggersView1.Enabled && tab.Value) //if being enable and was currently disabled
                        {
                            DoShutDown();
                        }

                        callTriggersView1.Enabled = tab.Value;
                    }

                    if (tab.Key == "responderTriggerView1")
                    { responderTriggerView1.Enabled = tab.Value; }

                    if (tab.Key == "exportView1")
                    { exportView1.Enabled = tab.Value; }

                    if (tab.Key == "transformView1")
                    { transformView1.Enabled = tab.Value; }
                }
            }
        }

        private void onDisplayCallList(object sender, DisplayCallListEventArgs e)
        {
            // A null list leaves the current display alone. Otherwise the display is cleared and
            // then filled, so it shows only the new list.
            if (e.CallList != null)
            {
                displayCallListView1.ClearList();
                displayCallListView1.UpdateList(e.CallList);
            }
        }

        private delegate void DisplayInitializeDelegate(string initializeMessage);

        private void SetDisplayInitialize(string initializeMessage)
        {

            this.Text = initializeMessage;
        }

        /// <summary>
        /// The title text depends only on Initialized. When called off the UI thread, the change
        /// goes through Invoke onto the form's thread. Any exception from Invoke is ignored, and
        /// the title then stays as it was.
        /// </summary>
        private void onDisplayInitialize(object sender, DisplayInitializeEventArgs e)
        {
            if (e.Initialized)
            {
                if (this.InvokeRequired)
                {
                    try
                    {
                        object[] obj = new object[] { "Cad Exchange Interface : Started... " };
                        DisplayInitializeDelegate del = new DisplayInitializeDelegate(SetDisplayInitialize);
                        this.Invoke(del, obj);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    this.Text = "Cad Exchange Interface : Started... ";
                }
            }
            else
            {
                if (this.InvokeRequired)
                {
                    try
                    {
                        object[] obj = new object[] { "Cad Exchange Interface : Initializing... " };
                        DisplayInitializeDelegate del = new DisplayInitializeDelegate(SetDisplayInitialize);
                        this.Invoke(del, obj);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    this.Text = "Cad Exchange Interface : Initializing... ";
                }
            }
        }

        #region IsInteger
        private bool IsInteger(string theValue)
        {
            // Returns true when the _isNumber pattern finds a match in the value. What is accepted
            // depends entirely on that pattern.
            return _isNumber.Match(theValue).Success;
        }
        #endregion

        private void buttonShowMDBInfo_Click(object sender, System.EventArgs e)
        {
        }

        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This reduces to posting when the form is not configured, or when it is configured
            // and the export ID is non-blank. A configured form with a blank ID posts nothing.
            if ((_exportID.Trim() != "" && _isConfigured) || !_isConfigured)
            {
                // Other subscribers receive the newly selected tab name. This form's own
                // XmlUpdated handler skips it because the sender is this.
                _eventBoard.PostEvent(this, new XmlUpdatedEventArgs(_exportID, _xDoc, tabControlMain.SelectedTab.Name.ToString()));
            }
        }

        private void MainWindowView_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Unless _performExit is set, the close is cancelled and the window goes to the
                // tray instead.
                if (!_performExit)
                {
                    e.Cancel = true;
                    sendToSysTray();
                }
                else
                {
                    // On a real exit, the poller is told the interface is closed and then dropped,
                    // so this happens only once.
                    if (_interfacePoller != null)
                    {
                        _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Closed);
                        _interfacePoller = null;
                    }
                }
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MainWindowView", "MainWindowView_FormClosing - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        private void sendToSysTray()
        {
            try
            {
                // Saves the window state so removeFromSysTray can restore the size the window had
                // before it was hidden.
                _lastState = this.WindowState;

                notifyIcon.Visible = true;
                notifyIcon.BalloonTipTitle = "Cad Exchange Interface";
                notifyIcon.BalloonTipText = string.Format("{0} Cad Exchange Interface", "ZALVERO");
                // The argument is the balloon timeout in milliseconds.
                notifyIcon.ShowBalloonTip(2000);
                WindowState = FormWindowState.Minimized;
                this.Hide();
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MainWindowView", "sendToSysTray - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        private void removeFromSysTray()
        {
            try
            {
                notifyIcon.Visible = false;
                ShowInTaskbar = true;
                // Brings back the state saved in sendToSysTray before the window is shown again.
                WindowState = _lastState;
                BringToFront();
                Show();
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MainWindowView", "removeFromSysTray - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                removeFromSysTray();
            }
            catch (Exception exc)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MainWindowView", "notifyIcon_DoubleClick - Exception", exc.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        private void MainWindowView_FormClosed(object sender, FormClosedEventArgs e)
        {
            WriteItAppInit("MainWindow-FormClosed", "AppID is " + classInstance);
            _eventBoard.PostEvent(this,
                new TraceWriteEventArgs("MainWindowView", "Closing CAD Exchange Interface", "CLOSED", System.Diagnostics.TraceLevel.Info));

            // After the handlers are detached, flag-file events no longer reach CheckWatchedFile.
            if (_shutdownWatcher != null)
            {
                _shutdownWatcher.Changed -= zalveroStopFileWatcher_OnChanged;
                _shutdownWatcher.Created -= zalveroStopFileWatcher_OnCreated;
                _shutdownWatcher.Renamed -= zalveroStopFileWatcher_OnRenamed;
            }
        }

        private void WriteItAppInit(string thisMethod, string thisText)
        {
            try
            {

                // Appends one timestamped line to MDBAppInit.log in the application base
                // directory, and creates the file if it is missing. IO and other errors are traced
                // with the thread's hash code and never passed to the caller.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "MDBAppInit.log", true))
                {
                    file.WriteLine(DateTime.Now.ToString() + " [" + System.Environment.MachineName + "] Method: " + thisMethod + " Text: " + thisText);
                }
            }
            catch (System.IO.IOException e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBPoller", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : WriteItAppInit", e.ToString(), System.Diagnostics.TraceLevel.Error));
                return;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBPoller", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : WriteItAppInit", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                return;
            }
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The _isDisposed flag makes repeat calls do nothing. The designer components are
            // disposed only when disposing is true, while the base form is disposed in either
            // case.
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
    }
}
