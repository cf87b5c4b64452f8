/*
 * Provides the window that edits the settings of a CAD exchange server, saves each change through
 * a presenter, and starts and stops the server's managers. The constructor logs unhandled
 * exceptions, reads the saved exe folder to build a QuasaLin, starts an InterfacePoller, and then
 * lets the presenter fill the controls with change handling switched off. StartServer builds four
 * shared concurrent dictionaries, the inbound and outbound packet managers that share them, the
 * service hosts and a TCP client, in that order. The window title doubles as the result of
 * StartServer, which the Start button checks. The poller reports AVAILABLE at construction, ACTIVE
 * after a good start, UNAVAILABLE when stopped or not configured on load, and STOPPED on closing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using System.Collections.Concurrent;

using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.CadEx.Server.Managers;
using QuaveVik.Zalvero.CadEx.Server.Models;
using QuaveVik.Zalvero.CadEx.Server.ModelServices;
using QuaveVik.Zalvero.CadEx.Server.Presenters;
using QuaveVik.Zalvero.CadEx.Server.Views.Interfaces;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.CadEx.Server.Views
{
	/// <summary>
	/// The properties below read and write the controls directly, so whatever the presenter sets
	/// through IMainWindowView lands straight in the text boxes and check boxes.
	/// </summary>
	public class MainWindowView : Form, IMainWindowView
	{
		#region Constructors

		public MainWindowView()
		{
			// The handler writes to _traceLogSource, which is only assigned on the next statement.
			AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionHandler;

            _traceLogSource = new TraceSource("TraceLogSource", SourceLevels.All);

			// Controls must exist before the presenter runs below, because every property reads or
			// writes a control.
			InitializeComponent();

            string sExeFileDirectory;

			// AssemblyInfo is disposable, so its three values are copied into fields before the
			// using block ends.
			using (AssemblyInfo info = new AssemblyInfo(Assembly.GetExecutingAssembly()))
			{
				_executableName = info.ExecutableName;
				_productName = info.Product;
				_productVersion = info.FileVersion;
			}

            // The saved setting: the controls are filled by the presenter further down. With an empty
            // or missing path _quasaLin stays null here; the ExeFileDirectory setter makes it for a
            // folder that holds mpsignon.exe.
            sExeFileDirectory = Common.Helpers.AppConfigIO.GetXMLSetting("ExeFileDirectory");
            if (Directory.Exists(sExeFileDirectory))
                _quasaLin = new QuasaLin(sExeFileDirectory);

            // The poller gets _quasaLin as it is at this point, possibly null. Later reassignments
            // of the field by the ExeFileDirectory setter do not change the reference handed over
            // here.
            _interfacePoller = new InterfacePoller(_quasaLin);
            _interfacePoller.InterfaceType = enInterfaceType.MELMEDOR_SERVER;
            _interfacePoller.InterfaceVersion = _productVersion;
            // The status is set once before the timer starts, so the first report already reads
            // AVAILABLE.
            _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.AVAILABLE);
            _interfacePoller.StartTimer();

			_presenter = new MainWindowPresenter(this, new MainWindowModel(), new MainWindowModelService());
			try
			{
				// While Initialize fills the controls, their TextChanged and CheckedChanged
				// handlers return early, so loading values neither marks the window dirty nor
				// saves. The finally block turns handling back on even if Initialize throws, but
				// isDirty is only cleared on success.
				_suppressEvents = true;
				_presenter.Initialize();
				isDirty = false;
			}
			finally
			{
				_suppressEvents = false;
			}
		}

		#endregion

		#region Events
       
       /// <summary>
       /// Logs the exception message and whether the runtime is ending, for example "Unhandled
       /// exception caught:Boom  Runtime terminating:True". It does not stop termination.
       /// </summary>
       protected void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Exception exception = (Exception)args.ExceptionObject;

            _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                                                                "{0}:{1}  {2}:{3}"
                                                                ,
                                                                "Unhandled exception caught", exception.Message,
                                                                "Runtime terminating", args.IsTerminating
            );
        }

    
		protected override void OnLoad(EventArgs e)
		{
			// IsAbleToStart disables both buttons itself when a required field is empty, so only
			// the poller status is changed here. With all four fields filled, the status stays
			// AVAILABLE from the constructor.
			if (IsAbleToStart())
			{
				EnableStart();
			}
            else
            {
                if (_interfacePoller != null)
                {
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.UNAVAILABLE);
                }
            }
        }

		protected override void OnClosing(CancelEventArgs e)
		{
			// StopServer checks each manager for null, so it also runs when the server was never
			// started. The title still passes through Stopping and Stopped.
			StopServer();

            if (_interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.STOPPED);
                // Clearing the field makes the null checks in the button handlers skip the poller
                // after closing begins.
                _interfacePoller = null;
            }
		}

		#endregion

		#region Processing

       /// <summary>
       /// Success is shown only by the title reaching "MelmeDor Server - Started". Any exception is
       /// logged and leaves the title at "Starting", which buttonStartServer_Click detects.
       /// </summary>
       private void StartServer()
        {
            try
            {
                this.Text = "MelmeDor Server - Starting";

                //ENVIRONMENT VARIABLES***********	
                Environment.SetEnvironmentVariable(EnvVarExeDataPath, MpsDataDirectory + @"\");
                Environment.SetEnvironmentVariable(EnvVarAgencyPath, DepFileDirectory + @"\");
                Environment.SetEnvironmentVariable(EnvVarExeRunningPath, ExeFileDirectory + @"\");

                // New dictionaries on every start, so entries from an earlier run are not carried
                // over.
                _activeCallList = new ConcurrentDictionary<string, string>();
                _activeResponderList = new ConcurrentDictionary<string, string>();
                _inboundFromMelmedorCalls = new ConcurrentDictionary<string, DateTime>();
                _inboundFromMelmedorResponders = new ConcurrentDictionary<string, DateTime>();

                _transformManager = new TransformManager(_quasaLin);
                // Both packet managers receive the same four dictionary instances and the same
                // TransformManager, so they work on one shared set of call and responder entries.
                _cadPacketManagerInbound = new CadPacketManagerInbound(_quasaLin, LoginID, _inboundFromMelmedorCalls, _inboundFromMelmedorResponders, _activeCallList, _activeResponderList, _transformManager);
                _cadPacketManagerOutbound = new CadPacketManagerOutbound(_inboundFromMelmedorCalls, _inboundFromMelmedorResponders, _activeCallList, _activeResponderList, _transformManager);

                // The MDB manager is only constructed here. Unlike the inbound and outbound
                // managers, no open call follows for it.
                _mdbServiceManager = new MdbServiceManager(LoginID, _cadPacketManagerOutbound);
                _inboundServiceManager = new InboundServiceManager(_cadPacketManagerInbound);
                _outboundServiceManager = new OutboundServiceManager(_cadPacketManagerOutbound);

                _tcpClientManager = new TcpClientManager(_cadPacketManagerInbound, _cadPacketManagerOutbound);
                
                // Each host is created before it is opened, and both are open before the TCP
                // client starts.
                _inboundServiceManager.CreateMelmedorServiceHost();
                _inboundServiceManager.OpenMelmedorServiceHost();

                _outboundServiceManager.CreateMelmedorClientHost();
                _outboundServiceManager.OpenMelmedorClientHost();

                _tcpClientManager.StartUp();

                this.Text = "MelmeDor Server - Started";
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                                            "{0}:{1}  {2}:{3}  {4}:{5}"
                                            ,
                                            "ClassName", "MainWindowView", "MethodName", "StartServer", "Exception", ex.Message
                );
            }
        }

        /// <summary>
        /// Shuts down in the reverse direction: the TCP client first, then the MDB, outbound and
        /// inbound hosts, then the references are dropped. The title reaches "Stopped" only if no
        /// step throws.
        /// </summary>
        private void StopServer()
        {
            try
            {
                this.Text = "MelmeDor Server - Stopping";

                if (_tcpClientManager != null)
                    _tcpClientManager.Shutdown();

                //***** MDB SERVICE HOST *****//
                if (_mdbServiceManager != null)
                {
                    _mdbServiceManager.Dispose();
                    _mdbServiceManager = null;
                }

                //***** OUTBOUND SERVICE HOST *****//
                if (_outboundServiceManager != null)
                {
                    // The outbound manager is disposed and its client host cleaned up only when
                    // that host is non-null. Otherwise the manager is just dropped in the cleanup
                    // below.
                    if (_outboundServiceManager._melmedorClientHost != null)
                    {
                        _outboundServiceManager.Dispose();
                        _outboundServiceManager.CleanUpMelmedorClientHost(_outboundServiceManager._melmedorClientHost);
                    }
                }

                //***** INBOUND SERVICE HOST *****//
                if (_inboundServiceManager != null)
                {
                    if (_inboundServiceManager._melmedorServiceHost != null)
                    {
                       _inboundServiceManager.CleanUpMelmedorServiceHost(_inboundServiceManager._melmedorServiceHost);
                    }
                }

                //******CLEANUP*******
                if (_cadPacketManagerInbound != null)
                    _cadPacketManagerInbound = null;

                if (_cadPacketManagerOutbound != null)
                    _cadPacketManagerOutbound = null;

                if (_inboundServiceManager != null)
                    _inboundServiceManager = null;

                if (_outboundServiceManager != null)
                    _outboundServiceManager = null;

                if (_inboundFromMelmedorCalls != null)
                    _inboundFromMelmedorCalls = null;

                if (_inboundFromMelmedorResponders != null)
                    _inboundFromMelmedorResponders = null;

                this.Text = "MelmeDor Server - Stopped";
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1,
                                            "{0}:{1}  {2}:{3}  {4}:{5}"
                                            ,
                                            "ClassName", "MainWindowView", "MethodName", "StopServer", "Exception", ex.Message
                );
            }
        }
       
		#endregion

        #region Constants

        /// <summary>
        /// Names of the environment variables that StartServer sets to the exe, data and
        /// department-file folders.
        /// </summary>
        public const string EnvVarExeRunningPath = "ZalveroExeRunningPath";
        public const string EnvVarExeDataPath = "ZalveroDataPath";
        public const string EnvVarAgencyPath = "ZalveroAgencyPath";
  
        #endregion

		#region Properties

		/// <summary>
		/// Reads the text box as shown. The TextChanged handler keeps it in upper case.
		/// </summary>
		public string LoginID
		{
            get { return textBoxLogonID.Text; }
            set { textBoxLogonID.Text = value; }
		}

		public string MpsDataDirectory
		{
            get { return textBoxDataDirectory.Text; }
            set { textBoxDataDirectory.Text = value; }
		}

		public string DepFileDirectory
		{
            get { return textBoxAgencyDirectory.Text; }
            set { textBoxAgencyDirectory.Text = value; }
		}

		/// <summary>
		/// Setting Text may fire textBoxExeDirectory_TextChanged and save. QuasaLin is then rebuilt
		/// only when the folder holds mpsignon.exe, for example "C:\Mps" is checked as
		/// "C:\Mps\mpsignon.exe". If the file is absent, the previous instance is kept.
		/// Path.Combine throws on a null value.
		/// </summary>
		public string ExeFileDirectory
		{
            get { return textBoxExeDirectory.Text; }
            set
            {
                textBoxExeDirectory.Text = value;

                string nextFile = Path.Combine(value, "mpsignon.exe");
                if (File.Exists(nextFile))
                {
                    if (_quasaLin != null)
                        _quasaLin = null;

                    _quasaLin = new QuasaLin(value);              
                }
            }
		}

        public string MelmeDorToZALVEROCloseActionCode
        {
            get { return textBoxMelmeDorToZALVEROCloseActionCode.Text; }
            set { textBoxMelmeDorToZALVEROCloseActionCode.Text = value; }
        }

        public bool IsDebugInbound
        {
            get { return checkBoxIsInboundDebug.Checked; }
            set { checkBoxIsInboundDebug.Checked = value; }
        }

        public bool IsDebugOutbound
        {
            get { return checkBoxIsOutboundDebug.Checked; }
            set { checkBoxIsOutboundDebug.Checked = value; }
        }

        public bool IsDebugMdb
        {
            get { return checkBoxIsMdbDebug.Checked; }
            set { checkBoxIsMdbDebug.Checked = value; }
        }

        public bool IsDebugInternalChat
        {
            get { return checkBoxIsChatDebug.Checked; }
            set { checkBoxIsChatDebug.Checked = value; }
        }

		/// <summary>
		/// True from a change until the presenter's Save returns true.
		/// </summary>
		public bool IsDirty
		{
			get { return isDirty; }
		}

		#endregion

		#region User interface events

		private void textBoxLogonID_TextChanged(object sender, EventArgs e)
		{
            // The uppercasing runs before the suppress check, so values loaded by the presenter
            // are uppercased too. Typing "ab12" becomes "AB12", and the caret stays at the same
            // index.
            int selectionStart = textBoxLogonID.SelectionStart;
            textBoxLogonID.Text = textBoxLogonID.Text.ToUpper();
            textBoxLogonID.SelectionStart = selectionStart;
			if(_suppressEvents)
			{
				return;
			}

			// This pattern repeats in the handlers below: mark dirty, tell the presenter, save,
			// and clear the flag only on a successful save. Then the Start button is re-evaluated.
			// The setup group is disabled while the server runs, so user edits reach here only
			// when stopped.
			isDirty = true;
			_presenter.OnLoginIDChanged();
			if(_presenter.Save())
			{
				isDirty = false;
			}

			if(IsAbleToStart())
			{
				EnableStart();
			}
		}

		private void textBoxDataDirectory_TextChanged(object sender, EventArgs e)
		{
			if(_suppressEvents)
			{
				return;
			}

			isDirty = true;
			_presenter.OnMpsDataDirectoryChanged();
			if(_presenter.Save())
			{
				isDirty = false;
			}

			if(IsAbleToStart())
			{
				EnableStart();
			}
		}

		private void textBoxAgencyDirectory_TextChanged(object sender, EventArgs e)
		{
			if(_suppressEvents)
			{
				return;
			}

			isDirty = true;
			_presenter.OnDepFileDirectoryChanged();
			if(_presenter.Save())
			{
				isDirty = false;
			}

			if(IsAbleToStart())
			{
				EnableStart();
			}
		}

		private void textBoxExeDirectory_TextChanged(object sender, EventArgs e)
		{
			if(_suppressEvents)
			{
				return;
			}

			isDirty = true;
			_presenter.OnExeFileDirectoryChanged();
			if(_presenter.Save())
			{
				isDirty = false;
			}

			if(IsAbleToStart())
			{
				EnableStart();
			}
		}

		/// <summary>
		/// Runs when focus leaves the box. It passes the typed path through the property so
		/// QuasaLin is refreshed, which TextChanged alone does not do.
		/// </summary>
		private void textBoxExeDirectory_Validated(object sender, EventArgs e)
		{
			ExeFileDirectory = ((TextBox)sender).Text;
		}

        private void textBoxMelmeDorToZALVEROCloseActionCode_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            isDirty = true;
            _presenter.OnMelmeDorToZALVEROCloseActionCodeChanged();
            if (_presenter.Save())
            {
                isDirty = false;
            }

            if (IsAbleToStart())
            {
                EnableStart();
            }
        }

        /// <summary>
        /// The debug check boxes save but leave the Start button alone, because IsAbleToStart does
        /// not look at them.
        /// </summary>
        private void checkBoxIsInboundDebug_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            isDirty = true;
            _presenter.OnIsDebugInboundChanged();
            if (_presenter.Save())
            {
                isDirty = false;
            }
        }

        private void checkBoxIsOutboundDebug_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            isDirty = true;
            _presenter.OnIsDebugOutboundChanged();
            if (_presenter.Save())
            {
                isDirty = false;
            }
        }

        private void checkBoxIsMdbDebug_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            isDirty = true;
            _presenter.OnIsDebugMdbChanged();
            if (_presenter.Save())
            {
                isDirty = false;
            }
        }

        private void checkBoxIsChatDebug_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            isDirty = true;
            _presenter.OnIsDebugInternalChatChanged();
            if (_presenter.Save())
            {
                isDirty = false;
            }
        }

		private void buttonBrowseDataDirectory_Click(object sender, EventArgs e)
		{
			if(folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				// Setting the text fires textBoxDataDirectory_TextChanged, which saves the new
				// folder.
				textBoxDataDirectory.Text = folderBrowserDialog.SelectedPath;
			}
		}

		private void buttonBrowseAgencyDirectory_Click(object sender, EventArgs e)
		{
			if(folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				textBoxAgencyDirectory.Text = folderBrowserDialog.SelectedPath;
			}
		}

		private void buttonBrowseExeDirectory_Click(object sender, EventArgs e)
		{
			if(folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				// Goes through the property rather than the text box, so a folder with
				// mpsignon.exe also replaces QuasaLin.
				ExeFileDirectory = folderBrowserDialog.SelectedPath;
			}
		}

        private void buttonStartServer_Click(object sender, EventArgs e)
        {
            // Disables Start and the settings first, so they cannot change while managers are
            // built.
            ToggleStartStop(true);
            StartServer();

            // Compares against the exact title that StartServer sets on success. Changing that
            // string in one place requires changing it in the other. On failure the partly built
            // managers are torn down and the buttons are restored.
            if (this.Text != "MelmeDor Server - Started")
            {
                StopServer();
                ToggleStartStop(false);
                return;
            }

            if (_interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.ACTIVE);
            }
        }

		private void buttonStopServer_Click(object sender, EventArgs e)
		{
			// Buttons and settings are re-enabled before shutdown. StopServer logs its own errors,
			// so the poller still reports UNAVAILABLE.
			ToggleStartStop(false);
			StopServer();

            if (_interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.UNAVAILABLE);
            }
		}

		#endregion

		#region GUI adjustments

		/// <summary>
		/// Has a side effect: when any of the four fields is empty, it disables both buttons. When
		/// all are filled, it returns true without touching the buttons, so callers follow it with
		/// EnableStart. A blank-but-non-empty value such as " " passes, and the close action code
		/// is not required.
		/// </summary>
		private bool IsAbleToStart()
		{
            if (string.IsNullOrEmpty(textBoxLogonID.Text) ||
                string.IsNullOrEmpty(textBoxExeDirectory.Text) ||
                string.IsNullOrEmpty(textBoxDataDirectory.Text) ||
                string.IsNullOrEmpty(textBoxAgencyDirectory.Text))
			{
				buttonStartServer.Enabled = false;
				buttonStopServer.Enabled = false;

				return false;
			}

			return true;
		}

		private void EnableStart()
		{
			buttonStartServer.Enabled = true;
			buttonStopServer.Enabled = false;
		}

		/// <summary>
		/// true is the running layout: Stop only, with setup and debug locked. false restores the
		/// stopped layout.
		/// </summary>
		private void ToggleStartStop(bool isStart)
		{
			if(isStart)
			{
				buttonStartServer.Enabled = false;
				buttonStopServer.Enabled = true;
				groupBoxCadExSetup.Enabled = false;
                groupBoxDebug.Enabled = false;
			}
			else
			{
				buttonStartServer.Enabled = true;
				buttonStopServer.Enabled = false;
				groupBoxCadExSetup.Enabled = true;
                groupBoxDebug.Enabled = true;
			}
		}

		#endregion

		#region Helpers

        /// <summary>
        /// Based on Environment.CurrentDirectory rather than the executable's folder, so the result
        /// depends on where the process was launched.
        /// </summary>
        private string GetCmnDataFolderPath()
        {
            // Two levels above the working folder, e.g. "C:\Zalvero\Bin\Release" gives
            // "C:\Zalvero\CmnData". Nearer a drive root GetDirectoryName yields null and Path.Combine
            // throws.
            return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Environment.CurrentDirectory)), "CmnData");
        }

		#endregion

		#region Windows Form Generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and places every control and wires its handlers. Only the exe folder box also
		/// handles Validated. Layout is suspended while children are added.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindowView));
			this.groupBoxCadExSetup = new System.Windows.Forms.GroupBox();
			this.textBoxMelmeDorToZALVEROCloseActionCode = new System.Windows.Forms.TextBox();
			this.labelMelmeDorToZALVEROCloseActionCode = new System.Windows.Forms.Label();
			this.buttonBrowseExeDirectory = new System.Windows.Forms.Button();
			this.buttonBrowseAgencyDirectory = new System.Windows.Forms.Button();
			this.buttonBrowseDataDirectory = new System.Windows.Forms.Button();
			this.textBoxExeDirectory = new System.Windows.Forms.TextBox();
			this.textBoxAgencyDirectory = new System.Windows.Forms.TextBox();
			this.textBoxDataDirectory = new System.Windows.Forms.TextBox();
			this.textBoxLogonID = new System.Windows.Forms.TextBox();
			this.labelExeDirectory = new System.Windows.Forms.Label();
			this.labelAgencyDirectory = new System.Windows.Forms.Label();
			this.labelDataDirectory = new System.Windows.Forms.Label();
			this.labelLogonID = new System.Windows.Forms.Label();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.groupBoxServer = new System.Windows.Forms.GroupBox();
			this.groupBoxDebug = new System.Windows.Forms.GroupBox();
			this.checkBoxIsChatDebug = new System.Windows.Forms.CheckBox();
			this.checkBoxIsInboundDebug = new System.Windows.Forms.CheckBox();
			this.checkBoxIsOutboundDebug = new System.Windows.Forms.CheckBox();
			this.checkBoxIsMdbDebug = new System.Windows.Forms.CheckBox();
			this.buttonStopServer = new System.Windows.Forms.Button();
			this.buttonStartServer = new System.Windows.Forms.Button();
			this.groupBoxCadExSetup.SuspendLayout();
			this.groupBoxServer.SuspendLayout();
			this.groupBoxDebug.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxCadExSetup
			// 
			this.groupBoxCadExSetup.Controls.Add(this.textBoxMelmeDorToZALVEROCloseActionCode);
			this.groupBoxCadExSetup.Controls.Add(this.labelMelmeDorToZALVEROCloseActionCode);
			this.groupBoxCadExSetup.Controls.Add(this.buttonBrowseExeDirectory);
			this.groupBoxCadExSetup.Controls.Add(this.buttonBrowseAgencyDirectory);
			this.groupBoxCadExSetup.Controls.Add(this.buttonBrowseDataDirectory);
			this.groupBoxCadExSetup.Controls.Add(this.textBoxExeDirectory);
			this.groupBoxCadExSetup.Controls.Add(this.textBoxAgencyDirectory);
			this.groupBoxCadExSetup.Controls.Add(this.textBoxDataDirectory);
			this.groupBoxCadExSetup.Controls.Add(this.textBoxLogonID);
			this.groupBoxCadExSetup.Controls.Add(this.labelExeDirectory);
			this.groupBoxCadExSetup.Controls.Add(this.labelAgencyDirectory);
			this.groupBoxCadExSetup.Controls.Add(this.labelDataDirectory);
			this.groupBoxCadExSetup.Controls.Add(this.labelLogonID);
			this.groupBoxCadExSetup.Location = new System.Drawing.Point(12, 8);
			this.groupBoxCadExSetup.Name = "groupBoxCadExSetup";
			this.groupBoxCadExSetup.Size = new System.Drawing.Size(373, 157);
			this.groupBoxCadExSetup.TabIndex = 0;
			this.groupBoxCadExSetup.TabStop = false;
			this.groupBoxCadExSetup.Text = "Setup";
			// 
			// textBoxMelmeDorToZALVEROCloseActionCode
			// 
			this.textBoxMelmeDorToZALVEROCloseActionCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxMelmeDorToZALVEROCloseActionCode.Location = new System.Drawing.Point(275, 123);
			this.textBoxMelmeDorToZALVEROCloseActionCode.Name = "textBoxMelmeDorToZALVEROCloseActionCode";
			this.textBoxMelmeDorToZALVEROCloseActionCode.Size = new System.Drawing.Size(30, 20);
			this.textBoxMelmeDorToZALVEROCloseActionCode.TabIndex = 27;
			this.textBoxMelmeDorToZALVEROCloseActionCode.TextChanged += new System.EventHandler(this.textBoxMelmeDorToZALVEROCloseActionCode_TextChanged);
			// 
			// labelMelmeDorToZALVEROCloseActionCode
			// 
			this.labelMelmeDorToZALVEROCloseActionCode.AutoSize = true;
			this.labelMelmeDorToZALVEROCloseActionCode.Location = new System.Drawing.Point(125, 130);
			this.labelMelmeDorToZALVEROCloseActionCode.Name = "labelMelmeDorToZALVEROCloseActionCode";
			this.labelMelmeDorToZALVEROCloseActionCode.Size = new System.Drawing.Size(151, 13);
			this.labelMelmeDorToZALVEROCloseActionCode.TabIndex = 26;
			this.labelMelmeDorToZALVEROCloseActionCode.Text = "Close Call Default Action Code";
			// 
			// buttonBrowseExeDirectory
			// 
			this.buttonBrowseExeDirectory.Location = new System.Drawing.Point(311, 95);
			this.buttonBrowseExeDirectory.Name = "buttonBrowseExeDirectory";
			this.buttonBrowseExeDirectory.Size = new System.Drawing.Size(40, 22);
			this.buttonBrowseExeDirectory.TabIndex = 25;
			this.buttonBrowseExeDirectory.Text = "...";
			this.buttonBrowseExeDirectory.UseVisualStyleBackColor = true;
			this.buttonBrowseExeDirectory.Click += new System.EventHandler(this.buttonBrowseExeDirectory_Click);
			// 
			// buttonBrowseAgencyDirectory
			// 
			this.buttonBrowseAgencyDirectory.Location = new System.Drawing.Point(311, 69);
			this.buttonBrowseAgencyDirectory.Name = "buttonBrowseAgencyDirectory";
			this.buttonBrowseAgencyDirectory.Size = new System.Drawing.Size(40, 22);
			this.buttonBrowseAgencyDirectory.TabIndex = 24;
			this.buttonBrowseAgencyDirectory.Text = "...";
			this.buttonBrowseAgencyDirectory.UseVisualStyleBackColor = true;
			this.buttonBrowseAgencyDirectory.Click += new System.EventHandler(this.buttonBrowseAgencyDirectory_Click);
			// 
			// buttonBrowseDataDirectory
			// 
			this.buttonBrowseDataDirectory.Location = new System.Drawing.Point(311, 43);
			this.buttonBrowseDataDirectory.Name = "buttonBrowseDataDirectory";
			this.buttonBrowseDataDirectory.Size = new System.Drawing.Size(40, 22);
			this.buttonBrowseDataDirectory.TabIndex = 23;
			this.buttonBrowseDataDirectory.Text = "...";
			this.buttonBrowseDataDirectory.UseVisualStyleBackColor = true;
			this.buttonBrowseDataDirectory.Click += new System.EventHandler(this.buttonBrowseDataDirectory_Click);
			// 
			// textBoxExeDirectory
			// 
			this.textBoxExeDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxExeDirectory.Location = new System.Drawing.Point(128, 97);
			this.textBoxExeDirectory.Name = "textBoxExeDirectory";
			this.textBoxExeDirectory.Size = new System.Drawing.Size(177, 20);
			this.textBoxExeDirectory.TabIndex = 22;
			this.textBoxExeDirectory.TextChanged += new System.EventHandler(this.textBoxExeDirectory_TextChanged);
			this.textBoxExeDirectory.Validated += new System.EventHandler(this.textBoxExeDirectory_Validated);
			// 
			// textBoxAgencyDirectory
			// 
			this.textBoxAgencyDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxAgencyDirectory.Location = new System.Drawing.Point(128, 71);
			this.textBoxAgencyDirectory.Name = "textBoxAgencyDirectory";
			this.textBoxAgencyDirectory.Size = new System.Drawing.Size(177, 20);
			this.textBoxAgencyDirectory.TabIndex = 21;
			this.textBoxAgencyDirectory.TextChanged += new System.EventHandler(this.textBoxAgencyDirectory_TextChanged);
			// 
			// textBoxDataDirectory
			// 
			this.textBoxDataDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxDataDirectory.Location = new System.Drawing.Point(128, 45);
			this.textBoxDataDirectory.Name = "textBoxDataDirectory";
			this.textBoxDataDirectory.Size = new System.Drawing.Size(177, 20);
			this.textBoxDataDirectory.TabIndex = 20;
			this.textBoxDataDirectory.TextChanged += new System.EventHandler(this.textBoxDataDirectory_TextChanged);
			// 
			// textBoxLogonID
			// 
			this.textBoxLogonID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxLogonID.Location = new System.Drawing.Point(128, 19);
			this.textBoxLogonID.Name = "textBoxLogonID";
			this.textBoxLogonID.Size = new System.Drawing.Size(132, 20);
			this.textBoxLogonID.TabIndex = 19;
			this.textBoxLogonID.TextChanged += new System.EventHandler(this.textBoxLogonID_TextChanged);
			// 
			// labelExeDirectory
			// 
			this.labelExeDirectory.AutoSize = true;
			this.labelExeDirectory.Location = new System.Drawing.Point(52, 104);
			this.labelExeDirectory.Name = "labelExeDirectory";
			this.labelExeDirectory.Size = new System.Drawing.Size(70, 13);
			this.labelExeDirectory.TabIndex = 18;
			this.labelExeDirectory.Text = "Exe Directory";
			// 
			// labelAgencyDirectory
			// 
			this.labelAgencyDirectory.AutoSize = true;
			this.labelAgencyDirectory.Location = new System.Drawing.Point(19, 78);
			this.labelAgencyDirectory.Name = "labelAgencyDirectory";
			this.labelAgencyDirectory.Size = new System.Drawing.Size(103, 13);
			this.labelAgencyDirectory.TabIndex = 17;
			this.labelAgencyDirectory.Text = "Depart File Directory";
			// 
			// labelDataDirectory
			// 
			this.labelDataDirectory.AutoSize = true;
			this.labelDataDirectory.Location = new System.Drawing.Point(21, 52);
			this.labelDataDirectory.Name = "labelDataDirectory";
			this.labelDataDirectory.Size = new System.Drawing.Size(101, 13);
			this.labelDataDirectory.TabIndex = 16;
			this.labelDataDirectory.Text = "MPS Data Directory";
			// 
			// labelLogonID
			// 
			this.labelLogonID.AutoSize = true;
			this.labelLogonID.Location = new System.Drawing.Point(71, 26);
			this.labelLogonID.Name = "labelLogonID";
			this.labelLogonID.Size = new System.Drawing.Size(51, 13);
			this.labelLogonID.TabIndex = 15;
			this.labelLogonID.Text = "Logon ID";
			// 
			// folderBrowserDialog
			// 
			this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
			this.folderBrowserDialog.ShowNewFolderButton = false;
			// 
			// groupBoxServer
			// 
			this.groupBoxServer.Controls.Add(this.groupBoxDebug);
			this.groupBoxServer.Controls.Add(this.buttonStopServer);
			this.groupBoxServer.Controls.Add(this.buttonStartServer);
			this.groupBoxServer.Location = new System.Drawing.Point(401, 8);
			this.groupBoxServer.Name = "groupBoxServer";
			this.groupBoxServer.Size = new System.Drawing.Size(365, 157);
			this.groupBoxServer.TabIndex = 0;
			this.groupBoxServer.TabStop = false;
			this.groupBoxServer.Text = "Server";
			// 
			// groupBoxDebug
			// 
			this.groupBoxDebug.BackColor = System.Drawing.Color.White;
			this.groupBoxDebug.Controls.Add(this.checkBoxIsChatDebug);
			this.groupBoxDebug.Controls.Add(this.checkBoxIsInboundDebug);
			this.groupBoxDebug.Controls.Add(this.checkBoxIsOutboundDebug);
			this.groupBoxDebug.Controls.Add(this.checkBoxIsMdbDebug);
            this.groupBoxDebug.Location = new System.Drawing.Point(129, 22);
            this.groupBoxDebug.Name = "groupBoxDebug";
            this.groupBoxDebug.Size = new System.Drawing.Size(212, 95);
            this.groupBoxDebug.TabIndex = 3;
            this.groupBoxDebug.TabStop = false;
			// 
			// checkBoxIsChatDebug
			// 
			this.checkBoxIsChatDebug.AutoSize = true;
			this.checkBoxIsChatDebug.Location = new System.Drawing.Point(29, 67);
			this.checkBoxIsChatDebug.Name = "checkBoxIsChatDebug";
			this.checkBoxIsChatDebug.Size = new System.Drawing.Size(160, 17);
			this.checkBoxIsChatDebug.TabIndex = 36;
			this.checkBoxIsChatDebug.Text = "Enable Internal Chat  Debug";
			this.checkBoxIsChatDebug.UseVisualStyleBackColor = true;
			this.checkBoxIsChatDebug.CheckedChanged += new System.EventHandler(this.checkBoxIsChatDebug_CheckedChanged);
			// 
			// checkBoxIsInboundDebug
			// 
			this.checkBoxIsInboundDebug.AutoSize = true;
			this.checkBoxIsInboundDebug.Location = new System.Drawing.Point(29, 19);
			this.checkBoxIsInboundDebug.Name = "checkBoxIsInboundDebug";
			this.checkBoxIsInboundDebug.Size = new System.Drawing.Size(136, 17);
			this.checkBoxIsInboundDebug.TabIndex = 31;
			this.checkBoxIsInboundDebug.Text = "Enable Inbound Debug";
			this.checkBoxIsInboundDebug.UseVisualStyleBackColor = true;
			this.checkBoxIsInboundDebug.CheckedChanged += new System.EventHandler(this.checkBoxIsInboundDebug_CheckedChanged);
			// 
			// checkBoxIsOutboundDebug
			// 
			this.checkBoxIsOutboundDebug.AutoSize = true;
			this.checkBoxIsOutboundDebug.Location = new System.Drawing.Point(29, 35);
			this.checkBoxIsOutboundDebug.Name = "checkBoxIsOutboundDebug";
			this.checkBoxIsOutboundDebug.Size = new System.Drawing.Size(144, 17);
			this.checkBoxIsOutboundDebug.TabIndex = 34;
			this.checkBoxIsOutboundDebug.Text = "Enable Outbound Debug";
			this.checkBoxIsOutboundDebug.UseVisualStyleBackColor = true;
			this.checkBoxIsOutboundDebug.CheckedChanged += new System.EventHandler(this.checkBoxIsOutboundDebug_CheckedChanged);
			// 
			// checkBoxIsMdbDebug
			// 
			this.checkBoxIsMdbDebug.AutoSize = true;
			this.checkBoxIsMdbDebug.Location = new System.Drawing.Point(29, 51);
			this.checkBoxIsMdbDebug.Name = "checkBoxIsMdbDebug";
			this.checkBoxIsMdbDebug.Size = new System.Drawing.Size(118, 17);
			this.checkBoxIsMdbDebug.TabIndex = 35;
			this.checkBoxIsMdbDebug.Text = "Enable Mdb Debug";
			this.checkBoxIsMdbDebug.UseVisualStyleBackColor = true;
			this.checkBoxIsMdbDebug.CheckedChanged += new System.EventHandler(this.checkBoxIsMdbDebug_CheckedChanged);
			// 
			// buttonStopServer
			// 
			this.buttonStopServer.Location = new System.Drawing.Point(23, 64);
			this.buttonStopServer.Name = "buttonStopServer";
			this.buttonStopServer.Size = new System.Drawing.Size(88, 27);
			this.buttonStopServer.TabIndex = 2;
			this.buttonStopServer.Text = "Stop Server";
			this.buttonStopServer.UseVisualStyleBackColor = true;
			this.buttonStopServer.Click += new System.EventHandler(this.buttonStopServer_Click);
			// 
			// buttonStartServer
			// 
			this.buttonStartServer.Location = new System.Drawing.Point(23, 26);
			this.buttonStartServer.Name = "buttonStartServer";
			this.buttonStartServer.Size = new System.Drawing.Size(88, 27);
			this.buttonStartServer.TabIndex = 1;
			this.buttonStartServer.Text = "Start Server";
			this.buttonStartServer.UseVisualStyleBackColor = true;
			this.buttonStartServer.Click += new System.EventHandler(this.buttonStartServer_Click);
			// 
			// MainWindowView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(775, 175);
			this.Controls.Add(this.groupBoxServer);
			this.Controls.Add(this.groupBoxCadExSetup);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainWindowView";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MelmeDor Server";
			this.groupBoxCadExSetup.ResumeLayout(false);
			this.groupBoxCadExSetup.PerformLayout();
			this.groupBoxServer.ResumeLayout(false);
			this.groupBoxDebug.ResumeLayout(false);
			this.groupBoxDebug.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#region Local attributes

        /// <summary>
        /// Windows Forms and FolderBrowserDialog need a single-threaded apartment. Application.Run
        /// returns once the window closes.
        /// </summary>
        [STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainWindowView());
		}

        /// <summary>
        /// All logging in this window goes through this source, which is created with every level
        /// enabled.
        /// </summary>
        private TraceSource _traceLogSource;

        string _executableName = string.Empty;
        string _productName = string.Empty;
        string _productVersion = string.Empty;

		private MainWindowPresenter _presenter;
		/// <summary>
		/// True only while the presenter initializes, so the change handlers return at once during
		/// that time.
		/// </summary>
		private bool _suppressEvents;
        /// <summary>
        /// This and the three dictionaries below are null until the first StartServer and are
        /// replaced on each start.
        /// </summary>
        private ConcurrentDictionary<string, string> _activeCallList;
        private ConcurrentDictionary<string, string> _activeResponderList;

        private TransformManager _transformManager;
        private CadPacketManagerInbound _cadPacketManagerInbound;
        private CadPacketManagerOutbound _cadPacketManagerOutbound;
        private InboundServiceManager _inboundServiceManager;
        private MdbServiceManager _mdbServiceManager;
        private OutboundServiceManager _outboundServiceManager;

        private TcpClientManager _tcpClientManager;

        private ConcurrentDictionary<string, DateTime> _inboundFromMelmedorCalls;
        private ConcurrentDictionary<string, DateTime> _inboundFromMelmedorResponders;

        /// <summary>
        /// Null until a folder exists at startup or a folder with mpsignon.exe is set through
        /// ExeFileDirectory.
        /// </summary>
        private QuasaLin _quasaLin;
		private InterfacePoller _interfacePoller;

        /// <summary>
        /// Backing field for IsDirty, set by every change handler.
        /// </summary>
        private bool isDirty;
      
        private IContainer components;
        private GroupBox groupBoxCadExSetup;
        private Button buttonBrowseExeDirectory;
        private Button buttonBrowseAgencyDirectory;
        private Button buttonBrowseDataDirectory;
        private TextBox textBoxExeDirectory;
        private TextBox textBoxAgencyDirectory;
        private TextBox textBoxDataDirectory;
        private TextBox textBoxLogonID;
        private Label labelExeDirectory;
        private Label labelAgencyDirectory;
        private Label labelDataDirectory;
        private Label labelLogonID;       
        
        private FolderBrowserDialog folderBrowserDialog;
        
        private GroupBox groupBoxServer;
        private Button buttonStopServer;
        private Button buttonStartServer;

        private CheckBox checkBoxIsInboundDebug;      
		
        private GroupBox groupBoxDebug;
        private CheckBox checkBoxIsMdbDebug;
        private CheckBox checkBoxIsOutboundDebug;
        private CheckBox checkBoxIsChatDebug;    
        
        private TextBox textBoxMelmeDorToZALVEROCloseActionCode ;
        private Label labelMelmeDorToZALVEROCloseActionCode ;
		#endregion
	}
}
