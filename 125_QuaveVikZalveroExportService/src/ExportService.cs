#region Using directives

#region System
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Timers;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
#endregion

#region QuaveVik
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using PackageDeliveryOptions = QuaveVik.Zalvero.ImportExport.Objects.PackageDeliveryOptions;
using QuaveVik.Zalvero.Interface.Messaging;
using QuaveVik.Zalvero.SendMail;
using QuaveVik.Zalvero.WindowsServices.Objects;
#endregion
#endregion

namespace QuaveVik.Zalvero.Export.Service
{
	/// <summary>
	/// Windows service that polls the submission file for waiting exports, runs each loaded export
	/// plugin over them, delivers the resulting packages and records the outcome on each
	/// submission. It can also run in a console process when RunAsService is false.
	/// </summary>
	public class ExportService : ServiceBase
	{
		#region Public Interface

		/// <summary>
		/// Must be set before Start. When false, OnStart blocks its thread forever and start
		/// failures are logged but not rethrown.
		/// </summary>
		public bool RunAsService
		{
			set
			{
				this._runAsService = value;
			}
		}

		public string ConfigFile
		{
			get
			{
				// If the configured path is already rooted, Path.Combine returns it unchanged and
				// the base directory is ignored.
				return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, this._configPath);
			}
		}
		#endregion

		#region Private and Protected Fields

		private ImportExportSettings _importExportSettings = null;
		private DBHelper _dbHelper = null;
		private QuasaLin _quasaLin = null;
		private LoginHelper _loginHelper = null;
		private NotificationManager _notificationManager = null;
		private SubmissionManager _submissionManager = null;
		private Submit _submit = null;
		private SubmitDALC _submitDal = null;

		private string _configPath = Path.Combine(Properties.Settings.Default.ConfigDirectory, Properties.Settings.Default.ConfigFileName);
		private bool _runAsService = true;

		private string _productName = String.Empty;
		private string _productVersion = String.Empty;
		private string _executableName = String.Empty;
		private string _executablePath = String.Empty;

		private Hashtable _pluginCollection = new Hashtable();
		private System.Timers.Timer _poller;
		private bool _firstTimerFire;
		private System.Timers.Timer _heartbeatTimer = new System.Timers.Timer();
		private InterfacePoller _interfacePoller = null;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Service Shell

		public ExportService()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Entry point for console runs, which have no service control manager to call OnStart.
		/// </summary>
		public void Start(string[] args)
		{
			this.OnStart(args);
		}

		protected override void OnStart(string[] args)
		{
			try
			{
				// Hooked first so that failures anywhere in Initialize or later still reach a log.
				AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(this.OnUnhandledException);

				this.Initialize();

				using (ServiceManagement myServiceManagement = new ServiceManagement(this._importExportSettings.ExeFolder, this._importExportSettings.Username))
				{
					myServiceManagement.InitializeWindowsService(NetworkHelper.GetLocalHostName(), this._executableName, this._productVersion);
				}
				this._notificationManager.SendNotification(NotificationEventType.Information, this._executableName + " service has been started.");

				// Must run after Initialize, because each plugin is given the environment and DB
				// helper. A count of 0 means either no enabled plugin entries or every load
				// failed; both stop the service.
				if (this.LoadPlugins() == 0)
				{
					// this is fatal
					throw new Exception("No plugins are configured to be loaded or there was a problem loading the plugins.  Stopping the service.");
				}

				// Sent once right away so a heartbeat exists before the first one-minute tick.
				this.SendHeartbeat();

				this._heartbeatTimer.Elapsed += this.OnHeartbeatTimerElapsed;
				this._heartbeatTimer.Interval = 60000;
				this._heartbeatTimer.AutoReset = true;
				this._heartbeatTimer.Start();

				// Submissions left in Processing by an earlier run go back to Waiting before
				// polling starts, because the poller only picks up Waiting ones. This must follow
				// LoadPlugins, since only the submission types of loaded plugins are reset.
				this.ResetProcessingSubmissions();
				this.StartPollingTimer();

				// keep the current thread active, if not running as a service, effectively disabling the OnStop method.
				if (!this._runAsService)
				{
					// Blocks the console thread so the timers keep firing. OnStop is never reached
					// this way.
					Thread.Sleep(System.Threading.Timeout.Infinite);
				}
			}
			catch (Exception ex)
			{
				if (this._notificationManager != null)
				{
					this._notificationManager.SendNotification(NotificationEventType.Error, "An error occurred while starting the " + this._executableName + " service.  " + ex.ToString());
					this._notificationManager.StandardLogMessage(NotificationEventType.Error, "An error occurred while starting the " + this._executableName + " service.  " + ex.ToString());
				}
				else
				{
					EventLogger.LogEvent(ex.ToString(), EventLogEntryType.Error, this._productName);
				}

				// A failed start still tears down whatever Initialize managed to create.
				this.OnStop();

				if (this._runAsService)
				{
					// Rethrowing lets the service control manager see the start as failed. In
					// console mode the error is only logged.
					throw;
				}
			}
		}

		protected override void OnStop()
		{
			try
			{
				// Stopped first so no heartbeat is sent after the service is deinitialized.
				this._heartbeatTimer.Stop();
				using (ServiceManagement myServiceManagement = new ServiceManagement(this._importExportSettings.ExeFolder, this._importExportSettings.Username))
				{
					myServiceManagement.DeinitializeWindowsService(NetworkHelper.GetLocalHostName(), this._executableName, this._productVersion);
				}
				this._notificationManager.SendNotification(NotificationEventType.Information, this._executableName + " service has been stopped.");

				// Runs last because it nulls the notification manager used by the line above.
				this.DeInitialize();

			}
			catch (Exception ex)
			{
				if (this._notificationManager != null)
				{
					this._notificationManager.SendNotification(NotificationEventType.Error, "An error occurred while stopping the " + this._executableName + " service.  " + ex.ToString());
					this._notificationManager.StandardLogMessage(NotificationEventType.Error, "An error occurred while stopping the " + this._executableName + " service.  " + ex.ToString());
				}
				else
				{
					EventLogger.LogEvent(ex.ToString(), EventLogEntryType.Error, this._productName);
				}

				if (this._runAsService)
				{
					throw;
				}
			}
		}
		#endregion

