/*
 * Runs a tray-resident window that watches a configured source folder. For each file created or
 * renamed there, it passes the path to an XML conversion object through an asynchronous delegate
 * call, logs the progress, and forwards finished output to the web services control. Settings are
 * copied from the application settings store into the configuration and web services controls at
 * load, and copied back on every ConfigurationSettingsChanged. The password is kept in settings as
 * Base64 of its UTF-8 bytes. The configuration control's AutoUploadStarted event starts and stops
 * watching, and boolStartedOn records the result, which blocks closing while it is on. Background
 * work reaches the UI only through Invoke, and a semaphore pairs each file handler's wait with the
 * completion callback's release.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace QuabeTix
{
    /// <summary>
    /// Main window of the application: a left options panel of clickable labels switches which of
    /// three docked user controls, or the help description panel, is shown, while the tray icon and
    /// its menu stay available when the form is hidden.
    /// </summary>
    [DesignerGenerated()]
    public class frmContainer : Form
    {

        /// <summary>
        /// Signature of the conversion object's DoConversion, used so the conversion can be started
        /// with BeginInvoke and finished with EndInvoke in FileReadIsDone.
        /// </summary>
        private delegate void FileReadDelegate(string Filename);

        /// <summary>
        /// Lets WriteMessage marshal a text update onto the UI thread through Invoke.
        /// </summary>
        private delegate void WriteGeneralMessageDelegate(string MessageText, Control objControl);

        /// <summary>
        /// Lets background callbacks show or hide the animated picture on the UI thread.
        /// </summary>
        private delegate void EnableDisableAnimationDelegate(PictureBox PictureBox, bool Enable);

        private IContainer components;
        private Panel pnlOptions;
        private Label lblHelp;
        private Label lblConfiguration;
        private Label lblActivityMessages;
        private Panel pnlDescription;
        private Label lblDescConfiguration;
        private Label lblDescActivityMessages;
        private Label lblHelpActivityMessages;
        private Label lblHelpConfiguration;
        internal usrConfiguration usrConfiguration1;
        internal usrActivityMessages usrActivityMessages1;
        internal NotifyIcon NotifyIcon;
        internal ContextMenuStrip mnuSysTray;
        internal ToolStripMenuItem mnuShow;
        internal ToolStripMenuItem mnuCancelApp;
        private Label lblWebServices;
        private Label lblHelpWebServices;
        private Label lblDescWebServices;
        internal usrSOLRARAWebServices UsrSOLRARAWebServices1;
        internal PictureBox PictureBox1;

        Stream filesystem;
        StreamWriter strWriter;
        /// <summary>
        /// True only after DoStart succeeded and until DoStop succeeds; FormClosing,
        /// SaveConfigSettings and the tray double-click all branch on it.
        /// </summary>
        bool boolStartedOn;
        /// <summary>
        /// Created in InitializeLocalClasses with an initial count of 0, so each WaitOne in a file
        /// handler waits for a Release from FileReadIsDone unless one already happened first.
        /// </summary>
        Semaphore SemaphorePool;
        /// <summary>
        /// Matches the trace writer's WriteToList so LogMessages can run it on the UI thread
        /// against the activity list view.
        /// </summary>
        private delegate void WriteToListDelegate(ListView ListView, TraceEventType MessageType, string MessageText);
        /// <summary>
        /// Matches the trace writer's WriteToLogFile so LogMessages can run it through Invoke like
        /// the list write.
        /// </summary>
        private delegate void WriteToLogFileDelegate(TraceEventType MessageType, string MessageText);

        /// <summary>
        /// Event handlers are attached before InitializeComponent, so Load, Resize and closing all
        /// reach this class's handlers. The worker objects themselves are created later in Load.
        /// </summary>
        public frmContainer()
        {
            Disposed += frmContainer_Disposed;
            FormClosing += frmContainer_FormClosing;
            Load += frmContainer_Load;
            Resize += frmContainer_Resize;
            filesystem = null;
            boolStartedOn = false;
            SemaphorePool = null;
            InitializeComponent();
        }

        /// <summary>
        /// The components container owns the tray icon and its context menu, because both were
        /// created with it in InitializeComponent, so disposing it releases them too.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: builds the options and description panels, the tray icon with its
        /// two-item menu, and the three user controls, and wires their events. Real sizes and
        /// titles are overwritten in frmContainer_Load.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmContainer));
            pnlOptions = new Panel();
            PictureBox1 = new PictureBox();
            lblWebServices = new Label();
            lblHelp = new Label();
            lblConfiguration = new Label();
            lblActivityMessages = new Label();
            pnlDescription = new Panel();
            lblHelpWebServices = new Label();
            lblDescWebServices = new Label();
            lblHelpConfiguration = new Label();
            lblHelpActivityMessages = new Label();
            lblDescConfiguration = new Label();
            lblDescActivityMessages = new Label();
            NotifyIcon = new NotifyIcon(components);
            mnuSysTray = new ContextMenuStrip(components);
            mnuShow = new ToolStripMenuItem();
            mnuCancelApp = new ToolStripMenuItem();
            UsrSOLRARAWebServices1 = new usrSOLRARAWebServices();
            usrActivityMessages1 = new usrActivityMessages();
            usrConfiguration1 = new usrConfiguration();
            pnlOptions.SuspendLayout();
            ((ISupportInitialize)PictureBox1).BeginInit();
            pnlDescription.SuspendLayout();
            mnuSysTray.SuspendLayout();
            SuspendLayout();
            //
            // pnlOptions
            //
            pnlOptions.BackColor = Color.FromArgb(128, 128, 250);
            pnlOptions.Controls.Add(PictureBox1);
            pnlOptions.Controls.Add(lblWebServices);
            pnlOptions.Controls.Add(lblHelp);
            pnlOptions.Controls.Add(lblConfiguration);
            pnlOptions.Controls.Add(lblActivityMessages);
            pnlOptions.Dock = DockStyle.Left;
            pnlOptions.Location = new Point(0, 0);
            pnlOptions.Name = "pnlOptions";
            pnlOptions.Size = new Size(222, 434);
            pnlOptions.TabIndex = 0;
            //
            // PictureBox1
            //
            PictureBox1.Image = QuabeTix.My.Resources.Resources.globeGIFanime;
            PictureBox1.Location = new Point(3, 135);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(216, 49);
            PictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            PictureBox1.TabIndex = 4;
            PictureBox1.TabStop = false;
            //
            // lblWebServices
            //
            lblWebServices.Cursor = Cursors.Hand;
            lblWebServices.Font = new Font("Arial", 9.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            lblWebServices.Location = new Point(24, 90);
            lblWebServices.Name = "lblWebServices";
            lblWebServices.Size = new Size(120, 18);
            lblWebServices.TabIndex = 3;
            lblWebServices.Text = "Web Services";
            lblWebServices.Click += lblWebServices_Click;
            lblWebServices.MouseEnter += lblWebServices_MouseEnter;
            lblWebServices.MouseLeave += lblWebServices_MouseLeave;
            //
            // lblHelp
            //
            lblHelp.Cursor = Cursors.Hand;
            lblHelp.Font = new Font("Arial", 9.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            lblHelp.Location = new Point(24, 120);
            lblHelp.Name = "lblHelp";
            lblHelp.Size = new Size(120, 18);
            lblHelp.TabIndex = 2;
            lblHelp.Text = "Help";
            lblHelp.Click += lblHelp_Click;
            lblHelp.MouseEnter += lblHelp_MouseEnter;
            lblHelp.MouseLeave += lblHelp_MouseLeave;
            //
            // lblConfiguration
            //
            lblConfiguration.Cursor = Cursors.Hand;
            lblConfiguration.Font = new Font("Arial", 9.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            lblConfiguration.Location = new Point(24, 60);
            lblConfiguration.Name = "lblConfiguration";
            lblConfiguration.Size = new Size(120, 18);
            lblConfiguration.TabIndex = 1;
            lblConfiguration.Text = "Configuration";
            lblConfiguration.Click += lblConfiguration_Click;
            lblConfiguration.MouseEnter += lblConfiguration_MouseEnter;
            lblConfiguration.MouseLeave += lblConfiguration_MouseLeave;
            //
            // lblActivityMessages
            //
            lblActivityMessages.Cursor = Cursors.Hand;
            lblActivityMessages.Font = new Font("Arial", 9.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            lblActivityMessages.Location = new Point(24, 30);
            lblActivityMessages.Name = "lblActivityMessages";
            lblActivityMessages.Size = new Size(120, 18);
            lblActivityMessages.TabIndex = 0;
            lblActivityMessages.Text = "Activity Messages";
            lblActivityMessages.Click += lblActivityMessages_Click;
            lblActivityMessages.MouseEnter += lblActivityMessages_MouseEnter;
            lblActivityMessages.MouseLeave += lblActivityMessages_MouseLeave;
            //
            // pnlDescription
            //
            pnlDescription.Controls.Add(lblHelpWebServices);
            pnlDescription.Controls.Add(lblDescWebServices);
            pnlDescription.Controls.Add(lblHelpConfiguration);
            pnlDescription.Controls.Add(lblHelpActivityMessages);
            pnlDescription.Controls.Add(lblDescConfiguration);
            pnlDescription.Controls.Add(lblDescActivityMessages);
            pnlDescription.Dock = DockStyle.Left;
            pnlDescription.Location = new Point(222, 0);
            pnlDescription.Name = "pnlDescription";
            pnlDescription.Padding = new Padding(3);
            pnlDescription.Size = new Size(387, 434);
            pnlDescription.TabIndex = 1;
            //
            // lblHelpWebServices
            //
            lblHelpWebServices.Location = new Point(21, 155);
            lblHelpWebServices.Name = "lblHelpWebServices";
            lblHelpWebServices.Size = new Size(363, 29);
            lblHelpWebServices.TabIndex = 5;
            lblHelpWebServices.Text = "Displays the SOLRARA Web Services window.";
            //
            // lblDescWebServices
            //
            lblDescWebServices.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDescWebServices.Location = new Point(21, 135);
            lblDescWebServices.Name = "lblDescWebServices";
            lblDescWebServices.Size = new Size(363, 18);
            lblDescWebServices.TabIndex = 4;
            lblDescWebServices.Text = "Web Services";
            //
            // lblHelpConfiguration
            //
            lblHelpConfiguration.Location = new Point(21, 92);
            lblHelpConfiguration.Name = "lblHelpConfiguration";
            lblHelpConfiguration.Size = new Size(363, 29);
            lblHelpConfiguration.TabIndex = 3;
            lblHelpConfiguration.Text = "Displays the Configuration window and allows a user to \r\nedit the apllications configuration settings.";
            //
            // lblHelpActivityMessages
            //
            lblHelpActivityMessages.Location = new Point(21, 43);
            lblHelpActivityMessages.Name = "lblHelpActivityMessages";
            lblHelpActivityMessages.Size = new Size(363, 20);
            lblHelpActivityMessages.TabIndex = 2;
            lblHelpActivityMessages.Text = "Displays the Activity Messages window.";
            //
            // lblDescConfiguration
            //
            lblDescConfiguration.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDescConfiguration.Location = new Point(21, 71);
            lblDescConfiguration.Name = "lblDescConfiguration";
            lblDescConfiguration.Size = new Size(363, 18);
            lblDescConfiguration.TabIndex = 1;
            lblDescConfiguration.Text = "Configuration";
            //
            // lblDescActivityMessages
            //
            lblDescActivityMessages.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDescActivityMessages.Location = new Point(21, 22);
            lblDescActivityMessages.Name = "lblDescActivityMessages";
            lblDescActivityMessages.Size = new Size(363, 18);
            lblDescActivityMessages.TabIndex = 0;
            lblDescActivityMessages.Text = "Activity Messages";
            //
            // NotifyIcon
            //
            NotifyIcon.BalloonTipIcon = ToolTipIcon.Info;
            NotifyIcon.BalloonTipText = "Click on the balloon to open the application.";
            NotifyIcon.ContextMenuStrip = mnuSysTray;
            NotifyIcon.Icon = (Icon)resources.GetObject("NotifyIcon.Icon");
            NotifyIcon.Visible = true;
            NotifyIcon.BalloonTipClicked += NotifyIcon_BalloonTipClicked;
            NotifyIcon.DoubleClick += NotifyIcon_DoubleClick;
            NotifyIcon.MouseClick += NotifyIcon_MouseClick;
            //
            // mnuSysTray
            //
            mnuSysTray.BackColor = Color.White;
            mnuSysTray.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            mnuSysTray.Items.AddRange(new ToolStripItem[] { mnuShow, mnuCancelApp });
            mnuSysTray.Name = "mnuSysTray";
            mnuSysTray.RenderMode = ToolStripRenderMode.System;
            mnuSysTray.ShowImageMargin = false;
            mnuSysTray.Size = new Size(183, 48);
            //
            // mnuShow
            //
            mnuShow.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            mnuShow.Name = "mnuShow";
            mnuShow.Size = new Size(182, 22);
            mnuShow.Text = "Show ";
            mnuShow.Click += mnuShow_Click;
            //
            // mnuCancelApp
            //
            mnuCancelApp.Name = "mnuCancelApp";
            mnuCancelApp.Size = new Size(182, 22);
            mnuCancelApp.Text = "Exit";
            mnuCancelApp.Click += mnuCancelApp_Click;
            //
            // UsrSOLRARAWebServices1
            //
            UsrSOLRARAWebServices1.AdminServiceURL = "";
            UsrSOLRARAWebServices1.AgencyORI = "";
            UsrSOLRARAWebServices1.BackColor = Color.White;
            UsrSOLRARAWebServices1.DeleteFiles = false;
            UsrSOLRARAWebServices1.DetailServiceURL = "";
            UsrSOLRARAWebServices1.Location = new Point(619, 81);
            UsrSOLRARAWebServices1.Margin = new Padding(0);
            UsrSOLRARAWebServices1.Name = "UsrSOLRARAWebServices1";
            UsrSOLRARAWebServices1.Padding = new Padding(0, 0, 4, 0);
            UsrSOLRARAWebServices1.Password = "";
            UsrSOLRARAWebServices1.SearchServiceURL = "";
            UsrSOLRARAWebServices1.Size = new Size(112, 30);
            UsrSOLRARAWebServices1.TabIndex = 4;
            UsrSOLRARAWebServices1.UploadServiceURL = "";
            UsrSOLRARAWebServices1.UseAutoUpload = false;
            UsrSOLRARAWebServices1.Username = "";
            UsrSOLRARAWebServices1.ApplicationError += UsrSOLRARAWebServices1_ApplicationError;
            //
            // usrActivityMessages1
            //
            usrActivityMessages1.BackColor = Color.White;
            usrActivityMessages1.Location = new Point(618, 47);
            usrActivityMessages1.Name = "usrActivityMessages1";
            usrActivityMessages1.Padding = new Padding(0, 0, 4, 0);
            usrActivityMessages1.Size = new Size(118, 31);
            usrActivityMessages1.TabIndex = 3;
            //
            // usrConfiguration1
            //
            usrConfiguration1.ActivityMessagesOnOff = false;
            usrConfiguration1.AdminServiceURL = "";
            usrConfiguration1.AgencyORI = "";
            usrConfiguration1.BackColor = Color.White;
            usrConfiguration1.DeleteFilesOnOff = false;
            usrConfiguration1.DestinationPath = "";
            usrConfiguration1.DetailServiceURL = "";
            usrConfiguration1.EnableFTP = false;
            usrConfiguration1.EnableGZip = false;
            usrConfiguration1.FTPDestinationAddress = "";
            usrConfiguration1.GZipMaximumFileSize = 0L;
            usrConfiguration1.Location = new Point(617, 12);
            usrConfiguration1.LogToFileOnOff = false;
            usrConfiguration1.Margin = new Padding(0);
            usrConfiguration1.Name = "usrConfiguration1";
            usrConfiguration1.Padding = new Padding(0, 0, 4, 0);
            usrConfiguration1.Password = "";
            usrConfiguration1.SearchServiceURL = "";
            usrConfiguration1.Size = new Size(120, 33);
            usrConfiguration1.SourcePath = "";
            usrConfiguration1.TabIndex = 2;
            usrConfiguration1.UploadServiceURL = "";
            usrConfiguration1.UseAutoUpload = false;
            usrConfiguration1.Username = "";
            usrConfiguration1.AutoUploadStarted += Configuration1_AutoUploadStarted;
            usrConfiguration1.ConfigurationSettingsChanged += usrConfiguration1_ConfigurationSettingsChanged;
            //
            // frmContainer
            //
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = Color.White;
            ClientSize = new Size(805, 434);
            Controls.Add(UsrSOLRARAWebServices1);
            Controls.Add(usrActivityMessages1);
            Controls.Add(usrConfiguration1);
            Controls.Add(pnlDescription);
            Controls.Add(pnlOptions);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            Name = "frmContainer";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Data Share v2.0";
            WindowState = FormWindowState.Minimized;
            pnlOptions.ResumeLayout(false);
            ((ISupportInitialize)PictureBox1).EndInit();
            pnlDescription.ResumeLayout(false);
            mnuSysTray.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Writes log lines to the list view and the log file; it must exist before LogMessages is
        /// first called.
        /// </summary>
        private ZALVEROTraceWriter.ZALVERO_TraceWriter localTraceWriter;

        /// <summary>
        /// Backing field for localFileWatcher; assign through the property so event handlers stay
        /// attached.
        /// </summary>
        private ZALVEROFileWatcher.ZALVERO_FileWatcher _localFileWatcher;

        /// <summary>
        /// Setting the watcher detaches this form's handlers from the previous instance and
        /// attaches them to the new one, so setting it to null stops further FileCreated,
        /// FileRenamed and error callbacks.
        /// </summary>
        private ZALVEROFileWatcher.ZALVERO_FileWatcher localFileWatcher
        {
            get
            {
                return _localFileWatcher;
            }

            // Synchronized locks on the form instance, so two threads cannot swap the watcher and
            // its handlers at the same time.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                // New delegates for the same method and target compare equal to the ones added
                // earlier, which is why the -= lines below can remove the earlier subscriptions.
                ZALVEROFileWatcher.ZALVERO_FileWatcher.FileCreatedEventHandler fileCreatedEventHandler = new ZALVEROFileWatcher.ZALVERO_FileWatcher.FileCreatedEventHandler(localFileWatcher_FileCreated);
                ZALVEROFileWatcher.ZALVERO_FileWatcher.FileRenamedEventHandler fileRenamedEventHandler = new ZALVEROFileWatcher.ZALVERO_FileWatcher.FileRenamedEventHandler(localFileWatcher_FileRenamed);
                ZALVEROFileWatcher.ZALVERO_FileWatcher.FileWatcherErrorEventHandler fileWatcherErrorEventHandler = new ZALVEROFileWatcher.ZALVERO_FileWatcher.FileWatcherErrorEventHandler(localFileWatcher_FileWatcherError);
                ZALVEROFileWatcher.ZALVERO_FileWatcher localFileWatcherVB = _localFileWatcher;
                if (localFileWatcherVB != null)
                {
                    localFileWatcherVB.FileCreated -= fileCreatedEventHandler;
                    localFileWatcherVB.FileRenamed -= fileRenamedEventHandler;
                    localFileWatcherVB.FileWatcherError -= fileWatcherErrorEventHandler;
                }

                _localFileWatcher = value;
                localFileWatcherVB = _localFileWatcher;
                if (localFileWatcherVB != null)
                {
                    localFileWatcherVB.FileCreated += fileCreatedEventHandler;
                    localFileWatcherVB.FileRenamed += fileRenamedEventHandler;
                    localFileWatcherVB.FileWatcherError += fileWatcherErrorEventHandler;
                }
            }
        }

        /// <summary>
        /// Single conversion instance shared by every file handler; its properties are reassigned
        /// before each file is started.
        /// </summary>
        private XMLConversion2 _localXMLConversion;

        /// <summary>
        /// Same swap pattern as localFileWatcher: the five conversion events are unhooked from the
        /// old instance and hooked to the new one, with null meaning no subscription.
        /// </summary>
        private XMLConversion2 localXMLConversion
        {
            get
            {
                return _localXMLConversion;
            }

            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                XMLConversion2.ApplicationErrorEventHandler applicationErrorEventHandler = new XMLConversion2.ApplicationErrorEventHandler(localXMLConversion_ApplicationError);
                XMLConversion2.ConversionProgressEventHandler conversionProgressEventHandler = new XMLConversion2.ConversionProgressEventHandler(localXMLConversion_ConversionProgress);
                XMLConversion2.CompleteForWebServiceEventHandler completeForWebServiceEventHandler = new XMLConversion2.CompleteForWebServiceEventHandler(localXMLConversion_CompleteForWebService);
                XMLConversion2.CompleteFromFTPEventHandler completeFromFTPEventHandler = new XMLConversion2.CompleteFromFTPEventHandler(localXMLConversion_CompleteFromFTP);
                XMLConversion2.FTPFilenameEventHandler fTPFilenameEventHandler = new XMLConversion2.FTPFilenameEventHandler(localXMLConversion_FTPFilename);
                XMLConversion2 localXMLConversionVB = _localXMLConversion;
                if (localXMLConversionVB != null)
                {
                    localXMLConversionVB.ApplicationError -= applicationErrorEventHandler;
                    localXMLConversionVB.ConversionProgress -= conversionProgressEventHandler;
                    localXMLConversionVB.CompleteForWebService -= completeForWebServiceEventHandler;
                    localXMLConversionVB.CompleteFromFTP -= completeFromFTPEventHandler;
                    localXMLConversionVB.FTPFilename -= fTPFilenameEventHandler;
                }

                _localXMLConversion = value;
                localXMLConversionVB = _localXMLConversion;
                if (localXMLConversionVB != null)
                {
                    localXMLConversionVB.ApplicationError += applicationErrorEventHandler;
                    localXMLConversionVB.ConversionProgress += conversionProgressEventHandler;
                    localXMLConversionVB.CompleteForWebService += completeForWebServiceEventHandler;
                    localXMLConversionVB.CompleteFromFTP += completeFromFTPEventHandler;
                    localXMLConversionVB.FTPFilename += fTPFilenameEventHandler;
                }
            }
        }

        /// <summary>
        /// Drops the worker objects when the form is disposed; setting the property-backed fields
        /// to null also unhooks their events.
        /// </summary>
        private void frmContainer_Disposed(object sender, EventArgs e)
        {
            DisposeLocalClasses();
        }

        /// <summary>
        /// Closing is refused while watching is on: the window is restored if minimized and the
        /// close is cancelled. Otherwise the user must confirm, and only a Yes lets the close
        /// continue.
        /// </summary>
        private void frmContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (boolStartedOn)
            {
                _ = Interaction.MsgBox("You must shut down the Auto Upload service before exiting", MsgBoxStyle.Information, QuabeTix.My.MySettingsProperty.Settings.ApplicationTitle);
                // Handler to restore window
                if (WindowState == FormWindowState.Minimized)
                {
                    // The tray icon is hidden whenever the window is brought back, matching the
                    // Resize handler, which shows it again on minimize.
                    NotifyIcon.Visible = false;
                    Show();
                    WindowState = FormWindowState.Normal;
                }
                e.Cancel = true;
            }
            else if (Interaction.MsgBox($"Closing this application will disable the {QuabeTix.My.MySettingsProperty.Settings.ApplicationTitle} service, do you want to continue?", MsgBoxStyle.YesNo | MsgBoxStyle.Critical | MsgBoxStyle.Question, QuabeTix.My.MySettingsProperty.Settings.ApplicationTitle) == MsgBoxResult.Yes)
            {
                // The tray icon is disposed here so it does not stay in the notification area
                // after the form closes.
                NotifyIcon.Dispose();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Startup order matters: InitializeLocalClasses comes before LoadConfigSettings, because
        /// later calls may log through localTraceWriter. boolStartedOn is reset to false after the
        /// settings are loaded.
        /// </summary>
        private void frmContainer_Load(object sender, EventArgs e)
        {
            // The SelsaNia object is constructed with two paths from settings and the result is
            // discarded, so only its constructor's work happens here.
            _ = new SelsaNia.SelsaNia(QuabeTix.My.MySettingsProperty.Settings.CMNPath, QuabeTix.My.MySettingsProperty.Settings.CMNDataPath);

            // The tray icon is loaded from a file next to the executable; StartStop switches
            // between this file and another in the same folder to show whether watching is on.
            NotifyIcon.Icon = new Icon(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZalveroDown 2.ico"), 16, 16);
            NotifyIcon.Visible = true;
            InitializeLocalClasses();
            InitializePanels();
            InitializeUserControls();
            LoadConfigSettings();
            boolStartedOn = false;
            this.Text = QuabeTix.My.MySettingsProperty.Settings.ApplicationTitle;
            // At load every user control is hidden and only the help description panel shows, the
            // same state as clicking Help.
            usrActivityMessages1.Visible = false;
            usrConfiguration1.Visible = false;
            UsrSOLRARAWebServices1.Visible = false;
            pnlDescription.Visible = true;
            // The animation starts hidden and is shown only while a file conversion is running.
            PictureBox1.Enabled = false;
            PictureBox1.Visible = false;
            var ConnStr = QuabeTix.My.MySettingsProperty.Settings.ConnectionString;
            NotifyIcon.BalloonTipText = $"Click on the balloon to open the {QuabeTix.My.MySettingsProperty.Settings.ApplicationTitle} application.";
            NotifyIcon.BalloonTipTitle = QuabeTix.My.MySettingsProperty.Settings.ApplicationTitle;
            NotifyIcon.Text = QuabeTix.My.MySettingsProperty.Settings.ApplicationTitle;
            mnuShow.Text = $"Show {QuabeTix.My.MySettingsProperty.Settings.ApplicationTitle}";
        }

        /// <summary>
        /// Assigning through the properties hooks the watcher and conversion events. The
        /// semaphore's maximum count comes from the SemaphorePoolMax setting, and its starting
        /// count is 0.
        /// </summary>
        private void InitializeLocalClasses()
        {
            localFileWatcher = new ZALVEROFileWatcher.ZALVERO_FileWatcher();
            localTraceWriter = new ZALVEROTraceWriter.ZALVERO_TraceWriter();
            localXMLConversion = new XMLConversion2();
            SemaphorePool = new Semaphore(0, QuabeTix.My.MySettingsProperty.Settings.SemaphorePoolMax);
        }

        /// <summary>
        /// Each object is only released, not disposed. Setting localFileWatcher and
        /// localXMLConversion to null runs their setters and removes this form's event handlers
        /// from them.
        /// </summary>
        private void DisposeLocalClasses()
        {
            if (!Information.IsNothing(localTraceWriter))
            {
                localTraceWriter = null;
            }
            if (!Information.IsNothing(localFileWatcher))
            {
                localFileWatcher = null;
            }
            if (!Information.IsNothing(localXMLConversion))
            {
                localXMLConversion = null;
            }
            if (!Information.IsNothing(SemaphorePool))
            {
                SemaphorePool = null;
            }
        }

        /// <summary>
        /// Fixes the runtime layout: the options panel is 210 wide and the picture is stretched to
        /// the same width, replacing the designer's 222 and 216.
        /// </summary>
        private void InitializePanels()
        {
            pnlOptions.Dock = DockStyle.Left;
            pnlOptions.Height = 450;
            pnlOptions.Width = 210;
            pnlDescription.Dock = DockStyle.Left;
            pnlDescription.Height = 450;
            pnlDescription.Width = 601;
            PictureBox1.Width = pnlOptions.Width;
        }

        /// <summary>
        /// All three user controls dock left with the same size; the label click handlers keep at
        /// most one of them visible, with the description panel hidden whenever one is shown.
        /// </summary>
        private void InitializeUserControls()
        {
            usrActivityMessages1.Dock = DockStyle.Left;
            usrActivityMessages1.Height = 449;
            usrActivityMessages1.Width = 598;
            usrConfiguration1.Dock = DockStyle.Left;
            usrConfiguration1.Height = 449;
            usrConfiguration1.Width = 598;
            UsrSOLRARAWebServices1.Dock = DockStyle.Left;
            UsrSOLRARAWebServices1.Height = 449;
            UsrSOLRARAWebServices1.Width = 598;
        }

        /// <summary>
        /// Each of the four click handlers sets all four visibility flags, so exactly one of the
        /// description panel and the three user controls is visible afterwards.
        /// </summary>
        private void lblHelp_Click(object sender, EventArgs e)
        {
            usrActivityMessages1.Visible = false;
            usrConfiguration1.Visible = false;
            UsrSOLRARAWebServices1.Visible = false;
            pnlDescription.Visible = true;
        }

        private void lblActivityMessages_Click(object sender, EventArgs e)
        {
            usrActivityMessages1.Visible = true;
            usrConfiguration1.Visible = false;
            UsrSOLRARAWebServices1.Visible = false;
            pnlDescription.Visible = false;
        }

        private void lblConfiguration_Click(object sender, EventArgs e)
        {
            usrActivityMessages1.Visible = false;
            usrConfiguration1.Visible = true;
            UsrSOLRARAWebServices1.Visible = false;
            pnlDescription.Visible = false;
        }

        private void lblWebServices_Click(object sender, EventArgs e)
        {
            usrActivityMessages1.Visible = false;
            usrConfiguration1.Visible = false;
            UsrSOLRARAWebServices1.Visible = true;
            pnlDescription.Visible = false;
        }

        /// <summary>
        /// The hover handlers turn a label WhiteSmoke on enter and back to Black on leave, giving
        /// link-style feedback on the options panel.
        /// </summary>
        private void lblActivityMessages_MouseEnter(object sender, EventArgs e)
        {
            lblActivityMessages.ForeColor = Color.WhiteSmoke;
        }

        private void lblActivityMessages_MouseLeave(object sender, EventArgs e)
        {
            lblActivityMessages.ForeColor = Color.Black;
        }

        private void lblConfiguration_MouseEnter(object sender, EventArgs e)
        {
            lblConfiguration.ForeColor = Color.WhiteSmoke;
        }

        private void lblConfiguration_MouseLeave(object sender, EventArgs e)
        {
            lblConfiguration.ForeColor = Color.Black;
        }

        private void lblHelp_MouseEnter(object sender, EventArgs e)
        {
            lblHelp.ForeColor = Color.WhiteSmoke;
        }

        private void lblHelp_MouseLeave(object sender, EventArgs e)
        {
            lblHelp.ForeColor = Color.Black;
        }

        private void lblWebServices_MouseEnter(object sender, EventArgs e)
        {
            lblWebServices.ForeColor = Color.WhiteSmoke;
        }

        private void lblWebServices_MouseLeave(object sender, EventArgs e)
        {
            lblWebServices.ForeColor = Color.Black;
        }

        /// <summary>
        /// Both branches pass the flag unchanged to StartStop, which does the actual start-or-stop
        /// choice.
        /// </summary>
        private void Configuration1_AutoUploadStarted(bool Started)
        {
            object left = Started;
            object right = true;
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(left, right, false)))
            {
                StartStop(Started);
            }
            else
            {
                StartStop(Started);
            }
        }

        /// <summary>
        /// True starts watching through DoStart; false stops it through DoStop. boolStartedOn, the
        /// tray icon file and the log message change only when the chosen call reports success, so
        /// a failed start or stop leaves the previous state in place.
        /// </summary>
        private void StartStop(bool boolManagerStarted)
        {
            bool boolReturn;
            object left = boolManagerStarted;
            object right = true;
            string Message = "";
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(left, right, false)))
            {
                if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(boolManagerStarted, true, false)))
                {
                    boolReturn = DoStart();
                    if (boolReturn)
                    {
                        boolStartedOn = true;
                        NotifyIcon.Icon = new Icon(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zalvero.ico"), 16, 16);
                        Message = "Auto Upload On";
                        LogMessages(TraceEventType.Information, Message);
                    }
                }
            }
            else
            {
                boolReturn = DoStop();
                if (boolReturn)
                {
                    boolStartedOn = false;
                    NotifyIcon.Icon = new Icon(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZalveroDown 2.ico"), 16, 16);
                    Message = "Auto Upload Off";
                    LogMessages(TraceEventType.Information, Message);
                }
            }
        }

        /// <summary>
        /// The configuration control's SourcePath becomes the watched folder. An empty path is
        /// logged and returns false before StartWatch is tried. Any exception is logged and the
        /// method returns false, the default of the result variable.
        /// </summary>
        private bool DoStart()
        {
            bool DoStart = default;
            try
            {
                localFileWatcher.FolderToMonitor = usrConfiguration1.SourcePath;
                if (Operators.CompareString(localFileWatcher.FolderToMonitor, string.Empty, TextCompare: false) == 0)
                {
                    LogMessages(TraceEventType.Error, "Source path not found");
                    DoStart = false;
                    return DoStart;
                }

                LogMessages(TraceEventType.Information, "FileWatcher initialized");
                DoStart = localFileWatcher.StartWatch();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var exception = ex;
                LogMessages(TraceEventType.Error, exception.Message);
                ProjectData.ClearProjectError();
            }

            return DoStart;
        }

        /// <summary>
        /// Returns the watcher's own result, which StartStop uses to decide whether to clear
        /// boolStartedOn.
        /// </summary>
        private bool DoStop()
        {
            return localFileWatcher.StopWatch();
        }

        /// <summary>
        /// Completion callback for the BeginInvoke in the file handlers; it runs on the thread that
        /// finished the conversion, not the UI thread. AsyncState holds the same delegate that was
        /// passed as the third BeginInvoke argument, so it can be used to call EndInvoke.
        /// </summary>
        private void FileReadIsDone(IAsyncResult ar)
        {
            if (ar.IsCompleted)
            {
                var caller = (FileReadDelegate)ar.AsyncState;
                // The thread's hash code is used as a thread label, so this Stop line can be
                // matched with the Start line logged by the file handler.
                LogMessages(TraceEventType.Stop, "Process complete, ending thread " + Conversions.ToString(Thread.CurrentThread.GetHashCode()));
                // EndInvoke completes the BeginInvoke started in the file handlers and rethrows
                // any exception DoConversion raised; that exception is logged, so the lines below
                // run whether or not the conversion returned normally.
                try
                {
                    caller.EndInvoke(ar);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    var exception = ex;
                    LogMessages(TraceEventType.Error, exception.Message);
                    ProjectData.ClearProjectError();
                }
                object[] args = { PictureBox1, false };
                // Invoke is used because this callback is off the UI thread and the picture box
                // belongs to the form.
                _ = Invoke(new EnableDisableAnimationDelegate(EnableDisableAnimation), args);
                if (!Information.IsNothing(args))
                {
                    args = null;
                }

                // Release balances the WaitOne in the file handler that started this conversion.
                // If the conversion finishes before that WaitOne runs, the count becomes 1 and the
                // wait returns at once.
                _ = SemaphorePool.Release();
            }
        }

        /// <summary>
        /// Per-file pipeline: settings are copied onto the shared conversion object, DoConversion
        /// is started asynchronously with FileReadIsDone as callback, the animation is shown, and
        /// then the handler waits on the semaphore until a completion releases it.
        /// </summary>
        private void localFileWatcher_FileCreated(string FullPath)
        {
            LogMessages(TraceEventType.Start, "Starting process on file " + FullPath + " using thread ID " + Conversions.ToString(Thread.CurrentThread.GetHashCode()));
            // Properties are reloaded from settings for every file, so changes saved from the
            // configuration control apply to the next file without restarting the watcher.
            SetXMLConversionProperties();
            setGZipProperties();
            SetFTPProperties();
            var caller = new FileReadDelegate(localXMLConversion.DoConversion);
            caller.BeginInvoke(FullPath, FileReadIsDone, caller);
            object[] args = { PictureBox1, true };
            _ = Invoke(new EnableDisableAnimationDelegate(EnableDisableAnimation), args);
            if (!Information.IsNothing(args))
            {
                args = null;
            }

            // With a starting count of 0, this call returns only after a FileReadIsDone has
            // released a slot, so this handler does not return before a conversion has completed.
            _ = SemaphorePool.WaitOne();
        }

        /// <summary>
        /// Same pipeline as FileCreated, but the conversion is given the new name, since that is
        /// where the file now lives; the old name is not used.
        /// </summary>
        private void localFileWatcher_FileRenamed(string oldFileName, string newFileName)
        {
            LogMessages(TraceEventType.Start, "Starting process on file " + newFileName + " using thread ID " + Conversions.ToString(Thread.CurrentThread.GetHashCode()));
            SetXMLConversionProperties();
            setGZipProperties();
            SetFTPProperties();
            var caller = new FileReadDelegate(localXMLConversion.DoConversion);
            caller.BeginInvoke(newFileName, FileReadIsDone, caller);
            object[] args = { PictureBox1, true };
            _ = Invoke(new EnableDisableAnimationDelegate(EnableDisableAnimation), args);
            if (!Information.IsNothing(args))
            {
                args = null;
            }

            _ = SemaphorePool.WaitOne();
        }

        /// <summary>
        /// DeleteFiles is copied to both the conversion object and the web services control, so
        /// both act on the same setting.
        /// </summary>
        private void SetXMLConversionProperties()
        {
            localXMLConversion.XMLRulesFile = QuabeTix.My.MySettingsProperty.Settings.XMLRulesSource;
            localXMLConversion.ZALVEROGenericFilePath = QuabeTix.My.MySettingsProperty.Settings.ZALVEROGenericSource;
            localXMLConversion.XSLTRulesFile = QuabeTix.My.MySettingsProperty.Settings.XSLTRulesSource;
            localXMLConversion.CustomerXMLFilePath = QuabeTix.My.MySettingsProperty.Settings.DestinationPath;
            localXMLConversion.DeleteFiles = QuabeTix.My.MySettingsProperty.Settings.DeleteFiles;
            UsrSOLRARAWebServices1.DeleteFiles = QuabeTix.My.MySettingsProperty.Settings.DeleteFiles;
        }

        /// <summary>
        /// GZipMaximumFileSize and EnableGZip are passed straight through; the conversion object
        /// decides how the size limit is applied.
        /// </summary>
        private void setGZipProperties()
        {
            localXMLConversion.MaximumFileSize = QuabeTix.My.MySettingsProperty.Settings.GZipMaximumFileSize;
            localXMLConversion.DoZip = QuabeTix.My.MySettingsProperty.Settings.EnableGZip;
        }

        /// <summary>
        /// The stored password is Base64 text, so it is decoded before being placed in the FTP
        /// credentials. An empty stored value is passed through as empty.
        /// </summary>
        private void SetFTPProperties()
        {
            localXMLConversion.FTPCredentials.UserName = QuabeTix.My.MySettingsProperty.Settings.Username;
            localXMLConversion.FTPCredentials.Password = ConvertStringFromBase64String(QuabeTix.My.MySettingsProperty.Settings.Password);
            localXMLConversion.FTPDestinationPath = QuabeTix.My.MySettingsProperty.Settings.FTPDestinationAddress;
            localXMLConversion.DoFTP = QuabeTix.My.MySettingsProperty.Settings.EnableFTP;
        }

        private void localFileWatcher_FileWatcherError(string sender, string ErrorMessage)
        {
            LogMessages(TraceEventType.Error, ErrorMessage);
        }

        /// <summary>
        /// Error events from the conversion object and the web services control are logged in the
        /// same "Error in Class - message" form.
        /// </summary>
        private void localXMLConversion_ApplicationError(string ClassName, string ErrorMessage)
        {
            LogMessages(TraceEventType.Error, "Error in " + ClassName + " - " + ErrorMessage);
        }

        private void localXMLConversion_ConversionProgress(string Message)
        {
            LogMessages(TraceEventType.Information, Message);
        }

        private void UsrSOLRARAWebServices1_ApplicationError(string ClassName, string ErrorMessage)
        {
            LogMessages(TraceEventType.Error, "Error in " + ClassName + " - " + ErrorMessage);
        }

        /// <summary>
        /// A finished conversion meant for the web service is logged and handed, name and contents,
        /// to the web services control's UploadFile.
        /// </summary>
        private void localXMLConversion_CompleteForWebService(string Filename, string Filedata)
        {
            LogMessages(TraceEventType.Information, "Uploading " + Filename + " to SOLRARA Upload Web Service");
            UsrSOLRARAWebServices1.UploadFile(Filename, Filedata);
        }

        /// <summary>
        /// An empty filename is ignored. Otherwise the name is shown in the upload query text box
        /// through Invoke and persisted as LastUploadedFile, with Save writing it out at once.
        /// </summary>
        private void localXMLConversion_CompleteFromFTP(string Filename)
        {
            if (Operators.CompareString(Filename, string.Empty, TextCompare: false) != 0)
            {
                WriteMessage("TEXT BOX", UsrSOLRARAWebServices1.UploadQueryFilenameTextBox, Filename);

                QuabeTix.My.MySettingsProperty.Settings.LastUploadedFile = Filename;
                QuabeTix.My.MySettingsProperty.Settings.Save();
            }
        }

        /// <summary>
        /// Every settings change in the configuration control is written back to the settings store
        /// and pushed on to the web services control.
        /// </summary>
        private void usrConfiguration1_ConfigurationSettingsChanged()
        {
            SaveConfigSettings();
        }

        /// <summary>
        /// Copies stored settings into the configuration control and sets group box visibility from
        /// the loaded flags. Start is enabled and Stop disabled in both branches, because nothing
        /// is running at load. It ends with SetWebService so the web services control gets the same
        /// values.
        /// </summary>
        private void LoadConfigSettings()
        {
            usrConfiguration1.UseAutoUpload = QuabeTix.My.MySettingsProperty.Settings.UseAutoUpload;

            if (usrConfiguration1.UseAutoUpload == true)
            {
                usrConfiguration1.AutoUploadGroupBox.Visible = true;
                usrConfiguration1.StartUploadLabel.Enabled = true;
                usrConfiguration1.StopUploadLabel.Enabled = false;
            }
            else
            {
                usrConfiguration1.AutoUploadGroupBox.Visible = false;
                usrConfiguration1.StartUploadLabel.Enabled = true;
                usrConfiguration1.StopUploadLabel.Enabled = false;
            }

            usrConfiguration1.ActivityMessagesOnOff = QuabeTix.My.MySettingsProperty.Settings.DisplayActivityMessages;
            usrConfiguration1.LogToFileOnOff = QuabeTix.My.MySettingsProperty.Settings.SaveToLogFile;
            usrConfiguration1.DeleteFilesOnOff = QuabeTix.My.MySettingsProperty.Settings.DeleteFiles;
            usrConfiguration1.SourcePath = QuabeTix.My.MySettingsProperty.Settings.SourcePath;
            usrConfiguration1.DestinationPath = QuabeTix.My.MySettingsProperty.Settings.DestinationPath;
            usrConfiguration1.Username = QuabeTix.My.MySettingsProperty.Settings.Username;
            // Settings keep the password as Base64; the control is given the decoded text, and
            // SaveConfigSettings encodes it again.
            usrConfiguration1.Password = ConvertStringFromBase64String(QuabeTix.My.MySettingsProperty.Settings.Password);
            usrConfiguration1.AgencyORI = QuabeTix.My.MySettingsProperty.Settings.AgencyORI;
            usrConfiguration1.EnableFTP = QuabeTix.My.MySettingsProperty.Settings.EnableFTP;

            if (usrConfiguration1.EnableFTP == true)
            {
                usrConfiguration1.FTPGroupBox.Visible = true;
            }
            else
            {
                usrConfiguration1.FTPGroupBox.Visible = false;
            }
            usrConfiguration1.FTPDestinationAddress = QuabeTix.My.MySettingsProperty.Settings.FTPDestinationAddress;
            usrConfiguration1.EnableGZip = QuabeTix.My.MySettingsProperty.Settings.EnableGZip;

            if (usrConfiguration1.EnableGZip == true)
            {
                usrConfiguration1.GZipGroupBox.Visible = true;
            }
            else
            {
                usrConfiguration1.GZipGroupBox.Visible = false;
            }
            usrConfiguration1.GZipMaximumFileSize = QuabeTix.My.MySettingsProperty.Settings.GZipMaximumFileSize;
            usrConfiguration1.UploadServiceURL = QuabeTix.My.MySettingsProperty.Settings.UploadWebServiceURL;
            usrConfiguration1.AdminServiceURL = QuabeTix.My.MySettingsProperty.Settings.AdminWebServiceURL;
            usrConfiguration1.SearchServiceURL = QuabeTix.My.MySettingsProperty.Settings.SearchWebServiceURL;
            usrConfiguration1.DetailServiceURL = QuabeTix.My.MySettingsProperty.Settings.DetailWebServiceURL;
            SetWebService();
        }

        /// <summary>
        /// Reverse of LoadConfigSettings: control values are written into settings, the password is
        /// re-encoded, the group boxes are refreshed, and Save is called before SetWebService,
        /// because SetWebService reads from settings rather than from the control.
        /// </summary>
        private void SaveConfigSettings()
        {
            QuabeTix.My.MySettingsProperty.Settings.UseAutoUpload = usrConfiguration1.UseAutoUpload;

            // While watching is on, Stop is enabled and Start disabled regardless of
            // UseAutoUpload; otherwise UseAutoUpload only decides whether the group box is shown.
            if (boolStartedOn == true)
            {
                usrConfiguration1.AutoUploadGroupBox.Visible = true;
                usrConfiguration1.StartUploadLabel.Enabled = false;
                usrConfiguration1.StopUploadLabel.Enabled = true;
            }
            else if (boolStartedOn == false)
            {
                if (usrConfiguration1.UseAutoUpload == true)
                {
                    usrConfiguration1.AutoUploadGroupBox.Visible = true;
                    usrConfiguration1.StartUploadLabel.Enabled = true;
                    usrConfiguration1.StopUploadLabel.Enabled = false;
                }
                else
                {
                    usrConfiguration1.AutoUploadGroupBox.Visible = false;
                    usrConfiguration1.StartUploadLabel.Enabled = true;
                    usrConfiguration1.StopUploadLabel.Enabled = false;
                }
            }
            QuabeTix.My.MySettingsProperty.Settings.DisplayActivityMessages = usrConfiguration1.ActivityMessagesOnOff;
            QuabeTix.My.MySettingsProperty.Settings.SaveToLogFile = usrConfiguration1.LogToFileOnOff;
            QuabeTix.My.MySettingsProperty.Settings.DeleteFiles = usrConfiguration1.DeleteFilesOnOff;
            QuabeTix.My.MySettingsProperty.Settings.SourcePath = usrConfiguration1.SourcePath;
            QuabeTix.My.MySettingsProperty.Settings.DestinationPath = usrConfiguration1.DestinationPath;
            QuabeTix.My.MySettingsProperty.Settings.Username = usrConfiguration1.Username;
            QuabeTix.My.MySettingsProperty.Settings.Password = ConvertStringToBase64String(usrConfiguration1.Password);
            QuabeTix.My.MySettingsProperty.Settings.AgencyORI = usrConfiguration1.AgencyORI;
            QuabeTix.My.MySettingsProperty.Settings.EnableFTP = usrConfiguration1.EnableFTP;

            if (usrConfiguration1.EnableFTP == true)
            {
                usrConfiguration1.FTPGroupBox.Visible = true;
            }
            else
            {
                usrConfiguration1.FTPGroupBox.Visible = false;
            }

            QuabeTix.My.MySettingsProperty.Settings.FTPDestinationAddress = usrConfiguration1.FTPDestinationAddress;
            QuabeTix.My.MySettingsProperty.Settings.EnableGZip = usrConfiguration1.EnableGZip;

            if (usrConfiguration1.EnableGZip == true)
            {
                usrConfiguration1.GZipGroupBox.Visible = true;
            }
            else
            {
                usrConfiguration1.GZipGroupBox.Visible = false;
            }
            QuabeTix.My.MySettingsProperty.Settings.GZipMaximumFileSize = usrConfiguration1.GZipMaximumFileSize;
            QuabeTix.My.MySettingsProperty.Settings.UploadWebServiceURL = usrConfiguration1.UploadServiceURL;
            QuabeTix.My.MySettingsProperty.Settings.AdminWebServiceURL = usrConfiguration1.AdminServiceURL;
            QuabeTix.My.MySettingsProperty.Settings.SearchWebServiceURL = usrConfiguration1.SearchServiceURL;
            QuabeTix.My.MySettingsProperty.Settings.DetailWebServiceURL = usrConfiguration1.DetailServiceURL;
            QuabeTix.My.MySettingsProperty.Settings.Save();
            SetWebService();
        }

        /// <summary>
        /// Copies credentials, agency, service URLs and the auto-upload flag from settings, not
        /// from the configuration control, so it must run after settings are loaded or saved.
        /// </summary>
        private void SetWebService()
        {
            UsrSOLRARAWebServices1.Username = QuabeTix.My.MySettingsProperty.Settings.Username;
            UsrSOLRARAWebServices1.Password = ConvertStringFromBase64String(QuabeTix.My.MySettingsProperty.Settings.Password);
            UsrSOLRARAWebServices1.AgencyORI = QuabeTix.My.MySettingsProperty.Settings.AgencyORI;
            UsrSOLRARAWebServices1.UploadServiceURL = QuabeTix.My.MySettingsProperty.Settings.UploadWebServiceURL;
            UsrSOLRARAWebServices1.AdminServiceURL = QuabeTix.My.MySettingsProperty.Settings.AdminWebServiceURL;
            UsrSOLRARAWebServices1.SearchServiceURL = QuabeTix.My.MySettingsProperty.Settings.SearchWebServiceURL;
            UsrSOLRARAWebServices1.DetailServiceURL = QuabeTix.My.MySettingsProperty.Settings.DetailWebServiceURL;
            UsrSOLRARAWebServices1.UseAutoUpload = QuabeTix.My.MySettingsProperty.Settings.UseAutoUpload;
        }

        /// <summary>
        /// Encodes the UTF-8 bytes of the text as Base64, for example "abc" becomes "YWJj". An
        /// empty string is returned unchanged, so an empty password stays empty in settings.
        /// </summary>
        private string ConvertStringToBase64String(string StringData)
        {
            string StringToBase64String;
            if (Operators.CompareString(StringData, string.Empty, TextCompare: false) != 0)
            {
                StringToBase64String = Convert.ToBase64String(Encoding.UTF8.GetBytes(StringData));
            }
            else
            {
                StringToBase64String = StringData;
            }

            return StringToBase64String;
        }

        /// <summary>
        /// Inverse of ConvertStringToBase64String, for example "YWJj" becomes "abc". Empty input is
        /// returned unchanged. Non-empty text that is not valid Base64 makes
        /// Convert.FromBase64String throw a FormatException, which reaches the caller.
        /// </summary>
        private string ConvertStringFromBase64String(string StringData)
        {
            string Base64StringToString;
            if (Operators.CompareString(StringData, string.Empty, TextCompare: false) != 0)
            {
                byte[] ByteArray = Convert.FromBase64String(StringData);
                Base64StringToString = Encoding.UTF8.GetString(ByteArray);
            }
            else
            {
                Base64StringToString = StringData;
            }

            return Base64StringToString;
        }

        /// <summary>
        /// Each message goes to the activity list when ActivityMessagesOnOff is set and to the log
        /// file when LogToFileOnOff is set. Both writes go through Invoke, so they run on the UI
        /// thread even when the message comes from a worker callback, and the caller waits until
        /// each write finishes.
        /// </summary>
        private void LogMessages(TraceEventType TraceType, string Message)
        {
            if (usrConfiguration1.ActivityMessagesOnOff == true)
            {
                object[] args = { usrActivityMessages1.lvwActivityMessages, TraceType, Message };
                _ = Invoke(new WriteToListDelegate(localTraceWriter.WriteToList), args);
                if (!Information.IsNothing(args))
                {
                    args = null;
                }
            }

            if (usrConfiguration1.LogToFileOnOff == true)
            {
                object[] args1 = { TraceType, Message };
                _ = Invoke(new WriteToLogFileDelegate(localTraceWriter.WriteToLogFile), args1);
                if (!Information.IsNothing(args1))
                {
                    args1 = null;
                }
            }
        }

        /// <summary>
        /// Only a control whose exact runtime type is TextBox is written; a subclass of TextBox
        /// fails the type comparison and is left unchanged.
        /// </summary>
        private void WriteGeneralMessage(string MessageText, Control objControl)
        {
            if (ReferenceEquals(objControl.GetType(), typeof(TextBox)))
            {
                objControl.Text = MessageText;
            }
        }

        /// <summary>
        /// The message type is upper-cased before comparing, so "text box" also matches. Any other
        /// type does nothing, and the write itself is sent to the UI thread with Invoke.
        /// </summary>
        private void WriteMessage(string MessageType, Control objControl, string Message)
        {
            string MessageTypeUCase = Strings.UCase(MessageType);
            if (Operators.CompareString(MessageTypeUCase, "TEXT BOX", TextCompare: false) == 0)
            {
                object[] argMessageText = { Message, objControl };
                _ = Invoke(new WriteGeneralMessageDelegate(WriteGeneralMessage), argMessageText);
                if (!Information.IsNothing(argMessageText))
                {
                    argMessageText = null;
                }
            }
        }

        /// <summary>
        /// One flag drives both Enabled and Visible, so the picture is either shown and active or
        /// hidden and inactive.
        /// </summary>
        private void EnableDisableAnimation(PictureBox PictureBox, bool Enable)
        {
            PictureBox.Enabled = Enable;
            PictureBox.Visible = Enable;
        }

        /// <summary>
        /// Clicking the balloon restores a minimized window the same way as the Show menu item.
        /// </summary>
        private void NotifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                NotifyIcon.Visible = false;
                Show();
                WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Double-clicking the tray icon reports the running state in a balloon; 5 is the timeout
        /// argument of ShowBalloonTip, in milliseconds.
        /// </summary>
        private void NotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            if (boolStartedOn)
            {
                NotifyIcon.BalloonTipText = $"Show {QuabeTix.My.MySettingsProperty.Settings.ApplicationTitle} - Service started";
                NotifyIcon.ShowBalloonTip(5);
            }
            else
            {
                NotifyIcon.BalloonTipText = $"Show {QuabeTix.My.MySettingsProperty.Settings.ApplicationTitle} - Service stopped";
                NotifyIcon.ShowBalloonTip(5);
            }
        }

        /// <summary>
        /// On a right click the tray menu is shown with its drop-down direction set to open above
        /// and to the right.
        /// </summary>
        private void NotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                mnuSysTray.DefaultDropDownDirection = ToolStripDropDownDirection.AboveRight;
                mnuSysTray.Show();
            }
        }

        private void mnuShow_Click(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                NotifyIcon.Visible = false;
                Show();
                WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Minimizing hides the form and shows the tray icon; the restore paths reverse both steps.
        /// </summary>
        private void frmContainer_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                NotifyIcon.Visible = true;
                Hide();
            }
        }

        /// <summary>
        /// Application.Exit raises FormClosing on open forms, so exiting from the tray menu still
        /// goes through the running check and the confirmation in frmContainer_FormClosing.
        /// </summary>
        private void mnuCancelApp_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void localXMLConversion_FTPFilename(string Filename)
        {
        }
    }
}
