/*
 * Runs a tray-resident update cycle: the constructor loads configuration and arms
 * timerInitialStart, whose tick opens a client session for the shared folder and, once that
 * reports SUCCESS, a second session for the agency folder. Session callbacks are marshalled onto
 * the UI thread by Synchronize and handled in ProcessComplete. When the agency session succeeds,
 * files ending in .new under ClientSession.ApplicationPath are checked against a schedule file, a
 * snooze file and the installed .NET runtimes, and the user is asked before anything changes.
 * Installing runs packaged installers, then moves each .new file into place and keeps the replaced
 * file as .old for RollBackPrevInstall. LoadConfiguration must run before any check because it
 * sets the server, folders and ClientSession.ApplicationPath that every later step reads.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Reflection;
using System.Security.Cryptography;
using QuaveVik.Zalvero.MobileUpdate.Library;
using System.Text.RegularExpressions;
using System.Xml;
using System.Security;
using System.Diagnostics;
using Impersonate;
using CryptoServices;
using Asmex.FileViewer;


namespace JALDANIX.SoftwareUpdate.Client
{
    /// <summary>
    /// All work runs on the UI thread: the timers are WinForms timers and session results arrive
    /// through BeginInvoke, so each Thread.Sleep below freezes the window for its duration.
    /// </summary>
    public class Form1 : Form
    {
        #region definitions region
        #region private members
        string Version = Convert.ToString(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
        /// <summary>
        /// Read from the first line of Configuration_SoftwareUpdate.xml; the shared session uses
        /// the same name with "Shared" in front.
        /// </summary>
        private string ClientFolderName; // the folder at the local server where our files live...Client for mobil site association folder
        /// <summary>
        /// When false, InstallNewFiles deletes the .old copies after extraction; when true they
        /// stay, and the Roll Back button can be enabled if CanRollBack is also set.
        /// </summary>
        private bool ArchivePrevInstall;
        /// <summary>
        /// Read from the registration_id element of Configuration_RegistrationID.xml and passed to
        /// both sessions' Start.
        /// </summary>
        private string RegistrationID; // sent to server for validation
        //
        // Client for "one time" or "one User" connect, then disconnect from server....
        //
        private string ServerName;
        /// <summary>
        /// Parsed from the third configuration line after the "Port = " prefix is removed.
        /// </summary>
        private int ServerPort;
        /// <summary>
        /// Fourth configuration line, trimmed and upper-cased, then passed unchanged to both
        /// sessions' Start.
        /// </summary>
        private string m_LocalEndpointMask;
        private const byte ASC_FS = 0x1f;

        /// <summary>
        /// Created already owned by the thread that builds the form; only button2_Click releases
        /// it, and that handler runs on the same UI thread.
        /// </summary>
        System.Threading.Mutex TestZombieMutex = new System.Threading.Mutex(true);
        /// <summary>
        /// Started only after SharedSession has reported SUCCESS, so at most one of the two
        /// sessions is transferring at a time.
        /// </summary>
        private ClientSession Session; // Client for specific agency
        /// <summary>
        /// ProcessComplete reads whether this is still non-null to tell the shared phase from the
        /// agency phase, so it must be nulled once the shared phase ends.
        /// </summary>
        private ClientSession SharedSession; // Client for Shared folder
        /// <summary>
        /// Defaults to true; LoadConfiguration overwrites it from the CanRollBack setting.
        /// </summary>
        private bool CanRollBack = true;
        /// <summary>
        /// Read from the DisplayUI setting; private_Constructor copies it to textBox1.Visible, and
        /// Display writes nothing into a hidden box.
        /// </summary>
        public bool DisplayUI;
        /// <summary>
        /// Signature used by Synchronize to post a session message to ProcessComplete.
        /// </summary>
        private delegate void ProcessDelegate(string text);
        /// <summary>
        /// Constructed in private_Constructor on the VMLaunch shutdown flag path.
        /// </summary>
        private Watcher FileWatcher;
        /// <summary>
        /// Prompt text shown before installing; LoadConfiguration fills in a default when the
        /// setting is blank.
        /// </summary>
        private string UpdateMessagePhrase = "";
        /// <summary>
        /// Display clears textBox1 once it holds more lines than this.
        /// </summary>
        private const int TEXTBOXLINECOUNTMAX = 400;
        #endregion

        #region protected region
        /// <summary>
        /// Snooze file: its first line holds the date and time until which installation is
        /// postponed; CheckAndInstallNewFiles reads it and Form2 receives the path.
        /// </summary>
        public string UserSelectedToWaitForInstall = Path.GetDirectoryName(Application.ExecutablePath) + "\\UserSelectedToWait.cfg";
        /// <summary>
        /// Stays empty until the DestinationFolder setting is read; the file is recreated before an
        /// install or rollback and deleted afterwards.
        /// </summary>
        string ZALVEROShutDownFlagFilePath = "";
        /// <summary>
        /// Assigned only when the CanRollBack setting is "true", from the ApplicationPath known at
        /// that moment.
        /// </summary>
        public string VMRollBackFlagFilePath = "";
        /// <summary>
        /// Cleanup asks this process to close, waits 1.5 seconds, then kills it if it is still
        /// running.
        /// </summary>
        Process Client;
        private Button button2;
        private Log Logging;
        /// <summary>
        /// Fires once after a failed session; the designer sets 10 seconds and
        /// RetryTimerIntervalSec can override it.
        /// </summary>
        private System.Windows.Forms.Timer timerRetry;
        /// <summary>
        /// Set after an installer has been launched or an operation was cancelled; ProcessComplete
        /// returns early when it is set, leaving the periodic timer off.
        /// </summary>
        private bool m_Terminated;
        private Button buttonCheckForUpdates;
        private PictureBox pictureBox1;
        /// <summary>
        /// Counts retries after an extraction error; once it is above two, InstallNewFiles offers a
        /// rollback instead of another retry.
        /// </summary>
        private int InstallAttempts = 0;
        /// <summary>
        /// Reset by each CheckForUpdates and read by InstallNewFiles to report the elapsed time.
        /// </summary>
        DateTime startTime = DateTime.Now;
        DateTime endTime;
        /// <summary>
        /// Set when the agency session succeeds; AreNewFilesPresent then starts an install even if
        /// no final marker file is present.
        /// </summary>
        private bool m_bTransferFilesComplettedSuccessfully = false;
        /// <summary>
        /// GetNextNewFile matches postfixes without regard to case, so ".OLD" also finds the ".old"
        /// backups that InstallNewFiles writes.
        /// </summary>
        private const string NewPostfix = ".new";
        private const string OldPostfix = ".OLD";
        /// <summary>
        /// Used as the process name matched by KillAllClients, the log file name, and the suffix
        /// given to the updater's own files when they are replaced.
        /// </summary>
        private const string MobileClientAssemblyName = "VMLaunch";
        /// <summary>
        /// Per-package manifest listing installer files one per line; entries already used end with
        /// "_!".
        /// </summary>
        private const string InstallOrderFileName = "InstallOrder.txt";
        private List<Process> m_startedProcesses;
        /// <summary>
        /// Subfolders whose names contain this hold installer packages; the third-party exe search
        /// also skips any path containing it.
        /// </summary>
        private const string InstallDirectoryPrefix = "Install_";
        /// <summary>
        /// Read from the Config folder; each non-empty line names an executable to start after a
        /// successful install.
        /// </summary>
        private const string ThirdPartApplicationLaunchFile = "Configuration_LaunchApplications.xml";


        #region communicate with Server
        /// <summary>
        /// Public because Form2 receives it to arm a snooze.
        /// </summary>
        public System.Windows.Forms.Timer timerInstallSnooze;
        private Button ButtonRollBack;

        /// <summary>
        /// Minimum log level given to Logging.Initialize after configuration is read;
        /// LoggingAtSeverity can lower it.
        /// </summary>
        private Log.Level minimralneRel = Log.Level.CRITICAL;
        #endregion
        #endregion
        #endregion
        /// <summary>
        /// Builds the controls first so that LoadConfiguration, called from private_Constructor,
        /// can set timer intervals, button text and visibility on them.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            private_Constructor();
        }
        /// <summary>
        /// Builds the controls only; it loads no configuration, creates no Logging and never starts
        /// timerInitialStart.
        /// </summary>
        public Form1(bool triggerTimer)
        {
            InitializeComponent();
        }
        #region class functions
        /// <summary>
        /// Attaches the Close/Restore menu to the tray icon and shows it, which is the only way
        /// back to the window while it is hidden.
        /// </summary>
        private void UseNotify()
        {
          
            
            notifyIcon.ContextMenuStrip = contextMenuStrip;
            notifyIcon.Text = "Perform Mobile Updater";
            notifyIcon.Visible = true;
        }

     
        /// <summary>
        /// Disposing the icon first removes it from the notification area before the message loop
        /// ends.
        /// </summary>
        protected void OnCloseClick(Object sender, EventArgs e)
        {

            notifyIcon.Dispose();
            Application.Exit();
            
        }

        /// <summary>
        /// Brings the hidden window back to normal size and gives it focus.
        /// </summary>
        protected void OnNotifyDoubleClick(Object sender, EventArgs e)
        {

            Show();
            this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        /// <summary>
        /// Only acts when minimized; a hidden but normal-state window is left as it is.
        /// </summary>
        protected void OnRestoreClick(Object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                Show();
                this.WindowState = FormWindowState.Normal;
            }
        }
        /// <summary>
        /// Handlers are attached here rather than in the designer; hiding the form makes the
        /// program start in the tray only.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {            
            base.OnLoad(e);       
            closeMenuItem.Click += new EventHandler(OnCloseClick);
            restoreMenuItem.Click += new EventHandler(OnRestoreClick);
            notifyIcon.DoubleClick += new EventHandler(OnNotifyDoubleClick);
            UseNotify();
            this.Hide();
           
        }
        /// <summary>
        /// With ShowInTaskbar off, a minimized window would otherwise have no taskbar entry, so it
        /// is hidden and reached through the tray icon.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);                   
            if (FormWindowState.Minimized == this.WindowState)
            {
                this.Hide();
            }
        }
     
        /// <summary>
        /// Each closing stage disposes the tray icon so it never lingers after the window is gone.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {            
        	base.OnClosing(e);          
        	notifyIcon.Dispose();
        }

        protected override void OnClosed(EventArgs e)
        {            
            base.OnClosed(e);            
            notifyIcon.Dispose();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {           
            base.OnFormClosed(e);           
            notifyIcon.Dispose();
        }

        /// <summary>
        /// Called from both Form1_Closed and Dispose, so it can run twice; nulling each session and
        /// Client makes the second pass skip those steps.
        /// </summary>
        private void Cleanup()
        {

            if (Session != null)
            {
                Session.End();
                Session = null;
            }
            if (SharedSession != null)
            {
                SharedSession.End();
                SharedSession = null;
            }

            KillThirdPartyExe();

            if (Client != null)
            {
                if (!Client.HasExited)
                {
                    Client.CloseMainWindow();
                }
                // Gives the process time to handle the close request before Kill is used.
                Thread.Sleep(1500);
                if (!Client.HasExited)
                {
                    Client.Kill();
                }
                Client.Close();
                Client = null;
            }

            notifyIcon.Dispose();           
            
        }

        /// <summary>
        /// Cleanup runs before base disposal so the sessions and child processes are stopped while
        /// the form still exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Cleanup();                        
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);

            // Pairs with Connection.InitializeThread in private_Constructor.
            Connection.TerminateThread();
            
        }
        #region Windows Form Designer generated code
        private TextBox textBox1;
        /// <summary>
        /// First tick comes 200 ms after private_Constructor enables it; the tick handler stops it,
        /// so it fires once.
        /// </summary>
        private System.Windows.Forms.Timer timerInitialStart;
        /// <summary>
        /// Periodic re-check timer; the designer value of 7,200,000 ms is two hours until
        /// CheckTimerIntervalSec overrides it.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private System.ComponentModel.IContainer components;
        private Button buttonLogging;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem closeMenuItem;
        private ToolStripMenuItem restoreMenuItem;
        private BackgroundWorker backgroundWorker1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonCheckForUpdates = new System.Windows.Forms.Button();
            this.timerInitialStart = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.button2 = new System.Windows.Forms.Button();
            this.timerRetry = new System.Windows.Forms.Timer(this.components);
            this.timerInstallSnooze = new System.Windows.Forms.Timer(this.components);
            this.ButtonRollBack = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonLogging = new System.Windows.Forms.Button();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.AcceptsReturn = true;
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.Location = new System.Drawing.Point(14, 275);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(768, 223);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            // 
            // buttonCheckForUpdates
            // 
            this.buttonCheckForUpdates.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCheckForUpdates.Enabled = false;
            this.buttonCheckForUpdates.Location = new System.Drawing.Point(144, 232);
            this.buttonCheckForUpdates.Name = "buttonCheckForUpdates";
            this.buttonCheckForUpdates.Size = new System.Drawing.Size(491, 35);
            this.buttonCheckForUpdates.TabIndex = 1;
            this.buttonCheckForUpdates.Text = "Check for Updates NOW";
            this.buttonCheckForUpdates.UseVisualStyleBackColor = false;
            this.buttonCheckForUpdates.Click += new System.EventHandler(this.button1_Click);
            // 
            // timerInitialStart
            // 
            this.timerInitialStart.Interval = 200;
            this.timerInitialStart.Tick += new System.EventHandler(this.timerInitialStart_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 7200000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button2.Location = new System.Drawing.Point(662, 190);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 34);
            this.button2.TabIndex = 2;
            this.button2.Text = "Release";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // timerRetry
            // 
            this.timerRetry.Interval = 10000;
            this.timerRetry.Tick += new System.EventHandler(this.timerRetry_Tick);
            // 
            // timerInstallSnooze
            // 
            this.timerInstallSnooze.Tick += new System.EventHandler(this.timerInstallSnooze_Tick);
            // 
            // ButtonRollBack
            // 
            this.ButtonRollBack.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonRollBack.Enabled = false;
            this.ButtonRollBack.Location = new System.Drawing.Point(14, 232);
            this.ButtonRollBack.Name = "ButtonRollBack";
            this.ButtonRollBack.Size = new System.Drawing.Size(120, 34);
            this.ButtonRollBack.TabIndex = 4;
            this.ButtonRollBack.Text = "Roll Back";
            this.ButtonRollBack.UseVisualStyleBackColor = false;
            this.ButtonRollBack.Visible = false;
            this.ButtonRollBack.Click += new System.EventHandler(this.ButtonRollBack_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(-2, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(784, 204);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // buttonLogging
            // 
            this.buttonLogging.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonLogging.Location = new System.Drawing.Point(645, 234);
            this.buttonLogging.Name = "buttonLogging";
            this.buttonLogging.Size = new System.Drawing.Size(137, 33);
            this.buttonLogging.TabIndex = 6;
            this.buttonLogging.Text = "Start Logging";
            this.buttonLogging.UseVisualStyleBackColor = false;
            this.buttonLogging.Click += new System.EventHandler(this.buttonLogging_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "notifyIcon1";
            this.notifyIcon.Visible = true;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeMenuItem,
            this.restoreMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(145, 64);
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Name = "closeMenuItem";
            this.closeMenuItem.Size = new System.Drawing.Size(144, 30);
            this.closeMenuItem.Text = "Close";
            // 
            // restoreMenuItem
            // 
            this.restoreMenuItem.Name = "restoreMenuItem";
            this.restoreMenuItem.Size = new System.Drawing.Size(144, 30);
            this.restoreMenuItem.Text = "Restore";
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(804, 498);
            this.Controls.Add(this.buttonLogging);
            this.Controls.Add(this.ButtonRollBack);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.buttonCheckForUpdates);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "None";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Closed += new System.EventHandler(this.Form1_Closed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
        #region private functions region

        /// <summary>
        /// Returns true only when a .new file exists under ApplicationPath, any schedule date has
        /// passed, the transfer is complete (or the last agency session succeeded), and the runtime
        /// check passes.
        /// </summary>
        private bool AreNewFilesPresent()
        {
            DirectoryInfo dirInfo = new DirectoryInfo(ClientSession.ApplicationPath);
            Display("Checking scheduler at " + ClientSession.ApplicationPath);
            // need to filter, ideally this will appear at the same level as the .bat file
            try
            {
                DateTime today = DateTime.Now;
                StreamReader msr = new StreamReader(ClientSession.ApplicationPath + @"\" + "ZSchedule.txt" + NewPostfix);
                string line = msr.ReadLine();
                msr.Close();
                line = line.Trim();
                DateTime firstDateTime = Convert.ToDateTime(line);
                DateTime secondDateTime = DateTime.Now;
                // Example: a schedule line for tomorrow morning makes the check return false now,
                // and the install waits for a later check.
                if (firstDateTime > secondDateTime)
                {
                    Display("** New files present but are not scheduled for installation till: "+line);
                    return false;
                }
            }
            catch
            {
                Display("Scheduler not present...");
            }
            // Searches depth first for the first file whose name ends in .new, in any case.
            FileInfo fileInfo = GetNextNewFile(dirInfo, NewPostfix);
            bool bIsTransferComplete = IsTransferComplete(dirInfo);
            if (!bIsTransferComplete)
            {
                Display("** New files present but transfer is not complete!");
                // A session that just finished successfully overrides a missing final marker, so a
                // package without that marker can still install.
                if (m_bTransferFilesComplettedSuccessfully == true)
                {
                    Display("** last file transfer was successful - allow start install!");
                    bIsTransferComplete = true;
                }
            }

            if (fileInfo != null && bIsTransferComplete == true)
            {
                // Only reached when updates are pending; the result decides whether installation
                // may start.
                return CheckIfNewMobileClientVersionSupportedByCurrentInstalledDotNetFramework();
            }
            return false;
        }
        /// <summary>
        /// Returns true when VMLaunch.exe.new is absent next to the updater, or when its metadata
        /// runtime version names an installed framework folder; any read error returns false.
        /// </summary>
        private bool CheckIfNewMobileClientVersionSupportedByCurrentInstalledDotNetFramework()
        {
            string strMobileClientExeNewFilePath = Path.GetDirectoryName(Application.ExecutablePath) + @"\" + MobileClientAssemblyName + ".exe" + Form1.NewPostfix;
            if (File.Exists(strMobileClientExeNewFilePath))
            {
                try
                {
                    string original_version;

                    using (FileStream stream = new FileStream((strMobileClientExeNewFilePath), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (BinaryReader rdr = new BinaryReader(stream))
                    {
                        MModule mmod = null;
                        mmod = new MModule(rdr);
                        // The metadata version string is stored zero-padded, so trailing NUL
                        // characters are trimmed before comparing.
                        original_version = mmod.ModHeaders.MetaDataHeaders.StorageSigAndHeader.VersionString.Trim(new char[] { '\0' });
                    }

                    // Example: a version string "v4.0.30319" matches a folder
                    // "...\Microsoft.NET\Framework\v4.0.30319" because the folder path ends with
                    // it.
                    string[] DotNetDirPath = Directory.GetDirectories(Environment.GetEnvironmentVariable("SystemRoot") + "\\Microsoft.NET\\Framework");
                    foreach (var item in DotNetDirPath)
                    {
                        if (item.EndsWith(original_version))
                        {
                            return true;
                        }
                    }
                    Display("** New files present, but new version of MobileClient requires .Net Framework " + original_version);
                    return false;
                }
                catch (Exception ex)
                {
                    Display("** New files present, but new version of MobileClient cannot be verified!!! Error: " + ex.Message);
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// A folder with no .new files counts as complete; otherwise the final marker file must be
        /// present, and every subfolder must be complete in turn.
        /// </summary>
        private bool IsTransferComplete(DirectoryInfo dirInfo)
        {
            bool bIsTransferComplete = false;
            DirectoryInfo[] otherDirInfos;
            FileInfo[] fileInfos;
            int iPostFixStartIndex = 0;
            string strFileName;
            bool bIsFinalPackageFilePresent = false;

            fileInfos = dirInfo.GetFiles();
            bool bIsFilePresentWithNewPostfix = false;
            foreach (FileInfo fileInfo in fileInfos)
            {
                strFileName = fileInfo.Name;
                iPostFixStartIndex = strFileName.LastIndexOf(NewPostfix);
                // LastIndexOf here is case-sensitive and finds ".new" anywhere in the name, not
                // only at the end.
                if (iPostFixStartIndex != -1)// file present
                {
                    bIsFilePresentWithNewPostfix = true;
                    // Each .new file clears the marker flag, so the marker counts only if it is
                    // the last .new file enumerated; its zzzzz prefix puts it last when names come
                    // back in alphabetical order.
                    bIsFinalPackageFilePresent = false;
                }
                // Find final package file
                iPostFixStartIndex = strFileName.IndexOf("zzzzzfinal.txt" + NewPostfix);
                // Index 0 means the file name starts with the marker name.
                if (iPostFixStartIndex == 0) // is present
                {
                    bIsFinalPackageFilePresent = true;
                }
            }

            if (!bIsFilePresentWithNewPostfix)
            {
                bIsTransferComplete = true;
            }
            else if (bIsFinalPackageFilePresent)
            {
                bIsTransferComplete = true;
            }
            else
            {
                bIsTransferComplete = false;
            }
            // Subfolders are only checked when this level already passed, and the first incomplete
            // one decides the result.
            if (bIsTransferComplete)
            {
                otherDirInfos = dirInfo.GetDirectories();
                foreach (DirectoryInfo otherDirInfo in otherDirInfos)
                {
                    bool bTransferComplete = IsTransferComplete(otherDirInfo);
                    if (!bTransferComplete)
                    {
                        bIsTransferComplete = false;
                        break;
                    }
                }
            }
            return bIsTransferComplete;
        }

        /// <summary>
        /// Runs at most one packaged installer per call: the first successful launch closes the
        /// form and stops the loop, and the next run takes the next entry because GetNextInstall
        /// marks entries as used.
        /// </summary>
        private void DoExeInstallations()
        {
            #region Install Executables
            DirectoryInfo mainDirInfo = new DirectoryInfo(ClientSession.ApplicationPath);
            DirectoryInfo[] installDirectories = mainDirInfo.GetDirectories();
            foreach (DirectoryInfo installDirectoryInfo in installDirectories)
            {
                // Only folders whose names contain the Install_ prefix are treated as packages.
                int startIndex = installDirectoryInfo.Name.IndexOf(InstallDirectoryPrefix);
                if (startIndex == -1)
                {
                    continue;
                }
                // The returned path is the next unused manifest entry, with .new removed; null
                // means nothing is left, so the package folder is deleted.
                string InstallOrderFilePath = GetNextInstall(installDirectoryInfo);
                if (InstallOrderFilePath == null)
                {
                    DeleteDirectory(installDirectoryInfo);
                    continue;
                }
                string installOrderFileName = Path.GetFileName(InstallOrderFilePath);
                if (!File.Exists(InstallOrderFilePath))
                {
                    Logging.Send(Log.Level.MEDIUM, "missing File = " + InstallOrderFilePath);
                }
                else
                {
                    string installerFilePath;
                    XmlDocument packageXML = new XmlDocument();
                    packageXML.XmlResolver = null;
                    string userID = "";//
                    string passWord = "";
                    try
                    {
                        // The manifest entry names an XML package file holding the credentials and
                        // the executable to run.
                        packageXML.Load(InstallOrderFilePath);
                    }

                    catch (Exception ex)
                    {
                        string error = "Error Loading " + InstallOrderFilePath;
                        error += "\n" + ex.Message;
                        Logging.Send(Log.Level.CRITICAL, error);
                        MessageBox.Show(error);
                        continue;
                    }


                    XmlNode root = packageXML.DocumentElement;
                    // GetEncryptedData reads the Magic, Entry and Handle nodes; a package it
                    // rejects is skipped and the next folder is tried.
                    if (GetEncryptedData(root, InstallOrderFilePath, out userID, out passWord) == false)
                    {
                        continue;   // notification done in function
                    }

                    XmlNode promptMessage = root.SelectSingleNode("UserMessage");
                    XmlNode serviceNode = root.SelectSingleNode("ProcessExecutable");
                    // Unlike other package errors, this one returns and skips every remaining
                    // package folder.
                    if (serviceNode == null)
                    {
                        string error = "Package file .tri does not contain a ProcessExecutable\n" + InstallOrderFilePath;
                        Logging.Send(Log.Level.CRITICAL, error);
                        MessageBox.Show(error);     // XML messed up for this install
                        return;
                    }
                    // ProcessExecutable is resolved relative to the package folder, which is also
                    // the working directory.
                    installerFilePath = Path.Combine(installDirectoryInfo.FullName, serviceNode.InnerXml);

                    // ProcessStartInfo.Password takes a SecureString, so the decrypted password is
                    // copied into one character by character.
                    SecureString password = new SecureString();//

                    foreach (char c in passWord)
                        password.AppendChar(c);

                    ProcessStartInfo start = new ProcessStartInfo();
                    start.Password = password;
                    start.UserName = userID;//
                    start.FileName = installerFilePath;
                    // Starting a process under another account requires UseShellExecute to be
                    // false.
                    start.UseShellExecute = false;
                    start.LoadUserProfile = true;
                    start.WorkingDirectory = installDirectoryInfo.FullName;

                    // The package's UserMessage is shown if present and non-empty; otherwise a
                    // generic reboot notice appears before the installer starts.
                    if (promptMessage != null && promptMessage.InnerXml.Length > 0)
                    {
                        MessageBox.Show(this, promptMessage.InnerXml, "Installation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(this, "A product installation is starting that may require a machine reboot.\r When the install completes you may restart Perform Mobile Client.", "Installation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    try
                    {
                        Process.Start(start);
                        m_Terminated = true;    // want to bail out
                        Close();
                    }
                    catch (Exception ex)
                    {
                        Logging.Send(Log.Level.CRITICAL, ex.Message);
                        MessageBox.Show(ex.Message);
                        // A launch failure is reported and the next package folder is tried.
                        continue;
                    }
                    break;
                }
            }
            #endregion
        }
        /// <summary>
        /// Returns the next unused installer path, or null when there is no manifest, no unused
        /// entry, the entry's file is missing, or an error occurs.
        /// </summary>
        private string GetNextInstall(DirectoryInfo directoryInfo)
        {

            #region Ordered if any Installs left in this directory, return SetupExeNewFile
            string SetupExeFilePath;
            int startIndex;
            FileInfo[] newInstallerInfos;
            string installOrderFileName = Path.Combine(directoryInfo.FullName, InstallOrderFileName);
            // InstallOrder.txt.new is used until its .new suffix has been removed.
            if (!File.Exists(installOrderFileName)) // before install start
            {
                // look for new file
                string newFileName = InstallOrderFileName + NewPostfix;
                installOrderFileName = Path.Combine(directoryInfo.FullName, newFileName);
            }
            if (!File.Exists(installOrderFileName))
            {
                Logging.Send(Log.Level.CRITICAL, "GetNextInstall could not find order manifest file");
                return null;
            }
            string[] fileNames = File.ReadAllLines(installOrderFileName);
            try
            {
                for (int index = 0; index < fileNames.Length; index++)
                {
                    // An entry counts as used when "_!" appears anywhere in it.
                    startIndex = fileNames[index].LastIndexOf("_!");
                    if (startIndex != -1)
                    {
                        continue;
                    }
                    SetupExeFilePath = fileNames[index];
                    // The entry is marked and the manifest rewritten before the file is searched
                    // for, so an entry whose file cannot be found is still used up.
                    fileNames[index] = fileNames[index] + "_!";
                    File.WriteAllLines(installOrderFileName, fileNames);
                    // The whole package tree is searched, first for the plain name and then for
                    // the name with .new added.
                    newInstallerInfos = directoryInfo.GetFiles(SetupExeFilePath, SearchOption.AllDirectories);
                    if (newInstallerInfos == null || newInstallerInfos.Length == 0)
                    {
                        SetupExeFilePath += NewPostfix;
                        newInstallerInfos = directoryInfo.GetFiles(SetupExeFilePath, SearchOption.AllDirectories);
                    }
                    if (newInstallerInfos != null && newInstallerInfos.Length >= 1)
                    {
                        DirectoryInfo tempInfo = new DirectoryInfo(Path.GetDirectoryName(newInstallerInfos[0].FullName));
                        // Every .new file in the installer's folder loses its suffix, so the
                        // installer and its neighbours are usable before launch.
                        DropNewFromFileName(tempInfo);
                        SetupExeFilePath = newInstallerInfos[0].FullName; ;
                        startIndex = SetupExeFilePath.LastIndexOf(NewPostfix);
                        if (startIndex != -1)
                        {
                            // Example: "...\Install_A\setup.tri.new" is returned as
                            // "...\Install_A\setup.tri", matching the name after the rename.
                            SetupExeFilePath = SetupExeFilePath.Substring(0, startIndex);
                        }
                        return SetupExeFilePath;
                    }
                    else
                    {
                        return null;
                    }
                }
                #endregion
            }
            catch (SystemException ex)
            {
                string error = "GetNextInstall failed " + ex.Message;
                Logging.Send(Log.Level.CRITICAL, error);
            }
            // Reached when every entry already ends in "_!" or the manifest is empty.
            return null; // no installs left! our cue to delete the whole directory!
        }
        /// <summary>
        /// Removes the last .new from every file directly in the folder; File.Move throws if a file
        /// with the target name already exists.
        /// </summary>
        private bool DropNewFromFileName(DirectoryInfo directoryInfo)
        {
            FileInfo[] fileInfos;
            int startIndex;
            string fileName;
            fileInfos = directoryInfo.GetFiles("*.new", SearchOption.TopDirectoryOnly);
            foreach (FileInfo fileInfo in fileInfos)
            {
                startIndex = fileInfo.FullName.LastIndexOf(Form1.NewPostfix);
                fileName = fileInfo.FullName.Substring(0, startIndex);
                File.Move(fileInfo.FullName, fileName);
            }
            return true;
        }
        // if pass out userID and passWord as empty strings, empty media file
        private bool GetEncryptedData(XmlNode root, string packageXMLpath, out string userID, out string passWord)
        {
            userID = "";
            passWord = "";
            XmlNode node;
            byte[] value;
            byte[] magic;
            QuaveVikCrypto m_QuaveVikCrypto;
            try
            {
                m_QuaveVikCrypto = new QuaveVikCrypto();

            }
            catch (Exception ex)
            {
                Logging.Send(Log.Level.CRITICAL, ex.Message);
                MessageBox.Show(ex.Message);
                return false;
            }

            node = root.SelectSingleNode("Magic");
            if (node == null)
            {
                string error = "Missing Magic in " + packageXMLpath;
                Logging.Send(Log.Level.CRITICAL, error);
                MessageBox.Show(error);
                return false;
            }
            // Convert.FromBase64String throws FormatException on malformed text, and nothing here
            // catches it.
            magic = Convert.FromBase64String(node.InnerXml);

            // SetupKey is called once before either decryption.
            m_QuaveVikCrypto.SetupKey();
            //#### Get Media data               
            node = root.SelectSingleNode("Entry");
            if (node == null)
            {
                string error = "Missing Entry in " + packageXMLpath;
                Logging.Send(Log.Level.CRITICAL, error);
                MessageBox.Show(error);
                return false;
            }
            value = Convert.FromBase64String(node.InnerXml);
            passWord = m_QuaveVikCrypto.DecryptToString(value, magic);

            node = root.SelectSingleNode("Handle");
            if (node == null)
            {
                string error = "Missing Handle in " + packageXMLpath;
                Logging.Send(Log.Level.CRITICAL, error);
                MessageBox.Show(error);
                return false;
            }
            value = Convert.FromBase64String(node.InnerXml);
            userID = m_QuaveVikCrypto.DecryptToString(value, magic);
            return true;
        }
        /// <summary>
        /// Deletes the folder and everything in it; failures are only logged.
        /// </summary>
        private void DeleteDirectory(DirectoryInfo subDir)
        {
            string error = "Error deleting " + subDir.Name;
            try
            {
                subDir.Delete(true);
            }
            catch (Exception ex)
            {
                error += "\n" + ex.Message;
                Logging.Send(Log.Level.CRITICAL, error);

            }
        }
        /// <summary>
        /// Attempts an interactive logon on the local machine ("."); an exception becomes false,
        /// and newLogon may then hold an object that did not log on.
        /// </summary>
        private bool LogonAs(out Impersonate.Impersonate newLogon, string password, string userID)
        {
            newLogon = null;
            bool result;
            try
            {
                newLogon = new Impersonate.Impersonate();
                result = newLogon.LogonAs(userID, ".", password, ProviderEnums.LOGON32_LOGON_INTERACTIVE);
            }
            catch (Exception ex)
            {
                result = false;
                Logging.Send(Log.Level.CRITICAL, ex.Message);
            }

            return result;
        }
        /// <summary>
        /// Depth first: files in this folder are checked before any subfolder, and the first match
        /// ends the search; callers loop until null, so each returned file must be moved or deleted
        /// before the next call or it comes back again.
        /// </summary>
        private FileInfo GetNextNewFile(DirectoryInfo dirInfo, string PostFix)
        {
            FileInfo aFileInfo = null;
            FileInfo[] fileInfos;
            int iPostFixStartIndex = 0;
            string strFileName;

            fileInfos = dirInfo.GetFiles();
            foreach (FileInfo fileInfo in fileInfos)
            {
                strFileName = fileInfo.Name;
                iPostFixStartIndex = strFileName.LastIndexOf(PostFix, StringComparison.OrdinalIgnoreCase);

                // The postfix must end the name: "a.dll.NEW" matches ".new" but "a.new.txt" does
                // not.
                if (iPostFixStartIndex != -1 && iPostFixStartIndex == (strFileName.Length - PostFix.Length))// file present
                {
                    aFileInfo = fileInfo;
                    break;
                }


            }
            if (aFileInfo == null)
            {
                DirectoryInfo[] otherDirInfos = dirInfo.GetDirectories();
                foreach (DirectoryInfo otherDirInfo in otherDirInfos)
                {
                    aFileInfo = GetNextNewFile(otherDirInfo, PostFix);
                    if (aFileInfo != null)
                    {
                        break;
                    }
                }
            }
            return aFileInfo;
        }
        /// <summary>
        /// A pending ExclusionFile.xml.new is promoted only when no current file exists; the shared
        /// list is cleared first so removed entries stop applying.
        /// </summary>
        private void LoadExludedFilesList()
        {
            string exclutionFileName = Path.GetDirectoryName(Application.ExecutablePath) + @"\" + "ExclusionFile.xml";

            if (File.Exists(exclutionFileName + NewPostfix) && !File.Exists(exclutionFileName))
            {
                File.Move(exclutionFileName + NewPostfix, exclutionFileName);
            }
            ClientSession.scExcludedFilesList.Clear();
            if (File.Exists(exclutionFileName))
            {
                XmlTextReader xmlRd = new XmlTextReader(exclutionFileName);
                xmlRd.XmlResolver = null;
                string currentNodeName = "";
                string filePath = "";
                while (xmlRd.Read())
                {
                    XmlNodeType nt = xmlRd.NodeType;

                    if (nt == XmlNodeType.Element)
                    {// Store the name of each node we round into currentNodeName
                        currentNodeName = xmlRd.Name;
                    }
                    else if (nt == XmlNodeType.Text)
                    {
                        // Only text directly inside a FilePath element is used, stored upper-cased
                        // for the case-insensitive match in FileToBeExcluded.
                        if (currentNodeName == "FilePath")
                        {


                            filePath = xmlRd.Value.Trim();
                            ClientSession.scExcludedFilesList.Add(filePath.ToUpper());
                        }
                    }
                }
                xmlRd.Close();
            }
        }
        /// <summary>
        /// Order matters: started third-party programs are closed, packaged installers run,
        /// exclusions are loaded, then every .new file is moved into place with the replaced file
        /// kept as .old.
        /// </summary>
        private void InstallNewFiles()
        {
            #region Check Extraction Customizations

            KillThirdPartyExe();

            DoExeInstallations();

            LoadExludedFilesList();

            #endregion

            FileInfo fileInfo = null;
            string strNewFilePath = "";
            DirectoryInfo dirInfo = new DirectoryInfo(ClientSession.ApplicationPath);


            try
            {
                #region Extraction process

                while ((fileInfo = GetNextNewFile(dirInfo, NewPostfix)) != null)
                {
                    string strFilePath = fileInfo.FullName;
                    // Example: "C:\App\x.dll.new" gives strDestPath "C:\App\x.dll".
                    int iPostFixStartIndex = strFilePath.LastIndexOf(NewPostfix, StringComparison.OrdinalIgnoreCase);
                    string strDestPath = fileInfo.FullName.Substring(0, iPostFixStartIndex);
                    strNewFilePath = strDestPath;
                    // Check if this file is to be excluded or not
                    if (FileToBeExcluded(strDestPath) == false)
                    {
                        // A ".delete" marker removes a file instead: "x.dll.delete.new" deletes
                        // "x.dll" and then the marker itself.
                        if (Path.GetExtension(strDestPath) == ".delete")
                        {
                            strDestPath = Path.Combine(Path.GetDirectoryName(strDestPath), Path.GetFileNameWithoutExtension(strDestPath));
                            Logging.Send(Log.Level.MEDIUM, "Deleteing File=" + strDestPath);
                            Display("Deleteing File=" + strDestPath);
                            DeleteFile(strDestPath);		// de-lock files first
                            DeleteFile(fileInfo.FullName);
                            continue;
                        }
                        Logging.Send(Log.Level.LOW, "Extracting File=" + strDestPath);
                        Display("Extracting File=" + strDestPath);

                        string destinationModuleFilePath = Path.Combine(Path.GetDirectoryName(strDestPath), Path.GetFileName(strDestPath));
                        string previousModuleFilePath = Path.Combine(Path.GetDirectoryName(strDestPath), Path.GetFileName(strDestPath) + ".old");
                        
                        // All existing file should be renamed with .old postfix.
                        if (File.Exists(destinationModuleFilePath))
                        {
                            // A read-only .old copy would make the overwrite below fail, so the
                            // flag is cleared first.
                            if (File.Exists(previousModuleFilePath))
                            {
                                if (GlobFunc.IsFileReadOnly(previousModuleFilePath))
                                {
                                    GlobFunc.SetFileReadAccess(previousModuleFilePath, false);
                                }
                            }
                            File.Copy(destinationModuleFilePath, previousModuleFilePath, true);
                        }

                        // Files under a MobileUpdater folder are not replaced in place; the new
                        // copy is left as name.VMLaunch beside the current one.
                        if (PartOfMobileUpdater(strDestPath) == false)
                        {
                            // Now copy all new files into respective folders.
                            DeleteFile(strDestPath);
                            // DeleteFile clears read-only first, because FileInfo.MoveTo fails
                            // when the target still exists.
                            fileInfo.MoveTo(strDestPath);
                        }
                        else
                        {
                            if (File.Exists(strDestPath + "." + MobileClientAssemblyName))
                            {
                                File.Delete(strDestPath + "." + MobileClientAssemblyName);
                            }
                            fileInfo.MoveTo(strDestPath + "." + MobileClientAssemblyName);
                        }
                    }
                    else
                    {
                        // An excluded file keeps its current version and the pending .new copy is
                        // discarded.
                        DeleteFile(strDestPath + NewPostfix);
                    }
                    // Keeps the window responsive between moves of a long extraction.
                    Application.DoEvents();
                }

                #endregion

                Logging.Send(Log.Level.MEDIUM, "Atchive option is set to false. Cleaning up .olds");
                Display("Performing extraction clean up");

                // With archiving on, the .old copies stay so RollBackPrevInstall has something to
                // restore.
                if (!ArchivePrevInstall)
                {
                    DeleteDotOlds();
                }
            }
            catch (Exception exe)
            {
                Activate();
                // Trace: three OK answers raise InstallAttempts to 3, so the fourth failure (3 >
                // 2) asks about rolling back; choosing No resets the count and retries.
                if (InstallAttempts > 2 && CanRollBack)
                {
                    if (MessageBox.Show("A file error occurred during extraction of new file: \r"
                        + exe.Message.ToString()
                        + "\r Would you like to abort this installation and Roll Back to the previous version?"
                        , Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        RollBackPrevInstall();
                    }
                    else
                    {
                        InstallAttempts = 0;
                        InstallNewFiles();
                    }
                }
                else if (MessageBox.Show("A file error occurred during extraction of new file: \r"
                                        + exe.Message.ToString()
                                        + "\r Please close down ALL Perform software and press OK to continue \r"
                                        + " or press Cancel to abort.\r If you keep on getting this message please reboot your machine."
                                            , Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    InstallAttempts++;
                    InstallNewFiles();
                }
                else
                {
                    Display("Operation canceled");
                    m_Terminated = true;
                    return;
                }
            }

            Display("Completed Extraction.");
            // Re-enables the close box, buttons and periodic timer disabled while extracting.
            EnableControlsForTheTimeOfExtract(true);
            #region Clean up
            // The dup-info file and the shutdown flag are removed so the next run does not find
            // them.
            if (File.Exists(ClientSession.FileNameDupInfo))
            {
                File.Delete(ClientSession.FileNameDupInfo);
            }
            if (File.Exists(ZALVEROShutDownFlagFilePath))
            {
                File.Delete(ZALVEROShutDownFlagFilePath);
            }
            #endregion

            // Finally start the software again!
            string strModFilePath = Regex.Replace(Application.ExecutablePath, @"\\([^\\])+\\([^\\])+\\([^\\])+\\([^\\])+\\([^\\])+(\\)?$", "");
            strModFilePath = strModFilePath + @"\MPS\IMCMOBIL.EXE";
            if (File.Exists(strModFilePath))
            {
                Process.Start(@strModFilePath);
            }
            else
            {
                MessageBox.Show(@"Could not locate ZALVEROMobil.exe. Please start your Mobile client manually.");
            }
            endTime = DateTime.Now;
            TimeSpan ElapseTime = endTime - startTime;
            Display("Completed in " + ElapseTime.Minutes.ToString()+ " minute(s) and " + ElapseTime.Seconds.ToString() + " second(s)");

            GlobFunc.LauncherShutDown();
        }
        /// <summary>
        /// Deletes every .old file under ApplicationPath, clearing read-only first; an error stops
        /// the loop, warns and sets m_Terminated.
        /// </summary>
        private void DeleteDotOlds()
        {
            FileInfo fileInfo = null;
            DirectoryInfo dirInfo = new DirectoryInfo(ClientSession.ApplicationPath);
            try
            {

                while ((fileInfo = GetNextNewFile(dirInfo, OldPostfix)) != null)
                {
                    string strOldFilePath = fileInfo.FullName;
                    DeleteFile(strOldFilePath);
                }
            }
            catch (Exception exe)
            {
                Activate();
                Display("Operation canceled");
                MessageBox.Show("A file error occurred during the clean up:\r"
                                        + exe.Message.ToString()
                                        + "\r Please close down ALL Perform software and try again. \r"
                                        + " If you keep on getting this message please reboot your machine."
                                            , Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_Terminated = true;
                return;
            }
        }
        /// <summary>
        /// True when any exclusion entry appears anywhere in the upper-cased path; an empty list
        /// excludes nothing.
        /// </summary>
        private bool FileToBeExcluded(string filePath)
        {
            bool bToBeExcluded = false;
            filePath = filePath.ToUpper();
            for (int count = 0; count < ClientSession.scExcludedFilesList.Count; count++)
            {
                // Example: entry "\CONFIG\" excludes "C:\APP\CONFIG\A.XML".
                int iStringIndex = filePath.IndexOf(ClientSession.scExcludedFilesList[count]);
                if (iStringIndex == -1) // this item is not excluded
                {
                    bToBeExcluded = false;
                    continue;
                }
                else    // found a match, filter the exclution
                {
                    bToBeExcluded = true;
                    break;
                }
            }
            return bToBeExcluded;
        }
        private bool PartOfMobileUpdater(string filePath)
        {					// "MobileUpdater" is the directory where the launcher is located
            // Case-sensitive, and the match must start beyond the second character, so
            // "C:\X\MobileUpdater\a.dll" is true.
            if (filePath.IndexOf("MobileUpdater") > 1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// A missing file is ignored; a read-only flag is cleared before deleting because Delete
        /// fails on read-only files.
        /// </summary>
        private void DeleteFile(string filePath)
        {
            FileInfo fileInfo = new FileInfo(filePath);
            FileAttributes attributes = fileInfo.Attributes;
            if (fileInfo.Exists && ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly))
            {
                // XOR clears the flag here because this branch runs only when the flag is set.
                fileInfo.Attributes ^= FileAttributes.ReadOnly;
            }
            if (fileInfo.Exists)
            {
                fileInfo.Delete();
            }


        }
        /// <summary>
        /// Writes nothing while minimized; otherwise appends to the box only if visible.
        /// </summary>
        private void Display(string s)
        {

            // we are not display anything in the task tray version
            if (WindowState != FormWindowState.Minimized)
            {
                if (textBox1.Visible)
                {
                    textBox1.AppendText(s + System.Environment.NewLine);
                }
                string[] tbText = textBox1.Lines;
                // Example: the line that takes the box to 401 lines clears it, including that new
                // line.
                if (tbText.Length > TEXTBOXLINECOUNTMAX) // text box gets confused (and slow) above 400 lines
                {
                    textBox1.Clear();
                }
            }

        }

        /// <summary>
        /// Both sessions are created with the same callback, but only the shared session starts
        /// here; ProcessComplete starts the agency session after the shared one succeeds.
        /// </summary>
        private void CheckForUpdates()
        {
            startTime = DateTime.Now;
            if (WindowState != FormWindowState.Minimized)
                buttonCheckForUpdates.Enabled = false;
            ClientSession.LauncherIsProcessing = true;
            if (ArchivePrevInstall && CanRollBack && WindowState != FormWindowState.Minimized)
            {
                ButtonRollBack.Enabled = false;
            }
            Display("Checking for new software updates...");
            Display("Connecting to Server: " + ServerName + " at Port: " + ServerPort);

            // Cleared so only this check's agency session can allow an install without the final
            // marker.
            m_bTransferFilesComplettedSuccessfully = false;
            // Sessions report "SUCCESS", "FAILED" or progress text through this delegate;
            // Synchronize moves it to the UI thread.
            ClientSession.UserDelegate foo = new ClientSession.UserDelegate(Synchronize);
            Session = new ClientSession(foo, Logging);
            SharedSession = new ClientSession(foo, Logging);
            try
            {
                // Fire the first client for Shared folders
                SharedSession.Start(ServerName, ServerPort,
                                    "Shared" + ClientFolderName, RegistrationID, m_LocalEndpointMask);
            }
            catch (Exception ex)
            {
                Display("An error occurred while connecting to " + ServerName + ": " + ex.ToString());
                // A failure to connect re-arms timerRetry for another attempt.
                ProcessFailed();
            }
        }
        /// <summary>
        /// Reads three files in turn: fixed-order lines with prefixes, XML application settings,
        /// and the registration ID; returns false only when the first file cannot be opened.
        /// </summary>
        private bool LoadConfiguration()
        {
            #region Read configuration for client folder and server
            StreamReader stream;
            string line;
            int TestInt;
            try
            {
                stream = new StreamReader(Path.GetDirectoryName(Application.ExecutablePath) + "\\Config\\Configuration_SoftwareUpdate.xml");
            }
            catch
            {
                DialogResult conMsg = System.Windows.Forms.MessageBox.Show("Please check that a valid Configuration_SoftwareUpdate.xml file is present", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
                GlobFunc.LauncherShutDown();

                return false;
            }
            // Despite the .xml name, the first file is read as four plain lines in fixed order,
            // such as "Port = 5000" giving 5000.
            ClientFolderName = stream.ReadLine();
            ClientFolderName = ClientFolderName.Replace("ClientFolderName = ", "");
            if (ClientFolderName.Length < 1)
            {
                // An empty folder name throws out of LoadConfiguration and so out of the
                // constructor.
                throw new Exception("No Client Folder in configuration file!!");
            }
            ServerName = stream.ReadLine();
            ServerName = ServerName.Replace("IP = ", "");
            if (ServerName.Length < 1)
            {
                // An empty server name means the configuration has not been delivered yet, so the
                // user is told to restart the client and the launcher is shut down.
                MessageBox.Show("Configuration file has not yet been downloaded. \r Please close the Mobile application and open it for the second time.");
                GlobFunc.LauncherShutDown();
            }
            line = stream.ReadLine();
            line = line.Replace("Port = ", "");
            if (!Int32.TryParse(line, out TestInt))
            {
                MessageBox.Show("Configuration file is corrupted has not yet been downloaded. \r Please close the Mobile application and open it for the second time.");
                GlobFunc.LauncherShutDown();
            }
            ServerPort = Convert.ToInt32(line);

            line = Convert.ToString(ServerPort);
            line = stream.ReadLine();
            line = line.Replace("Mask = ", "");
            m_LocalEndpointMask = line.Trim().ToUpper();
            stream.Close();
            #endregion

            #region Read Application Settings

            // Get the configuration file
            XmlTextReader xmlRd = new XmlTextReader(Path.GetDirectoryName(Application.ExecutablePath) + "\\Config\\Configuration_ApplicationSettings.xml");
            xmlRd.XmlResolver = null;
            string currentNodeName = "";
            // A streaming reader remembers the last element name and applies each text node to
            // that setting, so element order in the file decides assignment order.
            while (xmlRd.Read())
            {
                XmlNodeType nt = xmlRd.NodeType;

                if (nt == XmlNodeType.Element)
                {// Store the name of each node we round into currentNodeName
                    currentNodeName = xmlRd.Name;
                }
                else if (nt == XmlNodeType.Text)
                {
                    if (currentNodeName == "DisplayUI")
                    {
                        if (xmlRd.Value.Trim() == "true")
                        {
                            DisplayUI = true;
                        }
                        else
                        {
                            DisplayUI = false;
                        }
                    }
                    else if (currentNodeName == "DestinationFolder")
                    {
                        // Can be used to specify a UNC path or relative path.
                        DirectoryInfo newEndPoint = null;
                        string newEndPoint_string = xmlRd.Value.Trim();
                        // Drive paths like "D:\Data\\" lose up to two trailing backslashes to
                        // become "D:\Data"; values shorter than three characters make Substring
                        // throw.
                        if ((newEndPoint_string.Substring(1, 2) == @":\"))
                        {
                            if (newEndPoint_string.Substring(newEndPoint_string.Length - 1) == @"\")
                            {
                                newEndPoint_string = newEndPoint_string.Substring(0, newEndPoint_string.Length - 1);
                            }
                            if (newEndPoint_string.Substring(newEndPoint_string.Length - 1) == @"\")
                            {
                                newEndPoint_string = newEndPoint_string.Substring(0, newEndPoint_string.Length - 1);
                            }
                            newEndPoint = new DirectoryInfo(newEndPoint_string);
                        }
                        else if ((newEndPoint_string.Substring(0, 2) == @"\\"))
                        {
                            newEndPoint = new DirectoryInfo(newEndPoint_string);
                        }
                        else/* Relative path entered in xml config file.*/
                        {
                            // A relative value such as "Data" resolves to the Data folder beside
                            // the executable.
                            newEndPoint = new DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + newEndPoint_string);
                        }
                        ClientSession.ApplicationPath = newEndPoint.FullName;
                        // The shutdown flag path depends on this folder, so DestinationFolder must
                        // come before CanRollBack in the XML for VMRollBackFlagFilePath to use it.
                        ZALVEROShutDownFlagFilePath = ClientSession.ApplicationPath + @"\CMN\CMNDATA\MobileUpdateShutDown.flg";
                    }
                    else if (currentNodeName == "Title")
                    {
                        this.Text = xmlRd.Value.Trim() + " " + Application.ProductVersion;
                    }
                    else if (currentNodeName == "RetryTimerIntervalSec")
                    {
                        // Whole seconds to milliseconds: "30" becomes 30,000 ms.
                        string strTimerIntervalSec = xmlRd.Value.Trim();
                        strTimerIntervalSec = strTimerIntervalSec.Replace("RetryTimerIntervalSec = ", "");
                        int iTimerIntervalms = Convert.ToInt32(strTimerIntervalSec);
                        timerRetry.Interval = iTimerIntervalms * 1000;
                    }
                    else if (currentNodeName == "CheckTimerIntervalSec")
                    {
                        string strTimerIntervalSec = xmlRd.Value.Trim();
                        strTimerIntervalSec = strTimerIntervalSec.Replace("CheckTimerIntervalSec = ", "");
                        // Read as hexadecimal: "E10" is 3600 seconds, giving 3,600,000 ms.
                        int iTimerIntervalms = Convert.ToInt32(strTimerIntervalSec, 16);
                        timer2.Interval = iTimerIntervalms * 1000;
                    }
                    else if (currentNodeName == "ArchivePrevInstall")
                    {
                        if (xmlRd.Value.Trim() == "true")
                        {
                            ArchivePrevInstall = true;
                        }
                        else
                        {
                            ArchivePrevInstall = false;
                        }
                    }
                    else if (currentNodeName == "CanRollBack")
                    {
                        if (xmlRd.Value.Trim() == "true")
                        {
                            CanRollBack = true;
                            ButtonRollBack.Visible = true;
                            VMRollBackFlagFilePath = ClientSession.ApplicationPath + @"\CMN\CMNDATA\VMRollBack.flg";
                        }
                        else
                        {
                            CanRollBack = false;
                            ButtonRollBack.Visible = false;
                        }
                    }
                    else if (currentNodeName == "LoggingAtSeverity")
                    {
                        // Any non-empty value enables logging; "low", "medium" and "critical" set
                        // the level, and other values keep the current one.
                        if (xmlRd.Value.Trim() != "")
                        {
                            buttonLogging.Text = "Stop logging";
                            Logging.Enabled = true;
                            if (xmlRd.Value.Trim() == "low")
                            {
                                this.minimralneRel = Log.Level.LOW;
                            }
                            else if (xmlRd.Value.Trim() == "medium")
                            {
                                this.minimralneRel = Log.Level.MEDIUM;
                            }
                            else if (xmlRd.Value.Trim() == "critical")
                            {
                                this.minimralneRel = Log.Level.CRITICAL;
                            }
                        }
                        else
                        {
                            Logging.Enabled = false;
                        }
                    }
                    else if (currentNodeName == "UpdateMessagePhrase")
                    {
                        UpdateMessagePhrase = xmlRd.Value.Trim();
                    }
                }
            }
            // Applied after the whole file is read, so a blank or absent setting falls back to the
            // default prompt.
            if (UpdateMessagePhrase.Trim() == "")
            {
                UpdateMessagePhrase = "A new version of Perform Mobile is ready to Install. \r";
            }
            xmlRd.Close();
            #endregion

            #region Read registration id from file
            xmlRd = new XmlTextReader(Path.GetDirectoryName(Application.ExecutablePath) + "\\Config\\Configuration_RegistrationID.xml");
            xmlRd.XmlResolver = null;
            currentNodeName = "";
            while (xmlRd.Read())
            {
                XmlNodeType nt = xmlRd.NodeType;

                if (nt == XmlNodeType.Element)
                {// Store the name of each node we round into currentNodeName
                    currentNodeName = xmlRd.Name;
                }
                else if (nt == XmlNodeType.Text)
                {
                    // If the element appears more than once, the last value wins.
                    if (currentNodeName == "registration_id")
                    {
                        RegistrationID = xmlRd.Value.Trim();
                    }
                }
            }
            xmlRd.Close();

            #endregion
            return true;
        }

        /// <summary>
        /// This method passes an asynchronous call back to the UI thread. Since less exceptions are expected
        /// and can be shown on the screen wit this solution. There is risk of locking UI.
        /// </summary>
        /// <param name="text"></param>
        private void Synchronize(string text)
        {
            ProcessDelegate d =
                new ProcessDelegate(ProcessComplete);
            this.BeginInvoke(d, new object[] { text });
        }

        /// <summary>
        /// Common install failed components can go here..
        /// The method is local and emits messages into the text box.
        /// </summary>
        private void ProcessFailed()
        {
            Display("Session Failed, time is now " + System.DateTime.Now.ToString());
            m_bTransferFilesComplettedSuccessfully = false;
            int iElapse = timerRetry.Interval / 1000;
            Display("Retrying in " + iElapse + " seconds...");
            if (Session != null)
            {
                Session.End();
                Session = null;
            }
            if (SharedSession != null)
            {
                SharedSession.End();
                SharedSession = null;
            }
            GC.Collect();
            Thread.Sleep(700);
            // Passing true lets collection finish before the reported figure is taken.
            long mem = GC.GetTotalMemory(true);
            Display("Memory = " + mem + " bytes.");
            // Stopping before starting restarts the countdown from the full interval.
            timerRetry.Stop();
            timerRetry.Enabled = true;
            timerRetry.Start();
            buttonCheckForUpdates.Enabled = true;
            ClientSession.LauncherIsProcessing = false;
            if (ArchivePrevInstall && CanRollBack)
            {
                ButtonRollBack.Enabled = true;
            }

        }

        /// <summary>
        /// This method is local and hence is guaranteed to execute on the message thread.
        /// Methods executing on the message thread must complete or the UI becomes unresponsive.
        /// </summary>
        /// <param name="text"></param>
        private void ProcessComplete(string text)
        {
            try
            {
                if (text == "FAILED")
                {
                    ProcessFailed();
                }
                else if (text == "SUCCESS")
                {

                    if (SharedSession != null)    // if this is the Shared then end it
                    {
                        Display("Completed Shared Folder Update");
                        // Polls AllDoneSent every 100 ms for at most three seconds, about 30
                        // checks, before ending the session.
                        System.DateTime waitforme = System.DateTime.Now.AddSeconds(3);
                        while (!SharedSession.AllDoneSent && System.DateTime.Now < waitforme)
                        {
                            System.Threading.Thread.Sleep(100); // inner loops call doevents, so lets be patient
                        }
                        SharedSession.End();
                        SharedSession = null;
                        try
                        {
                            // A synchronous start failure goes straight to the retry path.
                            Session.Start(ServerName, ServerPort,
                                            ClientFolderName, RegistrationID, m_LocalEndpointMask);
                        }
                        catch (Exception ex)
                        {
                            Display("An error occurred while connecting to " + ServerName + ": " + ex.ToString());
                            ProcessFailed();
                        }
                    }
                    else if (Session != null)
                    {
                        Display("Completed Specific Agency Update");
                        // Marks this transfer as complete so AreNewFilesPresent does not need the
                        // final marker.
                        m_bTransferFilesComplettedSuccessfully = true;

                        System.DateTime waitforme = System.DateTime.Now.AddSeconds(3);
                        while (!Session.AllDoneSent && System.DateTime.Now < waitforme)
                        {
                            System.Threading.Thread.Sleep(100); // inner loops call doevents, so lets be patient
                        }
                        Session.End();
                        Session = null;

                        GC.Collect();
                        Thread.Sleep(200);
                        long mem = GC.GetTotalMemory(true);
                        Display("Memory = " + mem + " bytes.");

                        // Only after a real install does it wait 700 ms and start the configured
                        // third-party programs.
                        if (CheckAndInstallNewFiles())
                        {
                            if (m_Terminated) return;
                            Thread.Sleep(700);	// let the client get started
                            RunClient();
                        }
                        // After an installer launch or a cancelled extraction, the periodic timer
                        // stays off and controls are not re-enabled.
                        if (m_Terminated) return;
                        timer2.Enabled = true;
                        timer2.Start();
                        buttonCheckForUpdates.Enabled = true;
                        ClientSession.LauncherIsProcessing = false;
                        if (ArchivePrevInstall && CanRollBack)
                        {
                            ButtonRollBack.Enabled = true;
                        }
                    }
                }
                else
                {
                    // Any other message is progress text for the window.
                    Display(text);
                }
            }
            catch (Exception ex)
            {
                Display("An unexpected error occurred: " + ex.ToString());
                ProcessFailed();
            }
        }
        // fileNameDup has a specific format here ...
        // file1 --> tempfile (for every 3 lines)
        // file2 --> destfile
        // file3 --> destfile 

        /// <summary>
        /// To avoid a messy file sync-up, just blow away local folders and pull in the shared client files from MobileClient
        /// </summary>
        public void ExplodeDupFiles()
        {
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(ClientSession.FileNameDupInfo);
            }
            catch (Exception ex)
            {

                Logging.Send(
                    Log.Level.CRITICAL,
                    string.Format(
                                    @"Can't open FileListDupInfo,cfg {0} {1}",
                                    ClientSession.FileNameDupInfo,
                                    ex.Message
                                 )
                  );
                return;
            }

            try
            {
                string tempfile = sr.ReadLine();
                string file2 = sr.ReadLine();
                string file3 = sr.ReadLine();
                // Only a null first line ends the loop; a short final group leaves file2 or file3
                // null, File.Copy throws, and the catch logs it.
                while (tempfile != null)
                {
                    // An empty destination only skips the message; the copy below still runs.
                    if (file3 != "")
                    {
                        Logging.Send(Log.Level.MEDIUM, "Extracting Common File=" + file3);
                        Display("Extracting Common File=" + file3);
                    }


                    #region Deal with existing .old File
                    if (File.Exists(file3))
                    {
                        if (File.Exists(file3 + ".old"))
                        {
                            if (GlobFunc.IsFileReadOnly(file3 + ".old"))
                            {
                                GlobFunc.SetFileReadAccess(file3 + ".old", false);
                            }
                            if (File.Exists(file3 + ".old"))
                            {
                                File.Delete(file3 + ".old");
                            }
                        }
                        // Any existing .old backup is removed first, then read-only is cleared so
                        // File.Copy can overwrite the destination.
                        File.Copy(file3, file3 + ".old", true);
                        if (GlobFunc.IsFileReadOnly(file3))
                        {
                            GlobFunc.SetFileReadAccess(file3, false);
                        }
                    }
             
                    #endregion
                    File.Copy(file2, file3, true);
                    Application.DoEvents();
                    tempfile = sr.ReadLine();	// assume correct file
                    file2 = sr.ReadLine();
                    file3 = sr.ReadLine();
                }
            }
            catch (Exception ex)
            {
                Logging.Send(Log.Level.CRITICAL, string.Format("Problem identified while processing FileNameDupInfo.cfg ({0}): {1}", ClientSession.FileNameDupInfo, ex.Message));
                Display("Error during extraction process: " + ex.Message.ToString());
            }
            // Reached after both normal end and a caught error, so the reader is closed either
            // way.
            sr.Close();
        }
        /// <summary>
        /// Logging is created before LoadConfiguration, which sets Logging.Enabled, and is
        /// initialized only afterwards so it gets the configured minimum level.
        /// </summary>
        private void private_Constructor()
        {
            #region Section 1
            FileIOPermission FIOP = new FileIOPermission(PermissionState.None);
            FIOP.AllLocalFiles = FileIOPermissionAccess.AllAccess;
            // Pairs with Connection.TerminateThread in Dispose.
            Connection.InitializeThread();
            DisplayUI = false;
            Logging = new Log();
            #endregion
            #region Section 2
            if (LoadConfiguration())
            {
                // The first check is only armed when configuration loaded.
                textBox1.Visible = DisplayUI;
                timerInitialStart.Enabled = true;
                timerInitialStart.Start();
            }
            #endregion
            #region Section 3
            Logging.Initialize(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + MobileClientAssemblyName + ".log", minimralneRel);
            // Depends on ClientSession.ApplicationPath set by the DestinationFolder setting.
            GlobFunc.VMLaunchShutDownFilePath = ClientSession.ApplicationPath + @"\CMN\CMNDATA\VMLaunchShutDown.flg";
            FileWatcher = new Watcher(GlobFunc.VMLaunchShutDownFilePath);
            #endregion
        }
        /// <summary>
        /// Closes every running process named VMLaunch, with two seconds' grace before Kill; any
        /// exception asks the user to close it by hand.
        /// </summary>
        private void KillAllClients()
        {
            try
            {
                Process[] processes = System.Diagnostics.Process.GetProcesses();
                foreach (Process proc in processes)
                {
                    string processName = proc.ProcessName;
                    if (processName == MobileClientAssemblyName)
                    {
                        proc.CloseMainWindow();
                        Thread.Sleep(2000);
                        if (!proc.HasExited)
                        {
                            proc.Kill();
                        }
                        proc.Close();
                    }
                }
            }
            catch
            {
                MessageBox.Show("Please close the " + Application.ProductName + " Client application, then select OK.");
            }
        }
        /// <summary>
        /// Only processes started by RunClient are closed; each gets CloseMainWindow, two seconds,
        /// then Kill, and the first failure asks the user to close that program and stops the loop.
        /// </summary>
        private void KillThirdPartyExe()
        {
            if (m_startedProcesses == null || m_startedProcesses.Count == 0)
            {
                return;
            }
            try
            {
                foreach (Process currProcess in m_startedProcesses)
                {
                    try
                    {
                        currProcess.CloseMainWindow();
                        Thread.Sleep(2000);
                        if (!currProcess.HasExited)
                        {
                            currProcess.Kill();
                        }
                        currProcess.Close();
                    }
                    catch
                    {
                        MessageBox.Show("Please close the " + currProcess.ProcessName + " application, then select OK.");
                        break;
                    }

                }
            }
            catch (Exception) { }

        }
        #endregion
        #region UI events and code here
        private void button1_Click(object sender, EventArgs e)
        {
            CheckForUpdates();
        }
        /// <summary>
        /// One-shot: it enables the buttons, stops itself and starts the first check.
        /// </summary>
        private void timerInitialStart_Tick(object sender, EventArgs e)
        {
            timerInitialStart.Interval = 1000;
            buttonCheckForUpdates.Enabled = true;

            if (ArchivePrevInstall && CanRollBack)
            {
                ButtonRollBack.Enabled = true;
            }
            timerInitialStart.Stop();
            CheckForUpdates();
        }
        /// <summary>
        /// Only acts on a visible window, which it raises and keeps above other windows.
        /// </summary>
        private void SetFocusToVMLauncher()
        {
            if (WindowState != FormWindowState.Minimized)
            {
                this.Focus();
                this.BringToFront();
                this.SetTopLevel(true);
                TopLevel = true;
                TopMost = true;
            }
        }
        /// <summary>
        /// Returns true only when the user agreed and InstallNewFiles ran; a future snooze date
        /// arms timerInstallSnooze for the remaining time and skips the prompt.
        /// </summary>
        private bool CheckAndInstallNewFiles()
        {
            bool hasInstalled = false;
            bool waiting = false;
            SetFocusToVMLauncher();
            if (AreNewFilesPresent())
            {
                Activate();

                Display("Checking for snooze...");

                if (File.Exists(UserSelectedToWaitForInstall))
                {
                    // MinValue is left when the snooze line cannot be read, so the comparison
                    // below counts as not waiting.
                    DateTime selectedTime = DateTime.MinValue;  // filter for non-null later
                    DateTime currentTime = DateTime.Now;
                    StreamReader sread = new StreamReader(UserSelectedToWaitForInstall);
                    try
                    {
                        selectedTime = Convert.ToDateTime(sread.ReadLine().Trim());
                        if (selectedTime > currentTime)
                        {
                            Display("Snooze set until: " + selectedTime.ToString());
                            TimeSpan ts = (selectedTime - currentTime);
                            // Example: a snooze 30 minutes ahead gives 1,800,000 ms; past about
                            // 24.8 days the value exceeds Int32 and Convert throws, which the
                            // catch shows while waiting stays true.
                            timerInstallSnooze.Interval = Convert.ToInt32(ts.TotalMilliseconds);
                            timerInstallSnooze.Enabled = true;
                        }
                        sread.Close();
                    }
                    catch (Exception exe)
                    {
                        MessageBox.Show(exe.Message);
                    }
                    // check if current clock time elapsed beyond this of we snoozed to
                    if (DateTime.Compare(currentTime, selectedTime) < 0)
                    {
                        waiting = true;
                    }
                    else
                    {
                        waiting = false;
                    }


                }

                if (!waiting)
                {
                    // The periodic check is paused while the prompt is open so it cannot start
                    // another session.
                    timer2.Enabled = false;
                    SetFocusToVMLauncher();
                    DialogResult result = MessageBox.Show(UpdateMessagePhrase + " Are you ready for installation now?"
                                                          , Application.ProductName
                                                          , MessageBoxButtons.YesNo
                                                          , MessageBoxIcon.Warning
                                                         );
                    if (result == DialogResult.Yes)
                    {
                        MessageBox.Show("Please close ALL Perform software and click Ok.");
                        Show();
                        this.WindowState = FormWindowState.Normal;
                        this.Activate();
                        ClientSession.LauncherIsProcessing = true;

                        EnableControlsForTheTimeOfExtract(false);

                        if (File.Exists(ZALVEROShutDownFlagFilePath))
                        {
                            DeleteFile(ZALVEROShutDownFlagFilePath);
                        }
                        // The flag is recreated new, then the same five-second pause used by
                        // RollBackPrevInstall follows.
                        File.Create(ZALVEROShutDownFlagFilePath).Close();
                        Thread.Sleep(5000);

                        if (File.Exists(GlobFunc.VMLaunchShutDownFilePath))
                        {
                            DeleteFile(GlobFunc.VMLaunchShutDownFilePath);
                        }
                        InstallNewFiles();
                        hasInstalled = true;
                    }
                    else
                    {
                        // Form2 receives the snooze timer and file path to record the user's
                        // chosen delay.
                        Form2 snoozeForm = new Form2(timerInstallSnooze, UserSelectedToWaitForInstall);
                        snoozeForm.ShowDialog();
                    }
                    // Runs whatever the answer, so periodic checks resume after the prompt.
                    timer2.Enabled = true;

                }
            }
            return hasInstalled;
        }

        /// <summary>
        /// Switches the close box, both buttons and the periodic timer together, so nothing can
        /// close the form or start a check while files are being moved.
        /// </summary>
        private void EnableControlsForTheTimeOfExtract(bool bEnabled)
        {
            ControlBox = bEnabled;
            ButtonRollBack.Enabled = bEnabled;
            buttonCheckForUpdates.Enabled = bEnabled;
            timer2.Enabled = bEnabled;
        }
        /// <summary>
        /// One-shot per cycle: ProcessComplete re-arms it after a successful check, and failures
        /// use timerRetry instead.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Stop();
            timer2.Enabled = false;
            CheckForUpdates();
        }
        /// <summary>
        /// The mutex is owned once, so a second click makes ReleaseMutex throw.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            TestZombieMutex.ReleaseMutex();
        }
        /// <summary>
        /// One-shot; ProcessFailed re-arms it after the next failure.
        /// </summary>
        private void timerRetry_Tick(object sender, EventArgs e)
        {
            timerRetry.Stop();
            timerRetry.Enabled = false;
            CheckForUpdates();

        }
        private void Form1_Closed(object sender, EventArgs e)
        {
            Cleanup();
        }
        /// <summary>
        /// Starts each listed program and records it for KillThirdPartyExe; the first exception
        /// stops the remaining launches.
        /// </summary>
        private void RunClient()
        {
            List<string> ThirdPartyAppToBeLaunched = LoadThirdPartyProcesses();
            if (ThirdPartyAppToBeLaunched != null)
            {
                m_startedProcesses = new List<Process>();
                Process proc;
                try
                {
                    foreach (string currentThirdParty in ThirdPartyAppToBeLaunched)
                    {
                        proc = Process.Start(currentThirdParty);
                        // Process.Start can return null when no new process was started.
                        if (proc == null)
                        {
                            Display("ERROR: Failed to run " + currentThirdParty);
                        }
                        else
                        {
                            m_startedProcesses.Add(proc);
                        }
                    }
                }
                catch
                {
                    Display("ERROR: Failed to run one or more applications.");
                }
            }
        }
        /// <summary>
        /// For each non-empty line, searches the executable folder tree for a file of that name
        /// without regard to case, skipping Install_ paths, and adds the first match not already
        /// running or listed; returns an empty list if the file is absent.
        /// </summary>
        private List<string> LoadThirdPartyProcesses()
        {
            List<string> ThirdPartyAppToBeLaunched;
            ThirdPartyAppToBeLaunched = new List<string>();
            string thirdPartyFilePath = Path.GetDirectoryName(Application.ExecutablePath) +
                    @"\Config\" +
                    ThirdPartApplicationLaunchFile;

            try
            {

                if (File.Exists(thirdPartyFilePath))
                {
                    StreamReader applicationLaunchfile = new StreamReader(Path.GetDirectoryName(Application.ExecutablePath)
                                                        + "\\Config\\"
                                                        + ThirdPartApplicationLaunchFile);

                    while (!applicationLaunchfile.EndOfStream)
                    {
                        string currentExeName = applicationLaunchfile.ReadLine().Trim();
                        if (currentExeName != string.Empty)
                        {
                            int haveMatch;
                            DirectoryInfo directoryInfo = new DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath));

                            FileInfo[] files = directoryInfo.GetFiles("*.exe", SearchOption.AllDirectories);
                            foreach (var fileExeItem in files)
                            {
                                if (!fileExeItem.FullName.Contains(InstallDirectoryPrefix))
                                {
                                    haveMatch = string.Compare(currentExeName, fileExeItem.Name, true);
                                    if (haveMatch == 0) // case insensitive match
                                    {
                                        // Running state is checked by process name, so "Tool.exe"
                                        // is skipped while any process named "Tool" exists.
                                        Process[] searchThirdPartyExe = System.Diagnostics.Process.GetProcessesByName(Path.GetFileNameWithoutExtension(fileExeItem.FullName));
                                        if (searchThirdPartyExe.Length == 0 && !ThirdPartyAppToBeLaunched.Contains(fileExeItem.FullName))// if process is not running and not in list,ADD
                                        {
                                            ThirdPartyAppToBeLaunched.Add(fileExeItem.FullName);
                                            // Breaks only after adding, so a running copy in one
                                            // folder lets a copy elsewhere be considered.
                                            break;
                                        }
                                    }
                                }

                            }

                        }

                    }
                }
            }
            catch
            {
                // Entries collected before the error are still returned.
                MessageBox.Show("Not all thrid party application information could be loaded.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return ThirdPartyAppToBeLaunched;
        }
        /// <summary>
        /// Proceeds only when both buttons are enabled, meaning no check, install or rollback is in
        /// progress; otherwise it tries again every minute.
        /// </summary>
        private void timerInstallSnooze_Tick(object sender, EventArgs e)
        {
            if (buttonCheckForUpdates.Enabled && ButtonRollBack.Enabled)
            {
                timerInstallSnooze.Enabled = false;
                CheckAndInstallNewFiles();
            }
            else
            {
                timerInstallSnooze.Interval = 60000;
            }
        }
        private void Form1_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Setting TopMost briefly brings the window to the front without leaving it pinned above
        /// others.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            TopMost = true;
            this.Focus();
            this.BringToFront();
            TopMost = false;


        }
        private void ButtonRollBack_Click(object sender, EventArgs e)
        {
            RollBackPrevInstall();
        }
        /// <summary>
        /// Restores every .old file under ApplicationPath; before each restore the current file is
        /// copied to .new, so the replaced version is left as a pending update for later checks.
        /// </summary>
        private void RollBackPrevInstall()
        {
            timer2.Enabled = false;
            ClientSession.LauncherIsProcessing = true;

            if (File.Exists(ZALVEROShutDownFlagFilePath))
            {
                DeleteFile(ZALVEROShutDownFlagFilePath);
            }
            File.Create(ZALVEROShutDownFlagFilePath).Close();
            MessageBox.Show("Please close ALL Perform software and click Ok.");
            EnableControlsForTheTimeOfExtract(false);
            // The rollback flag is written after the shutdown flag and the user's confirmation.
            File.Create(VMRollBackFlagFilePath).Close();
            Thread.Sleep(5000); // allow ZALVEROMobil a head start on closing

            ButtonRollBack.Enabled = false;
            FileInfo fileInfo = null;
            string strNewFilePath = "";
            DirectoryInfo dirInfo = new DirectoryInfo(ClientSession.ApplicationPath);
            try
            {
                while ((fileInfo = GetNextNewFile(dirInfo, OldPostfix)) != null)
                {
                    // Upper-casing is only for finding the postfix; the index is used on the
                    // original name of the same length, so "a.dll.old" gives "a.dll".
                    string strFilePath = fileInfo.FullName.ToUpper();
                    int iPostFixStartIndex = strFilePath.LastIndexOf(OldPostfix);
                    string strDestPath = fileInfo.FullName.Substring(0, iPostFixStartIndex);
                    strNewFilePath = strDestPath;

                    // Need to check if .old file belongs to MobileUpdater or not
                    if (PartOfMobileUpdater(strDestPath) == false && strDestPath.IndexOf("ZSchedule.txt") == -1)
                    {
                        Logging.Send(Log.Level.MEDIUM, "Rolling Back File=" + strDestPath);
                        Display("Rolling Back File=" + strDestPath);
                        string destinationModuleFilePath = Path.Combine(Path.GetDirectoryName(strDestPath), Path.GetFileName(strDestPath));
                        // Copy any existing file to .new for last version restoration.
                        string previousModuleFilePath = Path.Combine(Path.GetDirectoryName(strDestPath), Path.GetFileName(strDestPath) + NewPostfix);

                        if (File.Exists(destinationModuleFilePath))
                            File.Copy(destinationModuleFilePath, previousModuleFilePath, true);

                        // Now copy all new files into respective folders.
                        DeleteFile(strDestPath);
                        fileInfo.MoveTo(strDestPath);


                    }
                    else // file belongs to the launcher.. we have to handle this differently!
                    {
                        if (File.Exists(strDestPath + "." + MobileClientAssemblyName))
                        {
                            File.Delete(strDestPath + "." + MobileClientAssemblyName);
                        }
                        fileInfo.MoveTo(strDestPath + "." + MobileClientAssemblyName);
                    }


                    Application.DoEvents();
                }
            }
            catch (Exception exe)
            {
                Activate();
                Display("Operation canceled");
                MessageBox.Show("A file error occurred during the Roll Back:\r"
                                        + exe.Message.ToString()
                                        + "\r Please close down ALL Perform software and try again. \r"
                                        + " If you keep on getting this message please reboot your machine."
                                            , Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The buttons and timer are re-enabled so the user can try again; the shutdown
                // flag is left in place.
                m_Terminated = true;
                ButtonRollBack.Enabled = true;
                timer2.Enabled = true;
                return;
            }
            ButtonRollBack.Enabled = true;
            Display("Completed the Roll Back.");

            timer2.Enabled = true;
            if (File.Exists(ZALVEROShutDownFlagFilePath))
            {
                DeleteFile(ZALVEROShutDownFlagFilePath);
            }
            EnableControlsForTheTimeOfExtract(true);
            GlobFunc.LauncherShutDown();
        }
        /// <summary>
        /// Toggles on the button's text; starting sets the minimum level to LOW.
        /// </summary>
        private void buttonLogging_Click(object sender, EventArgs e)
        {
            if (buttonLogging.Text == "Start Logging")
            {
                Logging.Enabled = true;
                this.minimralneRel = Log.Level.LOW;
                buttonLogging.Text = "Stop Logging";
            }
            else
            {

                Logging.Enabled = false;
                buttonLogging.Text = "Start Logging";
            }
        }
        #endregion
        private void pictureBox3_Click(object sender, EventArgs e)
        {

        }


    }
}
