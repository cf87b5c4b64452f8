/*
 * Runs a single-instance Windows Forms console that lives in the notification area and manages
 * device connection groups described by XML files. Main checks for another copy of the same
 * executable. It stores the data path from the first argument, or a fixed path, in settings and
 * process environment variables, then runs the form. The constructor starts an interface status
 * poller, removes placeholder files, upgrades and prunes the XML definition files, and creates the
 * trace and start/stop screens. It then auto-starts connection groups whose files ask for it,
 * first settling groups that share a port. Menu clicks swap screens into the right-hand panel, and
 * a small group box reads and saves rebid settings through btrieveManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

using RemoteConnectionManager.ConsoleMenu;
using RemoteConnectionManager.Connections.Manager;
using RemoteConnectionManager.Connections.Screens;
using RemoteConnectionManager.DatabaseManagers.Btrieve;
using RemoteConnectionManager.EventArgs;
using RemoteConnectionManager.Helpers;
using RemoteConnectionManager.Properties;
using RemoteConnectionManager.Screens.Manager;
using RemoteConnectionManager.TraceConsole;
using RemoteConnectionManager.WeakEvents;

using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;


namespace RemoteConnectionManager.Console {
    /// <summary>
    /// Must be constructed only after Main has set the static diskdatPath, because the constructor
    /// reads it for the title bar, the QuasaLin instance and the PathLog line.
    /// </summary>
    public class RCMConsole : Form {
        #region Main

        /// <summary>
        /// Cached so Main can attach the unhandled-exception handler before doing anything else.
        /// </summary>
        private static AppDomain currentDomain = AppDomain.CurrentDomain;
        /// <summary>
        /// Full path of the file cleanupXMLFiles loaded last; every Save in that method writes back
        /// to this path, so it is reassigned right after each Load and before any Save on that
        /// document.
        /// </summary>
        private static string currentlyLoadedXMLDoc = string.Empty;
        /// <summary>
        /// One document shared by StartAnyAutoStartConnections and DeactivateConnection; each Load
        /// replaces its whole content, so one method must finish with a file before the other loads
        /// another.
        /// </summary>
        private static XmlDocument xmlDoc = new XmlDocument();

        /// <summary>
        /// Native call used to bring the already running copy's main window to the front when a
        /// second copy is started.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern IntPtr SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Shows the full ToString text of any exception that reaches the application domain
        /// unhandled, which includes its type, message and stack trace.
        /// </summary>
        private static void UnhandledApplicationErrorHandler(object sender, UnhandledExceptionEventArgs args) {
            var ex = (Exception)(args.ExceptionObject);
            MessageBox.Show("unhandled application error caught : " + ex.ToString());
        }

        [STAThread]
        private static void Main(string[] args) {
            // Hooked first, so exceptions thrown during the duplicate-instance check and form
            // construction are reported too.
            currentDomain.UnhandledException += UnhandledApplicationErrorHandler;
            // When another copy is found, no form is created, so Main returns and this process
            // ends while the earlier copy keeps running.
            if (AppIsAlreadyRunning())
            {
                Application.Exit();
            }
            else
            {
                // The first argument is the data root. It is saved in settings for btrieveManager
                // and exported as three environment variables, two of which point at its MPSDATA
                // subfolder: an argument C:\Data gives C:\Data\MPSDATA.
                if (args.Length != 0) {
                    diskdatPath = args[0].ToString();
                    Settings.Default.DiskDatPath = diskdatPath;
                    Environment.SetEnvironmentVariable(EnvVarExeRunningPath, diskdatPath);
                    Environment.SetEnvironmentVariable(EnvVarExeDataPath, diskdatPath + "\\MPSDATA");
                    Environment.SetEnvironmentVariable(EnvVarAgencyPath, diskdatPath + "\\MPSDATA");

                    // Visual styles and the text rendering default are set before the form is
                    // constructed, because the rendering default must be chosen before any window
                    // is created.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new RCMConsole());
                }
                else {
                    // Without arguments a fixed path is used, with the same settings and
                    // environment setup as the branch above.
                    diskdatPath = @"C:\TestSystems\Complete\Mps\";
                    Settings.Default.DiskDatPath = diskdatPath;
                    Environment.SetEnvironmentVariable(EnvVarExeRunningPath, diskdatPath);
                    Environment.SetEnvironmentVariable(EnvVarExeDataPath, diskdatPath + "\\MPSDATA");
                    Environment.SetEnvironmentVariable(EnvVarAgencyPath, diskdatPath + "\\MPSDATA");
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new RCMConsole());
                }
            }
        }

        /// <summary>
        /// Looks for processes with the same process name but a different ID and compares their
        /// executable paths case-insensitively, so a same-named program from another folder does
        /// not count. On a match it raises that process's main window and returns true; otherwise
        /// it returns false.
        /// </summary>
        private static bool AppIsAlreadyRunning() {
            var thisProc = Process.GetCurrentProcess();
            Process[] otherProcs;

            otherProcs = Process.GetProcessesByName(thisProc.ProcessName);

            foreach (Process p in otherProcs) {
                if (p.Id != thisProc.Id) {
                    if (p.MainModule.FileName.ToLower().Equals(thisProc.MainModule.FileName.ToLower())) {
                        SetForegroundWindow(p.MainWindowHandle);
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Container that owns the NotifyIcon and ContextMenuStrip created in InitializeComponent,
        /// so disposing it releases both.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Lets Dispose run its cleanup once even if it is called again.
        /// </summary>
        private bool _isDisposed;
        private StatusStrip bottomStatusStrip;
        private SplitContainer consoleSplitContainer;
        private Panel managerConsole;
        private Panel menuConsole;
        private StatusStrip topStatusStrip;
        /// <summary>
        /// Tray icon through which the hidden form is restored or closed.
        /// </summary>
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem closeMenuItem;
        private ToolStripMenuItem restoreMenuItem;
        private ToolStripStatusLabel menuItemSelectedLabel;
        private Label startupLabel;

        /// <summary>
        /// The order matters. Controls exist before the menu is added, and the poller reports
        /// starting before the slow file work. The XML files are cleaned before connection groups
        /// are loaded, and both screens exist before auto-start groups are handed to
        /// startStopConnection.
        /// </summary>
        public RCMConsole() {
            InitializeComponent();
            // Every screen switch goes through this menu event and OnMenuClicked.
            rcmMenu.MenuItemClicked += OnMenuClicked;

            menuConsole.Controls.Add(rcmMenu);

            // Appends the data path to the designer title, e.g. "911 Gateway " + " " + "C:\Data"
            // gives "911 Gateway  C:\Data".
            Text = Text + " " + diskdatPath;
            _quasaLin = new QuasaLin(diskdatPath);
            _interfacePoller = new InterfacePoller(_quasaLin);
            // The poller reports this interface's status. It is marked as starting and its timer
            // runs before the long startup steps below, and OnCloseClick later sets it to down.
            _interfacePoller.InterfaceType = enInterfaceType.enit911;
            // AssemblyInfo is disposable, so it is wrapped in using; only the running assembly's
            // file version is copied out.
            using (var assemblyInfo = new AssemblyInfo(Assembly.GetExecutingAssembly())) {
                _interfacePoller.InterfaceVersion = assemblyInfo.FileVersion;
            }

            _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISStarting);
            _interfacePoller.StartTimer();

            /* need to instantiate path manager to see if custom file already exists */
            paths = new PathManager();

            /* delete any Dummy.txt files created by SVN commit */
            DeleteAllDummyFiles();

            /* if the xml files are at the old revision (missing the
             * Name, Description, Type and AutoStart Attributes)
             * then routine adds attributes and default values to them */
            cleanupXMLFiles();

            _eventBoard = new EventBoard();
            // Connection groups are loaded after cleanupXMLFiles, so they are read with the
            // repaired attributes.
            ConnectionManager.LoadConnectionGroups();

            // Log tracing is switched on only when a file named RCM.ON exists in the startup
            // folder; its content is not read.
            if (File.Exists(Application.StartupPath + @"\RCM.ON")) { autoTrace = true; }

            traceConnection = new TraceConnection(autoTrace, _eventBoard);

            // Reading Handle forces the control's window handle to be created now, while the
            // control is not yet shown; the value itself is not used.
            var handle = traceConnection.Handle;

            if (autoTrace && traceConnection != null)
                traceConnection.WriteToLogPublic(string.Format("{0} : {1} - {2}", "AUTOTRACE:: Remote connection manager started", "Date/Time", DateTime.Now.ToString()));

            /* start the device connections that the agency deemed necessary, but
             * first start the StartStopConnections window so that it creates its
             * objects, so when you get that startup message all those files are there
             * to read */
            startStopConnection = new StartStopConnection(traceConnection, autoTrace, _eventBoard);
            // Same forced handle creation for the start/stop screen, done before any auto-start
            // request is sent to it.
            var handle2 = startStopConnection.Handle;
            // Listed after cleanupXMLFiles, which may have deleted files, so
            // StartAnyAutoStartConnections only sees what remains in the custom device folder.
            fileInfo = FileManager.GetFilenames(paths.CustomDevicePath);

            /* retrieve and start all the device connections that the agency has listed as
             * an auto startup device connection */
            StartAnyAutoStartConnections();

            /* see if user has checked any devices to autostart on startup */
            if (ConnectionManager.serialPortConnections.Count == 0 && DefaultID != string.Empty) {
                startStopConnection.AutoStartConnections(DefaultID, "");
            }

            // Appends a path line only when PathLog.txt already exists in the base directory; the
            // file is never created here.
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt")) {
                using (var sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "PathLog.txt", true)) {
                    sw.WriteLine(DateTime.Now.ToString() + " - INFO [RCMCONSOLE][diskdatPath] : " + diskdatPath);
                }
            }
            // Runs after InitializeComponent, so the rebid controls exist to receive the stored
            // values.
            LoadReBidSettings();
        }

        /// <summary>
        /// Static repair pass over the definition folders. Custom device files get their
        /// ConnectionGroup root attributes filled in. Field elements under Database in four folders
        /// get three empty attributes. Then generated .xml files in the default folders and some
        /// fixed-name custom files are deleted. Each change is saved at once, so one file may be
        /// written several times.
        /// </summary>
        public static void cleanupXMLFiles() {
            string origType = string.Empty;
            var ss = new PathManager();

            /* go find all the .xml files in the Custom\Device folder and
             * make sure they have the required attributes and default values
             * these files are editable by the client, so if the clients files
             * are saved in the old format they will error out without the new
             * file format */

            foreach (var fi in FileManager.GetFilenames(ss.CustomDevicePath)) {
                // A .default file carries a double extension. For example, "Phone.xml.default"
                // loses ".default" and then ".xml" to give "Phone", while "Phone.xml" gives
                // "Phone". That name becomes the ID when ID is missing or empty.
                if (fi.Extension.ToString() == ".xml" || fi.Extension.ToString() == ".default") {
                    if (fi.Extension.ToString() == ".default") {
                        // split off the .xml
                        origType = Path.GetFileNameWithoutExtension(fi.Name);
                        // split off the .default
                        origType = Path.GetFileNameWithoutExtension(origType);
                    }
                    else {
                        origType = Path.GetFileNameWithoutExtension(fi.Name);
                    }

                    var xd = new XmlDocument();
                    // Folder and file name are joined by plain concatenation. A file that is not
                    // well-formed XML makes Load throw, and nothing here catches it, so the pass
                    // and the constructor stop.
                    xd.Load(ss.CustomDevicePath + fi.Name);
                    currentlyLoadedXMLDoc = ss.CustomDevicePath + fi.Name;
                    if (xd.HasChildNodes) {
                        // The absolute path matches only when the root element itself is
                        // ConnectionGroup; other roots skip this attribute repair but still get
                        // the Field repair below.
                        XmlNode cgxNode = xd.DocumentElement.SelectSingleNode("/ConnectionGroup");
                        if (cgxNode != null) {
                            // check for missing ID Attribute
                            if (cgxNode.Attributes.GetNamedItem("ID") == null) {
                                var attrID = xd.CreateAttribute("ID");
                                attrID.Value = origType;
                                cgxNode.Attributes.Append(attrID);
                                xd.Save(currentlyLoadedXMLDoc);
                            }
                                // check for empty ID Attribute
                            else if (cgxNode.Attributes.GetNamedItem("ID").Value == string.Empty) {
                                cgxNode.Attributes.GetNamedItem("ID").Value = origType;
                                xd.Save(currentlyLoadedXMLDoc);
                            }

                            // Description is added only when missing; an existing empty
                            // Description is left as it is.
                            if (cgxNode.Attributes.GetNamedItem("Description") == null) {
                                var attrDesc = xd.CreateAttribute("Description");
                                attrDesc.Value = "";
                                cgxNode.Attributes.Append(attrDesc);
                                xd.Save(currentlyLoadedXMLDoc);
                            }

                            // check for missing ConnectionType Attribute
                            if (cgxNode.Attributes.GetNamedItem("Type") == null) {
                                var attrType = xd.CreateAttribute("Type");
                                attrType.Value = "E911Connection";
                                cgxNode.Attributes.Append(attrType);
                                xd.Save(currentlyLoadedXMLDoc);
                            }
                                // check for empty ConnectionType Attribute
                            else if (cgxNode.Attributes.GetNamedItem("Type").Value == string.Empty) {
                                cgxNode.Attributes.GetNamedItem("Type").Value = "E911Connection";
                                xd.Save(currentlyLoadedXMLDoc);
                            }
                            // check for missing Autostart Attribute
                            if (cgxNode.Attributes.GetNamedItem("AutoStart") == null) {
                                var attrAutoStart = xd.CreateAttribute("AutoStart");
                                attrAutoStart.Value = "false";
                                cgxNode.Attributes.Append(attrAutoStart);
                                xd.Save(currentlyLoadedXMLDoc);
                            }
                                // check for empty AutoStart Attribute
                            else if (cgxNode.Attributes.GetNamedItem("AutoStart").Value == string.Empty) {
                                cgxNode.Attributes.GetNamedItem("AutoStart").Value = "false";
                                xd.Save(currentlyLoadedXMLDoc);
                            }

                            // AutoSpawn is read later by StartAnyAutoStartConnections to choose
                            // the parser type, so a default here makes that lookup succeed.
                            if (cgxNode.Attributes.GetNamedItem("AutoSpawn") == null) {
                                var attrAutoStart = xd.CreateAttribute("AutoSpawn");
                                attrAutoStart.Value = "false";
                                cgxNode.Attributes.Append(attrAutoStart);
                                xd.Save(currentlyLoadedXMLDoc);
                            }
                            else if (cgxNode.Attributes.GetNamedItem("AutoSpawn").Value == string.Empty) {
                                cgxNode.Attributes.GetNamedItem("AutoSpawn").Value = "false";
                                xd.Save(currentlyLoadedXMLDoc);
                            }
                            // check for missing IsActive Attribute
                            if (cgxNode.Attributes.GetNamedItem("IsActive") == null) {
                                var attrIsActive = xd.CreateAttribute("IsActive");
                                attrIsActive.Value = "false";
                                cgxNode.Attributes.Append(attrIsActive);
                                xd.Save(currentlyLoadedXMLDoc);
                            }
                                // check for empty IsActive Attribute
                            else if (cgxNode.Attributes.GetNamedItem("IsActive").Value == string.Empty) {
                                cgxNode.Attributes.GetNamedItem("IsActive").Value = "false";
                                xd.Save(currentlyLoadedXMLDoc);
                            }
                        }
                    }

                    // Runs for every .xml or .default file whatever its root. descendant::Database
                    // finds a Database element anywhere in the document, and each of its Field
                    // children gets IncludeStartColumn, IncludeLength and IsEmpty added as empty
                    // strings when missing; existing values are never changed.
                    if (xd.DocumentElement.SelectSingleNode("/descendant::Database") != null) {
                        XmlNodeList columnNodes = xd.DocumentElement.SelectNodes("/descendant::Database/Field");
                        if (columnNodes != null) {
                            foreach (XmlNode columnNode in columnNodes) {
                                // check for missing IncludeStartColumn Attribute
                                if (columnNode.Attributes.GetNamedItem("IncludeStartColumn") == null) {
                                    var attrIncludeStartCol = xd.CreateAttribute("IncludeStartColumn");
                                    attrIncludeStartCol.Value = "";
                                    columnNode.Attributes.Append(attrIncludeStartCol);
                                    xd.Save(currentlyLoadedXMLDoc);
                                }
                                // check for missing IncludeLength Attribute
                                if (columnNode.Attributes.GetNamedItem("IncludeLength") == null) {
                                    var attrIncludeLenght = xd.CreateAttribute("IncludeLength");
                                    attrIncludeLenght.Value = "";
                                    columnNode.Attributes.Append(attrIncludeLenght);
                                    xd.Save(currentlyLoadedXMLDoc);
                                }
                                // check for missing IsEmpty Attribute
                                if (columnNode.Attributes.GetNamedItem("IsEmpty") == null) {
                                    var attrIsEmpty = xd.CreateAttribute("IsEmpty");
                                    attrIsEmpty.Value = "";
                                    columnNode.Attributes.Append(attrIsEmpty);
                                    xd.Save(currentlyLoadedXMLDoc);
                                }
                            }
                        }
                    }
                }
            }

            // Same Field repair for .default files in the default device folder; plain .xml files
            // there are deleted further down instead.
            foreach (var fi in FileManager.GetFilenames(ss.DefaultDevicePath)) {
                if (fi.Extension.ToString() == ".default") {
                    var xd = new XmlDocument();
                    xd.Load(ss.DefaultDevicePath + fi.Name);
                    currentlyLoadedXMLDoc = ss.DefaultDevicePath + fi.Name;
                    if (xd.HasChildNodes) {
                        if (xd.DocumentElement.SelectSingleNode("/descendant::Database") != null) {
                            XmlNodeList columnNodes = xd.DocumentElement.SelectNodes("/descendant::Database/Field");
                            if (columnNodes != null) {
                                foreach (XmlNode columnNode in columnNodes) {
                                    // check for missing IncludeStartColumn Attribute
                                    if (columnNode.Attributes.GetNamedItem("IncludeStartColumn") == null) {
                                        var attrIncludeStartCol = xd.CreateAttribute("IncludeStartColumn");
                                        attrIncludeStartCol.Value = "";
                                        columnNode.Attributes.Append(attrIncludeStartCol);
                                        xd.Save(currentlyLoadedXMLDoc);
                                    }
                                    // check for missing IncludeLength Attribute
                                    if (columnNode.Attributes.GetNamedItem("IncludeLength") == null) {
                                        var attrIncludeLenght = xd.CreateAttribute("IncludeLength");
                                        attrIncludeLenght.Value = "";
                                        columnNode.Attributes.Append(attrIncludeLenght);
                                        xd.Save(currentlyLoadedXMLDoc);
                                    }
                                    // check for missing IsEmpty Attribute
                                    if (columnNode.Attributes.GetNamedItem("IsEmpty") == null) {
                                        var attrIsEmpty = xd.CreateAttribute("IsEmpty");
                                        attrIsEmpty.Value = "";
                                        columnNode.Attributes.Append(attrIsEmpty);
                                        xd.Save(currentlyLoadedXMLDoc);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Same Field repair for .default files in the default database folder.
            foreach (var fi in FileManager.GetFilenames(ss.DefaultDatabasePath)) {
                if (fi.Extension.ToString() == ".default") {
                    var xd = new XmlDocument();
                    xd.Load(ss.DefaultDatabasePath + fi.Name);
                    currentlyLoadedXMLDoc = ss.DefaultDatabasePath + fi.Name;
                    if (xd.HasChildNodes) {
                        if (xd.DocumentElement.SelectSingleNode("/descendant::Database") != null) {
                            XmlNodeList columnNodes = xd.DocumentElement.SelectNodes("/descendant::Database/Field");
                            if (columnNodes != null) {
                                foreach (XmlNode columnNode in columnNodes) {
                                    // check for missing IncludeStartColumn Attribute
                                    if (columnNode.Attributes.GetNamedItem("IncludeStartColumn") == null) {
                                        var attrIncludeStartCol = xd.CreateAttribute("IncludeStartColumn");
                                        attrIncludeStartCol.Value = "";
                                        columnNode.Attributes.Append(attrIncludeStartCol);
                                        xd.Save(currentlyLoadedXMLDoc);
                                    }
                                    // check for missing IncludeLength Attribute
                                    if (columnNode.Attributes.GetNamedItem("IncludeLength") == null) {
                                        var attrIncludeLenght = xd.CreateAttribute("IncludeLength");
                                        attrIncludeLenght.Value = "";
                                        columnNode.Attributes.Append(attrIncludeLenght);
                                        xd.Save(currentlyLoadedXMLDoc);
                                    }
                                    // check for missing IsEmpty Attribute
                                    if (columnNode.Attributes.GetNamedItem("IsEmpty") == null) {
                                        var attrIsEmpty = xd.CreateAttribute("IsEmpty");
                                        attrIsEmpty.Value = "";
                                        columnNode.Attributes.Append(attrIsEmpty);
                                        xd.Save(currentlyLoadedXMLDoc);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Same Field repair in the custom database folder, for both .xml and .default files.
            foreach (var fi in FileManager.GetFilenames(ss.CustomDatabasePath)) {
                if (fi.Extension.ToString() == ".xml" || fi.Extension.ToString() == ".default") {
                    var xd = new XmlDocument();
                    xd.Load(ss.CustomDatabasePath + fi.Name);
                    currentlyLoadedXMLDoc = ss.CustomDatabasePath + fi.Name;
                    if (xd.HasChildNodes) {
                        if (xd.DocumentElement.SelectSingleNode("/descendant::Database") != null) {
                            XmlNodeList columnNodes = xd.DocumentElement.SelectNodes("/descendant::Database/Field");
                            if (columnNodes != null) {
                                foreach (XmlNode columnNode in columnNodes) {
                                    // check for missing IncludeStartColumn Attribute
                                    if (columnNode.Attributes.GetNamedItem("IncludeStartColumn") == null) {
                                        var attrIncludeStartCol = xd.CreateAttribute("IncludeStartColumn");
                                        attrIncludeStartCol.Value = "";
                                        columnNode.Attributes.Append(attrIncludeStartCol);
                                        xd.Save(currentlyLoadedXMLDoc);
                                    }
                                    // check for missing IncludeLength Attribute
                                    if (columnNode.Attributes.GetNamedItem("IncludeLength") == null) {
                                        var attrIncludeLenght = xd.CreateAttribute("IncludeLength");
                                        attrIncludeLenght.Value = "";
                                        columnNode.Attributes.Append(attrIncludeLenght);
                                        xd.Save(currentlyLoadedXMLDoc);
                                    }
                                    // check for missing IsEmpty Attribute
                                    if (columnNode.Attributes.GetNamedItem("IsEmpty") == null) {
                                        var attrIsEmpty = xd.CreateAttribute("IsEmpty");
                                        attrIsEmpty.Value = "";
                                        columnNode.Attributes.Append(attrIsEmpty);
                                        xd.Save(currentlyLoadedXMLDoc);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // to move up to the new 4.3 revision, need to setup the connection level cleanly
            // so delete all the system created default files from the .Default folders
            foreach (var fi in FileManager.GetFilenames(ss.DefaultDevicePath)) {
                // The patched .default files are kept, while every .xml file in the default
                // device, parser, database and table folders is removed.
                if (fi.Extension.ToString() == ".xml") {
                    FileManager.DeleteFile(ss.DefaultDevicePath + fi.Name);
                }
            }
            foreach (var fi in FileManager.GetFilenames(ss.DefaultParserPath)) {
                if (fi.Extension.ToString() == ".xml") {
                    FileManager.DeleteFile(ss.DefaultParserPath + fi.Name);
                }
            }
            foreach (var fi in FileManager.GetFilenames(ss.DefaultDatabasePath)) {
                if (fi.Extension.ToString() == ".xml") {
                    FileManager.DeleteFile(ss.DefaultDatabasePath + fi.Name);
                }
            }
            foreach (var fi in FileManager.GetFilenames(ss.DefaultTablePath)) {
                if (fi.Extension.ToString() == ".xml") {
                    FileManager.DeleteFile(ss.DefaultTablePath + fi.Name);
                }
            }

            /* delete the old default db map and the standard db map so they can load the updated default */
            foreach (var fi in FileManager.GetFilenames(ss.CustomDatabasePath)) {
                // Specific fixed-name map files are deleted here in both their .xml and
                // .xml.default forms. One fixed-name connection file and one parser file are
                // handled the same way below.
                if (fi.Name == "Inform-911DatabaseMap.xml.default" || fi.Name == "Inform-911DatabaseMap.xml") {
                    fi.Delete();
                }
                if (fi.Name == "Inform-911DatabaseMapWireless.xml.default" || fi.Name == "Inform-911DatabaseMapWireless.xml") {
                    fi.Delete();
                }
            }
            /* delete the old default connection file so they can load the updated default */
            foreach (var fi in FileManager.GetFilenames(ss.CustomDevicePath)) {
                if (fi.Name == "Inform-911Connection.xml.default" || fi.Name == "Inform-911Connection.xml") {
                    fi.Delete();
                }
            }
            /* delete the old parsers file so they can load the updated default */
            foreach (var fi in FileManager.GetFilenames(ss.CustomParserPath)) {
                if (fi.Name == "Inform-911Parser.xml.default" || fi.Name == "Inform-911Parser.xml") {
                    fi.Delete();
                }
            }
        }

        // used for testing
        private void UpdateE911Sequences() {
            btrieveManager.SetDataPaths(Settings.Default.DiskDatPath);
            btrieveManager.Set911Sequences();
        }

        /// <summary>
        /// Builds activeConns as a flat list of triples (group ID, port, status) from auto-start
        /// device files. It settles port clashes, then asks startStopConnection to start each
        /// remaining triple. Along the way it rewrites each file's parser type to match AutoSpawn.
        /// It deletes device files whose ConnectionGroup root has no attributes.
        /// </summary>
        private void StartAnyAutoStartConnections() {
            foreach (var fi in fileInfo) {
                // Only plain .xml files from the constructor's listing are considered; .default
                // copies are never auto-started.
                if (fi.Extension == ".xml") {
                    xmlDoc.Load(paths.CustomDevicePath + "\\" + fi.Name);
                    if (xmlDoc.DocumentElement != null) {
                        XmlNode cgxNode = xmlDoc.DocumentElement.SelectSingleNode("/ConnectionGroup");
                        if (cgxNode != null) {
                            if (((XmlElement)cgxNode).HasAttributes) {
                                if (cgxNode.Attributes.GetNamedItem("ID").Value != string.Empty) {
                                    // Any failure for one file, such as an unparsable flag or
                                    // missing port element, is swallowed, so the remaining files
                                    // are still processed.
                                    try {
                                        // AutoSpawn counts as false when absent; a value
                                        // Convert.ToBoolean cannot parse throws, and the catch
                                        // skips the rest of this file.
                                        bool autoSpawn = false;
                                        if (((XmlElement)cgxNode).HasAttribute("AutoSpawn")) {
                                            autoSpawn = Convert.ToBoolean(cgxNode.Attributes.GetNamedItem("AutoSpawn").Value);
                                        }
                                        XmlNode ParserNode = xmlDoc.DocumentElement.SelectSingleNode("Parser");
                                        if (ParserNode != null) {
                                            if (((XmlElement)ParserNode).HasAttributes && ((XmlElement)ParserNode).HasAttribute("Type")) {
                                                // Keeps the parser type in line with AutoSpawn. True
                                                // turns E911CallParser into E911Parser, and false
                                                // turns it back. The file is saved only when it
                                                // changes, and other parser types are left alone.
                                                if (autoSpawn) {
                                                    if (ParserNode.Attributes.GetNamedItem("Type").Value == "E911CallParser") {
                                                        ParserNode.Attributes.GetNamedItem("Type").Value = "E911Parser";
                                                        xmlDoc.Save(paths.CustomDevicePath + "\\" + fi.Name);
                                                    }
                                                }
                                                else {
                                                    if (ParserNode.Attributes.GetNamedItem("Type").Value == "E911Parser") {
                                                        ParserNode.Attributes.GetNamedItem("Type").Value = "E911CallParser";
                                                        xmlDoc.Save(paths.CustomDevicePath + "\\" + fi.Name);
                                                    }
                                                }
                                            }
                                        }
                                        if (((XmlElement)cgxNode).HasAttribute("AutoStart")) {
                                            // AutoStart must be non-empty and parse as a boolean
                                            // true; Convert.ToBoolean accepts "true" in any letter
                                            // case.
                                            if (cgxNode.Attributes.GetNamedItem("AutoStart").Value != string.Empty &&
                                                Convert.ToBoolean(cgxNode.Attributes.GetNamedItem("AutoStart").Value)) {
                                                // The port is the first of PortName, ListenOnPort or
                                                // ConnectToPort found under InputDevice/Properties.
                                                // If none exists, reading InnerText throws before
                                                // anything is added, so no partial triple is left.
                                                XmlNode connNode1 = xmlDoc.DocumentElement.SelectSingleNode("InputDevice/Properties/PortName");
                                                if (connNode1 == null) {
                                                    connNode1 = xmlDoc.DocumentElement.SelectSingleNode("InputDevice/Properties/ListenOnPort");
                                                    if (connNode1 == null) {
                                                        connNode1 = xmlDoc.DocumentElement.SelectSingleNode("InputDevice/Properties/ConnectToPort");
                                                    }
                                                }
                                                string cn = connNode1.InnerText;
                                                // Each auto-start group adds exactly three entries:
                                                // ID at index 3n, port at 3n+1 and status at 3n+2.
                                                // The clash check, UpdateConnections and the start
                                                // loop all rely on this stride.
                                                activeConns.Add(cgxNode.Attributes.GetNamedItem("ID").Value);
                                                activeConns.Add(cn);
                                                activeConns.Add("ok");
                                            }
                                        }
                                    }
                                    catch (Exception) { }
                                }
                            }
                            else {
                                // A ConnectionGroup root without any attributes causes the device
                                // file itself to be deleted.
                                fi.Delete();
                            }
                        }
                    }
                }
            }

            // A clash needs at least two triples, and Count > 3 means six or more entries. Port
            // entries at indexes 1, 4, 7 and so on are compared in both directions, so both groups
            // of a clash are marked. For [A, COM1, ok, B, COM1, ok], i=1, j=4 sets index 5 to dup,
            // and i=4, j=1 sets index 2 to dup.
            if (activeConns.Count > 3) {
                bool foundDup = false;
                for (int i = 1; i < activeConns.Count; i += 3)
                {
                    for (int j = 1; j < activeConns.Count; j += 3)
                    {
                        if (j != i) {
                            if (activeConns[j].ToString() == activeConns[i].ToString()) {
                                foundDup = true;
                                activeConns[j + 1] = "dup";
                            }
                        }
                    }
                }
                // Marked groups are resolved against the default-device list only when a clash was
                // found.
                if (foundDup) { UpdateConnections(); }
            }

            // these are all the connections left after removing duplicate
            // connection serial ports and reseting the duplicates autostart
            // to false, they will have been saved to the files already
            for (int i = 0; i < activeConns.Count; i += 3) {
                // The ID and port of every remaining triple are passed on, whether its status
                // reads ok or dup.
                startStopConnection.AutoStartConnections(activeConns[i].ToString(), activeConns[i + 1].ToString());
            }
        }

        /// <summary>
        /// Resolves clashes with Settings.Default.DefaultDevices, a colon-separated list of group
        /// IDs. A triple whose ID is in that list and whose status is dup has its AutoStart turned
        /// off on disk and is removed from activeConns. With DefaultDevices "B" and the example
        /// above, B.xml gets AutoStart false and indexes 3 to 5 are removed, leaving [A, COM1, dup]
        /// to be started.
        /// </summary>
        private void UpdateConnections() {
            string[] conns = Settings.Default.DefaultDevices.Split(':');
            for (int j = 0; j < conns.Length; j++) {
                for (int i = 0; i < activeConns.Count; i += 3) {
                    if (activeConns[i].ToString() == conns[j].ToString() &&
                        activeConns[i + 2].ToString() == "dup") {
                        DeactivateConnection(activeConns[i].ToString());
                        // Removing index i three times deletes the whole triple, because each
                        // removal shifts the next entry down into i.
                        for (int k = 0; k < 3; k++) {
                            activeConns.RemoveAt(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets AutoStart to false in the custom device file named after the group ID, so that
        /// group is not auto-started on later runs. Nothing happens when that file does not exist
        /// or has no AutoStart attribute. It uses the shared xmlDoc.
        /// </summary>
        private void DeactivateConnection(string stopConn) {
            if (File.Exists(paths.CustomDevicePath + stopConn + ".xml")) {
                xmlDoc.Load(paths.CustomDevicePath + stopConn + ".xml");
                XmlNode cgxNode = xmlDoc.DocumentElement.SelectSingleNode("/ConnectionGroup");
                if (((XmlElement)cgxNode).HasAttribute("AutoStart")) {
                    cgxNode.Attributes.GetNamedItem("AutoStart").Value = "false";
                    xmlDoc.Save(paths.CustomDevicePath + stopConn + ".xml");
                }
            }
        }

        /// <summary>
        /// Reports the interface as down before exiting, and disposes the tray icon so it leaves
        /// the notification area.
        /// </summary>
        protected void OnCloseClick(object sender, System.EventArgs e) {
            if (_interfacePoller != null) { _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enDown); }

            notifyIcon.Dispose();
            Application.Exit();
        }

        /// <summary>
        /// Acts only on a minimized form, and records it as shown so a later tray double-click does
        /// not show it again.
        /// </summary>
        protected void OnRestoreClick(object sender, System.EventArgs e) {
            if (WindowState == FormWindowState.Minimized) {
                rcmIsShown = true;
                Show();
                WindowState = FormWindowState.Normal;
            }
        }

        #region Delete Dummy Files

        /// <summary>
        /// Walks eleven PathManager folders and clears the read-only flag on every file it lists,
        /// not just on placeholders. It deletes files whose name is exactly Dummy.txt, a
        /// case-sensitive match. The fileInfo field is overwritten on each pass, and the
        /// constructor lists the custom device folder again later.
        /// </summary>
        private void DeleteAllDummyFiles() {
            fileInfo = FileManager.GetFilenames(paths.CustomDevicePath);
            foreach (var fi in fileInfo) {
                if (fi.IsReadOnly) { fi.IsReadOnly = false; }
                if (fi.Name == "Dummy.txt") {
                    fi.Delete();
                }
            }

            fileInfo = FileManager.GetFilenames(paths.CustomParserPath);
            foreach (var fi in fileInfo) {
                if (fi.IsReadOnly) { fi.IsReadOnly = false; }
                if (fi.Name == "Dummy.txt") {
                    fi.Delete();
                }
            }

            fileInfo = FileManager.GetFilenames(paths.CustomDatabasePath);
            foreach (var fi in fileInfo) {
                if (fi.IsReadOnly) { fi.IsReadOnly = false; }
                if (fi.Name == "Dummy.txt") {
                    fi.Delete();
                }
            }

            fileInfo = FileManager.GetFilenames(paths.CustomTablePath);
            foreach (var fi in fileInfo) {
                if (fi.IsReadOnly) { fi.IsReadOnly = false; }
                if (fi.Name == "Dummy.txt") {
                    fi.Delete();
                }
            }

            fileInfo = FileManager.GetFilenames(paths.DefaultDevicePath);
            foreach (var fi in fileInfo) {
                if (fi.IsReadOnly) { fi.IsReadOnly = false; }
                if (fi.Name == "Dummy.txt") {
                    fi.Delete();
                }
            }

            fileInfo = FileManager.GetFilenames(paths.DefaultParserPath);
            foreach (var fi in fileInfo) {
                if (fi.IsReadOnly) { fi.IsReadOnly = false; }
                if (fi.Name == "Dummy.txt") {
                    fi.Delete();
                }
            }

            fileInfo = FileManager.GetFilenames(paths.DefaultDatabasePath);
            foreach (var fi in fileInfo) {
                if (fi.IsReadOnly) { fi.IsReadOnly = false; }
                if (fi.Name == "Dummy.txt") {
                    fi.Delete();
                }
            }

            fileInfo = FileManager.GetFilenames(paths.DefaultTablePath);
            foreach (var fi in fileInfo) {
                if (fi.IsReadOnly) { fi.IsReadOnly = false; }
                if (fi.Name == "Dummy.txt") {
                    fi.Delete();
                }
            }

            fileInfo = FileManager.GetFilenames(paths.SupportPath);
            foreach (var fi in fileInfo) {
                if (fi.IsReadOnly) { fi.IsReadOnly = false; }
                if (fi.Name == "Dummy.txt") {
                    fi.Delete();
                }
            }

            fileInfo = FileManager.GetFilenames(paths.TempPath);
            foreach (var fi in fileInfo) {
                if (fi.IsReadOnly) { fi.IsReadOnly = false; }
                if (fi.Name == "Dummy.txt") {
                    fi.Delete();
                }
            }

            fileInfo = FileManager.GetFilenames(paths.LogPath);
            foreach (var fi in fileInfo) {
                if (fi.IsReadOnly) { fi.IsReadOnly = false; }
                if (fi.Name == "Dummy.txt") {
                    fi.Delete();
                }
            }
        }

        #endregion

        /// <summary>
        /// Shows the chosen item's enum description in the top status strip, logs the load when
        /// tracing, then swaps the screen.
        /// </summary>
        protected void OnMenuClicked(object sender, MenuItemClickedEventArgs e) {
            menuItemSelectedLabel.Text = EnumManager.GetEnumItemDescription(e.MenuItem);
            if (autoTrace && traceConnection != null)
                traceConnection.WriteToLogPublic(string.Format("{0} : {1} - {2}", "\nAUTOTRACE:: Loading Screen " + e.MenuItem.ToString(), "Date/Time", DateTime.Now.ToString()));
            LoadScreens(e);
        }

        /// <summary>
        /// Each branch clears the right-hand panel before adding its screen, so only one screen
        /// shows at a time. The tracer console is created anew on each click, while the start/stop
        /// and connection tracer screens are the single instances made in the constructor,
        /// refreshed with reloaded groups.
        /// </summary>
        private void LoadScreens(MenuItemClickedEventArgs e) {
            if (e.MenuItem == Enums.MenuItem.ViewTracer) {
                var trace = new TraceConsole.TraceConsole();
                trace.Dock = DockStyle.Fill;
                trace.BorderStyle = BorderStyle.None;
                if (managerConsole.Controls.Count > 0)
                    managerConsole.Controls.Clear();
                managerConsole.Controls.Add(trace);
                trace.OnCreateControl();
            }

            else if (e.MenuItem == Enums.MenuItem.StartStopConnectionGroup) {
                // Groups are reloaded first, so changes saved since startup appear in the list.
                ConnectionManager.LoadConnectionGroups();
                startStopConnection.SetupConnectionList();
                startStopConnection.AddItemsToList();
                startStopConnection.Dock = DockStyle.Fill;
                startStopConnection.BorderStyle = BorderStyle.None;
                if (managerConsole.Controls.Count > 0)
                    managerConsole.Controls.Clear();
                managerConsole.Controls.Add(startStopConnection);
            }

            else if (e.MenuItem == Enums.MenuItem.ConnectionGroupTracer) {
                ConnectionManager.LoadConnectionGroups();
                traceConnection.SetupConnectionList();
                traceConnection.Dock = DockStyle.Fill;
                traceConnection.BorderStyle = BorderStyle.None;
                if (managerConsole.Controls.Count > 0)
                    managerConsole.Controls.Clear();
                managerConsole.Controls.Add(traceConnection);
            }

                /* displays the help file from the CMN folder */

            else if (e.MenuItem == Enums.MenuItem.ViewHelp) {
                // Looks for the CMN folder beside the data path. For example,
                // "C:\TestSystems\Complete\Mps\" combined with "..\CMN\" resolves to
                // "C:\TestSystems\Complete\CMN\". Without a data path it looks three levels above
                // the executable folder, and a folder that does not exist is treated as not found.
                string cmnPath = string.Empty;
                if (!string.IsNullOrEmpty(diskdatPath)) {
                    cmnPath = Path.GetFullPath(Path.Combine(diskdatPath, @"..\CMN\"));
                    if (!Directory.Exists(cmnPath)) {
                        cmnPath = string.Empty;
                    }
                }
                else {
                    cmnPath = Path.GetFullPath(Path.Combine(Application.StartupPath, @"..\..\..\CMN\"));
                    if (!Directory.Exists(cmnPath)) {
                        cmnPath = string.Empty;
                    }
                }

                // If neither guess exists, the user picks the folder. Cancelling leaves cmnPath
                // empty, and the method returns without showing help or writing the closing trace
                // line.
                if (string.IsNullOrEmpty(cmnPath)) {
                    FolderBrowserDialog folderSelectDialog = new FolderBrowserDialog();
                    folderSelectDialog.Description = string.Format("Please select your {0} CMN folder", "ZALVERO");
                    folderSelectDialog.ShowNewFolderButton = false;
                    if (folderSelectDialog.ShowDialog() == DialogResult.OK) {
                        cmnPath = folderSelectDialog.SelectedPath;
                    }
                }

                if (string.IsNullOrEmpty(cmnPath)) {
                    return;
                }
                else {
                    // A trailing backslash is added so the folder can be joined safely with the
                    // help file name.
                    if (!cmnPath.EndsWith(@"\")) {
                        cmnPath += @"\";
                    }
                }


                // get the temp folder for display the help file
                string tempPath = Path.GetTempPath();
                // The temp path gets the same trailing separator, because the existence check
                // below joins it by plain concatenation.
                if (!tempPath.EndsWith(@"\")) {
                    tempPath += @"\";
                }

                // if theres a copy in the temporary folder then delete it
                if (File.Exists(tempPath + "IMCCMN.CHM")) {
                    FileManager.DeleteFile(Path.Combine(tempPath, "IMCCMN.CHM"));
                }

                // Help opens from a fresh copy in the temp folder, at the keyword index entry "911
                // Interface". Any older copy was removed just above. If the CMN folder has no help
                // file, nothing is shown.
                if (File.Exists(Path.Combine(cmnPath, "IMCCMN.CHM"))) {
                    // copy the CHM file from CMN to Temp
                    FileManager.CopyFile(Path.Combine(cmnPath, "IMCCMN.CHM"), Path.Combine(tempPath, "IMCCMN.CHM"));
                    // display the help topic
                    Help.ShowHelp(this, Path.Combine(tempPath, "IMCCMN.CHM"), HelpNavigator.KeywordIndex, "911 Interface");
                }
            }
            else {
                // All other items go to screenManager, which is given the panel to fill and the
                // item's group and value.
                ConnectionManager.LoadConnectionGroups();
                screenManager.ManagerStartUp(managerConsole, e.MenuGroup, e.MenuItem);
            }

            if (autoTrace && traceConnection != null)
                traceConnection.WriteToLogPublic(string.Format("{0} : {1} - {2}", "AUTOTRACE:: . . . " + e.MenuItem.ToString() + " loaded", "Date/Time", DateTime.Now.ToString()));
        }

        /// <summary>
        /// base.OnLoad raises Load, so RCMConsole_Load sets up the tooltips first. The tray menu
        /// and icon handlers are attached next, and the form hides, so the program starts as a tray
        /// icon only.
        /// </summary>
        protected override void OnLoad(System.EventArgs e) {
            base.OnLoad(e);
            closeMenuItem.Click += OnCloseClick;
            restoreMenuItem.Click += OnRestoreClick;
            notifyIcon.DoubleClick += OnNotifyDoubleClick;
            UseNotify();
            Hide();
        }

        /// <summary>
        /// Attaches the Close/Restore menu to the tray icon and makes the icon visible with its
        /// hover text.
        /// </summary>
        private void UseNotify() {
            notifyIcon.ContextMenuStrip = contextMenuStrip;
            notifyIcon.Text = "Remote Connection Manager";
            notifyIcon.Visible = true;
        }

        /// <summary>
        /// Minimizing hides the form and clears rcmIsShown; the form comes back through the tray
        /// icon's double-click or the Restore item.
        /// </summary>
        protected override void OnResize(System.EventArgs e) {
            base.OnResize(e);
            if (FormWindowState.Minimized == WindowState) {
                rcmIsShown = false;
                Hide();
            }
        }

        /// <summary>
        /// When tracing is on, a stop line is written to the trace log as the form closes.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {
            if (autoTrace) {
                if (traceConnection != null)
                    traceConnection.WriteToLogPublic(string.Format("{0} : {1} - {2}", "AUTOTRACE:: Remote connection manager stopped", "Date/Time", DateTime.Now.ToString()));

                base.OnClosing(e);
            }
        }

        /// <summary>
        /// Disposes the tray icon once the form has closed, so the icon leaves the notification
        /// area.
        /// </summary>
        protected override void OnClosed(System.EventArgs e) {
            base.OnClosed(e);
            notifyIcon.Dispose();
        }

        /// <summary>
        /// Shows the form only while rcmIsShown says it is hidden.
        /// </summary>
        protected void OnNotifyDoubleClick(object sender, System.EventArgs e) {
            if (!rcmIsShown) {
                Show();
                WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Runs once because _isDisposed turns later calls into no-ops. components owns the tray
        /// icon and context menu, so both are released with it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (!_isDisposed) {
                if (disposing) {
                    if (components != null) {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
                _isDisposed = true;
            }
        }

        #region  "Windows Form Designer generated code"

        /// <summary>
        /// Designer layout: a split container with the menu panel, which holds the rebid group box,
        /// on the left and the screen panel on the right. Status strips sit above and below, and a
        /// tray icon and context menu are owned by components. The form starts minimized with Load
        /// wired to RCMConsole_Load, while the tray menu items get their handlers in OnLoad.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RCMConsole));
            this.bottomStatusStrip = new System.Windows.Forms.StatusStrip();
            this.topStatusStrip = new System.Windows.Forms.StatusStrip();
            this.menuItemSelectedLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.consoleSplitContainer = new System.Windows.Forms.SplitContainer();
            this.menuConsole = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkBoxCompareRecord = new System.Windows.Forms.CheckBox();
            this.chkBoxDisableAPU = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.textBoxRebidInterval = new System.Windows.Forms.TextBox();
            this.chkBoxEnableRebid = new System.Windows.Forms.CheckBox();
            this.managerConsole = new System.Windows.Forms.Panel();
            this.startupLabel = new System.Windows.Forms.Label();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.consoleSplitContainer)).BeginInit();
            this.consoleSplitContainer.Panel1.SuspendLayout();
            this.consoleSplitContainer.Panel2.SuspendLayout();
            this.consoleSplitContainer.SuspendLayout();
            this.menuConsole.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.managerConsole.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomStatusStrip
            // 
            this.bottomStatusStrip.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bottomStatusStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.bottomStatusStrip.Location = new System.Drawing.Point(0, 460);
            this.bottomStatusStrip.Name = "bottomStatusStrip";
            this.bottomStatusStrip.Size = new System.Drawing.Size(868, 22);
            this.bottomStatusStrip.SizingGrip = false;
            this.bottomStatusStrip.TabIndex = 0;
            // 
            // topStatusStrip
            // 
            this.topStatusStrip.BackColor = System.Drawing.Color.CornflowerBlue;
            this.topStatusStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.topStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSelectedLabel});
            this.topStatusStrip.Location = new System.Drawing.Point(0, 4);
            this.topStatusStrip.Name = "topStatusStrip";
            this.topStatusStrip.Size = new System.Drawing.Size(868, 22);
            this.topStatusStrip.SizingGrip = false;
            this.topStatusStrip.TabIndex = 1;
            // 
            // menuItemSelectedLabel
            // 
            this.menuItemSelectedLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuItemSelectedLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.menuItemSelectedLabel.ForeColor = System.Drawing.Color.White;
            this.menuItemSelectedLabel.Name = "menuItemSelectedLabel";
            this.menuItemSelectedLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // consoleSplitContainer
            // 
            this.consoleSplitContainer.BackColor = System.Drawing.Color.CornflowerBlue;
            this.consoleSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.consoleSplitContainer.IsSplitterFixed = true;
            this.consoleSplitContainer.Location = new System.Drawing.Point(0, 26);
            this.consoleSplitContainer.Name = "consoleSplitContainer";
            // 
            // consoleSplitContainer.Panel1
            // 
            this.consoleSplitContainer.Panel1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.consoleSplitContainer.Panel1.Controls.Add(this.menuConsole);
            this.consoleSplitContainer.Panel1.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            // 
            // consoleSplitContainer.Panel2
            // 
            this.consoleSplitContainer.Panel2.BackColor = System.Drawing.Color.CornflowerBlue;
            this.consoleSplitContainer.Panel2.Controls.Add(this.managerConsole);
            this.consoleSplitContainer.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.consoleSplitContainer.Size = new System.Drawing.Size(868, 434);
            this.consoleSplitContainer.SplitterDistance = 245;
            this.consoleSplitContainer.SplitterWidth = 5;
            this.consoleSplitContainer.TabIndex = 2;
            this.consoleSplitContainer.TabStop = false;
            // 
            // menuConsole
            // 
            this.menuConsole.BackColor = System.Drawing.Color.White;
            this.menuConsole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.menuConsole.Controls.Add(this.groupBox1);
            this.menuConsole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuConsole.Location = new System.Drawing.Point(4, 0);
            this.menuConsole.Name = "menuConsole";
            this.menuConsole.Size = new System.Drawing.Size(241, 434);
            this.menuConsole.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Gainsboro;
            this.groupBox1.Controls.Add(this.chkBoxCompareRecord);
            this.groupBox1.Controls.Add(this.chkBoxDisableAPU);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.textBoxRebidInterval);
            this.groupBox1.Controls.Add(this.chkBoxEnableRebid);
            this.groupBox1.Location = new System.Drawing.Point(11, 317);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(217, 105);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // chkBoxCompareRecord
            // 
            this.chkBoxCompareRecord.AutoSize = true;
            this.chkBoxCompareRecord.Location = new System.Drawing.Point(9, 80);
            this.chkBoxCompareRecord.Name = "chkBoxCompareRecord";
            this.chkBoxCompareRecord.Size = new System.Drawing.Size(109, 17);
            this.chkBoxCompareRecord.TabIndex = 3;
            this.chkBoxCompareRecord.Text = "Ignore Duplicates";
            this.chkBoxCompareRecord.UseVisualStyleBackColor = true;
            this.chkBoxCompareRecord.CheckedChanged += new System.EventHandler(this.chkBoxCompareRecord_CheckedChanged);
            // 
            // chkBoxDisableAPU
            // 
            this.chkBoxDisableAPU.AutoSize = true;
            this.chkBoxDisableAPU.Location = new System.Drawing.Point(9, 57);
            this.chkBoxDisableAPU.Name = "chkBoxDisableAPU";
            this.chkBoxDisableAPU.Size = new System.Drawing.Size(123, 17);
            this.chkBoxDisableAPU.TabIndex = 3;
            this.chkBoxDisableAPU.Text = "Ignore APU in Rebid";
            this.chkBoxDisableAPU.UseVisualStyleBackColor = true;
            this.chkBoxDisableAPU.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Rebid Interval in Seconds";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(129, 75);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 24);
            this.button1.TabIndex = 5;
            this.button1.Text = "Save";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBoxRebidInterval
            // 
            this.textBoxRebidInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRebidInterval.Location = new System.Drawing.Point(139, 30);
            this.textBoxRebidInterval.MaxLength = 6;
            this.textBoxRebidInterval.Name = "textBoxRebidInterval";
            this.textBoxRebidInterval.Size = new System.Drawing.Size(67, 20);
            this.textBoxRebidInterval.TabIndex = 3;
            this.textBoxRebidInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxRebidInterval_KeyPress);
            // 
            // chkBoxEnableRebid
            // 
            this.chkBoxEnableRebid.AutoSize = true;
            this.chkBoxEnableRebid.Location = new System.Drawing.Point(9, 15);
            this.chkBoxEnableRebid.Name = "chkBoxEnableRebid";
            this.chkBoxEnableRebid.Size = new System.Drawing.Size(90, 17);
            this.chkBoxEnableRebid.TabIndex = 4;
            this.chkBoxEnableRebid.Text = "Enable Rebid";
            this.chkBoxEnableRebid.UseVisualStyleBackColor = true;
            this.chkBoxEnableRebid.CheckedChanged += new System.EventHandler(this.chkBoxEnableRebid_CheckedChanged);
            // 
            // managerConsole
            // 
            this.managerConsole.BackColor = System.Drawing.SystemColors.Control;
            this.managerConsole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.managerConsole.Controls.Add(this.startupLabel);
            this.managerConsole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.managerConsole.Location = new System.Drawing.Point(0, 0);
            this.managerConsole.Name = "managerConsole";
            this.managerConsole.Size = new System.Drawing.Size(614, 434);
            this.managerConsole.TabIndex = 0;
            // 
            // startupLabel
            // 
            this.startupLabel.Font = new System.Drawing.Font("Tahoma", 16.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.startupLabel.Location = new System.Drawing.Point(105, 183);
            this.startupLabel.Name = "startupLabel";
            this.startupLabel.Size = new System.Drawing.Size(400, 30);
            this.startupLabel.TabIndex = 0;
            this.startupLabel.Text = "Remote Connection Manager";
            this.startupLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Visible = true;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeMenuItem,
            this.restoreMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.ShowImageMargin = false;
            this.contextMenuStrip.Size = new System.Drawing.Size(89, 48);
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Name = "closeMenuItem";
            this.closeMenuItem.Size = new System.Drawing.Size(88, 22);
            this.closeMenuItem.Text = "Close";
            // 
            // restoreMenuItem
            // 
            this.restoreMenuItem.Name = "restoreMenuItem";
            this.restoreMenuItem.Size = new System.Drawing.Size(88, 22);
            this.restoreMenuItem.Text = "Restore";
            // 
            // RCMConsole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(868, 486);
            this.Controls.Add(this.consoleSplitContainer);
            this.Controls.Add(this.topStatusStrip);
            this.Controls.Add(this.bottomStatusStrip);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "RCMConsole";
            this.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "911 Gateway ";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.RCMConsole_Load);
            this.topStatusStrip.ResumeLayout(false);
            this.topStatusStrip.PerformLayout();
            this.consoleSplitContainer.Panel1.ResumeLayout(false);
            this.consoleSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.consoleSplitContainer)).EndInit();
            this.consoleSplitContainer.ResumeLayout(false);
            this.menuConsole.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.managerConsole.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region "Custom stuff"

        //  variables
        private const string EnvVarExeRunningPath = "ZalveroExeRunningPath";
        /// <summary>
        /// Environment variable names Main sets for this process, which processes it starts
        /// inherit.
        /// </summary>
        private const string EnvVarExeDataPath = "ZalveroDataPath";
        private const string EnvVarAgencyPath = "ZalveroAgencyPath";
        /// <summary>
        /// False after minimizing and at start, when the form is hidden; set true by Restore.
        /// </summary>
        private bool rcmIsShown;
        /// <summary>
        /// Static so Main can set it before the form exists; the constructor and the help lookup
        /// read it.
        /// </summary>
        private static string diskdatPath;

        /// <summary>
        /// Set from the RCM.ON marker file; when true, startup, screen loads and shutdown are
        /// written through traceConnection.
        /// </summary>
        public bool autoTrace;

        private Label label1;
        private Button button1;
        /// <summary>
        /// While true, Save does nothing and the interval key filter is off; LoadReBidSettings sets
        /// it false when it finishes.
        /// </summary>
        private bool isLoading;
        private GroupBox groupBox1;
        private CheckBox chkBoxCompareRecord;
        private CheckBox chkBoxDisableAPU;
        private TextBox textBoxRebidInterval;
        private CheckBox chkBoxEnableRebid;
        /// <summary>
        /// Event board shared by the trace and start/stop screens, created before either of them.
        /// </summary>
        private EventBoard _eventBoard;
        private InterfacePoller _interfacePoller;
        private QuasaLin _quasaLin;

        /// <summary>
        /// Flat list of (ID, port, status) triples built during startup for auto-start groups.
        /// </summary>
        private ArrayList activeConns = new ArrayList();

        private RemoteConnectionManager.Connections.Screens.TraceConnection traceConnection;
        private RemoteConnectionManager.Connections.Screens.StartStopConnection startStopConnection;

        /// <summary>
        /// Reads and writes the rebid settings; SetDataPaths is called with the stored data path
        /// before each use.
        /// </summary>
        RemoteConnectionManager.DatabaseManagers.Btrieve.BtrieveManager btrieveManager = new RemoteConnectionManager.DatabaseManagers.Btrieve.BtrieveManager();

        // classes
        private ConsoleMenu.Menu rcmMenu = new ConsoleMenu.Menu();
        /// <summary>
        /// Fills managerConsole for menu items that have no dedicated branch in LoadScreens.
        /// </summary>
        private ScreenManager screenManager = new ScreenManager();
        /// <summary>
        /// Replaced with a fresh PathManager in the constructor before any folder is read.
        /// </summary>
        private PathManager paths = new PathManager();
        /// <summary>
        /// Scratch folder listing; it starts empty so a loop over it before any listing does
        /// nothing.
        /// </summary>
        private FileInfo[] fileInfo = new FileInfo[0];
        private string DefaultID = string.Empty;

        // functions
        private void LoadReBidSettings() {
            // Reads four REBIDCLOSE settings for #AGENCY. AutoRebidYN, UseApuYN and
            // DisableDuplicateYN check their boxes when the value is Y in any letter case and
            // uncheck them otherwise. RebidInterval is copied as text.
            btrieveManager.SetDataPaths(Settings.Default.DiskDatPath);
            if (btrieveManager.GetSettingNet("REBIDCLOSE", "MPS", "#AGENCY", "", "", true, "AutoRebidYN").ToUpper() == "Y") {
                chkBoxEnableRebid.Checked = true;
            }
            else {
                chkBoxEnableRebid.Checked = false;
            }

            // The interval is set after the enable box, and that box's handler clears the text
            // only on uncheck, so the handler never wipes the loaded value.
            string interval = btrieveManager.GetSettingNet("REBIDCLOSE", "MPS", "#AGENCY", "", "", true, "RebidInterval");

            textBoxRebidInterval.Text = interval;

            if (btrieveManager.GetSettingNet("REBIDCLOSE", "MPS", "#AGENCY", "", "", true, "UseApuYN").ToUpper() == "Y") {
                chkBoxDisableAPU.Checked = true;
            }
            else {
                chkBoxDisableAPU.Checked = false;
            }

            if (btrieveManager.GetSettingNet("REBIDCLOSE", "MPS", "#AGENCY", "", "", true, "DisableDuplicateYN").ToUpper() == "Y") {
                chkBoxCompareRecord.Checked = true;
            }
            else {
                chkBoxCompareRecord.Checked = false;
            }

            isLoading = false;
        }

        /// <summary>
        /// Enabled rebid and a present interval must go together. A checked box with a blank
        /// interval, or an unchecked box with an interval, shows a message, focuses the control to
        /// correct and saves nothing. Otherwise four values are written under REBIDCLOSE.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e) {
            if (!isLoading) {
                if (chkBoxEnableRebid.Checked && textBoxRebidInterval.Text == "") {
                    MessageBox.Show("You must enter a rebid interval when you enable rebid", "Remote Connection Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxRebidInterval.Focus();
                    return;
                }
                else if (!chkBoxEnableRebid.Checked && textBoxRebidInterval.Text != "") {
                    MessageBox.Show("You must enable rebid whan a rebid interval is entered", "Remote Connection Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    chkBoxEnableRebid.Focus();
                    return;
                }

                string useRebid = "";
                if (chkBoxEnableRebid.Checked) {
                    useRebid = "Y";
                }
                else {
                    useRebid = "N";
                    // Disabling always saves an empty interval, matching the check above.
                    textBoxRebidInterval.Text = "";
                }

                string disableApu = "";
                if (chkBoxDisableAPU.Checked) {
                    disableApu = "Y";
                }
                else {
                    disableApu = "N";
                }

                string disableDup = "";
                if (chkBoxCompareRecord.Checked) {
                    disableDup = "Y";
                }
                else {
                    disableDup = "N";
                }

                // Attribute names and values go to SaveSettingNet together. For example, enabled
                // with 30 seconds, APU box clear and duplicate box checked gives UseReBid=Y,
                // ReBidInterval=30, UseAPU=N and DisableDuplicate=Y.
                var attrList = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();

                attrList.Add(new System.Collections.Generic.KeyValuePair<string, string>("UseReBid", useRebid));
                attrList.Add(new System.Collections.Generic.KeyValuePair<string, string>("ReBidInterval", textBoxRebidInterval.Text));
                attrList.Add(new System.Collections.Generic.KeyValuePair<string, string>("UseAPU", disableApu));
                attrList.Add(new System.Collections.Generic.KeyValuePair<string, string>("DisableDuplicate", disableDup));

                btrieveManager.SetDataPaths(Settings.Default.DiskDatPath);
                btrieveManager.SaveSettingNet("REBIDCLOSE", "", "MPS", "#AGENCY", "", true, "", attrList);
            }
        }

        /// <summary>
        /// Accepts only digits and control keys such as Backspace, so with MaxLength 6 a typed
        /// interval is at most 999999.
        /// </summary>
        private void textBoxRebidInterval_KeyPress(object sender, KeyPressEventArgs e) {
            if (!isLoading) {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Unchecking clears the interval so the pair stays in the state the Save check requires.
        /// </summary>
        private void chkBoxEnableRebid_CheckedChanged(object sender, System.EventArgs e) {
            if (!chkBoxEnableRebid.Checked) { textBoxRebidInterval.Text = ""; }
        }

        private void checkBox1_CheckedChanged(object sender, System.EventArgs e) { }

        /// <summary>
        /// Delays are in milliseconds: a tip appears after 1 s and stays 5 s, and ShowAlways shows
        /// tips even when the form is not active.
        /// </summary>
        private void RCMConsole_Load(object sender, System.EventArgs e) {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            toolTip1.SetToolTip(chkBoxEnableRebid, "Check this to enable the ability to recognize rebids and not treat them as separate new calls");
            toolTip1.SetToolTip(chkBoxDisableAPU, "Do not use APU along with the phone number when calculating if a previous rebid was received. Just the phone number will be used");
            toolTip1.SetToolTip(chkBoxCompareRecord, "Check this when rebids are enabled and you want to ignore any rebid that contains the exact same data as the original 911 call");
        }

        private void chkBoxCompareRecord_CheckedChanged(object sender, System.EventArgs e) {

        }
        #endregion
    }
}