		#region initialize/deinitialize
		private void Initialize()
		{
			// initialize product variables
			using (AssemblyInfo myAssemblyInfo = new AssemblyInfo(Assembly.GetExecutingAssembly()))
			{
				this._productName = myAssemblyInfo.Product;
				this._productVersion = myAssemblyInfo.FileVersion;
				this._executableName = myAssemblyInfo.ExecutableName;
				this._executablePath = myAssemblyInfo.ExecutablePath;
			}

			using (FileHelper myFileHelper = new FileHelper())
			{
				// initialize settings, make sure that the settings have been configured
				if (!File.Exists(this.ConfigFile))
				{
					// Writes an empty Settings skeleton and then always fails, so a first run
					// never proceeds until the file is filled in with the -c option.
					myFileHelper.EnsureFolderExists(Path.Combine(this._executablePath, Properties.Settings.Default.ConfigDirectory));
					StringBuilder myFileContents = new StringBuilder();
					myFileContents.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
					myFileContents.AppendLine("<Settings />");
					myFileHelper.OverwriteFile(this.ConfigFile, myFileContents.ToString());
					throw new Exception("Service has not been configured.  Run this program with the -c argument to configure the settings.");
				}

				this._importExportSettings = ImportExportSettings.CreateInstance(this.ConfigFile);
				// A config file that exists but is not fully configured fails the start the same
				// way.
				if (!this._importExportSettings.IsConfigured)
				{
					throw new Exception("Service has not been configured.  Run this program with the -c argument to configure the settings.");
				}

				// verify that the exe folder specified can be accessed, this will be IMCREPORT
				if (!Directory.Exists(myFileHelper.GetUNCPath(this._importExportSettings.ExeFolder)))
				{
					throw new Exception("Invalid Configuration - Folder '" + myFileHelper.GetUNCPath(this._importExportSettings.ExeFolder) + "' does not exist.");
				}
			}

			// create the environment and resource string instance
			this._quasaLin = new QuasaLin(this._importExportSettings.ExeFolder, true);

			// Start the interface status updates
			this._interfacePoller = new InterfacePoller(this._quasaLin);
			this._interfacePoller.InterfaceType = enInterfaceType.IMPEXP;
			this._interfacePoller.InterfaceVersion = this._productVersion;
			// Reported as not operational from start-up. DeInitialize later sets IFACE_EXIT.
			this._interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.IFACE_NOT_OPERATIONAL);
			this._interfacePoller.StartTimer();

			// login
			this._loginHelper = new LoginHelper(this._quasaLin, this._importExportSettings.Username);
			// A failed login is only reported, never fatal.
			if (!this._loginHelper.ZalveroLogin(this._importExportSettings.Username, this._importExportSettings.Password))
			{
				// On a first start the notification manager is not created until later in this
				// method, so this falls through to the event log.
				if (this._notificationManager != null)
				{
					this._notificationManager.SendNotification(NotificationEventType.Information, "login validation failed: " + this._loginHelper.LastErrorMessage);
				}
				else
				{
					EventLogger.LogEvent("login validation failed: " + this._loginHelper.LastErrorMessage, EventLogEntryType.Information, this._productName);
				}
			}
			// fake out that we have logged in by setting the loggedin id in the environment
			this._quasaLin.LoggedInID = this._importExportSettings.Username;

			// initialize the dbhelper
			this._dbHelper = new DBHelper(this._quasaLin, this._importExportSettings.Username);

			// initialize the submission manager
			this._submissionManager = new SubmissionManager(this._quasaLin);

