/*
 * Builds the main window's tab views, sets the start/stop buttons from the licence count, and
 * handles the tray icon. The static entry point allows only one running copy and resolves the
 * watched folder before it opens the form. The form hides itself after loading and whenever it is
 * minimized, and it comes back through the tray menu or a double-click. The flags
 * _cadExchangeIsShown and _performExit carry tray and exit state between the event handlers.
 * DoShutDown runs on close only when OnCloseClick has set _performExit first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.CadExchange.Host.Common.EventArgs;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;
using QuaveVik.Zalvero.Common.Exceptions;
using QuaveVik.Zalvero.Common.ZalveroLogin;
using QuaveVik.Zalvero.Mps.MDBPoller.Managers;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Views
{
    public partial class MainWindowView : Form, IApplicationView, IEventBoardSubscriber
    {
        #region "Implementation Details"

        #region IApplicationView Members

        /// <summary>
        /// sets up all the controls and transfers the data tables
        /// </summary>
        
        private void SetupControls()
        {
            //Interface			
            if(interfaceSettingsView1 != null)
            {
                // When SetupControls runs again, the previous view is removed from its tab before
                // the new one is added, so each tab page ends up holding one settings view.
                tabPageInterfaceSettings.Controls.Remove(interfaceSettingsView1);
                interfaceSettingsView1 = null;
            }

            // Only the interface settings view gets the config file path and the _isConfigured
            // flag, besides the config manager, event board and _quasaLin.
            interfaceSettingsView1 = new InterfaceSettingsView(_configManager, _eventBoard, _configFile, _isConfigured, _quasaLin);
            // Reading Handle forces the control's window handle to be created now, before it is
            // added to a tab page, even if that tab is never opened.
            IntPtr pointer1 = interfaceSettingsView1.Handle;
            
            this.interfaceSettingsView1.BackColor = System.Drawing.Color.White;
            // Dock Fill makes the view fill its tab page and resize with it.
            this.interfaceSettingsView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.interfaceSettingsView1.Location = new System.Drawing.Point(3, 3);
            this.interfaceSettingsView1.Name = "interfaceTriggersView";
            this.interfaceSettingsView1.TabIndex = 0;
            this.tabPageInterfaceSettings.Controls.Add(this.interfaceSettingsView1);


            //CallTriggerView
            if(callTriggersView1 != null)
            {
                tabPageCallTriggers.Controls.Remove(callTriggersView1);
                callTriggersView1 = null;
            }

            // The call trigger, responder trigger, export and transform views all take the same
            // three arguments: config manager, event board and _quasaLin.
            this.callTriggersView1 = new CallTriggerView(_configManager, _eventBoard, _quasaLin);
            IntPtr pointer2 = this.callTriggersView1.Handle;

            this.callTriggersView1.BackColor = System.Drawing.Color.White;
            this.callTriggersView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.callTriggersView1.Location = new System.Drawing.Point(3, 3);
            this.callTriggersView1.Name = "callTriggersView";
            this.callTriggersView1.TabIndex = 0;
            this.tabPageCallTriggers.Controls.Add(this.callTriggersView1);

            //ResponderTrigger
            if (responderTriggerView1 != null)
            {
                tabPageRespondersTriggers.Controls.Remove(responderTriggerView1);
                responderTriggerView1 = null;
            }

            this.responderTriggerView1 = new ResponderTriggerView(_configManager, _eventBoard, _quasaLin);
            IntPtr pointer3 = this.responderTriggerView1.Handle;
            
            this.responderTriggerView1.BackColor = System.Drawing.Color.White;
            this.responderTriggerView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.responderTriggerView1.Location = new System.Drawing.Point(3, 3);
            this.responderTriggerView1.Name = "responderTriggerView";
            this.responderTriggerView1.TabIndex = 0;
            this.tabPageRespondersTriggers.Controls.Add(this.responderTriggerView1);

            //ExportView
            if (exportView1 != null)
            {
                tabPageExportOptions.Controls.Remove(exportView1);
                exportView1 = null;
            }

            this.exportView1 = new ExportDeliveryView(_configManager, _eventBoard, _quasaLin);
            IntPtr pointer4 =this.exportView1.Handle;
            
            this.exportView1.BackColor = System.Drawing.Color.White;
            this.exportView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exportView1.Location = new System.Drawing.Point(3, 3);
            this.exportView1.Name = "exportView";
            this.exportView1.TabIndex = 0;
            this.tabPageExportOptions.Controls.Add(this.exportView1);

            //Transform View
            if (transformView1 != null)
            {
                tabPageTransformOptions.Controls.Remove(transformView1);
                transformView1 = null;
            }

            this.transformView1 = new TransformView(_configManager, _eventBoard, _quasaLin);
            IntPtr pointer5 = this.transformView1.Handle;
            
            this.transformView1.BackColor = System.Drawing.Color.White;
            this.transformView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.transformView1.Location = new System.Drawing.Point(3, 3);
            this.transformView1.Name = "transformView";
            this.transformView1.TabIndex = 0;
            this.tabPageTransformOptions.Controls.Add(this.transformView1);

            //DisplayMessageView
            if (displayMessageView1 != null)
            {
                tabPageDisplayMessage.Controls.Remove(displayMessageView1);
                displayMessageView1 = null;
            }

            // The message and call-list views get only the config manager and event board.
            this.displayMessageView1 = new DisplayMessageView(_configManager, _eventBoard);
            IntPtr pointer6 = this.displayMessageView1.Handle;

            this.displayMessageView1.BackColor = System.Drawing.Color.White;
            this.displayMessageView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayMessageView1.Location = new System.Drawing.Point(3, 3);
            this.displayMessageView1.Name = "displayMessageView";
            this.displayMessageView1.TabIndex = 0;
            this.tabPageDisplayMessage.Controls.Add(this.displayMessageView1);

            //DisplayCallListView
            if (displayCallListView1 != null)
            {
                tabPageDisplayCallList.Controls.Remove(displayCallListView1);
                displayCallListView1 = null;
            }

            this.displayCallListView1 = new DisplayCallListView(_configManager, _eventBoard);
            IntPtr pointer7 = this.displayCallListView1.Handle;

            this.displayCallListView1.BackColor = System.Drawing.Color.White;
            this.displayCallListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayCallListView1.Location = new System.Drawing.Point(3, 3);
            this.displayCallListView1.Name = "displayCallListView";
            this.displayCallListView1.TabIndex = 0;
            this.tabPageDisplayCallList.Controls.Add(this.displayCallListView1);

            //ExportDefinitions
            if (exportDefinitionsView1 != null)
            {
                tabPageExportDefinition.Controls.Remove(exportDefinitionsView1);
                exportDefinitionsView1 = null;
            }

            // The export definitions view also gets the outgoing database helpers and
            // _licenseLimit, on top of the shared arguments.
            this.exportDefinitionsView1 = new ExportDefinitionsView(_configManager, _eventBoard, dBHelpersOutgoing, _quasaLin, _licenseLimit);
            IntPtr pointer8 = this.exportDefinitionsView1.Handle;

            this.exportDefinitionsView1.BackColor = System.Drawing.Color.White;
            this.exportDefinitionsView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exportDefinitionsView1.Location = new System.Drawing.Point(3, 3);
            this.exportDefinitionsView1.Name = "exportDefinitionsView";
            this.exportDefinitionsView1.TabIndex = 0;
            this.tabPageExportDefinition.Controls.Add(this.exportDefinitionsView1);
                       
            //CallSubmit View
            if (callResubmitView1 != null)
            {
                tabPageSubmitCall.Controls.Remove(callResubmitView1);
                callResubmitView1 = null;
            }

            // The call resubmit view is built without the config manager.
            this.callResubmitView1 = new CallResubmitView(_eventBoard, _quasaLin);
            IntPtr pointer9 = this.callResubmitView1.Handle;

            this.callResubmitView1.BackColor = System.Drawing.Color.White;
            this.callResubmitView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.callResubmitView1.Location = new System.Drawing.Point(3, 3);
            this.callResubmitView1.Name = "callResubmitView";
            this.callResubmitView1.TabIndex = 0;
            this.tabPageSubmitCall.Controls.Add(this.callResubmitView1);
            
                       
            //Now Change the Tab Pages            
            //Setup the Tab List
            _tabList.Add(@"interfaceSettingsView1", true);
            // The trigger, responder, export and transform entries always start disabled here;
            // only the interface settings entry starts enabled. The message, call-list and
            // resubmit views get no entry in the list.
            _tabList.Add(@"callTriggersView1", false);
            _tabList.Add(@"responderTriggerView1", false);
            _tabList.Add(@"exportView1", false);
            _tabList.Add(@"transformView1", false);

            // A configured system enables the export definitions tab and opens on it. An
            // unconfigured one disables that tab and opens on interface settings, so setup comes
            // first.
            if (_isConfigured)
            {
                _tabList.Add(@"exportDefinitionsView1", true);
                this.tabControlMain.SelectedTab = tabPageExportDefinition;
            }
            else
            {
                _tabList.Add(@"exportDefinitionsView1", false);
                this.tabControlMain.SelectedTab = this.tabPageInterfaceSettings;
            }
            // Tab enable states are applied by posting SetTabStates on the event board with the
            // configured flag and the list built above, not by setting the tabs directly.
            _eventBoard.PostEvent(this, new SetTabStates(_isConfigured, _tabList, false));      

        }

        /// <summary>
        /// Behaviour for the Interface Options
        /// </summary>
        /// <param name="state"></param>
        /// <param name="changeState"></param>
        private void StartStopOptions(bool state, bool changeState)
        {

            // The licence count is read fresh from the config manager on every call, so a change
            // in licences takes effect the next time the buttons are refreshed.
            _licensesUsed = _configManager.GetActiveLicenceCount();
        
            // Zero or any negative count other than -1 disables both buttons and marks the
            // interface stopped. For example, 0 returns here, while -1 or 3 carries on. The
            // non-short-circuit & gives the same result as && for these bool operands.
            if(_licensesUsed<1&_licensesUsed!=-1)
            {
                buttonStopInterface.Enabled = false;
                buttonStartInterface.Enabled = false;
                _interfaceState = false;
                return;
            }
      

            // When state is true but changeState is false, nothing changes: the buttons, title and
            // _interfaceState keep their current values.
            if (state == true)
            {
                if (changeState)
                {
                    // The title reads "Starting" here; the interface is only flagged as running,
                    // and its actual start is handled elsewhere.
                    this.Text = "Cad Exchange interface...Starting";
                    buttonStopInterface.Enabled = true;
                    buttonStartInterface.Enabled = false;
                    buttonShowMDBInfo.Enabled = true;

                    _interfaceState = true;
                }
            }
            else
            {             
                // Stopping always re-enables Start, disables Stop and the MDB info button, and
                // posts an info trace, whether or not changeState is set.
                buttonStopInterface.Enabled = false;
                buttonStartInterface.Enabled = true;
                buttonShowMDBInfo.Enabled = false;
                _interfaceState = false;    
                
                this.Text = "Cad Exchange Interface...Stopped";
                
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MainWindowView", "Stopped CAD Exchange Interface", "STOPPED", TraceLevel.Info));
                
            }
            
        }

        #endregion
        #endregion
    
        /// <summary>
        /// single instance application start
        /// </summary>
        /// <param name="args"></param>
        [STAThread]
        private static void Main(string[] args)
        {
            //check to ensure only one instance of the service is running
            if (AppIsAlreadyRunning())
            {
                // Environment.Exit ends the process at once, so the return after it is never
                // reached; the other copy has already been brought forward.
                Environment.Exit(0);
                return;
            }

            // A first command-line argument, trimmed, replaces the common data folder as the
            // watched path.
            if (args.Length>0)
                _watcherPath = args[0].Trim();
            else
                _watcherPath = GetCmnDataFolderPath();


            // A trailing backslash is added so file names can be joined straight on. For example,
            // "C:\Data " becomes "C:\Data\".
            if (!_watcherPath.Trim().EndsWith("\\"))
                _watcherPath = _watcherPath.Trim() + "\\";

            // The flag-file check runs with the final path before any window is created.
            CheckForZalveroDown(_watcherPath, _zalveroFlagFile);

            // Both rendering settings must be applied before the first window is created;
            // SetCompatibleTextRenderingDefault throws if a window already exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Application.Run blocks until the main form closes and pumps its messages until then.
            Application.Run(new MainWindowView());
        }

        /// <summary>
        /// sets up the system tray icon
        /// </summary>
        private void UseNotify()
        {
            // The tray menu must be attached before the icon is shown, so the right-click menu
            // works as soon as the icon appears.
            notifyIcon.ContextMenuStrip = contextMenuStrip;
            notifyIcon.Text = "CAD Exchange Interface";
            notifyIcon.Visible = true;
        }
        /// <summary>
        /// disposes the systray icon and exits the application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnCloseClick(object sender, EventArgs e)
        {
            // The tray icon is disposed first so it leaves the tray before the form closes.
            notifyIcon.Dispose();
            // This flag is what tells OnClosing to run DoShutDown. A close that skips this handler
            // leaves the flag false, and shutdown is skipped.
            _performExit = true;
            // The exit is logged with the instance id before the form starts closing.
            WriteItAppInit("MainWindow-OnCloseClick", "AppID is " + classInstance);
            this.Close();
        }

        //if application is minimized then on double click in the systray do this
        protected void OnNotifyDoubleClick(object sender, EventArgs e)
        {
            // A double-click restores the window only while _cadExchangeIsShown is false. It does
            // not set the flag back to true, unlike OnRestoreClick.
            if (_cadExchangeIsShown == false)
            {
                // found the window, now make the application restore if minimized
                   base.Show();
                   this.WindowState = FormWindowState.Normal;               
            }
        }

        //restore the cad exchange hosting interface
        protected void OnRestoreClick(object sender, EventArgs e)
        {
            // After OnResize hides a minimized form, its WindowState stays Minimized, so Restore
            // from the tray menu takes this branch.
            if (this.WindowState == FormWindowState.Minimized)
            {
                _cadExchangeIsShown = true;

               base.Show();
               this.WindowState = FormWindowState.Normal;                
            }
        }


        /// <summary>
        /// sets up the system tray and the autostart options
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The exit flag is cleared on load, so only a later tray Close click can turn shutdown
            // on.
            _performExit = false;
            base.OnLoad(e);

            // The tray menu and double-click handlers are wired here, after the designer controls
            // exist.
            closeMenuItem.Click += new EventHandler(OnCloseClick);
            restoreMenuItem.Click += new EventHandler(OnRestoreClick);
            notifyIcon.DoubleClick += new EventHandler(OnNotifyDoubleClick);

            UseNotify();


            // Hide is queued with BeginInvoke so it runs after the form has been shown. A direct
            // Hide during OnLoad would be undone when the form becomes visible just after Load, so
            // this keeps the app starting in the tray.
            this.BeginInvoke(new MethodInvoker(this.Hide));



            try
            {
                //set autostart options
                if (_applicationSettings != null)
                {
                    // Single throws if there is no AutoStart element or more than one. A missing
                    // ID or Value attribute, or a Value that Convert.ToBoolean can't read
                    // (anything other than "true" or "false", in any case), also throws. All of
                    // these are caught below.
                    var autoStart = (from a in _applicationSettings.Descendants("ApplicationSetting") where a.Attribute("ID").Value == "AutoStart" select a).Single();
                    if (Convert.ToBoolean(autoStart.Attribute("Value").Value))
                    {
                        // With AutoStart on, DoStartup runs and the poller is then told the
                        // interface is Disconnected.
                        DoStartup();

                        //Start the Interface Poller - shoud be unconfigured
                        if (_interfacePoller != null)
                        {
                            // The status is pushed straight to the poller instead of waiting for
                            // its timer.
                            _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Disconnected);
                        }
                    }
                    else
                    {
                        // With AutoStart off, or with no settings loaded, the poller is set to
                        // NotLoggedIn.
                        if (_interfacePoller != null)
                        {
                            //Start the Interface Poller - shoud be unconfigured
                            _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.NotLoggedIn);
                        }
                    }
                }
                else
                {
                    if (_interfacePoller != null)
                    {
                        //Start the Interface Poller - shoud be unconfigured
                        _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.NotLoggedIn);
                    }
                }

            }
            catch (Exception e2)
            {
                // Any failure in the autostart block is only logged as an error; the form stays
                // loaded and hidden in the tray.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MainWindowView", "removeFromSysTray - Exception", e2.ToString(), TraceLevel.Error));
            }
            
        }

        //catch resize for systray open requirement
        protected override void OnResize(EventArgs e)
        {
            // The base handler runs first so the normal resize and layout logic still happens.
            base.OnResize(e);

            //if we are minimized then hide ourselves
            if (FormWindowState.Minimized == this.WindowState)
            {
                // Clearing the flag lets a later tray double-click restore the window. Hide
                // removes it from the taskbar, leaving only the tray icon.
                _cadExchangeIsShown = false;
                this.Hide();
            }
        }

        /// <summary>
        /// Closes without _performExit, such as the window's close box, skip DoShutDown. The close
        /// is not cancelled here.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (_performExit == true)
                DoShutDown();
        }


        //overwrite when we are closed
        protected override void OnClosed(EventArgs e)
        {
            // Disposing the icon here removes it from the tray on closes that did not go through
            // OnCloseClick as well.
            base.OnClosed(e);
            notifyIcon.Dispose();
        }


        /// <summary>
        /// set the focus and check if we are running
        /// </summary>
        /// <returns></returns>
        private static bool AppIsAlreadyRunning()
        {
            // Other processes count only if they have the same process name and the same
            // executable path, compared case-insensitively. A same-named program run from another
            // folder is not treated as a duplicate.
            Process currentProcess = Process.GetCurrentProcess();

            foreach (Process process in Process.GetProcessesByName(currentProcess.ProcessName))
            {
                // Reading MainModule can throw for processes that can't be opened or have already
                // exited. Those processes are skipped, and the search goes on.
                try
                {
                    if ((process.Id != currentProcess.Id) &&
                        (process.MainModule.FileName.ToLower().Equals(
                                  currentProcess.MainModule.FileName.ToLower())))
                    {
                        // The running copy's main window is brought to the front, and the search
                        // stops at the first match.
                        SetForegroundWindow(process.MainWindowHandle);
                        return true;
                    }
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }
      
            // False is returned when no other process matches the current executable.
            return false;
        }

        #region Private Methods
        /// <summary>
        /// Deletes DefaultConfigSettings.xml from the config directory if it exists; if it is
        /// absent, nothing happens.
        /// </summary>
        private void CleanUpOldFiles()
        {
            //cleanup old file
            if (File.Exists(_configFileDirectory + "\\" + "DefaultConfigSettings.xml"))
                File.Delete(_configFileDirectory + "\\" + "DefaultConfigSettings.xml");           
        }

        /// <summary>
        /// The system counts as configured when CadExChangeConfigSettings.xml is in the config
        /// directory. The pattern has no wildcard, so only that file name matches.
        /// </summary>
        private bool CheckIfSystemIsConfigured()
        {
            bool isConfigured = false;
            //Check if there are current Config files 
            DirectoryInfo directoryToCheck = new DirectoryInfo(_configFileDirectory);
            // GetFiles throws if the config directory does not exist, so the directory must exist
            // before this is called.
            if (directoryToCheck.GetFiles(@"CadExChangeConfigSettings.xml").Length >= 1)
                isConfigured = true;

            return isConfigured;
        }
        #endregion

    }//mainwindow view class
}
