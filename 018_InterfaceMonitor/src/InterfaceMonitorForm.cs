/*
 * Shows a tray-resident list of interface status records and guards the closing, clearing and
 * settings actions behind a login. The constructor reads the start-up path from an XML file beside
 * the executable, exits at once if a stop flag file is already present, and then starts a
 * FileSystemWatcher that ends the process when such a flag appears later. An InterfacePoller
 * raises status events. Each one rebuilds the ListView through RefreshListView and shows a balloon
 * listing the interfaces that are down, slow or stale. The three flags _canClose, _canClearEntry
 * and _isLoggedIn are shared by the menu handlers, set from the security rights of whoever logs
 * in, and reset when the poller reports a login timeout.
 */
namespace InterfaceMonitor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using InterfaceMonitor.Forms;
    using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Util.Log;
    using Helpers;
    
    /// <summary>
    /// Interface Monitor Form
    /// </summary>
    public partial class InterfaceMonitorForm : System.Windows.Forms.Form
    {
        #region Member Variables
        private string _executableName = string.Empty;
        private string _productName = string.Empty;
        private string _productVersion = string.Empty;
        /// <summary>
        /// Rebuilt from scratch by every RefreshListView call, with one line per interface in a
        /// down, slow or stale state; UpdateStatus passes it to the tray balloon.
        /// </summary>
        private string interfaceStatusMessage = string.Empty;
        private string _executableVersion = string.Empty;

        /// <summary>
        /// Holds the path read from the StartUpPath element of the configuration file; the QuasaLin
        /// instance is built from it.
        /// </summary>
        private string _exeFolder = string.Empty;
        private string _startupPath = string.Empty;
        private QuasaLin _quasaLin;
        private InterfacePoller _interfacePoller;
        /// <summary>
        /// Assigned as the ListView's item sorter in the constructor; the column-click handler
        /// changes its column and order and then calls Sort.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;
        
        /// <summary>
        /// Passed to every TraceWriter that WriteToLog and ReadStartUpPath create.
        /// </summary>
        private bool _debugMode = false;

        /// <summary>
        /// Set true only when a login returns CloseInterfaceMonitor = "Y"; FormClosing cancels the
        /// close while it is false.
        /// </summary>
        private bool _canClose = false;
        /// <summary>
        /// Set true only when a login returns ClearInterfaceEntry = "Y"; the clear and set-path
        /// handlers skip the login prompt while it is true.
        /// </summary>
        private bool _canClearEntry = false;
        /// <summary>
        /// True while a granted login is active; the poller's login timer is started when it
        /// becomes true and stopped when a timeout or a login with no rights clears it.
        /// </summary>
        private bool _isLoggedIn = false;

        /// <summary>
        /// These names must stay lower case, because CheckWatchedFile lowers the file name before
        /// comparing it with them in its switch.
        /// </summary>
        private const string _zalveroDownFile = "imcdown.flg";
        private const string _zalveroUpdateFile = "imcupdat.flg";
        private const string _zalveroShutFile = "imcshut.flg";       
        private const string _zalveroSQLStopFile = "imcsqldb.flg";
        /// <summary>
        /// A wildcard filter for the watcher, so one FileSystemWatcher reports every flag file
        /// above; CheckWatchedFile then picks out the names that matter.
        /// </summary>
        private const string _zalveroFlagFile = "imc*.flg";

        /// <summary>
        /// Created in CheckForZalveroDown, and its handlers are detached in ShutDownApplication; it
        /// stays null if the watcher could not be set up.
        /// </summary>
        private System.IO.FileSystemWatcher _shutdownWatcher = null;
        private QuaveVik.Zalvero.Business.Common.SecurityManager _securityManager;

        const int WM_SETREDRAW = 0xB;
        #endregion

        /// <summary>
        /// Interface monitor form 
        /// </summary>
        public InterfaceMonitorForm()
        {
            try
            {             
                // A false result means the user cancelled the start-up path prompt or the file
                // could not be read, and the process ends here before any other setup.
                if (!ReadStartUpPath())
                {
                    Environment.Exit(0);
                }

                using (AssemblyInfo executableAssemblyInfo = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
                {
                    _executableName = executableAssemblyInfo.ExecutableName;
                    // The product name is stored with a leading dot.
                    _productName = "." + executableAssemblyInfo.Product;
                    _productVersion = executableAssemblyInfo.FileVersion;
                }

                // The QuasaLin instance needs the start-up path, so it can only be created after
                // ReadStartUpPath has set _startupPath.
                _quasaLin = new QuasaLin(_startupPath);
                _quasaLin.LoggedInID = "*system";
                _securityManager = new QuaveVik.Zalvero.Business.Common.SecurityManager(_quasaLin, "");

                // Runs before InitializeComponent, so an existing stop flag ends the process
                // before any window or tray icon is created.
                CheckForZalveroDown(_quasaLin.Disk(Drive.FIELD), _zalveroFlagFile);
                InitializeComponent();

                // Replaces the designer's tray menu with a new strip holding just "Restore" and
                // "Close"; taskBarMenuStrip_ItemClicked dispatches on exactly these texts, so they
                // must change together.
                taskBarMenuStrip = new ContextMenuStrip();
                taskBarMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(taskBarMenuStrip_ItemClicked);
                taskBarMenuStrip.Items.Add("Restore").Enabled = true;
                taskBarMenuStrip.Items.Add("Close").Enabled = true;

                systemTrayIcon.Icon = this.Icon;
                systemTrayIcon.ContextMenuStrip = taskBarMenuStrip;
                systemTrayIcon.Text = "Interface Status Monitor";
                systemTrayIcon.BalloonTipIcon = ToolTipIcon.None;
                systemTrayIcon.Visible = true;

                this.Resize += new EventHandler(InterfaceMonitorForm_Resize);


                // Starting minimised raises Resize, and that handler hides the window, so the
                // monitor starts as a tray icon only.
                this.WindowState = FormWindowState.Minimized;
                this.DoubleBuffered = true;
                lvwColumnSorter = new ListViewColumnSorter();
                this.listViewStatus.ListViewItemSorter = lvwColumnSorter;
                this.listViewStatus.LargeImageList = this.imageListStatus;

                _interfacePoller = new QuaveVik.Zalvero.Business.Common.InterfaceStatus.InterfacePoller(_quasaLin);
                // The status handler is attached before the monitor timer starts, so no status
                // event is raised before anything listens for it.
                _interfacePoller.OnUpdateStatus += new QuaveVik.Zalvero.Business.Common.InterfaceStatus.InterfacePoller.StatusUpdateHandler(UpdateStatus);
                _interfacePoller.StartMonitorTimer();
                // On a login timeout this handler clears the rights flags, so the next protected
                // action asks for a login again.
                _interfacePoller.OnUpdateLoginStatus += new QuaveVik.Zalvero.Business.Common.InterfaceStatus.InterfacePoller.LoginStatusUpdateHandler(UpdateLoginStatus);
                _isLoggedIn = false;

                _interfacePoller.LoadInterfaceList(_quasaLin);
                // RefreshListView loads the interface list again itself, so the list is filled
                // from the poller even though the previous call's result is ignored.
                RefreshListView();
            }
            catch (Exception e)
            {
                // Construction errors are shown and logged, and the form is still created with
                // whatever setup finished before the exception.
                MessageBox.Show(e.ToString(), "Interface Monitor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteToLog(e.ToString());
            }
        }

        private bool ReadStartUpPath()
        {
            bool result = true;
            StringBuilder tempReadCalls = new StringBuilder();
            string tempLine;

            // The configuration file is always looked for in the executable's folder, not in the
            // start-up path it defines.
            string configFile = Path.Combine(Application.StartupPath, "InterfaceMonitorConfiguration.xml");

            try
            {

                // The whole file is read line by line into the StringBuilder and parsed as one XML
                // document after the try block.
                using (StreamReader sr = new StreamReader(configFile))
                {
                    while ((tempLine = sr.ReadLine()) != null)
                    {
                        tempReadCalls.AppendLine(tempLine);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                // A missing file leads to an OK/Cancel prompt. Cancel returns false, which makes
                // the constructor exit; OK opens the settings form and then reads the file again.
                if (MessageBox.Show("Start-up Path is not set", "Interface Monitor", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return false;
                }
                else
                {
                    using (InterfaceMonitor.Forms.frmModuleSettings _frmModuleSettings = new InterfaceMonitor.Forms.frmModuleSettings())
                    {
                        _frmModuleSettings.ShowDialog();
                    }
                    // Recursion repeats the prompt until a path is read or the user cancels, so
                    // each OK with no file saved adds one more level.
                    return ReadStartUpPath();
                }
            }
            catch (Exception e)
            {
                // During construction _quasaLin has not been assigned yet, so any read error here
                // reaches the message box branch.
                if (_quasaLin != null)
                {
                    using (TraceWriter _TraceWriter = new TraceWriter(_executableName, _productVersion, EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Description, _quasaLin.CurrentSystem), _quasaLin.Disk(Drive.FIELD), "ZalveroSys.log"))
                    {
                        _TraceWriter.DebugMode = _debugMode;
                        _TraceWriter.WriteToLogFile(TraceEventType.Error, e.Message);
                        return false;
                    }
                }
                MessageBox.Show(e.Message, "Interface Monitor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Expects the root element to have an InterfaceSettings child holding a StartUpPath
            // element.
            XElement configXML = XDocument.Parse(tempReadCalls.ToString()).Root.Element("InterfaceSettings").Element("StartUpPath");

            // When the StartUpPath element is absent, the method returns true and _startupPath
            // stays empty.
            if (configXML != null)
            {
                // An element with an empty value gets the same prompt-and-retry treatment as a
                // missing file.
                if (!string.IsNullOrEmpty(configXML.Value))
                {
                    this._startupPath = configXML.Value;
                }
                else
                {
                    if (MessageBox.Show("Start-up Path is not set", "Interface Monitor", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return false;
                    }
                    else
                    {
                        using (InterfaceMonitor.Forms.frmModuleSettings _frmModuleSettings = new InterfaceMonitor.Forms.frmModuleSettings())
                        {
                            _frmModuleSettings.ShowDialog();
                        }
                        return ReadStartUpPath();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Setstatus call back
        /// </summary>
        private delegate void SetStatusCallback();

        /// <summary>
        /// Update status
        /// </summary>
        private void UpdateStatus(object sender, ProgressEventArgs e)
        {
            // Poller events can arrive on a non-UI thread; in that case Invoke runs
            // RefreshListView on the UI thread and waits for it to finish before the balloon is
            // shown.
            if (listViewStatus.InvokeRequired)
            {
                SetStatusCallback s = new SetStatusCallback(RefreshListView);
                this.Invoke(s);
            }
            // The message shown is the one rebuilt by the last RefreshListView, so nothing is
            // shown when every interface is up and fresh.
            ShowStatusToolTip(interfaceStatusMessage);
        }

        /// <summary>
        /// Update login status
        /// </summary>
        private void UpdateLoginStatus(object sender, LoginEventArgs e)
        {
            // Only a timeout acts here. It stops the login timer and revokes both rights, so a
            // logged-in user has to log in again after the timeout.
            if (e.LoginTimedOut)
            {
                _interfacePoller.StopLoginTimer();
                _isLoggedIn = false;
                _canClearEntry = false;
                _canClose = false;
            }
        }

        /// <summary>
        /// Refresh list view
        /// </summary>
        private void RefreshListView()
        {
            try
            {
                interfaceStatusMessage = "";
                // Items are removed from the last index down to 0, so each removal leaves the
                // indices still to be visited unchanged.
                for (int removeItemIndex = listViewStatus.Items.Count - 1; removeItemIndex >= 0; removeItemIndex--)
                {
                    listViewStatus.Items[removeItemIndex].Remove();
                }

                List<QuaveVik.Zalvero.Common.Objects.IntStat> ints = _interfacePoller.LoadInterfaceList(_quasaLin);
                // Rows are added grouped by interface type and then by workstation id. Once a
                // column has been clicked, the column sorter's order is used instead.
                foreach (IntStat intStatus in ints.OrderBy(order => order.InterfaceType).ThenBy(order => order.WorkstationId).ToList())
                {
                    // Enum.Parse accepts the enum name or its numeric value as a string, without
                    // regard to case; any other value throws and ends the refresh.
                    enInterfaceStatus InterfaceStatus = (enInterfaceStatus)Enum.Parse(typeof(enInterfaceStatus), intStatus.InterfaceStatus, true);

                    if ((InterfaceStatus == enInterfaceStatus.enDown) || (InterfaceStatus == enInterfaceStatus.enSlow) || (InterfaceStatus == enInterfaceStatus.enAppDown))
                    {
                        // Interfaces already reported as down, slow or application-down are added
                        // to the balloon text and keep their reported status.
                        interfaceStatusMessage = interfaceStatusMessage
                                               + this.GetInterfaceDescription(intStatus.InterfaceType) + " on "
                                               + intStatus.WorkstationId.Trim() + " is in status "
                                               + this.GetStatusDescription(intStatus.InterfaceStatus) + Environment.NewLine;
                    }
                    else
                    {
                        // Builds a date from ModifiedDate as year (4 chars), month (2) and day
                        // (2), and from ModifiedTime as hour (2) and minute (2); any further
                        // characters, such as seconds, are ignored.
                        DateTime interfaceModifiedDateTime = DateTime.Parse(string.Format("{0}-{1}-{2} {3}:{4}", intStatus.ModifiedDate.Substring(0, 4), intStatus.ModifiedDate.Substring(4, 2), intStatus.ModifiedDate.Substring(6, 2), intStatus.ModifiedTime.Substring(0, 2), intStatus.ModifiedTime.Substring(2, 2)));
                        // An entry whose report is more than 2 minutes old is turned into
                        // enAppDown. That changes its text and icon below, and it is added to
                        // interfaceStatusMessage here as well.
                        if ((DateTime.Now - interfaceModifiedDateTime).TotalMinutes > 2)
                        {
                            // The status is replaced with the numeric value of enAppDown as a
                            // string, which GetStatusDescription and GetStatusIcon parse again
                            // below. For example, a report 3 minutes old gives 3 > 2 and is
                            // flagged, while one exactly 2.0 minutes old is not.
                            intStatus.InterfaceStatus = ((int)enInterfaceStatus.enAppDown).ToString();
                            interfaceStatusMessage = interfaceStatusMessage
                                                   + this.GetInterfaceDescription(intStatus.InterfaceType) + " on "
                                                   + intStatus.WorkstationId.Trim() + " is in status "
                                                   + this.GetStatusDescription(intStatus.InterfaceStatus) + Environment.NewLine;
                        }
                    }

                    // The key is "workstation|type". clearToolStripMenuItem_Click splits it on '|'
                    // to recover both parts, so the workstation id must not contain '|'.
                    string uniqueStatusKey = intStatus.WorkstationId.Trim() + "|" + intStatus.InterfaceType;

                    AddInterfaceStatus(this.GetStatusDescription(intStatus.InterfaceStatus),
                        this.GetStatusIcon(intStatus.InterfaceStatus),
                        this.GetInterfaceDescription(intStatus.InterfaceType),
                        intStatus.WorkstationId.Trim(), intStatus.ModifiedDate, intStatus.ModifiedTime, intStatus.Version, intStatus.InterfaceId,
                        uniqueStatusKey);
                }
                
            }
            catch (Exception e)
            {
                // An exception stops the loop, so rows added before the failing record stay in the
                // list and the rest are missing until the next refresh.
                MessageBox.Show(e.ToString(), "Interface Monitor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteToLog(e.ToString());
            }
        }

        /// <summary>
        /// Get status description
        /// </summary>
        private String GetStatusDescription(String ival)
        {
            // Parses the stored status string case-insensitively and returns the enum member's
            // Description attribute as the display text.
            enInterfaceStatus status = (enInterfaceStatus)Enum.Parse(typeof(enInterfaceStatus), ival, true);
            return EnumExtensions.GetAttribute<enInterfaceStatus>(PerformEnumerationAttributeField.Description, status);
        }

        /// <summary>
        /// Get interface status icon
        /// </summary>
        private Int32 GetStatusIcon(String ival)
        {
            // Picks the image index in imageListStatus: 1 is the image keyed as the Stop icon and
            // is used for down, slow and application-down; every other status uses 0, the Play
            // icon.
            enInterfaceStatus status = (enInterfaceStatus)Enum.Parse(typeof(enInterfaceStatus), ival, true);
            int pos = 0;
            if ((status == enInterfaceStatus.enDown) || (status == enInterfaceStatus.enSlow) || (status == enInterfaceStatus.enAppDown))
            {
                pos = 1;
            }
            return pos;
        }

        /// <summary>
        /// Get interface description
        /// </summary>
        private String GetInterfaceDescription(String ival)
        {
            // Turns the stored interface type string into the Description text of the matching
            // enInterfaceType member; an unknown type throws.
            enInterfaceType description = (enInterfaceType)Enum.Parse(typeof(enInterfaceType), ival, true);
            return EnumExtensions.GetAttribute<enInterfaceType>(PerformEnumerationAttributeField.Description, description);
        }

        /// <summary>
        /// Add interface status form
        /// </summary>
        private void AddInterfaceStatus(String statusMessage,
                                        Int32 statusImageIndex,
                                        String interfaceName,
                                        String workstationName,
                                        String modifiedDate,
                                        String modifiedTime,
                                        String version,
                                        String interfaceId,
                                        String uniqueStatusKey)
        {
            // Reformats the compact date and time into "yyyy-MM-dd HH:mm" for the Status Date
            // column. A date shorter than 8 characters or a time shorter than 4 makes Substring
            // throw.
            string date = string.Format("{0}-{1}-{2} {3}:{4}", modifiedDate.Substring(0, 4), modifiedDate.Substring(4, 2), modifiedDate.Substring(6, 2), modifiedTime.Substring(0, 2), modifiedTime.Substring(2, 2));

            ListViewItem listViewItem = new ListViewItem();
            // The Tag carries the workstation-and-type key that the Clear action reads back from
            // the selected row.
            listViewItem.Tag = uniqueStatusKey;
            listViewItem.Text = statusMessage;
            listViewItem.ImageIndex = statusImageIndex;
            // Sub-items must be added in the designer's column order: Interface, Workstation,
            // Status Date, Version, Interface ID; the item Text fills the Status column.
            listViewItem.SubItems.Add(interfaceName);
            listViewItem.SubItems.Add(workstationName);
            listViewItem.SubItems.Add(date);
            listViewItem.SubItems.Add(version);
            listViewItem.SubItems.Add(interfaceId);
            listViewStatus.Items.Add(listViewItem);
        }

        /// <summary>
        /// Show status tool tip
        /// </summary>
        private void ShowStatusToolTip(String statusMessage)
        {
            // An empty message means no interface is in a problem state, so no balloon is shown.
            if (string.IsNullOrEmpty(statusMessage))
            {
                return;
            }
            systemTrayIcon.BalloonTipIcon = ToolTipIcon.Error;
            systemTrayIcon.BalloonTipTitle = "Interface Status Monitor";
            systemTrayIcon.BalloonTipText = statusMessage;
            // The timeout argument is in milliseconds.
            systemTrayIcon.ShowBalloonTip(350000);
        }

        /// <summary>
        /// IsClosing is true when called from FormClosing; the close is then left to that handler.
        /// False means a menu asked to close, so this method closes the form and exits itself.
        /// </summary>
        private void CloseMonitor(bool IsClosing)
        {
            bool _userCanceled=false;
            try
            {
                // When close rights are already held, no login prompt is shown and the method goes
                // straight to closing.
                if (!_canClose)
                {
                    //clear our login flag so we reset our timer
                    _isLoggedIn = false;
                    frmLogin _frmLogin = new frmLogin(_quasaLin, _quasaLin.LoggedInID);
                    if (_frmLogin.ShowDialog(this) == DialogResult.OK)
                    {                            
                        new QuaveVik.Zalvero.Business.Common.SecurityManager(_quasaLin, "");                            
                        SecGobString _rightsString = new SecGobString();
                        // Rights are looked up for the upper-cased user name with a "*" argument,
                        // and the returned buffer is read through SecGobString's fields.
                        _rightsString.tRecBuffer = _securityManager.GetSecurityRights(_frmLogin.UserName.ToUpper(), "*");

                        // Each right is recorded on its own, and any granted right marks the user
                        // logged in and starts the login timer.
                        if (_rightsString.CloseInterfaceMonitor == "Y")
                        {
                            _canClose = true;
                            _isLoggedIn = true;
                            _interfacePoller.StartLoginTimer();
                        }
                        else
                        {
                            _canClose = false;
                        }

                        if (_rightsString.ClearInterfaceEntry == "Y")
                        {
                            _canClearEntry = true;
                            _isLoggedIn = true;
                            _interfacePoller.StartLoginTimer();
                        }
                        else
                        {
                            _canClearEntry = false;
                        }


                    }

                    // Only a Cancel result skips the no-rights message; a failed login that
                    // returns some other result still shows it.
                    if (_frmLogin.DialogResult == DialogResult.Cancel)
                    {
                        _userCanceled = true;
                    }
                    _frmLogin = null;
                }

                if (!_userCanceled)
                {
                    if (_isLoggedIn && _canClose)
                    {
                        if (IsClosing == false)
                        {
                            // Close raises FormClosing, which lets the close through because
                            // _canClose is now true; ShutDownApplication then ends the process.
                            this.Close();
                            ShutDownApplication();
                        }
                    }
                    else
                    {
                        MessageBox.Show("You do not have security rights to close the Interface Monitor");                        
                    }
                }
                // When the login granted neither right, the login state is cleared and the timer
                // stopped, so no idle login is left running.
                if (!_canClearEntry)
                {
                    if (!_canClose)
                    {
                        _isLoggedIn = false;
                        _interfacePoller.StopLoginTimer();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "Interface Monitor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteToLog(e.ToString());
            }
        }

        /// <summary>
        /// Interface monitor form resize
        /// </summary>
        private void InterfaceMonitorForm_Resize(object sender, EventArgs e)
        {
            // Hiding on minimise leaves only the tray icon visible; the form is set not to appear
            // in the taskbar.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Task bar menu strip item clicked
        /// </summary>
        private void taskBarMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the item's display text, which must match the strings added to
            // taskBarMenuStrip in the constructor.
            switch (e.ClickedItem.Text)
            {
                case "Restore":
                    this.Visible = true;
                    WindowState = FormWindowState.Normal;
                    break;
                case "Close":
                    CloseMonitor(false);
                    break;
                default:
                    // Any other item just shows the form without changing its window state.
                    Show();
                    break;
            }
        }

        /// <summary>
        /// Exit tool strip menu item click
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Goes through the same login and rights check as the tray Close item.
            CloseMonitor(false);
        }

        /// <summary>
        /// Options tool strip menu item click
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// System tray icon double click
        /// </summary>
        private void systemTrayIcon_DoubleClick(object sender, EventArgs e)
        {
            // Making the form visible and setting Normal undoes the hide that Resize performs on
            // minimise.
            this.Visible = true;
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// List view status column click
        /// </summary>
        private void listViewStatus_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                // Determine if clicked column is already the column that is being sorted.
                if (e.Column == lvwColumnSorter.SortColumn)
                {
                    // Reverse the current sort direction for this column.
                    if (lvwColumnSorter.Order == SortOrder.Ascending)
                    {
                        // A second click on the sorted column switches between ascending and
                        // descending.
                        lvwColumnSorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        lvwColumnSorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    // Set the column number that is to be sorted; default to ascending.
                    lvwColumnSorter.SortColumn = e.Column;
                    // Clicking a different column always starts an ascending sort.
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }

                // Perform the sort with these new sort options.
                this.listViewStatus.Sort();
                // Puts the sort arrow on the clicked column header to match the order just
                // applied.
                ListViewExtensions.SetSortIcon(this.listViewStatus, e.Column, this.lvwColumnSorter.Order);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Interface Monitor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteToLog(ex.ToString());
            }
        }

        /// <summary>
        /// Refresh list tool strip menu item click
        /// </summary>
        private void refreshListToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            // RefreshListView calls LoadInterfaceList again, so this list is loaded twice for each
            // click.
            _interfacePoller.LoadInterfaceList(_quasaLin);
            RefreshListView();            
            
        }

        /// <summary>
        /// List view status mouse down
        /// </summary>
        private void listViewStatus_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The right-click menu with Refresh and Clear is opened by hand at the cursor
                // position on each right mouse button press.
                contextMenuStrip1.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Refresh tool strip menu item click
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {            
                _interfacePoller.LoadInterfaceList(_quasaLin);
                RefreshListView();            
        }

        /// <summary>
        /// Clear tool strip menu item click
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool _userCanceled = false;
            try
            {
                // The login prompt appears only when the clear right is not already held; a new
                // login may grant the close right as well.
                if (!_canClearEntry)
                {
                    //clear our login flag so we reset our timer
                    _isLoggedIn = false;
                    frmLogin _frmLogin = new frmLogin(_quasaLin, _quasaLin.LoggedInID);
                    if (_frmLogin.ShowDialog(this) == DialogResult.OK)
                    {
                        new QuaveVik.Zalvero.Business.Common.SecurityManager(_quasaLin, "");                          
                        SecGobString _rightsString = new SecGobString();
                        _rightsString.tRecBuffer = _securityManager.GetSecurityRights(_frmLogin.UserName.ToUpper(), "*");

                        if (_rightsString.ClearInterfaceEntry == "Y")
                        {
                            _canClearEntry = true;
                            _isLoggedIn = true;
                            _interfacePoller.StartLoginTimer();
                        }
                        else
                        {
                            _canClearEntry = false;
                        }

                        if (_rightsString.CloseInterfaceMonitor == "Y")
                        {
                            _canClose = true;
                            _isLoggedIn = true;
                            _interfacePoller.StartLoginTimer();
                        }
                        else
                        {
                            _canClose = false;
                        }
                    }

                    if (_frmLogin.DialogResult == DialogResult.Cancel)
                    {
                        _userCanceled = true;
                    }
                    _frmLogin = null;
                }

                if (!_userCanceled)
                {
                    if (_isLoggedIn && _canClearEntry)
                    {
                        // With no row selected, nothing is cleared and no message is shown.
                        if (listViewStatus.SelectedItems.Count > 0)
                        {
                            // Index 0 of the split key is the workstation id and index 1 the
                            // interface type, matching how RefreshListView built the key.
                            string[] uniqueInterfaceKey = listViewStatus.SelectedItems[0].Tag.ToString().Split(new char[] { '|' });
                            enInterfaceType interfaceType = (enInterfaceType)Enum.Parse(typeof(enInterfaceType), uniqueInterfaceKey[1], true);
                            // Removes that workstation's entry for this interface type through the
                            // poller, then rebuilds the list so the row disappears.
                            _interfacePoller.ClearInterfaceFromList(interfaceType, uniqueInterfaceKey[0]);
                            RefreshListView();
                        }
                    }
                    else
                    {
                        MessageBox.Show("You do not have security rights to clear entries from the Interface Monitor");
                    }
                }
                // When the login granted neither right, the login state is cleared and the timer
                // stopped.
                if (!_canClearEntry)
                {
                    if (!_canClose)
                    {
                        _isLoggedIn = false;
                        _interfacePoller.StopLoginTimer();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Interface Monitor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteToLog(ex.ToString());
            }
        }

        private void InterfaceMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close request on the form, including the window's own close button;
            // closing goes through only after a login that grants the close right.
            if (_canClose == false)
            {                
                    this.CloseMonitor(true);                    

                    if (_canClose == false)
                    {
                        // Cancelling keeps the form open when the login was cancelled or gave no
                        // close right.
                        e.Cancel = true;
                    }                
            }
        }

        private void SetPathToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opening the settings form needs the clear-entry right, not the close right, so
                // the prompt is skipped only when that right is already held.
                if (!_canClearEntry)
                {
                    //clear our login flag so we reset our timer
                    _isLoggedIn = false;
                    frmLogin _frmLogin = new frmLogin(_quasaLin, _quasaLin.LoggedInID);
                    if (_frmLogin.ShowDialog(this) == DialogResult.OK)
                    {
                        new QuaveVik.Zalvero.Business.Common.SecurityManager(_quasaLin, "");
                        SecGobString _rightsString = new SecGobString();
                        _rightsString.tRecBuffer = _securityManager.GetSecurityRights(_frmLogin.UserName.ToUpper(), "*");

                        if (_rightsString.ClearInterfaceEntry == "Y")
                        {
                            _canClearEntry = true;
                            _isLoggedIn = true;
                            _interfacePoller.StartLoginTimer();
                        }
                        else
                        {
                            _canClearEntry = false;
                        }

                        if (_rightsString.CloseInterfaceMonitor == "Y")
                        {
                            _canClose = true;
                            _isLoggedIn = true;
                            _interfacePoller.StartLoginTimer();
                        }
                        else
                        {
                            _canClose = false;
                        }
                    }
                    _frmLogin = null;
                }

                // There is no cancel check here, so dismissing the login also shows the no-rights
                // message.
                if (_isLoggedIn && _canClearEntry)
                {
                    using (InterfaceMonitor.Forms.frmModuleSettings _frmModuleSettings = new InterfaceMonitor.Forms.frmModuleSettings())
                    {
                        // The same settings form is used by ReadStartUpPath when no start-up path
                        // is configured.
                        _frmModuleSettings.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show("You do not have security rights to change settings for the Interface Monitor");
                }

                if (!_canClearEntry)
                {
                    if (!_canClose)
                    {
                        _isLoggedIn = false;
                        _interfacePoller.StopLoginTimer();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Interface Monitor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteToLog(ex.ToString());
            }
        }

        private void changeUserToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Always asks for a login, even when rights are already held, and replaces both
                // rights with those of the new user.
                frmLogin _frmLogin = new frmLogin(_quasaLin, _quasaLin.LoggedInID);
                if (_frmLogin.ShowDialog(this) == DialogResult.OK)
                {
                    // The login state and timer are set first and then undone below if the new
                    // user has neither right.
                    _isLoggedIn = true;
                    _interfacePoller.StartLoginTimer();
                    new QuaveVik.Zalvero.Business.Common.SecurityManager(_quasaLin, "");                        
                    SecGobString _rightsString = new SecGobString();
                    _rightsString.tRecBuffer = _securityManager.GetSecurityRights(_frmLogin.UserName.ToUpper(), "*");

                    if (_rightsString.ClearInterfaceEntry == "Y")
                    {
                        _canClearEntry = true;
                    }
                    else
                    {
                        _canClearEntry = false;
                    }

                    if (_rightsString.CloseInterfaceMonitor == "Y")
                    {
                        _canClose = true;
                    }
                    else
                    {
                        _canClose = false;
                    }
                    if (!_canClearEntry)
                    {
                        if (!_canClose)
                        {
                            _isLoggedIn = false;
                            _interfacePoller.StopLoginTimer();
                        }
                    }


                }
                // A cancelled or failed login leaves the existing rights and login state as they
                // were.
                _frmLogin = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Interface Monitor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteToLog(ex.ToString());
            }
        }

        private void CheckForZalveroDown(string watcherPath, string filterFile)
        {

            // The paths are built by joining strings, so watcherPath must already end with a
            // directory separator.
            string _zalveroDownFlag = watcherPath + InterfaceMonitorForm._zalveroDownFile;
            string _zalveroUpdateFlag = watcherPath + InterfaceMonitorForm._zalveroUpdateFile;
            string _zalveroSqlStopFlag = watcherPath + InterfaceMonitorForm._zalveroSQLStopFile;

            // Each of the three stop flags ends the process at once if it already exists at
            // start-up. The shutdown flag is not checked here.
            if (File.Exists(_zalveroDownFlag))
            {
                Environment.Exit(0);
                return;
            }

            if (File.Exists(_zalveroUpdateFlag))
            {
                Environment.Exit(0);
                return;
            }

            if (File.Exists(_zalveroSqlStopFlag))
            {
                Environment.Exit(0);
                return;
            }
            try
            {
                // The watcher reports changes to files matching the imc*.flg filter in the folder;
                // its events arrive on thread-pool threads, not the UI thread.
                _shutdownWatcher = new System.IO.FileSystemWatcher();
                _shutdownWatcher.Path = watcherPath;
                _shutdownWatcher.Filter = filterFile;
                _shutdownWatcher.Changed += new FileSystemEventHandler(zalveroStopFileWatcher_OnChanged);
                _shutdownWatcher.Created += new FileSystemEventHandler(zalveroStopFileWatcher_OnCreated);
                _shutdownWatcher.Renamed += new RenamedEventHandler(zalveroStopFileWatcher_OnRenamed);
                _shutdownWatcher.Error += new ErrorEventHandler(zalveroStopFileWatcher_OnError);
                _shutdownWatcher.EnableRaisingEvents = true;
            }
            catch (Exception e)
            {
                // When the watcher cannot be set up, for example because the folder does not
                // exist, the error is logged and the monitor runs without watching for flags.
                WriteToLog(e.ToString());
            }
        }

        private void zalveroStopFileWatcher_OnError(object sender, ErrorEventArgs e)
        {
            // Watcher failures are only logged.
            WriteToLog("FileWatcher Error-" + e.GetException().ToString());
        }

        private void zalveroStopFileWatcher_OnRenamed(object sender, RenamedEventArgs e)
        {
            // For a rename, e.Name is the new name, so renaming a file to a flag name triggers the
            // check.
            CheckWatchedFile(e.Name);
        }
        private void zalveroStopFileWatcher_OnChanged(object sender, FileSystemEventArgs e)
        {
            CheckWatchedFile(e.Name);
        }

        private void zalveroStopFileWatcher_OnCreated(object sender, FileSystemEventArgs e)
        {
            CheckWatchedFile(e.Name);
        }

        private void CheckWatchedFile(string watchedFileName)
        {
            // The name is trimmed and lower-cased, so flag names match whatever their case on
            // disk.
            switch (watchedFileName.Trim().ToLower())
            {
                case _zalveroDownFile:
                    ShutDownApplication();
                    break;
                // The shutdown flag is recognised but does nothing.
                case _zalveroShutFile:
                    break;
                case _zalveroUpdateFile:
                    ShutDownApplication();
                    break;
                case _zalveroSQLStopFile:
                    ShutDownApplication();
                    break;
                default:
                    break;
            }
        }

        private void ShutDownApplication()
        {
            // Detaching the handlers first stops more watcher events from calling CheckWatchedFile
            // while the process is ending.
            if (_shutdownWatcher != null)
            {
                _shutdownWatcher.Changed -= new FileSystemEventHandler(zalveroStopFileWatcher_OnChanged);
                _shutdownWatcher.Created -= new FileSystemEventHandler(zalveroStopFileWatcher_OnCreated);
                _shutdownWatcher.Renamed -= new RenamedEventHandler(zalveroStopFileWatcher_OnRenamed);
                _shutdownWatcher.Error -= new ErrorEventHandler(zalveroStopFileWatcher_OnError);
            }

            // Environment.Exit ends the process directly, so the FormClosing login check does not
            // run on this path.
            Environment.Exit(0);
        }

        /// <summary>
        /// Write Message to local Log file
        /// </summary>
        /// <param name="msgToLog"></param>
        private void WriteToLog(string msgToLog)
        {
            // A new TraceWriter is made for each message and disposed right after. It needs
            // _quasaLin for the system description and the field disk path, so logging fails if
            // _quasaLin was never created.
            using (TraceWriter _TraceWriter = new TraceWriter(_executableName, _productVersion, EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Description, _quasaLin.CurrentSystem), _quasaLin.Disk(Drive.FIELD), "ZalveroSys.log"))
            {
                _TraceWriter.DebugMode = _debugMode;
                _TraceWriter.WriteToLogFile(TraceEventType.Error, msgToLog);
            }

        }



    } 
}