			// initialize the notification manager
			this._notificationManager = new NotificationManager(this._dbHelper, this._productName, this._productVersion, this._importExportSettings.Username);
			this._notificationManager.DebugMode = Properties.Settings.Default.DebugMode;
			this._notificationManager.WriteToLogFile = this._importExportSettings.WriteToLogFile;
		}

		/// <summary>
		/// The notification manager was built on the DB helper, so it is disposed before the DB
		/// helper. Logoff happens while the login helper is still alive.
		/// </summary>
		private void DeInitialize()
		{
			try
			{
				if (this._loginHelper != null)
				{
					this._loginHelper.ZalveroLogoff();
					this._loginHelper.Dispose();
					this._loginHelper = null;
				}

				if (this._notificationManager != null)
				{
					this._notificationManager.Dispose();
					this._notificationManager = null;
				}

				if (_interfacePoller != null)
				{
					this._interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.IFACE_EXIT);
					this._interfacePoller = null;
				}

				if (this._submissionManager != null)
				{
					this._submissionManager.Dispose();
					this._submissionManager = null;
				}

				if (this._dbHelper != null)
				{
					this._dbHelper.Dispose();
					this._dbHelper = null;
				}

				if (this._quasaLin != null)
				{
					this._quasaLin = null;
				}

				if (this._importExportSettings != null)
				{
					this._importExportSettings = null;
				}
			}
			catch
			{
				throw;
			}
		}
		#endregion

		/// <summary>
		/// Reads every Plugin element under Settings/Plugins from the config file and returns how
		/// many loaded. For example, 3 entries with one disabled and one missing file returns 1.
		/// </summary>
		private int LoadPlugins()
		{
			int _count = 0;
			XPathDocument _doc = new XPathDocument(this.ConfigFile);
			XPathNavigator _nav = _doc.CreateNavigator();
			XPathExpression _pluginExpression = _nav.Compile("/Settings/Plugins/Plugin");
			XPathNodeIterator _pluginNodeIterator = _nav.Select(_pluginExpression);
			XPathNavigator _pluginNavigator = null;

			using (FileHelper _fileHelper = new FileHelper())
			{
				while (_pluginNodeIterator.MoveNext())
				{
					_pluginNavigator = _pluginNodeIterator.Current;

					// Each plugin will have an attribute denoting the name of the plugin, the name of the assembly, and whether or not the plugin is enabled.
					string _pluginName = _pluginNavigator.GetAttribute("Name", "");
					string _assemblyName = _pluginNavigator.GetAttribute("AssemblyName", "");
					String _pluginPath = Properties.Settings.Default.PluginsDirectory;
					// GetAttribute returns an empty string when the attribute is absent.
					// Convert.ToBoolean then throws FormatException, which fails the whole start.
					// Only "true" or "false" (any case) is accepted.
					bool _isEnabled = Convert.ToBoolean(_pluginNavigator.GetAttribute("Enabled", ""));
					// A missing or unparsable SaveExports attribute quietly means false.
					bool.TryParse(_pluginNavigator.GetAttribute("SaveExports", "").ToString(),out bool _saveExports);

					// For each plugin that is enabled and has the plugin assembly name and plugin path specified in the profile,
					if (_isEnabled && !String.IsNullOrWhiteSpace(_assemblyName) && !String.IsNullOrWhiteSpace(_pluginPath))
					{
						// Load the plugin into the hashtable.
						_pluginPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _fileHelper.FixPath(_pluginPath));
						// The assembly name is appended with no separator, so the fixed plugins
						// directory must already end with one.
						if (this.LoadPlugin(_pluginName, _pluginPath + _assemblyName, _saveExports))
						{
							_count++;
						}
					}
				}
			}

			if (_pluginNavigator != null)
			{
				_pluginNavigator = null;
			}
			if (_pluginNodeIterator != null)
			{
				_pluginNodeIterator = null;
			}
			if (_pluginExpression != null)
			{
				_pluginExpression = null;
			}
			if (_nav != null)
			{
				_nav = null;
			}
			if (_doc != null)
			{
				_doc = null;
			}
			return _count;
		}

		/// <summary>
		/// Loads the assembly at fullPath and registers the first type in it that implements
		/// IExport under the given name. Returns false if the file is missing or anything throws.
		/// </summary>
		private bool LoadPlugin(string name, string fullPath, bool saveExportFiles)
		{
			bool _isLoaded = false;

			Assembly _pluginAssembly = null;
			Type[] _pluginTypes = null;
			Type _interfaceType = null;
			IExport _export = null;

			try
			{
				if (File.Exists(fullPath))
				{
					// LoadFile binds to this exact path. The assembly cannot be unloaded from the
					// AppDomain afterwards.
					_pluginAssembly = Assembly.LoadFile(fullPath);
					_pluginTypes = _pluginAssembly.GetTypes();

					foreach (Type _pluginType in _pluginTypes)
					{
						_interfaceType = _pluginType.GetInterface("QuaveVik.Zalvero.ImportExport.Objects.IExport");
						if (_interfaceType != null)
						{
							_export = _pluginAssembly.CreateInstance(_pluginType.FullName) as IExport;
							// Filled in before GetPluginDeliveryMethod, which reads ZalveroSystem
							// to look up the delivery setting.
							if (String.IsNullOrWhiteSpace(_export.ZalveroSystem))
							{
								_export.ZalveroSystem = this._quasaLin.CurrentSystem.ToString().ToUpper();
							}
							_export.SendNotification += new SendNotificationEventHandler(this.OnPluginSendNotification);
							_export.DatabaseHelper = this._dbHelper;
							_export.ExportResults += new ExportResultEventHandler(this.OnPluginExportResults);
							_export.DeliveryMethod = this.GetPluginDeliveryMethod(_export);
							_export.SaveExportFiles = saveExportFiles;
							// Initialize is called only after every property and event is set, so
							// the plugin sees its full configuration.
							_export.Initialize(this._quasaLin, true);
							// Hashtable.Add throws on a duplicate name. A second Plugin entry with
							// the same Name is caught below and reported as a load failure.
							this._pluginCollection.Add(name, _export);
							_isLoaded = true;

							this._notificationManager.SendNotification(NotificationEventType.Information, "Loaded the " + name + " plugin.");
							// Only one IExport type per assembly is used.
							break;
						}
					}
				}
				else
				{
					this._notificationManager.SendNotification(NotificationEventType.Error, "Could not find the " + name + " plugin.");
					this._notificationManager.StandardLogMessage(NotificationEventType.Error, "Could not find the " + name + " plugin.");
				}
			}
			catch (Exception ex)
			{
				this._notificationManager.SendNotification(NotificationEventType.Error, "Could not load the " + name + " plugin.  " + ex.ToString());
				this._notificationManager.StandardLogMessage(NotificationEventType.Error, "Could not load the " + name + " plugin.  " + ex.ToString());
			}
			finally
			{
				if (_export != null)
				{
					_export = null;
				}

				if (_interfaceType != null)
				{
					_interfaceType = null;
				}

				if (_pluginTypes != null)
				{
					_pluginTypes = null;
				}

				if (_pluginAssembly != null)
				{
					_pluginAssembly = null;
				}
			}

			return _isLoaded;
		}

		private void SendHeartbeat()
		{
			using (ServiceManagement myServiceManagement = new ServiceManagement(this._importExportSettings.ExeFolder, this._importExportSettings.Username))
			{
				myServiceManagement.SendServiceHeartbeat(NetworkHelper.GetLocalHostName(), this._executableName);
			}
		}

		private bool StartPollingTimer()
		{
			this._firstTimerFire = true;
			this._poller = new System.Timers.Timer(5000);
			this._poller.Elapsed += new ElapsedEventHandler(this.OnPollerTimerElapsed);
			this._poller.Start();

			if (this._poller != null)
			{
				return true;
			}
			return false;
		}

		private void DoWork()
		{
			try
			{
				string _errorMessage = string.Empty;

				this._submit = new Submit();
				// Opened fresh for each pass and disposed in finally. UpdateSubmissionStatus
				// relies on this field and on _submit being set while the pass runs.
				this._submitDal = new SubmitDALC(this._quasaLin.DataFilePath("SUBMIT"), " ", true, BtrFileMode.NoCache, -1, " ");
				foreach (DictionaryEntry _pluginObject in this._pluginCollection)
				{
					IExport _export = _pluginObject.Value as IExport;
					int _thrubputCounter = 0;

					// Added code to pickup MorphoPass submits.
					List<Submit> _submits = new List<Submit>();
					// IQMPS is never given submissions here, so it processes nothing in this loop.
					if (_export.PluginId != "IQMPS")
					{
						_submits = this.GetWaitingSubmissions(_export.ExportSubmissionType);
					}				
					// This loop variable is a separate record from the _submit field.
					// UpdateSubmissionStatus reloads and writes the field, so the submission being
					// iterated is not overwritten.
					foreach (Submit _submit in _submits)
					{
						_errorMessage = string.Empty;
						_submit.AutoTrimFields = true;
						// The plugin is given the troop environment on a troop match and the
						// service environment otherwise.
						if (_export.PluginId == "ELVETRO" && !string.IsNullOrWhiteSpace(_submit.Troop))
						{
							// Environment is no longer going to be created from the troop maincode, use the plugins systemcode to 
							// create if we find a match.
							string _troopExePath = string.Empty;
							using (AgencyDALC _agencyDAL = new AgencyDALC(this._quasaLin.DataFilePath("AGENCY"), " ", true, BtrFileMode.NoCache, -1, " "))
							{
								Agency _agency = new Agency();
								_agency.AutoTrimFields = true;
								_agency.AgencyCode = _submit.Troop;
								_agency.PorF = "P";
								if (_agencyDAL.Get(ref _agency, 0))
								{
									_troopExePath = _agency.ExecutablePath;
								}
							}

							if (!string.IsNullOrWhiteSpace(_troopExePath))
							{
								QuasaLin _checkQuasaLin = new QuasaLin(_troopExePath, true);
								_export.Initialize(_checkQuasaLin);
							}
							else
							{
								_export.Initialize(this._quasaLin);
							}
						}
						else if (_export.PluginId == "ELVETRO")
						{
							_export.Initialize(this._quasaLin);
						}

						// Mark the submissions as processing after any plugin settings and initialization
						// has completed.  This indicates that the system has picked up the submission to process.
						this.UpdateSubmissionStatus(_submit.SubmissionId, SubmissionStatus.Processing);
						try
						{

						SubmissionStatus _status = SubmissionStatus.Processing;
						DeliveryPackage _package = null;
						if (_export.PluginId == "NHJ1CITEXP") //NIEM
						{
							_package = _export.ExportWithSubmit(_submit, ref _status);
						}
						else
						{// all other plugins
							_package = _export.Export(_submit.Casenumber, _submit.SubmissionId, ref _status);
						}

						// and make sure that if we got a package we also got a good status.
						if (_status == SubmissionStatus.Processing && _package.Data != null)
						{
							// if we got a package with errors, then send a failure error message.
							if (_package.Errors.Count > 0)
							{
								foreach (ImportExportError _importExportError in _package.Errors)
								{
									_errorMessage += _importExportError.ErrorPrint;
								}

								this._submissionManager.FailSubmission(_submit.SubmissionId, _errorMessage, SubmissionError.Export);
							}
							else
							{
								// Deliver the package (email, ftp, or file(local, network or UNC path))
								// Added new deliver method for plugins that require web service delivery that needs to be tied more closely
								// to other interfaces.
								ExportDeliveryType deliveryType = _export.DeliveryMethod.Type;
								if (deliveryType == ExportDeliveryType.WebService)
								{
									if (_export.DeliverPackage(_package, _export.DeliveryMethod, ref _errorMessage))
									{
										if (_export.SuccessStatus == SubmissionStatus.Success)
										{
											this._notificationManager.LogMessageToLogFileIfDebugModeOn(NotificationEventType.Information, _export.PluginId + " successfully submitted (exported) case " + _submit.Casenumber.Trim() + " to webservice.");
										}
										else
										{
											this._notificationManager.LogMessageToLogFileIfDebugModeOn(NotificationEventType.Information, _export.PluginId + " successfully delivered case " + _submit.Casenumber.Trim() + ".");
										}

										this.UpdateSubmissionStatus(_submit.SubmissionId, _export.SuccessStatus);
									}
									else
									{
										// On RETRY nothing is written, so the submission stays in
										// Processing. It is not polled again until the next
										// service start resets it to Waiting.
										if (_errorMessage != "RETRY")
										{
											this._submissionManager.FailSubmission(_submit.SubmissionId, "(WebServiceDelivery failed) " + _errorMessage, SubmissionError.Delivery);
										}
									}
								}
								else if (_export.DeliverPackageInternally)
								{
									if (_export.DeliverPackage(_package, _export.DeliveryMethod, ref _errorMessage))
									{
										this._notificationManager.LogMessageToLogFileIfDebugModeOn(NotificationEventType.Information, _export.PluginId + " successfully delivered case " + _submit.Casenumber.Trim() + ".");
										// Internal delivery always records Exported, not the
										// plugin's SuccessStatus.
										this.UpdateSubmissionStatus(_submit.SubmissionId, SubmissionStatus.Submitted);
									}
									else
									{
										this._submissionManager.FailSubmission(_submit.SubmissionId, "(Delivery failed) " + _errorMessage, SubmissionError.Delivery);
									}
								}
								//MorphoPassUpdate
								else if (this.DeliverPackage(_package, _export, ref _errorMessage))
								{
									if (_export.SuccessStatus == SubmissionStatus.Success)
									{
										this._notificationManager.LogMessageToLogFileIfDebugModeOn(NotificationEventType.Information, _export.PluginId + " successfully committed (exported) case " + _submit.Casenumber.Trim() + " for delivery.");
									}
									else
									{
										this._notificationManager.LogMessageToLogFileIfDebugModeOn(NotificationEventType.Information, _export.PluginId + " successfully delivered case " + _submit.Casenumber.Trim() + ".");
									}

									this.UpdateSubmissionStatus(_submit.SubmissionId, _export.SuccessStatus);
								}
								else
								{
									_errorMessage = "Delivery of case " + _submit.Casenumber.Trim() + " failed.  " + _errorMessage;
									this._notificationManager.LogMessageToLogFileIfDebugModeOn(NotificationEventType.Error, _errorMessage);
									this._submissionManager.FailSubmission(_submit.SubmissionId, _errorMessage, SubmissionError.Delivery);
								}
							}
						}
						else if (_status != SubmissionStatus.Processing)
						{
							// A plugin that reports Exported itself has already delivered, so the
							// submission is only marked succeeded.
							if (_status == SubmissionStatus.Submitted)
							{
								// The exported succeed (like MorphoPass).
								this._notificationManager.LogMessageToLogFileIfDebugModeOn(NotificationEventType.Information, _export.PluginId + " successfully processed case " + _submit.Casenumber.Trim() + ".");
								this._submissionManager.SucceedSubmission(_submit.SubmissionId);
							}
							else if (_status == _export.SuccessStatus)
							{
								// NISTv12 - Like IQMetrics, nothing to do to complete the transaction.
								this._notificationManager.LogMessageToLogFileIfDebugModeOn(NotificationEventType.Information, _export.PluginId + " successfully processed case (status=" + _status.ToString() + ")" + _submit.Casenumber.Trim() + ".");
								this._submissionManager.SucceedSubmission(_submit.SubmissionId);
							}
							else
							{
								// Waiting puts the submission back in the queue, and a later pass
								// picks it up once its ready time has passed.
								if (_status == SubmissionStatus.Waiting)
								{
									this.UpdateSubmissionStatus(_submit.SubmissionId, SubmissionStatus.Waiting);
								}
								else
								{
									// Set the submission to failed
									this._submissionManager.FailSubmission(_submit.SubmissionId, "Processed, status=" + _status.ToString() + " Error: " + _export.ErrorMessage, SubmissionError.Delivery);
								}
							}
						}
						else
						{
							// set the submission to failed
							this._submissionManager.FailSubmission(_submit.SubmissionId, "while processing, status=" + _status.ToString() + " Error: " + _export.ErrorMessage, SubmissionError.Delivery);
						}

						}
						catch (Exception ex)
						{
							this._notificationManager.SendNotification(NotificationEventType.Error, ex.ToString());
							this._notificationManager.StandardLogMessage(NotificationEventType.Error, ex.ToString());
							this._submissionManager.FailSubmission(_submit.SubmissionId, ex.Message, SubmissionError.Export);
						}

						// increment counter and if throttle is set and we've hit the throttle value, jump
						// out of the loop.
						_thrubputCounter++;
						// The throttle applies per plugin per pass, and 0 or less means no limit.
						// For example, a throttle of 10 with 25 waiting sends 10 now and the rest
						// on later passes.
						if (_export.SubmissionThrottleValue > 0 && _thrubputCounter >= _export.SubmissionThrottleValue)
						{
							break;
						}
					}
				}

				return;
			}
			catch (Exception ex)
			{
				// Any exception ends the whole pass, including the remaining plugins. The next
				// timer tick starts over.
				this._notificationManager.SendNotification(NotificationEventType.Error, ex.ToString());
				this._notificationManager.StandardLogMessage(NotificationEventType.Error, ex.ToString());
			}
			finally
			{
				if (this._submit != null)
				{
					this._submit.Dispose();
					this._submit = null;
				}

				if (this._submitDal != null)
				{
					this._submitDal.Dispose();
					this._submitDal = null;
				}
			}
		}

		/// <summary>
		/// Sends the package by the plugin's delivery type and returns whether it went out.
		/// errorMessage holds the reason on failure. WebService and unset types throw.
		/// </summary>
		private bool DeliverPackage(DeliveryPackage package, IExport plugin, ref string errorMessage)
		{
			bool _isSent = false;

			String _pluginId = plugin.PluginId;

			// Depending on the delivery method, call a specific method, otherwise, send a notification that the delivery method was invalid.
			// this delivery method is for MorphoPass - that allows for alt delivery than the one in the plugin.
			if (_pluginId == "MORPHO")
			{
				// MORPHO builds its delivery settings from its own plugin dictionary instead of
				// the DeliveryMethod set at load time.
				switch (plugin.PluginSettings.CommonSettings.DeliveryType)
				{
					case ExportDeliveryType.File:
						// create the file settings.
						FileSettings _fileSettings = new FileSettings();
						_fileSettings.ServerFolder = plugin.PluginSettings.GetDictionarySetting<String>("UncExportPath");
						_isSent = this.DeliverViaFile(package, _fileSettings, ref errorMessage);
						break;
					case ExportDeliveryType.FileTransferProtocol:
						FtpSettings _ftpSettings = new FtpSettings();
						_ftpSettings.ServerIP = plugin.PluginSettings.GetDictionarySetting<String>("FtpServerAddress");
						_ftpSettings.User = plugin.PluginSettings.GetDictionarySetting<String>("FtpUsername");
						_ftpSettings.Password = plugin.PluginSettings.GetDictionarySetting<String>("FtpPassword");
						_isSent = this.DeliverViaFTP(package, _ftpSettings, ref errorMessage);
						break;
					case ExportDeliveryType.Email:
						QuaveVik.Zalvero.SendMail.EmailSettings _emailSettings = new QuaveVik.Zalvero.SendMail.EmailSettings();
						_emailSettings.SelectSMTP = plugin.PluginSettings.GetDictionarySetting<Boolean>("UseSmtp");
						_emailSettings.ToAddress = plugin.PluginSettings.GetDictionarySetting<String>("ToAddress");
						_emailSettings.FromAddress = plugin.PluginSettings.GetDictionarySetting<String>("FromAddress");
						_emailSettings.Display = plugin.PluginSettings.GetDictionarySetting<String>("DisplayName");
						_emailSettings.SmtpServer = plugin.PluginSettings.GetDictionarySetting<String>("SmtpServer");
						_emailSettings.SmtpPort = plugin.PluginSettings.GetDictionarySetting<Int16>("PortNumber");
						_emailSettings.SmtpUser = plugin.PluginSettings.GetDictionarySetting<String>("SmtpUsername");
						_emailSettings.SmtpPassword = plugin.PluginSettings.GetDictionarySetting<String>("SmtpPassword");
						_emailSettings.SmtpTimeout = plugin.PluginSettings.GetDictionarySetting<Int16>("SmtpTimeout");
						_emailSettings.UseSsl = plugin.PluginSettings.GetDictionarySetting<Boolean>("UseSsl");
						_isSent = this.DeliverViaEmail(package, _emailSettings, ref errorMessage);
						break;
					case ExportDeliveryType.WebService:
						throw new NotImplementedException("Generic web service delivery not implemented.");
					default:
						throw new NotImplementedException("Plugin Delivery Method not set.");
				}
			}
			// All other plugin delivery methods.
			else
			{
				// For all other plugins, Settings must hold the settings class matching Type, or
				// the cast throws.
				ExportDeliveryMethod _method = plugin.DeliveryMethod;
				switch (_method.Type)
				{
					case ExportDeliveryType.Email:
						_isSent = this.DeliverViaEmail(package, (QuaveVik.Zalvero.SendMail.EmailSettings)_method.Settings, ref errorMessage);
						break;
					case ExportDeliveryType.File:
						_isSent = this.DeliverViaFile(package, (FileSettings)_method.Settings, ref errorMessage);
						break;
					case ExportDeliveryType.FileTransferProtocol:
						_isSent = this.DeliverViaFTP(package, (FtpSettings)_method.Settings, ref errorMessage);
						break;
					case ExportDeliveryType.WebService:
						throw new NotImplementedException("Generic web service delivery not implemented.");
					case ExportDeliveryType.SecureFileTransferProtocol:
						_isSent = this.DeliverViaSFTP(package, (SftpSettings)_method.Settings, ref errorMessage);
						break;
					default:
						throw new NotImplementedException("Plugin Delivery Method not set.");
				}
			}

			return _isSent;
		}

		/// <summary>
		/// Sends the package as an attachment. If the options repeat a subject or body, the last
		/// one wins, and a missing one stays empty.
		/// </summary>
		private bool DeliverViaEmail(DeliveryPackage package, QuaveVik.Zalvero.SendMail.EmailSettings settings, ref string errorMessage)
		{
			QuaveVik.Zalvero.SendMail.SendMail _sendObject = new QuaveVik.Zalvero.SendMail.SendMail(settings);
			bool _isDelivered = false;
			string _subject = String.Empty;
			string _body = String.Empty;

			// retrieve email delivery options, if specified
			foreach (PackageDeliveryOptions.DeliveryOption _option in package.Options)
			{
				if (_option is PackageDeliveryOptions.DeliveryOptionEmailBody)
				{
					_body = ((PackageDeliveryOptions.DeliveryOptionEmailBody)_option).Body;
				}
				else if (_option is PackageDeliveryOptions.DeliveryOptionEmailSubject)
				{
					_subject = ((PackageDeliveryOptions.DeliveryOptionEmailSubject)_option).Subject;
				}
			}

			try
			{
				if (!_sendObject.SendMessage(_subject, _body, package.Data, package.ContentType, package.Name))
				{
					errorMessage = _sendObject.ErrorMessage;
				}
				else
				{
					_isDelivered = true;
				}
			}
			catch (Exception ex)
			{
				if (_sendObject != null)
				{
					errorMessage = _sendObject.ErrorMessage;
				}
				else
				{
					errorMessage = ex.Message;
				}
			}

			return _isDelivered;
		}

		/// <summary>
		/// Writes the package into ServerFolder under package.Name, replacing any file with that
		/// name and creating the folder chain first.
		/// </summary>
		private bool DeliverViaFile(DeliveryPackage package, FileSettings settings, ref string errorMessage)
		{
			bool _isDelivered = false;

			try
			{
				using (FileHelper _fileHelper = new FileHelper())
				{
					// Make sure the directory structure defined in the settings folder exists, before saving the data.
					_fileHelper.EnsureFolderExists(settings.ServerFolder);
					_fileHelper.OverwriteFile(settings.ServerFolder + "\\" + package.Name, package.Data);
					_isDelivered = true;
				}
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
			}

			return _isDelivered;
		}

		private bool DeliverViaFTP(DeliveryPackage package, FtpSettings settings, ref string errorMessage)
		{
			bool _isDelivered = false;

			try
			{
				if (String.IsNullOrWhiteSpace(settings.ServerIP))
				{
					throw new ArgumentNullException("settings.ServerIP", "FTP hostname has not been specified in plugin settings.");
				}

				// Disposing here closes the package's data stream, so the same package cannot be
				// delivered a second time.
				using (MemoryStream _data = package.Data)
				{
					// create a request to ftp the data over.  for most the "serverip" attribute will just be the
					// server name because our application uses just the host name, however morphotrak wants
					// the path too, so I am just going to append a "/" to this non existent path and will have
					// to trim it in the plugin.
					FtpWebRequest _request = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + settings.ServerIP + "/" + package.Name));
					_request.Credentials = new NetworkCredential(settings.User, settings.Password);
					_request.KeepAlive = false;
					_request.Method = WebRequestMethods.Ftp.UploadFile;
					_request.UseBinary = true;
					// The reads start at the stream's current position, so the stream must be at 0
					// for the bytes sent to match this length.
					_request.ContentLength = _data.Length;
					// The data is copied in 2048-byte chunks. For example, 5000 bytes go as 2048,
					// 2048 and 904.
					int _bufferSize = 2048;
					byte[] _buff = new byte[_bufferSize];
					using (Stream _stream = _request.GetRequestStream())
					{
						int _bytesRead = _data.Read(_buff, 0, _bufferSize);
						while (_bytesRead != 0)
						{
							_stream.Write(_buff, 0, _bytesRead);
							_bytesRead = _data.Read(_buff, 0, _bufferSize);
						}
					}
				}
				_isDelivered = true;
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
			}

			return _isDelivered;
		}

		private bool DeliverViaSFTP(DeliveryPackage package, SftpSettings settings, ref string errorMessage)
		{
			// Passed to UnlockComponent below.
			string _chilkatUnlockCode = "CHILKAT_UNLOCK_CODE";
			string _tempPath = string.Empty;
			bool _isDelivered = false;

			try
			{
				// Validate the settings
				if (String.IsNullOrWhiteSpace(settings.HostName))
				{
					throw new ArgumentNullException("settings.HostName", "SFTP hostname has not been specified in plugin settings.");
				}
				if (settings.PortNumber <= 0)
				{
					throw new ArgumentNullException("settings.PortNumber", "SFTP port number has not been specified in plugin settings.");
				}
				if (String.IsNullOrWhiteSpace(settings.User))
				{
					throw new ArgumentNullException("settings.User", "SFTP user has not been specified in plugin settings.");
				}
				if (String.IsNullOrWhiteSpace(settings.Password))
				{
					throw new ArgumentNullException("settings.Password", "SFTP password has not been specified in plugin settings.");
				}

				// Get the data and save it as a file in the temp folder so the sftp handler can upload it across.
				_tempPath = Path.Combine(System.IO.Path.GetTempPath(), package.Name);
				using (FileHelper _fileHelper = new FileHelper())
				{
					_fileHelper.OverwriteFile(_tempPath, package.Data);
				}

				//  This requires the Chilkat .NET 4.0 DLL (ChilkatDotNet4.dll) and the
				//  Microsoft Visual C++ runtime libraries on the deployment computer.
				using (Chilkat.SFtp sftp = new Chilkat.SFtp())
				{
					sftp.VerboseLogging = true;

					//  Unlock the component.
					if (String.IsNullOrWhiteSpace(errorMessage))
					{
						if (!sftp.UnlockComponent(_chilkatUnlockCode))
						{
							errorMessage = this.GetChilkatErrorMessage(sftp.LastErrorXml);
						}	
					}

					// Set long connect and idle timeouts.
					sftp.ConnectTimeoutMs = 60000;
					sftp.IdleTimeoutMs = 60000;

					// Connect to the configured host and port.
					if (String.IsNullOrWhiteSpace(errorMessage))
					{
						if (!sftp.Connect(settings.HostName, settings.PortNumber))
						{
							errorMessage = this.GetChilkatErrorMessage(sftp.LastErrorXml);
						}
					}

					//  Authenticate with the configured user name and password.
					if (String.IsNullOrWhiteSpace(errorMessage))
					{
						if (!sftp.AuthenticatePw(settings.User, settings.Password))
						{
							errorMessage = this.GetChilkatErrorMessage(sftp.LastErrorXml);
						}
					}

					//  After authenticating, the SFTP subsystem must be initialized:
					if (String.IsNullOrWhiteSpace(errorMessage))
					{
						if (!sftp.InitializeSftp())
						{
							errorMessage = this.GetChilkatErrorMessage(sftp.LastErrorXml);
						}
					}

					if (String.IsNullOrWhiteSpace(errorMessage) && File.Exists(_tempPath))
					{
						// Upload the file to the current working directory, then remove the temp file.
						if (!sftp.UploadFileByName(Path.GetFileName(_tempPath), _tempPath))
						{
							errorMessage = this.GetChilkatErrorMessage(sftp.LastErrorXml);
						}

						try
						{
							// The delete is reached only on this path. If an earlier step failed,
							// the temp file stays until a later package with the same name
							// overwrites it.
							File.Delete(_tempPath);
						}
						catch
						{
							// don't do anything if we can't delete it.
						}
					}

				}

				// Check to see if we had any errors and set the flag appropriately.
				_isDelivered = String.IsNullOrWhiteSpace(errorMessage);
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
			}

			return _isDelivered;
		}

		/// <summary>
		/// Returns the inner XML of the first "error" child under the root's first child, or an
		/// empty string when there is none.
		/// </summary>
		private String GetChilkatErrorMessage(String lastErrorXML)
		{
			String _errorMessage = String.Empty;

			XmlDocument _xmlDocument = new XmlDocument();
			// With no resolver, external entities and DTDs in the text are not fetched.
			_xmlDocument.XmlResolver = null;
			_xmlDocument.LoadXml(lastErrorXML);

			// Get the root node
			XmlNode _rootNode = _xmlDocument.DocumentElement;

			// Go to the error node
			_rootNode = _rootNode.FirstChild;

			// And look through the child nodes to find the error node.
			foreach (XmlNode _xNode in _rootNode.ChildNodes)
			{
				// Look for the node with the name "error" in it, the text of the error is contained in the inner xml of that node
				if (_xNode.Name.Equals("error"))
				{
					_errorMessage = _xNode.InnerXml;
					break;
				}
			}

			if (_rootNode != null)
			{
				_rootNode = null;
			}

			if (_xmlDocument != null)
			{
				_xmlDocument = null;
			}

			return _errorMessage;
		}

		/// <summary>
		/// Reloads the record by id through the shared _submit and _submitDal, so it may only run
		/// while DoWork or ResetProcessingSubmissions holds them. Blank ids and ids not found
		/// return false and change nothing.
		/// </summary>
		private bool UpdateSubmissionStatus(String submissionId, SubmissionStatus status)
		{
			if (String.IsNullOrWhiteSpace(submissionId))
			{
				return false;
			}

			this._submit.tClearRec();
			this._submit.SubmissionId = submissionId;

			if (this._submitDal.Get(ref this._submit, 0))
			{
				this._submit.TransactionStatus = ((int)status).ToString();

				// When the submission has been exported, set the submission date/time in the body
				if (status == SubmissionStatus.Submitted)
				{
					this._submit.SubmissionDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
					this._submit.SubmissionTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
					this._submit.SubmissionSec = DateTimeHelper.ConvertToZalveroSeconds(DateTime.Now);
				}

				return this._submitDal.InsertOrUpdate(this._submit, 0);
			}

			return false;
		}

		/// <summary>
		/// Runs once at start, before polling, while no pass can be using the shared record and
		/// DAL.
		/// </summary>
		private void ResetProcessingSubmissions()
		{
			try
			{
				// For each plugin, go find any submissions that are listed as being processed and reset them back to waiting.
				this._submit = new Submit();
				this._submitDal = new SubmitDALC(this._quasaLin.DataFilePath("SUBMIT"), " ", true, BtrFileMode.NoCache, -1, " ");
				foreach (DictionaryEntry _pluginObject in this._pluginCollection)
				{
					IExport _export = _pluginObject.Value as IExport;
					List<Submit> _submits = this.GetProcessingSubmissions(_export.ExportSubmissionType);
					foreach (Submit _submit in _submits)
					{
						// This will not change the processing date/time/sec (in the body).
						this.UpdateSubmissionStatus(_submit.SubmissionId, SubmissionStatus.Waiting);
					}
				}

				return;
			}
			catch (Exception ex)
			{
				this._notificationManager.SendNotification(NotificationEventType.Error, ex.ToString());
				this._notificationManager.StandardLogMessage(NotificationEventType.Error, ex.ToString());
			}
			finally
			{
				if (this._submit != null)
				{
					this._submit.Dispose();
					this._submit = null;
				}

				if (this._submitDal != null)
				{
					this._submitDal.Dispose();
					this._submitDal = null;
				}
			}
		}

		private List<Submit> GetProcessingSubmissions(SubmissionType submissionType)
		{
			// The shared record doubles as the query filter, so it is cleared first to drop fields
			// left from the previous use.
			this._submit.tClearRec();
			this._submit.SubmissionType = ((int)submissionType).ToString();
			this._submit.TransactionStatus = ((int)SubmissionStatus.Processing).ToString();
			return this._submitDal.GetList(this._submit, 1);
		}

		/// <summary>
		/// Returns Waiting submissions of the given type whose ready date and time is not later
		/// than now. In debug mode every Waiting one is returned.
		/// </summary>
		private List<Submit> GetWaitingSubmissions(SubmissionType submissionType)
		{
			// create the return collection
			List<Submit> _result = new List<Submit>();

			this._submit.tClearRec();
			this._submit.SubmissionType = ((int)submissionType).ToString();
			this._submit.TransactionStatus = ((int)SubmissionStatus.Waiting).ToString();

			// Note that we want to make sure that we don't pick up submissions that are currently processing by another
			// iteration of the timer (ie they take longer to process the submission than the timer interval)
			string _currentDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
			string _currentTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);

			//  get the list of submissions, this includes the data buffers and then
			// copy in the ones that we want (based on the ready date/time
			foreach (Submit _tSubmit in this._submitDal.GetList(this._submit, 1))
			{
				// This is an ordinal string comparison of concatenated date and time. It orders
				// correctly only if both parts are fixed width with the most significant digits
				// first.
				if ((string.Compare(_tSubmit.ReadyDate + _tSubmit.ReadyTime, _currentDate + _currentTime) < 1) || Properties.Settings.Default.DebugMode)
				{
					_result.Add(_tSubmit);
				}
			}

			return _result;
		}

		/// <summary>
		/// Only the listed plugin ids load their delivery from the EXPDELIVRY setting. Every other
		/// plugin gets a default method and is expected to deliver by other means.
		/// </summary>
		private ExportDeliveryMethod GetPluginDeliveryMethod(IExport plugin)
		{
			ExportDeliveryMethod _exportDeliveryMethod = new ExportDeliveryMethod();
			// Determine if the plugin has special delivery needs that are no longer handled by the ImportExport Delivery settings.
			// Otherwise, set delivery method based on the global plugin settings.
			String _pluginId = plugin.PluginId;

			// Plugins added here should not have any "Export Delivery" setting available in the host application.  If any setting other than
			// "Default" is ever added in the host application then it needs to be removed from here or the export delivery settings will be
			// ignored.  Also the export delivery settings would need to be able to be configured from all agency levels like they
			// are with other plugins.
			if (_pluginId == "GENRMS" || _pluginId == "SYVONIA" || _pluginId == "PELVALIO" ||
				_pluginId == "NHJ1CMPEXP" || _pluginId == "NHJ1POEXP") // NIEM
			{
				// Load the export delivery settings from the database
				XElement _rootElement = XDocument.Parse(this._dbHelper.GetSetting("EXPDELIVRY", plugin.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#", plugin.PluginId).Trim()).Element("ExportDelivery");
				XAttribute _rootAttribute = _rootElement.Attribute("Type");
				_exportDeliveryMethod.Type = (ExportDeliveryType)Enum.Parse(typeof(ExportDeliveryType), _rootAttribute.Value);

				switch (_exportDeliveryMethod.Type)
				{
					case ExportDeliveryType.Email:
						_exportDeliveryMethod.Settings = new QuaveVik.Zalvero.SendMail.EmailSettings(_rootElement.Element("EmailDefaults").ToString());
						break;
					case ExportDeliveryType.File:
						_exportDeliveryMethod.Settings = new FileSettings(_rootElement.Element("FileSettings").ToString());
						break;
					case ExportDeliveryType.FileTransferProtocol:
						_exportDeliveryMethod.Settings = new FtpSettings(_rootElement.Element("FtpSettings").ToString());
						break;
					case ExportDeliveryType.WebService:
						throw new NotImplementedException("Web Service Delivery is not yet implemented.");
				}
			}

			return _exportDeliveryMethod;
		}

		#region Event Handlers
		private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			String _logText = string.Empty;
			Exception _exception = (Exception)e.ExceptionObject;

			_logText = "An unhandled error has occurred.  " + _exception.ToString();
			if (this._notificationManager != null)
			{
				this._notificationManager.SendNotification(NotificationEventType.Error, _logText);
				this._notificationManager.StandardLogMessage(NotificationEventType.Error, _logText);
			}
			else
			{
				EventLogger.LogEvent(_logText, EventLogEntryType.Error, this._productName);
			}
			_exception = null;
		}

		private void OnHeartbeatTimerElapsed(object sender, EventArgs e)
		{
			this.SendHeartbeat();
		}

		private void OnPollerTimerElapsed(object sender, ElapsedEventArgs e)
		{
			// Stopped during the pass so elapsed events cannot overlap. The interval therefore
			// counts from the end of one pass to the start of the next.
			this._poller.Stop();
			// If this is the first time that the timer has fired, override the polling interval (if it was set)
			if (this._firstTimerFire)
			{
				this._firstTimerFire = false;
				// An interval of 0 keeps polling every 5 seconds.
				if (this._importExportSettings.PollingInterval == 0)
				{
					this._poller.Interval = 5000;
				}
				else
				{
					// PollingInterval is in minutes. For example, 15 gives 900000 ms.
					this._poller.Interval = this._importExportSettings.PollingInterval * 60000;
				}
			}

			this.DoWork();
			this._poller.Start();
		}

		private void OnPluginSendNotification(NotificationEventType eventType, String message, NotificationCaseType notificationCaseTypeValue, String caseNumber, String sequenceNumber)
		{
			this._notificationManager.SendNotification(eventType, message, notificationCaseTypeValue, caseNumber, sequenceNumber);
			// Errors and heartbeat events also go to the standard log, and all other types are
			// only sent as notifications.
			if (eventType == NotificationEventType.Error || eventType == NotificationEventType.AutoDispatcherHeartbeat)
			{
				this._notificationManager.StandardLogMessage(eventType, message);
			}
		}

		private void OnPluginExportResults(NotificationEventType eventType, String submissionId, String caseNumber, SubmissionType submissionType, String messageText)
		{
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.ServiceName = "ExportService";
		}
	}
}
