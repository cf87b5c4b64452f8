/*
 * Runs a form that lives mostly in the system tray and, once auto upload is started, watches a
 * source folder and converts each new file on a thread-pool thread through one shared conversion
 * object. The output goes to the destination folder set in the configuration control. Each
 * file-created event starts an asynchronous DoConversion call and then blocks on a semaphore that
 * the completion callback releases. Messages from the watcher, the conversion and the form all
 * pass through LogMessages, which marshals them onto the UI thread for the on-screen list and the
 * log file. Settings are loaded into the configuration control at startup and saved whenever it
 * reports a change. When Records.exe exists under RMSPath, an interface poller also reports
 * stopped, started, error or disabled status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using TraCS_Data_Share;
using TraCS_Data_Share.ZALVEROConvertToXML;
using TraCS_Data_Share.ZALVEROFileWatcher;
using TraCS_Data_Share.ZALVEROTraceWriter;
using TraCS_Data_Share.My;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;

namespace TraCS_Data_Share
{
	/// <summary>
	/// Main window that holds the option labels, the help panel, and the activity and configuration
	/// user controls. The form's boolStartedOn flag decides whether it may close and which upload
	/// buttons are enabled.
	/// </summary>
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class frmContainer : System.Windows.Forms.Form
	{

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The components container owns the tray icon and context menu, so disposing it
			// releases them along with the form.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmContainer));
			this.pnlOptions = new System.Windows.Forms.Panel();
			this.lblHelp = new System.Windows.Forms.Label();
			this.lblConfiguration = new System.Windows.Forms.Label();
			this.lblActivityMessages = new System.Windows.Forms.Label();
			this.pnlDescription = new System.Windows.Forms.Panel();
			this.lblHelpConfiguration = new System.Windows.Forms.Label();
			this.lblHelpActivityMessages = new System.Windows.Forms.Label();
			this.lblDescConfiguration = new System.Windows.Forms.Label();
			this.lblDescActivityMessages = new System.Windows.Forms.Label();
			this.NotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.mnuSysTray = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuShow = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCancelApp = new System.Windows.Forms.ToolStripMenuItem();
			this.usrActivityMessages1 = new TraCS_Data_Share.usrActivityMessages();
			this.usrConfiguration1 = new TraCS_Data_Share.usrConfiguration();
			this.pnlOptions.SuspendLayout();
			this.pnlDescription.SuspendLayout();
			this.mnuSysTray.SuspendLayout();
			this.SuspendLayout();
			//
			//pnlOptions
			//
			this.pnlOptions.BackColor = System.Drawing.Color.FromArgb(128, 128, 250);
			this.pnlOptions.Controls.Add(this.lblHelp);
			this.pnlOptions.Controls.Add(this.lblConfiguration);
			this.pnlOptions.Controls.Add(this.lblActivityMessages);
			this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlOptions.Location = new System.Drawing.Point(0, 0);
			this.pnlOptions.Name = "pnlOptions";
			this.pnlOptions.Size = new System.Drawing.Size(222, 414);
			this.pnlOptions.TabIndex = 0;
			//
			//lblHelp
			//
			this.lblHelp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblHelp.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.lblHelp.Location = new System.Drawing.Point(24, 90);
			this.lblHelp.Name = "lblHelp";
			this.lblHelp.Size = new System.Drawing.Size(120, 18);
			this.lblHelp.TabIndex = 2;
			this.lblHelp.Text = "Help";
			//
			//lblConfiguration
			//
			this.lblConfiguration.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblConfiguration.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.lblConfiguration.Location = new System.Drawing.Point(24, 60);
			this.lblConfiguration.Name = "lblConfiguration";
			this.lblConfiguration.Size = new System.Drawing.Size(120, 18);
			this.lblConfiguration.TabIndex = 1;
			this.lblConfiguration.Text = "Configuration";
			//
			//lblActivityMessages
			//
			this.lblActivityMessages.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblActivityMessages.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.lblActivityMessages.Location = new System.Drawing.Point(24, 30);
			this.lblActivityMessages.Name = "lblActivityMessages";
			this.lblActivityMessages.Size = new System.Drawing.Size(120, 18);
			this.lblActivityMessages.TabIndex = 0;
			this.lblActivityMessages.Text = "Activity Messages";
			//
			//pnlDescription
			//
			this.pnlDescription.Controls.Add(this.lblHelpConfiguration);
			this.pnlDescription.Controls.Add(this.lblHelpActivityMessages);
			this.pnlDescription.Controls.Add(this.lblDescConfiguration);
			this.pnlDescription.Controls.Add(this.lblDescActivityMessages);
			this.pnlDescription.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlDescription.Location = new System.Drawing.Point(222, 0);
			this.pnlDescription.Name = "pnlDescription";
			this.pnlDescription.Padding = new System.Windows.Forms.Padding(3);
			this.pnlDescription.Size = new System.Drawing.Size(387, 414);
			this.pnlDescription.TabIndex = 1;
			//
			//lblHelpConfiguration
			//
			this.lblHelpConfiguration.Location = new System.Drawing.Point(21, 92);
			this.lblHelpConfiguration.Name = "lblHelpConfiguration";
			this.lblHelpConfiguration.Size = new System.Drawing.Size(363, 29);
			this.lblHelpConfiguration.TabIndex = 3;
			this.lblHelpConfiguration.Text = "Displays the Configuration window and allows a user to \r\nedit the application\'s c" + "onfiguration settings.";
			//
			//lblHelpActivityMessages
			//
			this.lblHelpActivityMessages.Location = new System.Drawing.Point(21, 43);
			this.lblHelpActivityMessages.Name = "lblHelpActivityMessages";
			this.lblHelpActivityMessages.Size = new System.Drawing.Size(363, 20);
			this.lblHelpActivityMessages.TabIndex = 2;
			this.lblHelpActivityMessages.Text = "Displays the Activity Messages window.";
			//
			//lblDescConfiguration
			//
			this.lblDescConfiguration.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblDescConfiguration.Location = new System.Drawing.Point(21, 71);
			this.lblDescConfiguration.Name = "lblDescConfiguration";
			this.lblDescConfiguration.Size = new System.Drawing.Size(363, 18);
			this.lblDescConfiguration.TabIndex = 1;
			this.lblDescConfiguration.Text = "Configuration";
			//
			//lblDescActivityMessages
			//
			this.lblDescActivityMessages.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblDescActivityMessages.Location = new System.Drawing.Point(21, 22);
			this.lblDescActivityMessages.Name = "lblDescActivityMessages";
			this.lblDescActivityMessages.Size = new System.Drawing.Size(363, 18);
			this.lblDescActivityMessages.TabIndex = 0;
			this.lblDescActivityMessages.Text = "Activity Messages";
			//
			//NotifyIcon
			//
			this.NotifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.NotifyIcon.BalloonTipText = "Click on the balloon to open the TraCS Data Share application.";
			this.NotifyIcon.BalloonTipTitle = "TraCS Data Share";
			this.NotifyIcon.ContextMenuStrip = this.mnuSysTray;
			this.NotifyIcon.Icon = (System.Drawing.Icon)resources.GetObject("NotifyIcon.Icon");
			this.NotifyIcon.Text = "TraCS Data Share";
			this.NotifyIcon.Visible = true;
			//
			//mnuSysTray
			//
			this.mnuSysTray.BackColor = System.Drawing.Color.White;
			this.mnuSysTray.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.mnuSysTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuShow,
				this.mnuCancelApp
			});
			this.mnuSysTray.Name = "mnuSysTray";
			this.mnuSysTray.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.mnuSysTray.ShowImageMargin = false;
			this.mnuSysTray.Size = new System.Drawing.Size(195, 48);
			//
			//mnuShow
			//
			this.mnuShow.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.mnuShow.Name = "mnuShow";
			this.mnuShow.Size = new System.Drawing.Size(194, 22);
			this.mnuShow.Text = "Show TraCS Data Share";
			//
			//mnuCancelApp
			//
			this.mnuCancelApp.Name = "mnuCancelApp";
			this.mnuCancelApp.Size = new System.Drawing.Size(194, 22);
			this.mnuCancelApp.Text = "Exit";
			//
			//usrActivityMessages1
			//
			this.usrActivityMessages1.BackColor = System.Drawing.Color.White;
			this.usrActivityMessages1.Location = new System.Drawing.Point(618, 47);
			this.usrActivityMessages1.Name = "usrActivityMessages1";
			this.usrActivityMessages1.Size = new System.Drawing.Size(118, 31);
			this.usrActivityMessages1.TabIndex = 3;
			//
			//usrConfiguration1
			//
			this.usrConfiguration1.ActivityMessagesOnOff = false;
			this.usrConfiguration1.BackColor = System.Drawing.Color.White;
			this.usrConfiguration1.DeleteFilesOnOff = false;
			this.usrConfiguration1.DestinationPath = "";
			this.usrConfiguration1.Location = new System.Drawing.Point(617, 12);
			this.usrConfiguration1.LogToFileOnOff = false;
			this.usrConfiguration1.Margin = new System.Windows.Forms.Padding(0);
			this.usrConfiguration1.Name = "usrConfiguration1";
			this.usrConfiguration1.Size = new System.Drawing.Size(120, 33);
			this.usrConfiguration1.SourcePath = "";
			this.usrConfiguration1.TabIndex = 2;
			this.usrConfiguration1.UseAutoUpload = false;
			//
			//frmContainer
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(740, 414);
			this.Controls.Add(this.usrActivityMessages1);
			this.Controls.Add(this.usrConfiguration1);
			this.Controls.Add(this.pnlDescription);
			this.Controls.Add(this.pnlOptions);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmContainer";
			this.Opacity = 0.8;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TraCS Data Share";
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			this.pnlOptions.ResumeLayout(false);
			this.pnlDescription.ResumeLayout(false);
			this.mnuSysTray.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Each control field sits behind a property whose setter is synchronized. Where a control
		/// raises events, the setter detaches the handlers from the old instance before attaching
		/// them to the new one, so InitializeComponent's assignments are what wire the events.
		/// </summary>
		private System.Windows.Forms.Panel _pnlOptions;
		private System.Windows.Forms.Panel pnlOptions
		{
			get
			{
				return this._pnlOptions;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._pnlOptions = value;
			}
		}
		private System.Windows.Forms.Label _lblHelp;
		private System.Windows.Forms.Label lblHelp
		{
			get
			{
				return this._lblHelp;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The delegates are built once per set, so the same instances are used for both
				// the -= and the += below; removal therefore matches what was added earlier.
				EventHandler eventHandler = this.lblHelp_Click;
				EventHandler eventHandler1 = this.lblHelp_MouseEnter;
				EventHandler eventHandler2 = this.lblHelp_MouseLeave;
				System.Windows.Forms.Label label = this._lblHelp;
				if (label != null)
				{
					label.Click -= eventHandler;
					label.MouseEnter -= eventHandler1;
					label.MouseLeave -= eventHandler2;
				}
				// If null is assigned, the old label is unhooked and nothing new is hooked, which
				// leaves the label with no handlers.
				this._lblHelp = value;
				label = this._lblHelp;
				if (label != null)
				{
					label.Click += eventHandler;
					label.MouseEnter += eventHandler1;
					label.MouseLeave += eventHandler2;
				}
			}
		}
		private System.Windows.Forms.Label _lblConfiguration;
		private System.Windows.Forms.Label lblConfiguration
		{
			get
			{
				return this._lblConfiguration;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.lblConfiguration_Click;
				EventHandler eventHandler1 = this.lblConfiguration_MouseEnter;
				EventHandler eventHandler2 = this.lblConfiguration_MouseLeave;
				System.Windows.Forms.Label label = this._lblConfiguration;
				if (label != null)
				{
					label.Click -= eventHandler;
					label.MouseEnter -= eventHandler1;
					label.MouseLeave -= eventHandler2;
				}
				this._lblConfiguration = value;
				label = this._lblConfiguration;
				if (label != null)
				{
					label.Click += eventHandler;
					label.MouseEnter += eventHandler1;
					label.MouseLeave += eventHandler2;
				}
			}
		}
		private System.Windows.Forms.Label _lblActivityMessages;
		private System.Windows.Forms.Label lblActivityMessages
		{
			get
			{
				return this._lblActivityMessages;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.lblActivityMessages_Click;
				EventHandler eventHandler1 = this.lblActivityMessages_MouseEnter;
				EventHandler eventHandler2 = this.lblActivityMessages_MouseLeave;
				System.Windows.Forms.Label label = this._lblActivityMessages;
				if (label != null)
				{
					label.Click -= eventHandler;
					label.MouseEnter -= eventHandler1;
					label.MouseLeave -= eventHandler2;
				}
				this._lblActivityMessages = value;
				label = this._lblActivityMessages;
				if (label != null)
				{
					label.Click += eventHandler;
					label.MouseEnter += eventHandler1;
					label.MouseLeave += eventHandler2;
				}
			}
		}
		private System.Windows.Forms.Panel _pnlDescription;
		private System.Windows.Forms.Panel pnlDescription
		{
			get
			{
				return this._pnlDescription;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._pnlDescription = value;
			}
		}
		private System.Windows.Forms.Label _lblDescConfiguration;
		private System.Windows.Forms.Label lblDescConfiguration
		{
			get
			{
				return this._lblDescConfiguration;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblDescConfiguration = value;
			}
		}
		private System.Windows.Forms.Label _lblDescActivityMessages;
		private System.Windows.Forms.Label lblDescActivityMessages
		{
			get
			{
				return this._lblDescActivityMessages;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblDescActivityMessages = value;
			}
		}
		private System.Windows.Forms.Label _lblHelpActivityMessages;
		private System.Windows.Forms.Label lblHelpActivityMessages
		{
			get
			{
				return this._lblHelpActivityMessages;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblHelpActivityMessages = value;
			}
		}
		private System.Windows.Forms.Label _lblHelpConfiguration;
		private System.Windows.Forms.Label lblHelpConfiguration
		{
			get
			{
				return this._lblHelpConfiguration;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lblHelpConfiguration = value;
			}
		}
		/// <summary>
		/// The configuration control raises AutoUploadStarted when the user starts or stops
		/// uploading, and ConfigurationSettingsChanged when any setting is edited; this setter
		/// routes them to StartStop and SaveConfigSettings.
		/// </summary>
		private usrConfiguration _usrConfiguration1;
		internal virtual usrConfiguration usrConfiguration1
		{
			get
			{
				return this._usrConfiguration1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				usrConfiguration.AutoUploadStartedEventHandler autoUploadStartedEventHandler = this.Configuration1_AutoUploadStarted;
				usrConfiguration.ConfigurationSettingsChangedEventHandler configurationSettingsChangedEventHandler = this.usrConfiguration1_ConfigurationSettingsChanged;
				usrConfiguration configuration = this._usrConfiguration1;
				if (configuration != null)
				{
					configuration.AutoUploadStarted -= autoUploadStartedEventHandler;
					configuration.ConfigurationSettingsChanged -= configurationSettingsChangedEventHandler;
				}
				this._usrConfiguration1 = value;
				configuration = this._usrConfiguration1;
				if (configuration != null)
				{
					configuration.AutoUploadStarted += autoUploadStartedEventHandler;
					configuration.ConfigurationSettingsChanged += configurationSettingsChangedEventHandler;
				}
			}
		}
		/// <summary>
		/// The activity control's ClearListView event hands over its own ListView to be emptied by
		/// usrActivityMessages1_ClearListView.
		/// </summary>
		private usrActivityMessages _usrActivityMessages1;
		internal virtual usrActivityMessages usrActivityMessages1
		{
			get
			{
				return this._usrActivityMessages1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				usrActivityMessages.ClearListViewEventHandler clearListViewEventHandler = this.usrActivityMessages1_ClearListView;
				usrActivityMessages activityMessages = this._usrActivityMessages1;
				if (activityMessages != null)
				{
					activityMessages.ClearListView -= clearListViewEventHandler;
				}
				this._usrActivityMessages1 = value;
				activityMessages = this._usrActivityMessages1;
				if (activityMessages != null)
				{
					activityMessages.ClearListView += clearListViewEventHandler;
				}
			}
		}
		/// <summary>
		/// Clears only the list the event passes in; the log file is left untouched.
		/// </summary>
		private void usrActivityMessages1_ClearListView(ListView ListView)
		{
			ListView.Items.Clear();
		}
		private NotifyIcon _NotifyIcon;
		internal virtual NotifyIcon NotifyIcon
		{
			get
			{
				return this._NotifyIcon;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The tray icon drives three actions: a balloon click restores the window, a
				// double-click shows a started/stopped balloon, and a right-click opens the tray
				// menu.
				EventHandler eventHandler = this.NotifyIcon_BalloonTipClicked;
				EventHandler eventHandler1 = this.NotifyIcon_DoubleClick;
				MouseEventHandler mouseEventHandler = this.NotifyIcon_MouseClick;
				NotifyIcon icon = this._NotifyIcon;
				if (icon != null)
				{
					icon.BalloonTipClicked -= eventHandler;
					icon.DoubleClick -= eventHandler1;
					icon.MouseClick -= mouseEventHandler;
				}
				this._NotifyIcon = value;
				icon = this._NotifyIcon;
				if (icon != null)
				{
					icon.BalloonTipClicked += eventHandler;
					icon.DoubleClick += eventHandler1;
					icon.MouseClick += mouseEventHandler;
				}
			}
		}
		private ContextMenuStrip _mnuSysTray;
		internal virtual ContextMenuStrip mnuSysTray
		{
			get
			{
				return this._mnuSysTray;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._mnuSysTray = value;
			}
		}
		private ToolStripMenuItem _mnuShow;
		internal virtual ToolStripMenuItem mnuShow
		{
			get
			{
				return this._mnuShow;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.mnuShow_Click;
				ToolStripMenuItem menuItem = this._mnuShow;
				if (menuItem != null)
				{
					menuItem.Click -= eventHandler;
				}
				this._mnuShow = value;
				menuItem = this._mnuShow;
				if (menuItem != null)
				{
					menuItem.Click += eventHandler;
				}
			}
		}
		private ToolStripMenuItem _mnuCancelApp;
		internal virtual ToolStripMenuItem mnuCancelApp
		{
			get
			{
				return this._mnuCancelApp;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.mnuCancelApp_Click;
				ToolStripMenuItem menuItem = this._mnuCancelApp;
				if (menuItem != null)
				{
					menuItem.Click -= eventHandler;
				}
				this._mnuCancelApp = value;
				menuItem = this._mnuCancelApp;
				if (menuItem != null)
				{
					menuItem.Click += eventHandler;
				}
			}
		}

		/// <summary>
		/// Form events are subscribed before InitializeComponent runs, so Load and Resize are
		/// already in place when the designer sets the initial minimized state.
		/// </summary>
		public frmContainer() : base()
		{
			this.Disposed += frmContainer_Disposed;
			this.FormClosing += frmContainer_FormClosing;
			this.Load += frmContainer_Load;
			this.Resize += frmContainer_Resize;
			// The log path and name stay empty until InitializeLocalVariables fills them during
			// Load.
			m_logFilePath = string.Empty;
			m_logFileName = string.Empty;
			boolStartedOn = false;
			SemaphorePool = null;
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		#region Local classes

		private TraCS_Data_Share.ZALVEROConvertToXML.ZALVERO_XMLConversion _localConversion;
		/// <summary>
		/// Setting this property to a new conversion object hooks its error and completion events
		/// to the logging handlers; setting it to null in DisposeLocalClasses unhooks them.
		/// </summary>
		private ZALVERO_XMLConversion localConversion
		{
			get
			{
				return _localConversion;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				ZALVERO_XMLConversion.ApplicationErrorEventHandler applicationErrorEventHandler = localConversion_ApplicationError;
				ZALVERO_XMLConversion.CompleteEventHandler completeEventHandler = localConversion_Complete;
				ZALVERO_XMLConversion xmlConversion = _localConversion;
				if (xmlConversion != null)
				{
					xmlConversion.ApplicationError -= applicationErrorEventHandler;
					xmlConversion.Complete -= completeEventHandler;
				}

				_localConversion = value;
				xmlConversion = _localConversion;
				if (xmlConversion != null)
				{
					xmlConversion.ApplicationError += applicationErrorEventHandler;
					xmlConversion.Complete += completeEventHandler;
				}
			}
		}

		/// <summary>
		/// Writes trace messages to the activity list or the log file. It has no events, so it is a
		/// plain field rather than a wiring property.
		/// </summary>
		private TraCS_Data_Share.ZALVEROTraceWriter.ZALVERO_TraceWriter localTraceWriter;

		private TraCS_Data_Share.ZALVEROFileWatcher.ZALVERO_FileWatcher _localFileWatcher;
		/// <summary>
		/// The watcher's FileCreated event starts a conversion and its error event is logged;
		/// assigning null detaches both.
		/// </summary>
		private ZALVERO_FileWatcher localFileWatcher
		{
			get
			{
				return _localFileWatcher;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				ZALVERO_FileWatcher.FileCreatedEventHandler fileCreatedEventHandler = localFileWatcher_FileCreated;
				ZALVERO_FileWatcher.FileWatcherErrorEventHandler fileWatcherErrorEventHandler = localFileWatcher_FileWatcherError;
				ZALVERO_FileWatcher fileWatcher = _localFileWatcher;
				if (fileWatcher != null)
				{
					fileWatcher.FileCreated -= fileCreatedEventHandler;
					fileWatcher.FileWatcherError -= fileWatcherErrorEventHandler;
				}

				_localFileWatcher = value;
				fileWatcher = _localFileWatcher;
				if (fileWatcher != null)
				{
					fileWatcher.FileCreated += fileCreatedEventHandler;
					fileWatcher.FileWatcherError += fileWatcherErrorEventHandler;
				}
			}
		}

		#endregion

		#region Local parameters

		/// <summary>
		/// Becomes true only after DoStart succeeds and false only after DoStop succeeds. It blocks
		/// closing, picks the balloon text and decides which upload buttons SaveConfigSettings
		/// enables.
		/// </summary>
		private bool boolStartedOn;

		/// <summary>
		/// Folder and file name that LogMessages passes to the trace writer when file logging is
		/// on.
		/// </summary>
		private string m_logFilePath;
		private string m_logFileName;

		/// <summary>
		/// Starts with a count of zero, so every WaitOne in localFileWatcher_FileCreated waits for
		/// a Release from FileReadIsDone.
		/// </summary>
		private Semaphore SemaphorePool;
		/// <summary>
		/// Stays null unless Records.exe exists under RMSPath at load, so every status update below
		/// checks for null first.
		/// </summary>
		private InterfacePoller _interfacePoller;
		/// <summary>
		/// Built from RMSPath and passed only to the interface poller.
		/// </summary>
		private QuasaLin _quasaLin;

		#endregion

		#region General subs

		/// <summary>
		/// Matches the signature of DoConversion so the conversion can be started with BeginInvoke
		/// and finished with EndInvoke.
		/// </summary>
		private delegate void FileReadDelegate(string Filename);

		#region Main form events

		/// <summary>
		/// Runs after the form is disposed and marks the interface disabled before it drops the
		/// worker objects.
		/// </summary>
		private void frmContainer_Disposed(object sender, EventArgs e)
		{
			DisposeLocalClasses();
		}

		/// <summary>
		/// Closing is refused while auto upload is running. Otherwise the user must confirm,
		/// because closing ends the watching. Application.Exit from the tray menu also passes
		/// through here.
		/// </summary>
		private void frmContainer_FormClosing(object sender, FormClosingEventArgs e)
		{
			const string myMessage = "You must shut down the Auto Upload service before exiting";

			if (boolStartedOn)
			{
				Interaction.MsgBox(myMessage, MsgBoxStyle.Information, My.MyProject.Application.Info.Title);
				// When the form is hidden in the tray, it is restored so the user can reach the
				// Stop control.
				if ((WindowState == FormWindowState.Minimized))
				{
					NotifyIcon.Visible = false;
					Show();
					WindowState = FormWindowState.Normal;
				}

				e.Cancel = true;

				// Cancel Exit
				return;
			}

			if (Interaction.MsgBox("Closing this application will disable the " + My.MyProject.Application.Info.Title + " service, do you want to continue?", MsgBoxStyle.YesNo | MsgBoxStyle.Critical | MsgBoxStyle.Question, My.MyProject.Application.Info.Title) == MsgBoxResult.Yes)
			{
				// The tray icon is disposed on a confirmed close so that it does not stay in the
				// notification area after the process ends.
				NotifyIcon.Dispose();
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Startup order matters. The worker objects and the semaphore must exist before settings
		/// load, and InitializeLocalVariables reads the log location; an exception there propagates
		/// out of Load.
		/// </summary>
		private void frmContainer_Load(object sender, EventArgs e)
		{
			new SelsaNia.SelsaNia();

			// Loaded from a file in the application's folder.
			NotifyIcon.Icon = new Icon(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZalveroDown 2.ico"), 16, 16);
			// The icon file loaded here marks the stopped state; StartStop swaps in the other icon
			// file while running.
			NotifyIcon.Visible = true;

			// InitializePanels and InitializeUserControls resize the docked panels and controls at
			// run time, which overrides the designer sizes.
			InitializeLocalClasses();
			InitializePanels();
			InitializeUserControls();
			InitializeLocalVariables();

			// Fills the configuration control from saved settings; this must run before
			// LogMessages is called, because LogMessages reads the on/off switches from that
			// control.
			LoadConfigSettings();

			boolStartedOn = false;
			Text = My.MyProject.Application.Info.Title;
			// The window always opens on the help panel, with both user controls hidden.
			usrActivityMessages1.Visible = false;
			usrConfiguration1.Visible = false;
			pnlDescription.Visible = true;

			// A trailing backslash is added so that plain string concatenation builds the
			// executable path; for example, C:\RMS becomes C:\RMS\ and then C:\RMS\Records.exe.
			var rmsPath = My.MySettingsProperty.Settings.RMSPath;

			if (!rmsPath.EndsWith(@"\"))
			{
				rmsPath += @"\";
			}

			if (!string.Equals(rmsPath, string.Empty) && File.Exists(rmsPath + "Records.exe"))
			{
				_quasaLin = new QuasaLin(rmsPath);
				_interfacePoller = new InterfacePoller(_quasaLin);
				// The poller reports as the data-share interface type and takes its version from
				// the executing assembly's file version.
				_interfacePoller.InterfaceType = QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceType.eDataShare;

				var curAssemb = Assembly.GetExecutingAssembly();
				// The AssemblyInfo object is disposed as soon as the version string has been read.
				using (var myInfo = new AssemblyInfo(curAssemb))
				{
					_interfacePoller.InterfaceVersion = myInfo.FileVersion;
				}

				// The status starts as stopped because auto upload is never started automatically
				// at load.
				_interfacePoller.SetInterfaceStatusOutsideTimer(QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceStatus.eStopped);
				_interfacePoller.StartTimer();
			}
		}

		/// <summary>
		/// The semaphore's maximum count comes from SemaphorePoolMax; Release calls that would push
		/// the count above it throw.
		/// </summary>
		private void InitializeLocalClasses()
		{
			localFileWatcher = new ZALVERO_FileWatcher();
			localTraceWriter = new ZALVERO_TraceWriter();
			localConversion = new ZALVERO_XMLConversion();

			SemaphorePool = new Semaphore(0, My.MySettingsProperty.Settings.SemaphorePoolMax);
		}

		/// <summary>
		/// Reads disk data from RMSPath, normalized with a trailing backslash as in Load, to find
		/// the folder the log file goes in. Any failure is rethrown to the caller.
		/// </summary>
		private void InitializeLocalVariables()
		{
			var rmsPath = My.MySettingsProperty.Settings.RMSPath;

			if (!rmsPath.EndsWith(@"\"))
			{
				rmsPath += @"\";
			}

			try
			{

				var diskdat = new JalraNia.ZalveroDiskDat(rmsPath);

				var diskArray = diskdat.Disk;

				m_logFileName = "ZalveroSys.log";
				// The element at index 15 of the disk array is taken as the log folder; the log
				// file name is fixed.
				m_logFilePath = diskArray.GetValue(15).ToString();
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Assigning null through the properties also detaches their event handlers, so no events
		/// from these objects reach the disposed form.
		/// </summary>
		private void DisposeLocalClasses()
		{
			if (_interfacePoller != null)
			{
				_interfacePoller.SetInterfaceStatusOutsideTimer(QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceStatus.eDisabled);
			}

			if (!(localTraceWriter == null))
			{
				localTraceWriter = null;
			}

			if (!(localFileWatcher == null))
			{
				localFileWatcher = null;
			}

			if (!(localConversion == null))
			{
				localConversion = null;
			}

			if (!(SemaphorePool == null))
			{
				SemaphorePool = null;
			}
		}

		/// <summary>
		/// Docks both panels to the left with fixed sizes; the options panel ends up 175 wide and
		/// the description panel 575.
		/// </summary>
		private void InitializePanels()
		{
			pnlOptions.Dock = DockStyle.Left;
			pnlOptions.Height = 450;
			pnlOptions.Width = 175;

			pnlDescription.Dock = DockStyle.Left;
			pnlDescription.Height = 450;
			pnlDescription.Width = 575;
		}

		/// <summary>
		/// Both user controls take the same docked slot beside the options panel. Only one is made
		/// visible at a time by the label click handlers.
		/// </summary>
		private void InitializeUserControls()
		{
			usrActivityMessages1.Dock = DockStyle.Left;
			usrActivityMessages1.Height = 450;
			usrActivityMessages1.Width = 570;

			usrConfiguration1.Dock = DockStyle.Left;
			usrConfiguration1.Height = 450;
			usrConfiguration1.Width = 570;
		}

		#endregion

		#region Label events

		/// <summary>
		/// Each option label shows exactly one of the help panel, the activity list or the
		/// configuration control, and hides the other two.
		/// </summary>
		private void lblHelp_Click(object sender, EventArgs e)
		{
			usrActivityMessages1.Visible = false;
			usrConfiguration1.Visible = false;
			pnlDescription.Visible = true;
		}

		private void lblActivityMessages_Click(object sender, EventArgs e)
		{
			usrActivityMessages1.Visible = true;
			usrConfiguration1.Visible = false;
			pnlDescription.Visible = false;
		}

		private void lblConfiguration_Click(object sender, EventArgs e)
		{
			usrActivityMessages1.Visible = false;
			usrConfiguration1.Visible = true;
			pnlDescription.Visible = false;
		}

		/// <summary>
		/// The hover handlers only switch the label's text colour between WhiteSmoke and Black to
		/// imitate a link.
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

		#endregion

		#region uc event handling

		/// <summary>
		/// Forwards the control's start or stop request unchanged to StartStop.
		/// </summary>
		private void Configuration1_AutoUploadStarted(bool Started)
		{
			switch (Started)
			{
				case true:
					StartStop(true);
					break;
				default:
					StartStop(false);
					break;
			}
		}

		/// <summary>
		/// The flag and the tray icon change only when DoStart or DoStop succeeds. On failure
		/// nothing changes here, and DoStart has already logged the reason.
		/// </summary>
		private void StartStop(bool boolManagerStarted)
		{
			string myMessage = "";

			switch (boolManagerStarted)
			{
				case true:

				if (DoStart())        //Manager started
				{
					boolStartedOn = true;

					NotifyIcon.Icon = new Icon(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zalvero.ico"), 16, 16);

					myMessage = "Auto Upload On";
					LogMessages(TraceEventType.Information, myMessage);
				}

					break;
				default:

				if (DoStop())
				{
					boolStartedOn = false;

					NotifyIcon.Icon = new Icon(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZalveroDown 2.ico"), 16, 16);

					myMessage = "Auto Upload Off";
					LogMessages(TraceEventType.Information, myMessage);
				}

					break;
			}
		}

		/// <summary>
		/// Returns true only when the source path is set and the watcher reports that it started.
		/// Any exception is logged and counts as failure, and the poller records started or error
		/// to match.
		/// </summary>
		private bool DoStart()
		{
			bool result;

			bool Outcome = false;

			try
			{
				// Missing source, generic and destination folders are created first, so a newly
				// typed path can still be watched.
				CreateSystemFolders();

				localFileWatcher.FolderToMonitor = usrConfiguration1.SourcePath;

				// A null folder is treated like an empty one, so both are logged as "Source path
				// not found".
				if (string.Equals(localFileWatcher.FolderToMonitor ?? string.Empty, string.Empty))
				{
					LogMessages(TraceEventType.Error, "Source path not found");
					Outcome = false;
				}
				else
				{
					LogMessages(TraceEventType.Information, "FileWatcher initialized");
					Outcome = localFileWatcher.StartWatch();
				}

			}
			catch (Exception ex)
			{
				LogMessages(TraceEventType.Error, ex.Message);
			}
			// The status is set after the try block, so the poller records an error even when an
			// exception cut the start short.
			if (_interfacePoller != null)
			{

				if (Outcome)
				{
					_interfacePoller.SetInterfaceStatusOutsideTimer(QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceStatus.eStarted);
				}
				else
				{
					_interfacePoller.SetInterfaceStatusOutsideTimer(QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceStatus.eError);
				}
			}

			result = Outcome;
			return result;
		}

		/// <summary>
		/// The poller is set to stopped before StopWatch runs, whether or not StopWatch then
		/// succeeds.
		/// </summary>
		private bool DoStop()
		{
			if (_interfacePoller != null)
			{
				_interfacePoller.SetInterfaceStatusOutsideTimer(QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceStatus.eStopped);
			}
			// The watcher's return value decides whether StartStop clears boolStartedOn and
			// restores the stopped icon.
			return localFileWatcher.StopWatch();
		}


		#endregion

		#region FileWatcher subs

		/// <summary>
		/// Completion callback for BeginInvoke, running on a thread-pool thread. It ends the
		/// asynchronous call and then releases one semaphore slot, which unblocks one waiting
		/// FileCreated handler.
		/// </summary>
		private void FileReadIsDone(IAsyncResult ar)
		{
			if (ar.IsCompleted)
			{
				// The AsyncState is the same delegate that localFileWatcher_FileCreated passed as
				// the third BeginInvoke argument; EndInvoke has to be called on that instance.
				var myFileReadDelegate = (FileReadDelegate)ar.AsyncState;
				LogMessages(TraceEventType.Stop, "Conversion complete, ending thread " + Conversions.ToString(Thread.CurrentThread.GetHashCode()));
				// EndInvoke rethrows any exception from DoConversion on this thread; it is logged, so
				// Release after it always comes.
				try
				{
					myFileReadDelegate.EndInvoke(ar);
				}
				catch (Exception ex)
				{
					LogMessages(TraceEventType.Error, ex.Message);
				}
				SemaphorePool.Release();
			}
		}

		/// <summary>
		/// Runs for each file the watcher reports. The conversion settings are reread on every
		/// call, so configuration changes apply to the next file without a restart.
		/// </summary>
		private void localFileWatcher_FileCreated(string FullPath)
		{
			LogMessages(TraceEventType.Start, "Starting conversion on file " + FullPath + " using thread ID " + Conversions.ToString(Thread.CurrentThread.GetHashCode()));

			localConversion.XMLRulesFile = My.MySettingsProperty.Settings.XMLRulesSource;
			localConversion.ZALVEROGenericFilePath = My.MySettingsProperty.Settings.ZALVEROGenericSource;
			localConversion.XSLTRulesFile = My.MySettingsProperty.Settings.XSLTRulesSource;
			localConversion.CustomerXMLFilePath = usrConfiguration1.DestinationPath;
			// The conversion takes the delete option as text, so the Boolean becomes "True" or
			// "False".
			localConversion.DeleteFiles = Conversions.ToString(usrConfiguration1.DeleteFilesOnOff);

			// Binding DoConversion to this delegate lets it run asynchronously, with its exception
			// rethrown from EndInvoke in FileReadIsDone.
			FileReadDelegate myFileReadDelegate = localConversion.DoConversion;
			myFileReadDelegate.BeginInvoke(FullPath, FileReadIsDone, myFileReadDelegate);
			// Because the semaphore starts at zero, this call blocks the handler's thread until
			// some conversion's FileReadIsDone releases a slot. For example, one new file means
			// one BeginInvoke, one Release and then this returns.
			SemaphorePool.WaitOne();
		}

		/// <summary>
		/// Watcher errors go straight to the activity log; the sender argument is not used.
		/// </summary>
		private void localFileWatcher_FileWatcherError(string sender, string ErrorMessage)
		{
			LogMessages(TraceEventType.Error, ErrorMessage);
		}

		/// <summary>
		/// The class name that the conversion reports becomes part of the logged text, as "Error in
		/// X - Error = Y".
		/// </summary>
		private void localConversion_ApplicationError(string ClassName, string ErrorMessage)
		{
			LogMessages(TraceEventType.Error, "Error in " + ClassName + " - Error = " + ErrorMessage);
		}

		private void localConversion_Complete(string Filename)
		{
			LogMessages(TraceEventType.Information, "Converted " + Filename + " successful");
		}

		#endregion

		#region Data Read/Write subs

		/// <summary>
		/// Every change in the configuration control is written straight to the saved settings.
		/// </summary>
		private void usrConfiguration1_ConfigurationSettingsChanged()
		{
			SaveConfigSettings();
		}

		/// <summary>
		/// When loading, auto upload is never running yet, so Start is enabled and Stop disabled in
		/// both branches; only the group box visibility follows UseAutoUpload.
		/// </summary>
		private void LoadConfigSettings()
		{
			usrConfiguration1.UseAutoUpload = My.MySettingsProperty.Settings.UseAutoUpload;
			if (usrConfiguration1.UseAutoUpload)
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

			// The generic source path is loaded here so that CreateSystemFolders can create it.
			usrConfiguration1.ActivityMessagesOnOff = My.MySettingsProperty.Settings.DisplayActivityMessages;
			usrConfiguration1.LogToFileOnOff = My.MySettingsProperty.Settings.SaveToLogFile;
			usrConfiguration1.DeleteFilesOnOff = My.MySettingsProperty.Settings.DeleteFiles;
			usrConfiguration1.SourcePath = My.MySettingsProperty.Settings.SourcePath;
			usrConfiguration1.ZALVEROGenericSourcePath = My.MySettingsProperty.Settings.ZALVEROGenericSource;
			usrConfiguration1.DestinationPath = My.MySettingsProperty.Settings.DestinationPath;
		}

		/// <summary>
		/// Folders are created before anything else, so paths just entered exist before they are
		/// saved. Button states then follow the running flag first and the UseAutoUpload setting
		/// second.
		/// </summary>
		private void SaveConfigSettings()
		{
			CreateSystemFolders();

			My.MySettingsProperty.Settings.UseAutoUpload = usrConfiguration1.UseAutoUpload;
			// While running, Stop stays enabled and the group box stays visible even if
			// UseAutoUpload was just switched off.
			if (boolStartedOn)
			{
				usrConfiguration1.AutoUploadGroupBox.Visible = true;
				usrConfiguration1.StartUploadLabel.Enabled = false;
				usrConfiguration1.StopUploadLabel.Enabled = true;
			}
			else if (!boolStartedOn)
			{
				if (usrConfiguration1.UseAutoUpload)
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

			My.MySettingsProperty.Settings.DisplayActivityMessages = usrConfiguration1.ActivityMessagesOnOff;
			My.MySettingsProperty.Settings.SaveToLogFile = usrConfiguration1.LogToFileOnOff;
			My.MySettingsProperty.Settings.DeleteFiles = usrConfiguration1.DeleteFilesOnOff;

			My.MySettingsProperty.Settings.SourcePath = usrConfiguration1.SourcePath;
			My.MySettingsProperty.Settings.DestinationPath = usrConfiguration1.DestinationPath;

			// Save persists the changed values so that LoadConfigSettings reads them on the next
			// start.
			My.MySettingsProperty.Settings.Save();
		}
		/// <summary>
		/// These delegates match the trace writer's list and file methods so that they can be
		/// passed to Control.Invoke with an argument array.
		/// </summary>
		private delegate void WriteToListDelegate(ListView ListView, TraceEventType MessageType, string MessageText);
		private delegate void WriteToLogFileDelegate(TraceEventType messageType, string messageText, string logFilePath, string logFileName);

		#endregion

		#region Report Activity Messages

		/// <summary>
		/// Can be called from watcher and conversion threads. Invoke runs each write on the UI
		/// thread and blocks the caller until it finishes. With both switches off, nothing is
		/// recorded.
		/// </summary>
		private void LogMessages(TraceEventType TraceType, string Message)
		{
			if (usrConfiguration1.ActivityMessagesOnOff)
			{
				object[] args = {usrActivityMessages1.lvwActivityMessages, TraceType, Message};
				// The argument array must follow the delegate's parameter order: list, type, text.
				Invoke(new WriteToListDelegate(localTraceWriter.WriteToList), args);
				if (args != null)
				{
					args = null;
				}
			}

			// The file write is marshalled too, so log writes run one after another on the UI
			// thread.
			if (usrConfiguration1.LogToFileOnOff)
			{
				object[] args1 = {TraceType, Message, m_logFilePath, m_logFileName};
				Invoke(new WriteToLogFileDelegate(localTraceWriter.WriteToLogFile), args1);
				if (args1 != null)
				{
					args1 = null;
				}
			}
		}

		#endregion

		#endregion

		#region System Tray subs

		/// <summary>
		/// Restores the window from the tray when the balloon is clicked; the tray icon is hidden
		/// while the window is shown.
		/// </summary>
		private void NotifyIcon_BalloonTipClicked(object sender, EventArgs e)
		{
			if ((WindowState == FormWindowState.Minimized))
			{
				NotifyIcon.Visible = false;
				Show();
				WindowState = FormWindowState.Normal;
			}
		}

		/// <summary>
		/// Double-clicking does not open the window; it shows a balloon whose text states whether
		/// the service is running, and clicking that balloon restores the window.
		/// </summary>
		private void NotifyIcon_DoubleClick(object sender, EventArgs e)
		{
			if (boolStartedOn)
			{
				NotifyIcon.BalloonTipText = "Show " + My.MyProject.Application.Info.Title + " - Service started";
				// The argument to ShowBalloonTip is the timeout in milliseconds.
				NotifyIcon.ShowBalloonTip(5);
			}
			else
			{
				NotifyIcon.BalloonTipText = "Show " + My.MyProject.Application.Info.Title + " - Service stopped";
				NotifyIcon.ShowBalloonTip(5);
			}
		}

		/// <summary>
		/// Only a right-click opens the tray menu above and to the right; other buttons are
		/// ignored.
		/// </summary>
		private void NotifyIcon_MouseClick(object sender, MouseEventArgs e)
		{
			if (!(e.Button == MouseButtons.Right))
			{
				return;
			}

			mnuSysTray.DefaultDropDownDirection = ToolStripDropDownDirection.AboveRight;
			mnuSysTray.Show();
		}

		/// <summary>
		/// The Show menu item restores the window only when it is minimized.
		/// </summary>
		private void mnuShow_Click(object sender, EventArgs e)
		{
			if ((WindowState == FormWindowState.Minimized))
			{
				NotifyIcon.Visible = false;
				Show();
				WindowState = FormWindowState.Normal;
			}
		}

		/// <summary>
		/// Minimizing sends the form to the tray: the window is hidden and the icon shown. The
		/// restore handlers reverse both steps.
		/// </summary>
		private void frmContainer_Resize(object sender, EventArgs e)
		{
			if ((WindowState == FormWindowState.Minimized))
			{
				NotifyIcon.Visible = true;
				Hide();
			}
		}

		/// <summary>
		/// Goes through FormClosing, so exiting while auto upload runs is still refused.
		/// </summary>
		private void mnuCancelApp_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.Application.Exit();
		}

		#endregion

		#region System Tools

		/// <summary>
		/// Creates the source, generic and destination folders when they are missing. All
		/// exceptions are swallowed, and because all three steps share one try, a failure, for
		/// example on an empty path, skips the folders after it.
		/// </summary>
		private void CreateSystemFolders()
		{
			try
			{
				if (!Directory.Exists(usrConfiguration1.SourcePath))
				{
					Directory.CreateDirectory(usrConfiguration1.SourcePath);
				}

				if (!Directory.Exists(usrConfiguration1.ZALVEROGenericSourcePath))
				{
					Directory.CreateDirectory(usrConfiguration1.ZALVEROGenericSourcePath);
				}

				if (!Directory.Exists(usrConfiguration1.DestinationPath))
				{
					Directory.CreateDirectory(usrConfiguration1.DestinationPath);
				}
			}
			catch
			{
			}
		}

		#endregion
	}
}
