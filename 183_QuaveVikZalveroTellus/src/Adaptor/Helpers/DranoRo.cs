/*
 * Keeps an in-memory copy of the calls and responders reported by an MDBServer poller and passes
 * their changes on through its own events, with a heartbeat timer behind them. The constructor
 * runs a fixed chain: it subscribes to the event board, creates the lookup and settings managers
 * and the dictionaries, reads the interface settings, builds the agency map, then creates the
 * poller and hooks its events, and any failed step makes the constructor throw. The poller
 * handlers cache every DTO, but they raise the outward events only after the poller reports that
 * initialization is done. Around each raise they pause the heartbeat timer, so a heartbeat only
 * comes after a quiet interval. The remaining methods read call records from data files, map
 * units, users and jurisdictions to agency keys, build location text for responders, and log
 * through the event board.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Timers;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.Interfaces.Business;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.Definition;
using QuaveVik.Zalvero.Mps.MDBPoller;
using QuaveVik.Zalvero.Mps.MDBPoller.Triggers;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Tellus.Adapter.Helpers;
using QuaveVik.Zalvero.Tellus.Adapter;

namespace QuaveVik.Zalvero.Tellus.Adaptor.Helpers
{
	/// <summary>
	/// As a board subscriber it receives posts through EventBoard_EventPosted. Dispose stops the
	/// heartbeat, detaches and disposes the poller, and drops the caches.
	/// </summary>
	public class DranoRo : IEventBoardSubscriber, IDisposable
	{
		#region EVENT BOARD/SUBSCRIBER
		
		/// <summary>
		/// Either supplied to the constructor or created in InitializeClass when missing. A board
		/// created here turns logging off through _postEvents.
		/// </summary>
		private EventBoard _eventBoard;
		/// <summary>
		/// Holds the TraceOn value from the latest TraceOnEventArgs posted on the board.
		/// </summary>
		private bool _traceOn;
		/// <summary>
		/// Created by SetupMDPPoller as the last step of initialization. Its events drive every
		/// OnMDB handler below, and Dispose detaches them again.
		/// </summary>
		private MDBServer _mdbServer;
		private QuasaLin _quasaLin;
		/// <summary>
		/// Guards Dispose(bool) so that its teardown runs at most once.
		/// </summary>
		private bool _disposed;
		private LookupDataManager _lookupDataManager;
		private SettingsManager _settingsManager;
		/// <summary>
		/// Maps Tellus agency keys such as "P-x", "F-x" or "E-x", plus the "&lt;Default&gt;" key,
		/// to agency data. LoadZalveroAgencyList builds it once during initialization.
		/// </summary>
		private ConcurrentDictionary<string, ZalveroAgencyData> _zalveroAgencyList;
		/// <summary>
		/// Latest ResponderDTO for each responder ID. Entries are added or replaced by the updated
		/// handlers and taken out by the removed handler.
		/// </summary>
		private ConcurrentDictionary<string, ResponderDTO> _zalveroResponderList;
		/// <summary>
		/// Latest CallDTO for each call number, kept the same way as the responder cache.
		/// </summary>
		private ConcurrentDictionary<string, CallDTO> _zalveroCallList;
		/// <summary>
		/// Last DTO received for each removed responder ID. This class only adds or replaces
		/// entries here; it never deletes them.
		/// </summary>
		private ConcurrentDictionary<string, ResponderDTO> _zalveroResponderRemoveList;
		private ConcurrentDictionary<string, CallDTO> _zalveroCallRemoveList;
		/// <summary>
		/// Trimmed personnel IDs, each stored as both key and value, from police responders that
		/// were added, changed duty or were removed. TryAdd keeps a duplicate ID only once.
		/// </summary>
		private ConcurrentDictionary<string, string> _modifiedPoliceUserList;
		/// <summary>
		/// Same as the police list, but filled from the ID1 to ID6 fields of fire responders.
		/// </summary>
		private ConcurrentDictionary<string, string> _modifiedFireUserList;
		/// <summary>
		/// Set to true when LoadZalveroAgencyList takes the single-agency branch, because no
		/// central database flag is set.
		/// </summary>
		private bool _singleAgencyInstall;
		/// <summary>
		/// True from construction until the poller reports initialization done. While it is true,
		/// the handlers only cache DTOs and raise no outward events.
		/// </summary>
		private bool _isInitializing;
		private IInterfaceDefinition _interfaceDefinition;
		private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
		/// <summary>
		/// A System.Timers.Timer. Each outward event is raised with it disabled, and it is
		/// re-enabled afterwards through StartTimer.
		/// </summary>
		private Timer _heartBeatTimer;
		/// <summary>
		/// Heartbeat interval in milliseconds. The constructor converts it from seconds, so "30"
		/// becomes 30000. Zero or less means StartTimer never enables the timer.
		/// </summary>
		private int _heartBeatInterval;

		/// <summary>
		/// The call and responder events below are raised only after _isInitializing has gone
		/// false.
		/// </summary>
		public event CallUpdatedEventHandler CallDTOUpdated;
		public event ResponderUpdatedEventHandler ResponderDTOUpdated;
		public event CallRemovedEventHandler CallDTORemoved;
		public event ResponderRemovedEventHandler ResponderDTORemoved;
		/// <summary>
		/// Raised from OnMDBServerInitialized, and only with true.
		/// </summary>
		public event MDBServerInitializedEventHandler MDBServerInitialized;
		/// <summary>
		/// Raised with true from the timer's Elapsed handler.
		/// </summary>
		public event HeartBeatEventHandler HeartBeatRaised;



		/// <summary>
		/// Only TraceOnEventArgs is acted on. Every other kind of post is ignored.
		/// </summary>
		public void EventBoard_EventPosted(object sender, EventArgs e)
        {
			if (e is TraceOnEventArgs)
            {
				OnTraceOn(sender, (TraceOnEventArgs)e);
				return;

            }

		}

		protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
			_traceOn = e.TraceOn;
        }


		#endregion
		#region DEFINITIONS
		/// <summary>
		/// When false, AddToLog drops every message. It turns false only when InitializeClass had
		/// to create its own board.
		/// </summary>
		private bool _postEvents = true;
		private DateTimeOffset _lastStatusUpdate = DateTimeOffset.Parse("01/01/1995");
		private DateTimeOffset _lastPriorityUpdate = DateTimeOffset.Parse("01/01/1995");
		private DateTimeOffset _lastFilterUpdate = DateTimeOffset.Parse("01/01/1995");
		private DateTimeOffset _lastERTypeUpdate = DateTimeOffset.Parse("01/01/1995");
		private DateTimeOffset _lastGlobalConfigUpdate = DateTimeOffset.Parse("01/01/1995");
		private DateTimeOffset _lastTransitionUpdate = DateTimeOffset.Parse("01/01/1995");
		private DateTimeOffset _lastCommandUpdate = DateTimeOffset.Parse("01/01/1995");

		private DateTimeOffset _startCodeUpdate = DateTimeOffset.Parse("01/01/1995");
		private int _resendInterval = 60;
		/// <summary>
		/// Key of the entry that holds the connector configuration. Every agency lookup skips this
		/// key.
		/// </summary>
		private string _defaultAgencyID = "<Default>";
		private string _defaultPoliceID = "TELLIDLAW";
		private string _defaultFireID = "TELLIDFire";
		private string _defaultEMSID = "TELLIDEMS";
		#endregion
		#region CONSTRUCTOR
		/// <summary>
		/// heartBeatInterval is a count of whole seconds held as a string. Convert.ToInt32 turns
		/// null into 0, which disables the heartbeat, and throws on text that is not a number.
		/// </summary>
		public DranoRo(EventBoard eventBoard, QuasaLin quasaLin, IInterfaceDefinition interfaceDefinition, string heartBeatInterval)
        {
	        _eventBoard = eventBoard;
	        // Registers this object so that posts on the board reach EventBoard_EventPosted.
	        _eventBoard.AddSubscriber(this);

	        _quasaLin = quasaLin;
	        _interfaceDefinition = interfaceDefinition;
	        _heartBeatInterval = Convert.ToInt32(heartBeatInterval) * 1000;
	        // Set before InitializeClass runs, so the poller created at its end starts in
	        // cache-only mode.
	        _isInitializing = true;

	        // InitializeClass logs the reason for a failure. All the caller sees is this generic
	        // exception.
	        if (!InitializeClass())
            {
	            throw new Exception("Unable to initialize DranoRo");
            }

        }






        /// <summary>
        /// The order of steps matters. The agency map needs _settingsManager and the settings
        /// struct, which GetTellusConnectorConfig reads. The poller is created last because its
        /// handlers write into the dictionaries made earlier. It returns false at the first step
        /// that fails.
        /// </summary>
        bool InitializeClass()
        {
	        if (_eventBoard == null)
	        {
		        // Fallback board used when none was supplied. Because it is created here,
		        // _postEvents is cleared and the logging goes nowhere.
		        _eventBoard = new EventBoard();
		        _eventBoard.AddSubscriber(this);
		        _postEvents = false;
	        }

	        _lookupDataManager = new LookupDataManager(_quasaLin);
	        _settingsManager = new SettingsManager(_quasaLin);

	        // The dictionaries must exist before SetupMDPPoller hooks the handlers that fill them.
	        _zalveroResponderList = new ConcurrentDictionary<string, ResponderDTO>();
	        _zalveroResponderRemoveList = new ConcurrentDictionary<string, ResponderDTO>();

	        _zalveroCallList = new ConcurrentDictionary<string, CallDTO>();
	        _zalveroCallRemoveList = new ConcurrentDictionary<string, CallDTO>();

	        _modifiedFireUserList = new ConcurrentDictionary<string, string>();
	        _modifiedPoliceUserList = new ConcurrentDictionary<string, string>();

	        ZalveroInterfaceSettings zalveroInterfaceSettings = null;

			try //to create ZALVERO Interface Settings
			{
				zalveroInterfaceSettings = new ZalveroInterfaceSettings(_quasaLin, _eventBoard);

				if (zalveroInterfaceSettings != null)
				{
					// Reads the settings for a Switch workstation. The struct is used later for
					// its ModuleID and MsgIntWKSServerID when the connector setting is fetched.
					_zalveroInterfaceSettingsStruct = zalveroInterfaceSettings.GetInterfaceSettings(WorkStationType.Switch, true);

					// A MsgEndDelim of "NONE FOUND" means no settings matched, and initialization
					// stops there.
					if (_zalveroInterfaceSettingsStruct.MsgEndDelim == "NONE FOUND")
					{
						AddToLog("DranoRo.InitializeClass",
							"Unable to find the Interface setting for this workstation", TraceLevel.Error);
						return false;
					}
				}
				else
				{
					AddToLog("DranoRo.InitializeClass",
						"Unable to create the zalveroInterface Setting object", TraceLevel.Error);
					return false;
				}

				//Set Up the Heart Beat timer
				_heartBeatTimer = new Timer();

				// The interval is set only for positive values. The timer still exists otherwise,
				// but StartTimer never enables it.
				if (_heartBeatInterval > 0)
				{
					_heartBeatTimer.Interval = _heartBeatInterval;
					AddToLog("InitializeClass", "Setting HeartBeat Interval to " + _heartBeatInterval, TraceLevel.Verbose);
				}

				// The timer is hooked here but stays disabled until OnMDBServerInitialized calls
				// StartTimer.
				_heartBeatTimer.Elapsed += _heartBeatTimer_Elapsed;
			}
			catch (Exception ex)
			{
				AddToLog("DranoRo.InitializeClass", ex.ToString(), TraceLevel.Error);
				return false;
			}

			// Each of these three steps logs its own failure. Returning false here makes the
			// constructor throw.
			if (!LoadZalveroAgencyList())
				return false;

			if (!InitializeLists())
				return false;

			if (!SetupMDPPoller())
				return false;

	        return true;
        }


		/// <summary>
		/// Disables the timer before raising the event, then re-arms it, so heartbeats do not
		/// overlap. If raising the event throws, StartTimer is skipped and the timer stays off
		/// until the next relayed change re-arms it.
		/// </summary>
		private void _heartBeatTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			try
			{
				_heartBeatTimer.Enabled = false;
				HeartBeatRaised(true);
				StartTimer();
			}
			catch (Exception ex)
			{
				AddToLog("_heartBeatTimer_Elapsed", ex.ToString(), TraceLevel.Error);
			}
		}


		/// <summary>
		/// Callers disable the timer first, so enabling it here starts a fresh full interval. With
		/// 30000 ms, a heartbeat comes 30 s after the last relayed change.
		/// </summary>
		private void StartTimer()
		{
			try
			{
				if (_heartBeatInterval > 0)
				{
					_heartBeatTimer.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				AddToLog("StartTimer", ex.ToString(), TraceLevel.Error);
			}
		}
		#endregion



		#region DATA FILE ACCESS
		/// <summary>
		/// Looks up the record for this TypeData and ZalveroRefNumber pair and returns its
		/// ExternalRefNumber. It returns an empty string when there is no match or on any
		/// exception. The file is opened and closed on every call.
		/// </summary>
		internal string GetTellusReference(string typeData, string zalveroNumber)
		{
			string retVal = string.Empty;
			CADTOINTDALC cADTOINTDALC = null;
			CADTOINT rCADTOINT = null;

			try
			{
				rCADTOINT = new CADTOINT();
				rCADTOINT.AutoTrimFields = true;

				cADTOINTDALC = new CADTOINTDALC(_quasaLin.DataFilePath("CADTOINT"), string.Empty, true);

				if (cADTOINTDALC != null)
				{
					// Clears the buffer before the key fields are set, so values left in the
					// record do not become part of the key.
					rCADTOINT.tClearRec();
					rCADTOINT.TypeData = typeData;
					rCADTOINT.ZalveroRefNumber = zalveroNumber;

					// The result is read only on a Success status. Any other status leaves the
					// result empty.
					if (cADTOINTDALC.GetEqual(ref rCADTOINT) == BtrStatus.Success)
					{
						retVal = rCADTOINT.ExternalRefNumber;
					}
				}
			}
			catch (Exception ex)
			{
				AddToLog("GetTellusReference", ex.ToString(), TraceLevel.Error);
			}
			finally
			{
				if (cADTOINTDALC != null)
				{
					if (cADTOINTDALC.FileIsOpen)
						cADTOINTDALC.CloseFile();
					cADTOINTDALC.Dispose();
					cADTOINTDALC = null;

				}
				if (rCADTOINT != null)
				{
					rCADTOINT.Dispose();
					rCADTOINT = null;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Writes the reference for a TypeData and ZalveroRefNumber pair: it updates an existing
		/// record and inserts a new one otherwise. Errors are logged and not thrown.
		/// </summary>
		internal void UpdateTellusReference(string typeData, string zalveroNumber, string tellusRefNumber)
		{
			CADTOINTDALC cADTOINTDALC = null;
			CADTOINT rCADTOINT = null;

			try
			{
				rCADTOINT = new CADTOINT();
				rCADTOINT.AutoTrimFields = true;

				cADTOINTDALC = new CADTOINTDALC(_quasaLin.DataFilePath("CADTOINT"), string.Empty, true, BtrFileMode.Normal);

				if (cADTOINTDALC != null)
				{

					rCADTOINT.tClearRec();
					rCADTOINT.TypeData = typeData;
					rCADTOINT.ZalveroRefNumber = zalveroNumber;

					// The status is kept so the write further down can choose between Update and
					// Insert.
					BtrStatus btrStatus = cADTOINTDALC.GetEqual(ref rCADTOINT);

					if (btrStatus == BtrStatus.Success)
					{
						// A different, non-blank number already on file is only logged. The new
						// tellusRefNumber is still written below.
						if (!string.IsNullOrWhiteSpace(rCADTOINT.ExternalRefNumber))
						{
							if (rCADTOINT.ExternalRefNumber != tellusRefNumber)
							{
								AddToLog("UpdateTellusReference", "Existing Tellus Reference Number Does Not Match for " + zalveroNumber,
									TraceLevel.Error);
							}
						}
					}

					//Need to Set Reference Numbers
					rCADTOINT.tClearRec();
					// The buffer has just been cleared, so the record written carries only these
					// three fields.
					rCADTOINT.TypeData = typeData;
					rCADTOINT.ZalveroRefNumber = zalveroNumber;
					rCADTOINT.ExternalRefNumber = tellusRefNumber;

					// A call or unit without a reference yet gets its record inserted.
					if (btrStatus == BtrStatus.Success)
						cADTOINTDALC.Update(ref rCADTOINT);
					else
						cADTOINTDALC.Insert(ref rCADTOINT);
				}
			}
			catch (Exception ex)
			{
				AddToLog("UpdateTellusReference", ex.ToString(), TraceLevel.Error);
			}
			finally
			{
				if (cADTOINTDALC != null)
				{
					if (cADTOINTDALC.FileIsOpen)
						cADTOINTDALC.CloseFile();
					cADTOINTDALC.Dispose();
					cADTOINTDALC = null;

				}
				if (rCADTOINT != null)
				{
					rCADTOINT.Dispose();
					rCADTOINT = null;
				}
			}
		}
		#endregion

		#region CONFIG/SETUP
		/// <summary>
		/// Fetches the connector setting string, using the interface's setting ID, the "MPS"
		/// section, the module ID and the message server ID. A non-empty string becomes the record
		/// buffer. Otherwise it returns null and logs why, including the settings manager's error
		/// message when there is one.
		/// </summary>
		private TellusConnConfigString GetTellusConnectorConfig()
		{
			TellusConnConfigString retVal = null;
			try
			{

				String tellusConnConfigString = _settingsManager.GetSetting(_interfaceDefinition.InterfaceConnectorSettingID,
					"MPS", _zalveroInterfaceSettingsStruct.ModuleID.ToString(), "", _zalveroInterfaceSettingsStruct.MsgIntWKSServerID, true);

				if (!String.IsNullOrEmpty(tellusConnConfigString))
				{
					retVal = new TellusConnConfigString();

					retVal.tRecBuffer = tellusConnConfigString;
					retVal.AutoTrimFields = true;

				}
				else
				{
					if (!String.IsNullOrWhiteSpace(_settingsManager.ErrorMessage))
					{
						AddToLog("DranoRo.GetTellusConnectorConfig",
							"Error accessing Settings DB-" + _settingsManager.ErrorMessage +
							" Unable to find Tellus Connector Config Setting Record", TraceLevel.Error);
					}
					else
					{
						AddToLog("DranoRo.GetTellusConnectorConfig",
							"Unable to find Tellus Connector Config Setting Record", TraceLevel.Error);

					}

				}
			}
			catch (Exception ex)
			{
				AddToLog("GetTellusConnectorConfig", ex.ToString(), TraceLevel.Error);

			}
			return retVal;
		}


		/// <summary>
		/// Rebuilds the agency map from scratch. It first adds the "&lt;Default&gt;" entry with the
		/// connector config, which may be null. With any central database flag set, it adds one
		/// entry for each active agency in the AGENCY file. Otherwise it adds at most one police,
		/// one fire and one EMS entry from this install. It returns true unless an exception
		/// escapes.
		/// </summary>
		bool LoadZalveroAgencyList()
        {
	        bool retval = false;
	        Agency agency = null;
	        AgencyDALC agencyDALC = null;
	        _zalveroAgencyList = new ConcurrentDictionary<string, ZalveroAgencyData>();

	        try
	        {
		        ZalveroAgencyData zalveroDefaultAgencyData = new ZalveroAgencyData();
		        zalveroDefaultAgencyData.TellusConnectorConfig = GetTellusConnectorConfig();

		        ZalveroAgencyData zalveroLoadAgencyData = new ZalveroAgencyData();
		        zalveroLoadAgencyData = zalveroDefaultAgencyData;
		        if (!_zalveroAgencyList.TryAdd(_defaultAgencyID, zalveroLoadAgencyData))
		        {
			        AddToLog("LoadZalveroAgencyList", "Unable to successfully add key -" + _defaultAgencyID, TraceLevel.Error);
		        }

		        zalveroLoadAgencyData = null;

		        // Multi-agency path. Its entries keep a copy of the AGENCY record in
		        // ZalveroAgency, which is how the lookup methods tell them apart from
		        // single-agency entries.
		        if ((_quasaLin.CentralDispDB) || (_quasaLin.CentralPoliceDB) || (_quasaLin.CentralFireDB))
		        {
			        agency = new Agency();
			        agency.AutoTrimFields = true;

			        agencyDALC = new AgencyDALC(_quasaLin.DataFilePath("AGENCY"), string.Empty, true, BtrFileMode.Normal);

			        if ((agencyDALC != null))
			        {
				        // The same agency buffer is reused for every step. StepNext runs at the
				        // end of each pass, including passes for skipped records, so the loop
				        // always advances to the next record.
				        agencyDALC.StepFirst(ref agency);

				        while (agencyDALC.LastStatus == BtrStatus.Success)
				        {
					        // Only agencies flagged "A" are taken, and the "*" code is skipped.
					        if (agency.AorI == "A" && agency.AgencyCode != "*")
					        {
						        if (agency.PorF == "P")
						        {
							        // An agency is taken only if its department file exists under
							        // its DepartFilePath. Police uses DEPART.ZUR, fire FDEPART.ZUR
							        // and EMS EDEPART.ZUR.
							        string pathName = (agency.DepartFilePath + "DEPART.ZUR");
							        if (File.Exists(pathName))
							        {
								        // A path equal to Disk(10), ignoring case, reuses the
								        // department already loaded in _quasaLin. Any other path
								        // reads the file through FileHelper.
								        if (agency.DepartFilePath.ToUpper() == _quasaLin.Disk(10).ToUpper())
								        {
									        ZalveroAgencyData zalveroPoliceAgencyData = new ZalveroAgencyData();
									        zalveroPoliceAgencyData.ZalveroAgency = new Agency();
									        // The buffer is copied into a new Agency because the
									        // shared agency object is overwritten by StepNext.
									        zalveroPoliceAgencyData.ZalveroAgency.tRecBuffer = agency.tRecBuffer;
									        zalveroPoliceAgencyData.Depart = new DepartString();
									        zalveroPoliceAgencyData.Depart.tRecBuffer = _quasaLin.Depart.tRecBuffer;
									        zalveroPoliceAgencyData.PForE = agency.PorF;
									        // The key is built the same way in both police
									        // branches. When two agencies produce the same key,
									        // TryAdd fails, the error is logged and the first
									        // entry stays.
									        zalveroPoliceAgencyData.TellusAgencyID = "P-" + _quasaLin.GetDepartmentAgency();
									        if (!_zalveroAgencyList.TryAdd(zalveroPoliceAgencyData.TellusAgencyID, zalveroPoliceAgencyData))
									        {
										        AddToLog("LoadZalveroAgencyList",
											        "Unable to successfully add key -" + zalveroPoliceAgencyData.TellusAgencyID, TraceLevel.Error);
									        }

									        zalveroPoliceAgencyData = null;
								        }
								        else
								        {
									        DepartString remoteDepart = new DepartString();
									        using (FileHelper fileHelper = new FileHelper())
									        {
										        try
										        {
											        // If the read fails, only the log records it. The
											        // entry is still added, with an empty department
											        // record.
											        remoteDepart.tRecBuffer = fileHelper.ReadFile(pathName);
										        }
										        catch (Exception ex)
										        {
											        AddToLog("GetValidAgencyList-For Police", ex.ToString(), TraceLevel.Error);
										        }
									        }

									        ZalveroAgencyData zalveroAgencyDataDept = new ZalveroAgencyData();
									        zalveroAgencyDataDept.ZalveroAgency = new Agency();
									        zalveroAgencyDataDept.ZalveroAgency.tRecBuffer = agency.tRecBuffer;
									        zalveroAgencyDataDept.Depart = new DepartString();
									        zalveroAgencyDataDept.Depart.tRecBuffer = remoteDepart.tRecBuffer;
									        zalveroAgencyDataDept.PForE = agency.PorF;
									        zalveroAgencyDataDept.TellusAgencyID = "P-" + _quasaLin.GetDepartmentAgency();
									        if (!_zalveroAgencyList.TryAdd(zalveroAgencyDataDept.TellusAgencyID, zalveroAgencyDataDept))
									        {
										        AddToLog("LoadZalveroAgencyList",
													"Unable to successfully add key -" + zalveroAgencyDataDept.TellusAgencyID, TraceLevel.Error);
									        }

									        zalveroAgencyDataDept = null;
								        }

							        }
						        }
						        else if (agency.PorF == "F")
						        {
							        string pathName = (agency.DepartFilePath + "FDEPART.ZUR");
							        if (File.Exists(pathName))
							        {
								        if (agency.DepartFilePath.ToUpper() == _quasaLin.Disk(10).ToUpper())
								        {
									        ZalveroAgencyData zalveroFireAgencyData = new ZalveroAgencyData();
									        zalveroFireAgencyData.ZalveroAgency = new Agency();
									        zalveroFireAgencyData.ZalveroAgency.tRecBuffer = agency.tRecBuffer;
									        zalveroFireAgencyData.FDepart = new FDepartString();
									        zalveroFireAgencyData.FDepart.tRecBuffer = _quasaLin.FDepart.tRecBuffer;
									        zalveroFireAgencyData.PForE = agency.PorF;
									        // Fire keys come from the department's RespJur. For
									        // example, a RespJur of " 07 " gives "F-07".
									        zalveroFireAgencyData.TellusAgencyID = "F-" + _quasaLin.FDepart.RespJur.Trim();
									        if (!_zalveroAgencyList.TryAdd(zalveroFireAgencyData.TellusAgencyID, zalveroFireAgencyData))
									        {
										        AddToLog("LoadZalveroAgencyList",
													"Unable to successfully add key -" + zalveroFireAgencyData.TellusAgencyID, TraceLevel.Error);
									        }

									        zalveroFireAgencyData = null;
								        }
								        else
								        {
									        FDepartString remoteDepart = new FDepartString();
									        using (FileHelper fileHelper = new FileHelper())
									        {
										        try
										        {
											        remoteDepart.tRecBuffer = fileHelper.ReadFile(pathName);
										        }
										        catch (Exception ex)
										        {
											        AddToLog("GetValidAgencyList-For Fire", ex.ToString(), TraceLevel.Error);
										        }
									        }

									        ZalveroAgencyData zalveroAgencyDataFDept = new ZalveroAgencyData();
									        zalveroAgencyDataFDept.ZalveroAgency = new Agency();
									        zalveroAgencyDataFDept.ZalveroAgency.tRecBuffer = agency.tRecBuffer;
									        zalveroAgencyDataFDept.FDepart = new FDepartString();
									        zalveroAgencyDataFDept.FDepart.tRecBuffer = remoteDepart.tRecBuffer;
									        zalveroAgencyDataFDept.PForE = agency.PorF;
									        zalveroAgencyDataFDept.TellusAgencyID = "F-" + remoteDepart.RespJur.Trim();
									        if (!_zalveroAgencyList.TryAdd(zalveroAgencyDataFDept.TellusAgencyID, zalveroAgencyDataFDept))
									        {
										        AddToLog("LoadZalveroAgencyList",
													"Unable to successfully add key -" + zalveroAgencyDataFDept.TellusAgencyID, TraceLevel.Error);
									        }

									        zalveroAgencyDataFDept = null;
								        }

							        }
						        }
						        else if (agency.PorF == "E")
						        {
							        string pathName = (agency.DepartFilePath + "EDEPART.ZUR");
							        if (File.Exists(pathName))
							        {
								        if (agency.DepartFilePath.ToUpper() == _quasaLin.Disk(10).ToUpper())
								        {
									        ZalveroAgencyData zalveroEMSAgencyData = new ZalveroAgencyData();
									        zalveroEMSAgencyData.ZalveroAgency = new Agency();
									        zalveroEMSAgencyData.ZalveroAgency.tRecBuffer = agency.tRecBuffer;
									        // The EMS entry shares the _quasaLin.EDepart object
									        // itself, while the police and fire entries copy only
									        // buffers.
									        zalveroEMSAgencyData.EDepart = _quasaLin.EDepart;
									        zalveroEMSAgencyData.PForE = agency.PorF;
									        zalveroEMSAgencyData.TellusAgencyID = "E-" + _quasaLin.EDepart.DefaultJur.Trim();
									        if (!_zalveroAgencyList.TryAdd(zalveroEMSAgencyData.TellusAgencyID, zalveroEMSAgencyData))
									        {
										        AddToLog("LoadZalveroAgencyList",
													"Unable to successfully add key -" + zalveroEMSAgencyData.TellusAgencyID, TraceLevel.Error);
									        }

									        zalveroEMSAgencyData = null;
								        }
								        else
								        {
									        EDepartString remoteDepart = new EDepartString();
									        using (FileHelper fileHelper = new FileHelper())
									        {
										        try
										        {
											        remoteDepart.tRecBuffer = fileHelper.ReadFile(pathName);
										        }
										        catch (Exception ex)
										        {
													AddToLog("GetValidAgencyList-For EMS", ex.ToString(), TraceLevel.Error);
										        }
									        }

									        ZalveroAgencyData zalveroAgencyDataEDept = new ZalveroAgencyData();
									        zalveroAgencyDataEDept.ZalveroAgency = new Agency();
									        zalveroAgencyDataEDept.ZalveroAgency.tRecBuffer = agency.tRecBuffer;
									        zalveroAgencyDataEDept.EDepart = remoteDepart;
									        zalveroAgencyDataEDept.PForE = agency.PorF;
									        // The EMS key comes from the department's DefaultJur,
									        // trimmed.
									        zalveroAgencyDataEDept.TellusAgencyID = "E-" + remoteDepart.DefaultJur.Trim();
									        if (!_zalveroAgencyList.TryAdd(zalveroAgencyDataEDept.TellusAgencyID, zalveroAgencyDataEDept))
									        {
										        AddToLog("LoadZalveroAgencyList",
													"Unable to successfully add key -" + zalveroAgencyDataEDept.TellusAgencyID, TraceLevel.Error);
									        }

									        zalveroAgencyDataEDept = null;
								        }

							        }
						        }
					        }

					        // Advances to the next record. The loop ends on the first status other
					        // than Success, which includes end of file.
					        agencyDALC.StepNext(ref agency);
				        }
			        }
		        }
		        else
		        {
			        {
				        string firedepartFile = string.Empty;
				        bool fireagency = false;
				        string zalveroAgencyID = string.Empty;
				        // Single-agency entries leave ZalveroAgency null. The lookup methods rely
				        // on that to tell them apart from multi-agency entries.
				        _singleAgencyInstall = true;

				        //Need to Handle Single Agency
				        if (_quasaLin.MpsInstalled)
				        {
					        fireagency = true;
					        if (!string.IsNullOrEmpty(_quasaLin.Depart.DispatchingAgency.Trim()))
					        {
						        // The code is trimmed but its case is kept. For example, " ab "
						        // gives "P-ab".
						        zalveroAgencyID = "P-" + _quasaLin.Depart.DispatchingAgency.Trim();
					        }
					        else
					        {
						        zalveroAgencyID = "P-" + _quasaLin.Depart.Jur.Trim();
					        }
				        }
				        else if (_quasaLin.RmsInstalled)
				        {
					        zalveroAgencyID = "P-" + _quasaLin.Depart.Jur.Trim();
				        }

				        // Without MPS or RMS, no police entry is added.
				        if (!string.IsNullOrEmpty(zalveroAgencyID))
				        {
							ZalveroAgencyData zalveroAgencyData = new ZalveroAgencyData();
							zalveroAgencyData.Depart = _quasaLin.Depart;
					        zalveroAgencyData.PForE = "P";
					        zalveroAgencyData.DispatchAgency = fireagency;

					        zalveroAgencyData.TellusAgencyID = zalveroAgencyID;
					        if (!_zalveroAgencyList.TryAdd(zalveroAgencyID, zalveroAgencyData))
					        {
						        AddToLog("LoadZalveroAgencyList", "Unable to successfully add key -" + zalveroAgencyID, TraceLevel.Error);
					        }

					        zalveroAgencyData = null;
				        }

				        //standalone FMS
				        if (_quasaLin.FmsInstalled)
				        {
							ZalveroAgencyData zalveroAgencyData = new ZalveroAgencyData();
					        zalveroAgencyData.FDepart = _quasaLin.FDepart;
					        zalveroAgencyData.PForE = "F";

					        if (!String.IsNullOrWhiteSpace(_quasaLin.FDepart.RespJur))
						        zalveroAgencyID = "F-" + _quasaLin.FDepart.RespJur.Trim();
					        else
						        zalveroAgencyID = "F-" + _quasaLin.FDepart.Jur.Trim();

					        if (_quasaLin.FireSys)
					        {
						        zalveroAgencyData.DispatchAgency = true;
					        }
					        else
					        {
						        zalveroAgencyData.DispatchAgency = false;
					        }

					        if (!_zalveroAgencyList.TryAdd(zalveroAgencyID, zalveroAgencyData))
					        {
						        AddToLog("LoadZalveroAgencyList", "Unable to successfully add key -" + zalveroAgencyID, TraceLevel.Error);
					        }

					        zalveroAgencyData = null;
				        }

				        //standalone EMS
				        if (_quasaLin.EmsInstalled)
				        {
							ZalveroAgencyData zalveroAgencyData = new ZalveroAgencyData();
					        zalveroAgencyData.EDepart = _quasaLin.EDepart;
					        zalveroAgencyData.PForE = "E";

					        // The EMS entry is never marked as a dispatch agency.
					        zalveroAgencyID = "E-" + _quasaLin.EDepart.DefaultJur.Trim();
					        zalveroAgencyData.DispatchAgency = false;
					        if (!_zalveroAgencyList.TryAdd(zalveroAgencyID, zalveroAgencyData))
					        {
						        AddToLog("LoadZalveroAgencyList", "Unable to successfully add key -" + zalveroAgencyID, TraceLevel.Error);
					        }

					        zalveroAgencyData = null;
				        }
			        }
	        }
	        // Reached even when some TryAdd calls failed. Duplicates are logged but do not fail
	        // the load.
	        retval = true;
	        }

	        catch (Exception ex)
	        {
	        AddToLog("LoadZalveroAgencyList", ex.ToString(), TraceLevel.Error);
	             }
		finally
		{
			if (agencyDALC != null)
			{
				if (agencyDALC.FileIsOpen)
					agencyDALC.CloseFile();
				agencyDALC.Dispose();
				agencyDALC = null;

			}
			if (agency != null)
			{
				agency.Dispose();
				agency = null;
			}
		}
		// The logged count includes the "<Default>" entry.
		AddToLog("LoadZalveroAgencyList", "Agency List Count - " + _zalveroAgencyList.Count, TraceLevel.Info);
		return retval;
	}

	/// <summary>
	/// Walks every agency entry and reads the dispatch flags from the police departments into
	/// locals. It returns false only if an exception occurs while reading them, and that aborts
	/// initialization.
	/// </summary>
	bool InitializeLists()
        {
	        bool retVal = false;

	        try
	        {

		        //Intialize the Status Lists
		        string agencyCode = string.Empty;
		        foreach (KeyValuePair<string, ZalveroAgencyData> kvp in _zalveroAgencyList)
		        {
			        string key = kvp.Key;

			        //Police
			        if (key == _defaultAgencyID)
			        {
				        agencyCode = "";
				        bool useSingleFire = (_quasaLin.Depart.DispatchFireYN == "Y");
				        bool useSingleEms = (_quasaLin.Depart.DispatchEmsYN == "Y");
				        bool singleFire = _quasaLin.FireSys;
			        }
			        else
			        {
				        string imctellusAgencyId = key;
				        // Only police entries carry flags here. Fire and EMS entries are passed
				        // over.
				        if(kvp.Value.PForE == "P")
				        {
					        bool useCallsignFire = (kvp.Value.Depart.DispatchFireYN == "Y");
					        bool useCallsignEms = (kvp.Value.Depart.DispatchEmsYN == "Y");
					        bool useCallsignOnly = (kvp.Value.Depart.DispatchFireYN == "O");
				        }
				        else if (kvp.Value.PForE == "F")
				        {
					        //none present
				        }
				        else if (kvp.Value.PForE == "E")
				        {
							//None Present
				        }
			        }
		        }



		        retVal = true;
	        }

	        catch (Exception ex)
	        {
	        AddToLog("InitializeLists", ex.ToString(), TraceLevel.Error);
	             }

	        return retVal;
        }

        #endregion
        #region METHODS

        /// <summary>
        /// Looks up the DEMCTRL record for agencyCode. It returns NationalProviderID when that is
        /// not empty and AgencyNumber otherwise. The result is empty on a miss or an error.
        /// </summary>
        string ConvertEMSIdToOri(string agencyCode)
        {
	        string retVal = string.Empty;
	        DemCtrlDALC _DemCtrlDALC = null;
	        DemCtrl rDemCtrl = null;

	        try
	        {
		        rDemCtrl = new DemCtrl();
		        rDemCtrl.AutoTrimFields = true;

		        _DemCtrlDALC = new DemCtrlDALC(_quasaLin.DataFilePath("DEMCTRL"), string.Empty, true, BtrFileMode.Normal);

		        if (_DemCtrlDALC != null)
		        {
			        rDemCtrl.AgencyCode = agencyCode;
			        _DemCtrlDALC.GetEqual(ref rDemCtrl);

			        // The success test controls the whole if/else below, so a miss leaves the
			        // result empty.
			        if (_DemCtrlDALC.LastStatus == BtrStatus.Success)
				        if (!string.IsNullOrEmpty(rDemCtrl.NationalProviderID))
				        {
					        retVal = rDemCtrl.NationalProviderID;
				        }
				        else
				        {
					        retVal = rDemCtrl.AgencyNumber;
				        }
		        }

	        }
	        catch (Exception ex)
	        {
	            AddToLog("ConvertEMSIdToOri", ex.ToString(), TraceLevel.Error);
	             }
			finally
			{
				if (_DemCtrlDALC != null)
				{
					if (_DemCtrlDALC.FileIsOpen)
						_DemCtrlDALC.CloseFile();
					_DemCtrlDALC.Dispose();
					_DemCtrlDALC = null;

				}
				if (rDemCtrl != null)
				{
					rDemCtrl.Dispose();
					rDemCtrl = null;
				}
			}

	        return retVal;
        }


        /// <summary>
        /// Never returns null. On a miss or an exception the caller gets a blank Dispatch record.
        /// On a hit, rDispatch is cloned into retval, an object separate from the one disposed in
        /// finally.
        /// </summary>
        internal Dispatch GetDispatchRecord(string callNumber)
        {
			Dispatch retval = new Dispatch();
	        DispatchDALC _DispatchDALC = null;
	        Dispatch rDispatch = null;

	        try
		    {
				rDispatch = new Dispatch();
				rDispatch.AutoTrimFields = true;

				_DispatchDALC = new DispatchDALC(_quasaLin.DataFilePath("DISPATCH"), string.Empty, true, BtrFileMode.Normal);

		        if (_DispatchDALC != null)
		        {
			        rDispatch.tClearRec();
			        rDispatch.CallNum = callNumber;
			        if (_DispatchDALC.GetEqual(ref rDispatch) == BtrStatus.Success)
			        {
				        retval.tClone(rDispatch);
			        }
		        }

	        }
	        catch (Exception ex)
	        {
	        AddToLog("GetDispatchRecord-DB", ex.ToString(), TraceLevel.Error);
	             }
		    finally
		    {
			    if (_DispatchDALC != null)
			    {
				    if (_DispatchDALC.FileIsOpen)
					    _DispatchDALC.CloseFile();
				    _DispatchDALC.Dispose();
				    _DispatchDALC = null;

			    }
			    if (rDispatch != null)
			    {
				    rDispatch.Dispose();
				    rDispatch = null;
			    }
		    }

	        return retval;
        }

        /// <summary>
        /// Copies the current values into a new list that holds the same DTO references.
        /// Enumerating a ConcurrentDictionary does not block writers, so the list need not match
        /// any single moment.
        /// </summary>
        public List<CallDTO> GetCompleteCallList()
        {
	        List<CallDTO> retVal = new List<CallDTO>();
	        foreach (KeyValuePair<string, CallDTO> kvp in _zalveroCallList)
	        {
	            retVal.Add(kvp.Value);
		}

	        return retVal;
        }

        public List<ResponderDTO> GetCompleteResponderList()
        {
	        List<ResponderDTO> retVal = new List<ResponderDTO>();
	        foreach (KeyValuePair<string, ResponderDTO> kvp in _zalveroResponderList)
	        {
	            retVal.Add(kvp.Value);
		}

	        return retVal;
        }

        /// <summary>
        /// Derives a status code for the whole call from the police, fire and EMS flags. The first
        /// matching rule wins: "CS" when any discipline has arrived with a status other than V,
        /// then "CA" when any discipline on the call has a status other than P and V, then "CP"
        /// when any has P.
        /// </summary>
        internal string InterpretCallStatus(OpenCall openCallRec)
        {
	        string retval = string.Empty;

	        if ((openCallRec.PoliceArrivedYN == "Y" && openCallRec.PoliceStatus != "V") ||
	            (openCallRec.FireArrivedYN == "Y" && openCallRec.FireStatus != "V") ||
	            (openCallRec.EmsArrivedYN == "Y" & openCallRec.EmsStatus != "V"))
	        {
		        retval = "CS";
	        }
	        else if ((openCallRec.PoliceCallYN == "Y" && openCallRec.PoliceStatus != "P" && openCallRec.PoliceStatus != "V")
		        || (openCallRec.FireCallYN == "Y" && openCallRec.FireStatus != "P" && openCallRec.FireStatus != "V") ||
		        (openCallRec.EmsCallYN == "Y" && openCallRec.EmsStatus != "P" && openCallRec.EmsStatus != "V"))
	        {
			    retval = "CA";
	        }
	        else if ((openCallRec.PoliceCallYN == "Y" && openCallRec.PoliceStatus == "P")
		             || (openCallRec.FireCallYN == "Y" && openCallRec.FireStatus == "P") ||
		             (openCallRec.EmsCallYN == "Y" && openCallRec.EmsStatus == "P"))
	        {
		        retval = "CP";
	        }

	        // Reaching this block means every discipline flagged on the call has status V. It
	        // therefore gives "CV" when any discipline is on the call and leaves the result empty
	        // when none is.
	        if (retval == string.Empty)
	        {
		        if (openCallRec.PoliceCallYN == "Y" && openCallRec.PoliceStatus == "V")
		        {
			        retval = "CV";
		        }

		        if (openCallRec.FireCallYN == "Y")
		        {
			        if (openCallRec.FireStatus == "V")
			        {
				        retval = "CV";
			        }
			        else
			        {
				        retval = string.Empty;
			        }
		        }

		        if (retval != string.Empty || (openCallRec.PoliceCallYN != "Y" && openCallRec.FireCallYN != "Y"))
		        {
			        if (openCallRec.EmsCallYN == "Y")
			        {
				        if (openCallRec.EmsStatus == "V")
				        {
					        retval = "CV";
				        }
				        else
				        {
					        retval = string.Empty;
				        }
			        }
		        }
	        }

	        // A call with no discipline flagged ends up here. For example, all three CallYN fields
	        // not set to "Y" gives "CP".
	        if (retval == string.Empty)
	        {
		        retval = "CP";
	        }

			return retval;
        }

        /// <summary>
        /// Returns a copy of every POUDISP row for callNumber, in key order. GetGreaterOrEqual
        /// positions the read at the first key at or after the call number, and the loop stops at
        /// the first row of another call or on a failed read.
        /// </summary>
        internal List<Poudisp> GetPouDispList(string callNumber)
        {
	        List<Poudisp> retVal = new List<Poudisp>();
	        PoudispDALC _PoudispDALC = null;
	        Poudisp rPoudisp = null;

	        try
	        {
		        rPoudisp = new Poudisp();
		        rPoudisp.AutoTrimFields = true;

		        _PoudispDALC = new PoudispDALC(_quasaLin.DataFilePath("POUDISP"), string.Empty, true, BtrFileMode.Normal);

		        if (_PoudispDALC != null)
		        {
			        rPoudisp.tClearRec();
			        rPoudisp.CallNum = callNumber;
			        _PoudispDALC.GetGreaterOrEqual(ref rPoudisp);

			        while (_PoudispDALC.LastStatus == BtrStatus.Success && rPoudisp.CallNum == callNumber)
			        {
				        // rPoudisp is overwritten by each GetNext, so every row is cloned into its
				        // own object before it is kept.
				        Poudisp zalveroPoudispRec = new Poudisp();
				        zalveroPoudispRec.tClone(rPoudisp);

				        retVal.Add(zalveroPoudispRec);
				        zalveroPoudispRec = null;

				        _PoudispDALC.GetNext(ref rPoudisp);
			        }
		        }

	        }
	        catch (Exception ex)
	        {
	        AddToLog("GetPouDispList", ex.ToString(), TraceLevel.Error);
	             }
		finally
		{
			if (_PoudispDALC != null)
			{
				if (_PoudispDALC.FileIsOpen)
					_PoudispDALC.CloseFile();
				_PoudispDALC.Dispose();
				_PoudispDALC = null;

			}
			if (rPoudisp != null)
			{
				rPoudisp.Dispose();
				rPoudisp = null;
			}
		}

	        return retVal;
        }

        /// <summary>
        /// Same key-ordered scan as GetPouDispList, over the CALLNARR file. It returns an empty
        /// list when the call has no narrative rows.
        /// </summary>
        internal List<Callnarr> GetCallNarrativeList(string callNumber)
        {
	        List<Callnarr> retVal = new List<Callnarr>();
	        CallnarrDALC _CallnarrDALC = null;
	        Callnarr rCallnarr = null;

	        try
	        {
		        rCallnarr = new Callnarr();
		        rCallnarr.AutoTrimFields = true;

		        _CallnarrDALC = new CallnarrDALC(_quasaLin.DataFilePath("CALLNARR"), string.Empty, true, BtrFileMode.Normal);

		        if (_CallnarrDALC != null)
		        {
			        rCallnarr.tClearRec();
					rCallnarr.CallNum = callNumber;
			        _CallnarrDALC.GetGreaterOrEqual(ref rCallnarr);

			        while (_CallnarrDALC.LastStatus == BtrStatus.Success && rCallnarr.CallNum == callNumber)
			        {
				        Callnarr zalveroCallnarrRec = new Callnarr();
				        zalveroCallnarrRec.tClone(rCallnarr);

				        retVal.Add(zalveroCallnarrRec);
				        zalveroCallnarrRec = null;

				        _CallnarrDALC.GetNext(ref rCallnarr);
			        }
		        }

	        }
	        catch (Exception ex)
	        {
	        AddToLog("GetCallNarrativeList", ex.ToString(), TraceLevel.Error);
	             }
		finally
		{
			if (_CallnarrDALC != null)
			{
				if (_CallnarrDALC.FileIsOpen)
					_CallnarrDALC.CloseFile();
				_CallnarrDALC.Dispose();
				_CallnarrDALC = null;

			}
			if (rCallnarr != null)
			{
				rCallnarr.Dispose();
				rCallnarr = null;
			}
		}

	        return retVal;
        }

        /// <summary>
        /// Same scan over CALLPRTY. Only parties whose PersonType is "C" or "B" are kept, but the
        /// scan still steps past the other rows.
        /// </summary>
        internal List<Callprty> GetCallPartyList(string callNumber)
        {
	        List<Callprty> retVal = new List<Callprty>();
	        CallprtyDALC _CallprtyDALC = null;
	        Callprty rCallprty = null;

	        try
	        {
		        rCallprty = new Callprty();
		        rCallprty.AutoTrimFields = true;

		        _CallprtyDALC = new CallprtyDALC(_quasaLin.DataFilePath("CALLPRTY"), string.Empty, true, BtrFileMode.Normal);

		        if (_CallprtyDALC != null)
		        {
			        rCallprty.CallNum = callNumber;
			        _CallprtyDALC.GetGreaterOrEqual(ref rCallprty);

			        while (_CallprtyDALC.LastStatus == BtrStatus.Success && rCallprty.CallNum == callNumber)
			        {
				        if (rCallprty.PersonType == "C" || rCallprty.PersonType == "B")
				        {

					        Callprty zalveroCallPrtyRec = new Callprty();
					        zalveroCallPrtyRec.tClone(rCallprty);

					        retVal.Add(zalveroCallPrtyRec);
					        zalveroCallPrtyRec = null;
				        }

				        _CallprtyDALC.GetNext(ref rCallprty);
			        }
		        }

	        }
	        catch (Exception ex)
	        {
	        AddToLog("GetCallPartyList", ex.ToString(), TraceLevel.Error);
	             }
		finally
		{
			if (_CallprtyDALC != null)
			{
				if (_CallprtyDALC.FileIsOpen)
					_CallprtyDALC.CloseFile();
				_CallprtyDALC.Dispose();
				_CallprtyDALC = null;

			}
			if (rCallprty != null)
			{
				rCallprty.Dispose();
				rCallprty = null;
			}
		}

	        return retVal;
        }

        #region Lookup Methods
        /// <summary>
        /// Returns the FDID of the first multi-agency fire entry whose trimmed Troop or AgencyCode
        /// equals agencyCode. Single-agency entries have no ZalveroAgency and never match. The
        /// result is empty, and logged, when nothing matches.
        /// </summary>
        string GetFDIDForAgency(string agencyCode)
        {
	        string retval = string.Empty;
	        string pForE = "F";

	        try
	        {
		        foreach (KeyValuePair<string, ZalveroAgencyData> kvp in _zalveroAgencyList)
		        {
			        if (kvp.Value.ZalveroAgency != null)
			        {
				        if (kvp.Value.ZalveroAgency.Troop.Trim() == agencyCode || kvp.Value.ZalveroAgency.AgencyCode.Trim() == agencyCode)
				        {
					        if (kvp.Value.ZalveroAgency.PorF == pForE && kvp.Key != _defaultAgencyID && kvp.Value.FDepart != null)
					        {
						        retval = kvp.Value.FDepart.FDID;
						        break;
					        }
				        }
			        }
		        }

		        if (retval == string.Empty)
		        {
			        AddToLog("GetFDIDForAgency", "No Agency Found for agency: " + agencyCode, TraceLevel.Error);
		        }
	        }

	        catch (Exception e)
	        {
	            AddToLog("GetFDIDForAgency", e.ToString(), TraceLevel.Error);
	             }

	        return retval;
        }


        /// <summary>
        /// Returns the text after the first dash, so "P-1234" gives "1234". Without a dash, IndexOf
        /// returns -1 and the whole string comes back. A null input is logged and gives an empty
        /// string.
        /// </summary>
        string GetZalveroUserIDFromExternalUserID(string externalUserId)
        {
	        string retval = string.Empty;

	        try
	        {
		        int dashIdx = externalUserId.IndexOf('-');
		        retval = externalUserId.Substring(dashIdx + 1);

	        }

	        catch (Exception ex)
	        {
			AddToLog("GetZalveroUserIDFromExternalUserID",ex.ToString(), TraceLevel.Error);
	        }

	        return retval;
        }

        /// <summary>
        /// Finds the agency key for a unit. It gets the unit's agency code, reads the unit's
        /// MPSCODES "CR" record, chooses "E", "F" or "P" from that record, and resolves the
        /// record's Jur through GetUserOwnerExtAgencyRef.
        /// </summary>
        string GetExtAgencyRefForUnit(string unitID)
        {
	        string retval = string.Empty;
	        string zalveroPorE = string.Empty;
	        Mpscodes rMpscodes = null;

	        try
	        {
		        string agencyCode = string.Empty;
		        using (CaseNumberManager caseNumMgr = new CaseNumberManager(_quasaLin))
		        {
			        agencyCode = caseNumMgr.GetAgencyCodeForUnit(unitID, "A");
		        }
		        object lkupObj = _lookupDataManager.GetLookupRecord(LookupTableType.MPSCODES,
                    "CR", unitID, agencyCode);

				if (lkupObj != null)
				{
					rMpscodes = (Mpscodes)lkupObj;
					// The kind is "E" when A1 is "E". Otherwise C1 is used if it is not empty, and
					// A1 if it is. Any kind other than "E" or "F" is looked up as "P".
					if (rMpscodes.A1 == "E")
					{
						zalveroPorE = "E";
					}
					else
					{
						if (string.IsNullOrEmpty(rMpscodes.C1))
						{
							zalveroPorE = rMpscodes.A1;
						}
						else
						{
							zalveroPorE = rMpscodes.C1;
						}
					}
				}

				// When no lookup record came back, rMpscodes is still null here. Reading Jur then
				// throws, and the catch logs it and returns an empty string.
				if (zalveroPorE == "E")
		        {
			        retval = GetUserOwnerExtAgencyRef(rMpscodes.Jur, "", "E");
		        }
		        else if (zalveroPorE == "F")
		        {
					retval = GetUserOwnerExtAgencyRef(rMpscodes.Jur, "", "F");
		        }
		        else
		        {
			        retval = GetUserOwnerExtAgencyRef(rMpscodes.Jur, "", "P");
		        }
	        }

	        catch (Exception e)
	        {
	            AddToLog("GetExtAgencyRefForUnit", e.ToString(), TraceLevel.Error);
	             }
		finally
		{
			if (rMpscodes != null)
			{
				rMpscodes.Dispose();
				rMpscodes = null;
			}
		}


		return retval;
        }
        /// <summary>
        /// Reads the officer record for "P" or the fire personnel record for "F", then resolves its
        /// Troop and Barracks to an agency key. Any other porf, or a missing record, gives an empty
        /// string.
        /// </summary>
        string GetExtAgencyRefForUserID(string personnelID, string porf = "P")
        {
	        string retVal = string.Empty;
	        FFCodes rFFCodes = null;

	        if (porf == "P")
	        {
		        rFFCodes = _lookupDataManager.GetOfficerRecordByID(personnelID);
	        }
	        else if (porf == "F")
	        {
		        rFFCodes = _lookupDataManager.GetFirePersonnelRecordByID(personnelID);
	        }

	        if (rFFCodes != null)
	        {
		        rFFCodes.AutoTrimFields = true;
		        retVal = GetUserOwnerExtAgencyRef(rFFCodes.Troop, rFFCodes.Barracks, porf);
	        }
	        return retVal;
        }

        /// <summary>
        /// Resolves troop plus barracks to an agency key. For example, "12" and "3" give the code
        /// "123". Multi-agency entries must match that code and pForE. A single-agency entry
        /// matches on pForE alone, whatever the code. The first match in enumeration order wins,
        /// and that order is not defined for a ConcurrentDictionary.
        /// </summary>
        string GetUserOwnerExtAgencyRef(string troop, string barracks, string pForE)
        {
	        string retval = string.Empty;
	        string agencyId = string.Empty;

	        agencyId = troop + barracks;
	        agencyId = agencyId.Trim();

	        try
	        {
		        //Look for specific agency first
		        foreach (KeyValuePair<string, ZalveroAgencyData> kvp in _zalveroAgencyList)
		        {
			        if (kvp.Value.ZalveroAgency != null)
			        {
				        if (kvp.Value.ZalveroAgency.AgencyCode.Trim() == agencyId)
				        {
					        // The default entry never matches.
					        if (kvp.Value.ZalveroAgency.PorF == pForE && kvp.Key != _defaultAgencyID)
					        {
						        if (kvp.Key != null)
						        {
							        retval = kvp.Key;
									AddToLog("GetUserOwnerExtAgencyRef", "Agency Found - " +kvp.Key,TraceLevel.Warning);
							        break;
						        }
						        else
						        {
							        AddToLog("GetUserOwnerExtAgencyRef", "No key value found for multi-agency agency: " + agencyId + " PorF - " + pForE, TraceLevel.Error);
									break;
						        }
						        
					        }
				        }
			        }
			        else
			        {
				        if (kvp.Key != null)
				        {
					        // The default entry lands in this branch too, because its
					        // ZalveroAgency is null, so the key check is what keeps it out.
					        if (kvp.Key != _defaultAgencyID && kvp.Value.PForE == pForE)
					        {
						        retval = kvp.Key;
						        break;
					        }
				        }
				        else
				        {
					        AddToLog("GetUserOwnerExtAgencyRef", "No key value found for single-agency agency: " + agencyId + " PorF - " + pForE, TraceLevel.Error);
				        }
			        }
		        }

		        if (retval == string.Empty)
		        {
			        AddToLog("GetUserOwnerExtAgencyRef", "No Agency Found for ffcodes agency: " + agencyId + " PorF - " + pForE, TraceLevel.Error);
		        }
	        }

	        catch (Exception e)
	        {
	            AddToLog("GetUserOwnerExtAgencyRef", e.ToString(), TraceLevel.Error);
	             }

	        return retval;
        }

        /// <summary>
        /// Multi-agency entries (ZalveroAgency set) match on their agency code against jur as
        /// given. Single-agency entries match only on the exact key, for example jur "abc" with "F"
        /// gives "F-ABC". The default entry never matches. The first match wins, and returns an
        /// empty string when none does.
        /// </summary>
        public string GetTellusExtAgencyRef(string jur, string pForE)
        {
	        // Only the single-agency branch uses this key. A stored key holding lower-case
	        // letters, such as "P-ab", can never equal it.
	        string toMatchIdKey = pForE + "-" + jur.ToUpper();
	        string retval = string.Empty;

	        try
	        {
		        //Look for specific agency first
		        foreach (KeyValuePair<string, ZalveroAgencyData> kvp in _zalveroAgencyList)
		        {
			        if (kvp.Value.ZalveroAgency != null)
			        {
				        if (kvp.Value.ZalveroAgency.AgencyCode.Trim() == jur)
				        {
					        if (kvp.Value.ZalveroAgency.PorF == pForE && kvp.Key != _defaultAgencyID)
					        {
						        if (kvp.Key != null)
						        {
							        retval = kvp.Key;
									AddToLog("GetTellusExtAgencyRef", "Agency Found - " + kvp.Key, TraceLevel.Warning);
							        break;
						        }
						        else
						        {
							        AddToLog("GetTellusExtAgencyRef", "No key value found for multi-agency agency: " + jur + " PorF - " + pForE, TraceLevel.Error);
									break;
						        }

					        }
				        }
			        }
			        else
			        {
				        if (kvp.Key != null)
				        {
					        if (kvp.Key != _defaultAgencyID && kvp.Value.PForE == pForE && (kvp.Key == toMatchIdKey))
					        {
						        retval = kvp.Key;
						        break;
					        }
				        }
				        else
				        {
					        AddToLog("GetTellusExtAgencyRef", "No key value found for single-agency agency: " + jur + " PorF - " + pForE, TraceLevel.Error);
				        }
			        }
		        }

		        if (retval == string.Empty)
		        {
			        AddToLog("GetTellusExtAgencyRef", "No Agency Found for ffcodes agency: " + jur + " PorF - " +  pForE,TraceLevel.Error);
		        }
	        }

	        catch (Exception e)
	        {
	            AddToLog("GetTellusExtAgencyRef",e.ToString(), TraceLevel.Error);
	             }

	        return retval;
        }

        #endregion
        #region Format Methods
        /// <summary>
        /// Builds location text for a police responder. The street and cross-street text comes only
        /// from an alternate location (AltLocationSetYN "Y"), prefixed by its location name. A duty
        /// code description is used when no location text results. Current comments, or else the
        /// general comments, are appended. Fixed texts fill in when everything is still empty.
        /// </summary>
        private string FormatCurInfoLocation(Curinfo curInfoRec)
        {
			string retVal = string.Empty;
	        string jur = string.Empty;
	        string location = string.Empty;
	        string streetNum = string.Empty;
	        string streetPreDir = string.Empty;
	        string streetName = string.Empty;
	        string streetSuf = string.Empty;
	        string streetPostDir = string.Empty;
	        string streetApt = string.Empty;
	        string iStreetNum = string.Empty;
	        string iStreetPreDir = string.Empty;
	        string iStreetName = string.Empty;
	        string iStreetSuf = string.Empty;
	        string iStreetPostDir = string.Empty;
	        string iStreetApt = string.Empty;

	        try
	        {
		        // Sets auto-trim on the caller's record itself, so every field read below comes
		        // back trimmed.
		        curInfoRec.AutoTrimFields = true;

		        if (curInfoRec.AltLocationSetYN == "Y")
		        {
			        jur = curInfoRec.CurJurisdiction;
			        location = curInfoRec.Location;
			        streetNum = curInfoRec.StreetNum;
			        streetPreDir = curInfoRec.StreetPreDir;
			        streetName = curInfoRec.StreetName;
			        streetSuf = curInfoRec.StreetSuf;
			        streetPostDir = curInfoRec.StreetPostDir;
			        streetApt = curInfoRec.StreetApt;
			        iStreetNum = curInfoRec.IStreetNum;
			        iStreetPreDir = curInfoRec.IStreetPreDir;
			        iStreetName = curInfoRec.iStreetName;
			        iStreetSuf = curInfoRec.iStreetSuf;
			        iStreetPostDir = curInfoRec.IStreetPostDir;
			        iStreetApt = curInfoRec.IStreetApt;

			        if (!string.IsNullOrEmpty(streetName))
			        {
				        // Empty parts leave runs of spaces, which the regex collapses to one. For
				        // example, "12", "", "MAIN", "ST", "", "" gives "12 MAIN ST".
				        retVal = streetNum + " " + streetPreDir + " " + streetName + " " + streetSuf + " " +
				                 streetPostDir + " " + streetApt;
				        retVal = System.Text.RegularExpressions.Regex.Replace(retVal, @"\s{2,}", " ");
				        retVal = retVal.Trim();

			        }

			        if (!string.IsNullOrEmpty(iStreetName))
			        {
				        string xretVal = iStreetNum + " " + iStreetPreDir + " " + iStreetName + " " + iStreetSuf + " " +
				                         iStreetPostDir + " " + iStreetApt;
				        xretVal = System.Text.RegularExpressions.Regex.Replace(xretVal, @"\s{2,}", " ");
				        xretVal = xretVal.Trim();

						// The cross street is joined with " and ", for example "12 MAIN ST and OAK
						// AVE".
						retVal = retVal + " and " + xretVal;

					}
		        }

		        if (!string.IsNullOrEmpty(location))
		        {
					retVal = location + " - " + retVal;
		        }

		        string agencyCode = string.Empty;
		        // The agency code comes from the call number when there is one and from the unit
		        // otherwise. It is used only for the duty code lookup below.
		        using (CaseNumberManager caseNumMgr = new CaseNumberManager(_quasaLin))
		        {
			        if (!string.IsNullOrWhiteSpace(curInfoRec.ONCALLNUM))
			        {
				        agencyCode = caseNumMgr.GetAgencyCodeForCallNumber(curInfoRec.ONCALLNUM, "P");
			        }
			        else if (!string.IsNullOrWhiteSpace(curInfoRec.Unit))
			        {
				        agencyCode = caseNumMgr.GetAgencyCodeForUnit(curInfoRec.Unit, "P");
			        }
			        else
			        {
						AddToLog("FormatCurInfoLocation","Unable to find agencyCode from CurInfo Record-" + curInfoRec.KeyCode,TraceLevel.Error);
				        
			        }
		        }

		        if (string.IsNullOrEmpty(retVal))
		        {
			        if (!string.IsNullOrEmpty(curInfoRec.DutyCode))
			        {
				        retVal = _lookupDataManager.GetDescriptionFromCode(LookupTableType.MPSCODES, 
                            "DY", curInfoRec.DutyCode, agencyCode);
			        }
		        }


			// CurComments wins over Comments. Only one of the two is ever appended, after " - ".
			if (!String.IsNullOrEmpty(curInfoRec.CurComments))
			{
				if (!String.IsNullOrEmpty(retVal))
				{
					retVal = retVal + " - " + curInfoRec.CurComments;
				}
				else
				{
					retVal = curInfoRec.CurComments;
				}
			}
			else
			{
				if (!String.IsNullOrEmpty(curInfoRec.Comments))
				{
					if (!String.IsNullOrEmpty(retVal))
					{
						retVal = retVal + " - " + curInfoRec.Comments;
					}
					else
					{
						retVal = curInfoRec.Comments;
					}
				}
				

			}

			// The unassigned flags are checked in a fixed order: panic, then state query hit, then
			// unassign on clear. The first one set decides the text.
			if (String.IsNullOrEmpty(retVal))
		        {
			        if (curInfoRec.UnassignedPanicYN == "Y")
			        {
				        retVal = "Temp Unassigned Panic";
			        }
			        else if (curInfoRec.UnassignedStQryYN == "Y")
			        {
				        retVal = "Temp Unassigned State Query Hit";
			        }
			        else if (curInfoRec.UnassignOnClearYN == "Y")
			        {
				        retVal = "Temp Unassigned on Clear";
			        }

			        if (String.IsNullOrEmpty(retVal))
			        {
				        retVal = "Unable to Determine Location";
			        }
		        }
	        }

	        catch (Exception e)
	        {
	            AddToLog("FormatCurInfoLocation", e.ToString(), TraceLevel.Error);
	             }

	        return retVal;
        }

        /// <summary>
        /// Returns "N" when PanicDate is set. With a MINTOWARN other than empty or "0", it returns
        /// "K" once more minutes than that have passed since the checked date and time, and
        /// CurrentUnitStatus otherwise. With no MINTOWARN it returns CurrentUnitStatus.
        /// </summary>
        string ConvertFireInfoStatus(Fireinfo rFireInfo)
        {
	        string retVal = string.Empty;

	        try
	        {
		        rFireInfo.AutoTrimFields = true;

		        if (!string.IsNullOrEmpty(rFireInfo.PanicDate))
		        {
			        retVal = "N";
		        }
		        else if (rFireInfo.MINTOWARN != string.Empty && rFireInfo.MINTOWARN != "0")
		        {
			        DateTime dNow = DateTime.Now;
			        DateTime checkedDate = DateTimeHelper.ConvertZalveroDate(rFireInfo.SinceorCheckedDate,
				        rFireInfo.SinceorCheckedTime);

			        // The comparison is strictly greater. With MINTOWARN "15", a check 20 minutes
			        // ago gives "K", while exactly 15 minutes keeps the current status. A
			        // MINTOWARN that is not a number throws, and the catch returns an empty
			        // string.
			        if (dNow.Subtract(checkedDate).TotalMinutes > Convert.ToInt32(rFireInfo.MINTOWARN))
			        {
				        retVal = "K";
			        }
			        else
			        {
				        retVal = rFireInfo.CurrentUnitStatus;
			        }
		        }
		        else
		        {
			        retVal = rFireInfo.CurrentUnitStatus;
		        }

		        if (string.IsNullOrEmpty(retVal))
		        {
					AddToLog("ConvertFireInfoStatus","Unknown Status-" + rFireInfo.CurrentUnitStatus,TraceLevel.Warning);
		        }
	        }

	        catch (Exception ex)
	        {
	            AddToLog("ConvertFireInfoStatus", ex.ToString(), TraceLevel.Error);
	             }

	        return retVal;
        }


		/// <summary>
		/// Fire counterpart of FormatCurInfoLocation. It reads CurLocation, derives the agency code
		/// with "F", and falls back to the duty description from table 4800 joined with the station
		/// description from table 4850. There is no unassigned fallback here.
		/// </summary>
		private string FormatFireInfoLocation(Fireinfo fireInfoRec)
		{
			string retVal = string.Empty;
			string jur = string.Empty;
			string location = string.Empty;
			string streetNum = string.Empty;
			string streetPreDir = string.Empty;
			string streetName = string.Empty;
			string streetSuf = string.Empty;
			string streetPostDir = string.Empty;
			string streetApt = string.Empty;
			string iStreetNum = string.Empty;
			string iStreetPreDir = string.Empty;
			string iStreetName = string.Empty;
			string iStreetSuf = string.Empty;
			string iStreetPostDir = string.Empty;
			string iStreetApt = string.Empty;

			try
			{
				fireInfoRec.AutoTrimFields = true;

				if (fireInfoRec.AltLocationSetYN == "Y")
				{
					jur = fireInfoRec.CurJurisdiction;
					location = fireInfoRec.CurLocation;
					streetNum = fireInfoRec.StreetNum;
					streetPreDir = fireInfoRec.StreetPreDir;
					streetName = fireInfoRec.StreetName;
					streetSuf = fireInfoRec.StreetSuf;
					streetPostDir = fireInfoRec.StreetPostDir;
					streetApt = fireInfoRec.StreetApt;
					iStreetNum = fireInfoRec.IStreetNum;
					iStreetPreDir = fireInfoRec.IStreetPreDir;
					iStreetName = fireInfoRec.iStreetName;
					iStreetSuf = fireInfoRec.iStreetSuf;
					iStreetPostDir = fireInfoRec.IStreetPostDir;
					iStreetApt = fireInfoRec.IStreetApt;

					if (!string.IsNullOrEmpty(streetName))
					{
						retVal = streetNum + " " + streetPreDir + " " + streetName + " " + streetSuf + " " +
						         streetPostDir + " " + streetApt;
						retVal = System.Text.RegularExpressions.Regex.Replace(retVal, @"\s{2,}", " ");
						retVal = retVal.Trim();
					}

					if (!string.IsNullOrEmpty(iStreetName))
					{
						string xretVal = iStreetNum + " " + iStreetPreDir + " " + iStreetName + " " + iStreetSuf + " " +
						                 iStreetPostDir + " " + iStreetApt;
						xretVal = System.Text.RegularExpressions.Regex.Replace(xretVal, @"\s{2,}", " ");
						xretVal = xretVal.Trim();

						retVal = retVal + " and " + xretVal;
					}
				}

				if (!string.IsNullOrEmpty(location))
				{
					retVal = location + " - " + retVal;
				}

				string agencyCode = string.Empty;
				using (CaseNumberManager caseNumMgr = new CaseNumberManager(_quasaLin))
				{
					if (!string.IsNullOrWhiteSpace(fireInfoRec.ONCALLNUM))
					{
						agencyCode = caseNumMgr.GetAgencyCodeForCallNumber(fireInfoRec.ONCALLNUM, "F");
					}
					else if (!string.IsNullOrWhiteSpace(fireInfoRec.UnitCode))
					{
						agencyCode = caseNumMgr.GetAgencyCodeForUnit(fireInfoRec.UnitCode, "F");
					}
					else
					{
						AddToLog("FormatCurInfoLocation", "Unable to find agencyCode from FireInfo Record Status-" + fireInfoRec.CurrentUnitStatus, TraceLevel.Error);

					}
				}

				if (string.IsNullOrEmpty(retVal))
				{
					if (!string.IsNullOrEmpty(fireInfoRec.DutyCode))
					{
						retVal = _lookupDataManager.GetDescriptionFromCode(LookupTableType.FMTables, 
                            "4800", fireInfoRec.DutyCode, agencyCode);
					}

					if (!string.IsNullOrEmpty(fireInfoRec.Station))
					{
						if (string.IsNullOrEmpty(retVal))
						{
							// The station description stands alone when no duty text was found.
							// Otherwise it is appended after " - ".
							retVal = _lookupDataManager.GetDescriptionFromCode(LookupTableType.FMTables, 
                                "4850", fireInfoRec.Station, agencyCode);
						}
						else
						{
							retVal = retVal + " - " + _lookupDataManager.GetDescriptionFromCode(LookupTableType.FMTables, 
                                "4850", fireInfoRec.Station, agencyCode);
						}
					}
				}


				string commentsText = string.Empty;
				if (!String.IsNullOrEmpty(fireInfoRec.CurComments))
				{
					commentsText = fireInfoRec.CurComments;
				}
				else
				{
					// Comments is used whenever CurComments is empty, even if Comments is empty as
					// well. The check below then appends nothing.
					commentsText = fireInfoRec.Comments;
				}
				if (!String.IsNullOrEmpty(commentsText))
				{
					if (!String.IsNullOrEmpty(retVal))
					{
						retVal = retVal + " - " + commentsText;
					}
					else
					{
						retVal = commentsText;
					}
				}
				// Fallback text when no location, duty, station or comment produced any text.
				if (string.IsNullOrEmpty(retVal))
				{
					retVal = "No duty or station or location info found";
				}


			}

			catch (Exception ex)
			{
				AddToLog("FormatFireInfoLocation", ex.ToString(), TraceLevel.Error);
			}

			return retVal;
		}




		/// <summary>
		/// This is the reverse of GetZalveroUserIDFromExternalUserID. For example, " 1234 " with
		/// "P" gives "P-1234". Any value other than "P" gets the "F-" prefix.
		/// </summary>
		string ConvertUserIDToExternalRefID(string personnelID,string pOrF="P")
        {
	        string retVal = string.Empty;

	        // There is no try block here, so a null personnelID throws to the caller.
	        if (pOrF == "P")
	        {
		        retVal = "P-" + personnelID.Trim();
	        }
	        else
	        {
		        retVal = "F-" + personnelID.Trim();
	        }
	        return retVal;
        }

        /// <summary>
        /// A null or empty jur returns three empty strings without a lookup. Otherwise it reads the
        /// MPSCODES "JR" record and returns its Desc, its A2 in upper case and its A10, in that
        /// order. A miss is logged and also gives empty strings.
        /// </summary>
        internal (string city, string state, string zip) GetCityStateZipFromJurisdiction(string jurValue)
        {
	        string cityName = string.Empty;
	        string stateName = string.Empty;
	        string zipCode = string.Empty;
	        string porf = string.Empty;
	       
	        try
	        {
		          if(String.IsNullOrEmpty(jurValue))
		          {
			          return (cityName,stateName,zipCode);
		          }

		          Mpscodes returnVal = (Mpscodes)_lookupDataManager.GetLookupRecord(LookupTableType.MPSCODES, 
                      "JR", jurValue, porf);
					if (returnVal != null)
					{
						returnVal.AutoTrimFields = true;
						cityName = returnVal.Desc;
						stateName = returnVal.A2.ToUpper();
						zipCode = returnVal.A10;
						// The lookup record is disposed as soon as its three values have been
						// read.
						returnVal.Dispose();
						returnVal = null;
					}
					else
					{
					AddToLog("GetCityStateZipFromJurisdiction", "Unable to find Jurisdiction table value matching " + jurValue, TraceLevel.Error);
					}
				
	        }

	        catch (Exception e)
	        {
	            AddToLog("GetCityStateZipFromJurisdiction", e.ToString(), TraceLevel.Error);
	             }

	        return (cityName, stateName, zipCode);
        }

        #endregion 

        #endregion
        #region LOGGING
        /// <summary>
        /// Posts a TraceWriteEventArgs with source "DranoRo" on the board. Messages are dropped
        /// when the board was created internally.
        /// </summary>
        void AddToLog(string methodName, string message, TraceLevel traceLevel)
        {
	        string sourceName = "DranoRo";
	        if (_postEvents)
		        _eventBoard.PostEvent(this,
			        new TraceWriteEventArgs(sourceName, methodName, message, traceLevel));
        }
        #endregion

        #region Access Poller
        (string currentDate, string currentTime, string currentSeconds) GetZALVERODateTime(DateTimeOffset dateTimeOffset)
        {
	        string zalveroDate = string.Empty;
	        string zalveroTime = string.Empty;
	        string zalveroSeconds = string.Empty;

	        try
	        {

		        // The offset is first converted to this machine's local time, so an offset from
		        // another zone is formatted as local wall-clock time. Any conversion error leaves
		        // empty strings.
		        DateTime currentLocalTime = dateTimeOffset.LocalDateTime;

		        zalveroDate = DateTimeHelper.ConvertToZalveroDate(currentLocalTime);
		        zalveroTime = DateTimeHelper.ConvertToZalveroTime(currentLocalTime);
				zalveroSeconds = DateTimeHelper.ConvertToZalveroSeconds(currentLocalTime);
			}
	        catch (Exception ex)
	        {
		        AddToLog("GetZALVERODateTime", ex.ToString(), TraceLevel.Error);
	        }

	        return (zalveroDate, zalveroTime, zalveroSeconds);
        }

        /// <summary>
        /// Builds one responder trigger covering any change for police, fire and EMS, and one call
        /// trigger with every call flag set. It creates the MDBServer with them and hooks all
        /// handlers. It returns false if any of this throws.
        /// </summary>
        bool SetupMDPPoller()
        {
	        bool retVal = false;
	        try
	        {
		        //Responder Pool change triggers - forces response to server
		        List<ResponderTrigger> responderTriggersRequested = new List<ResponderTrigger>();
		        ResponderTrigger AllResp = new ResponderTrigger();

		        AllResp.AnyChange = "Y";
		        AllResp.IncludeEMS = "Y";
		        AllResp.IncludeFire = "Y";
		        AllResp.IncludePolice = "Y";

		        responderTriggersRequested.Add(AllResp);


		        //Create new call trigger

		        List<CallTrigger> callTriggersRequested = new List<CallTrigger>();
		        CallTrigger AllCalls = new CallTrigger();

				AllCalls.Created = "Y";
		        AllCalls.Closed = "Y";
		        AllCalls.General = "Y";
		        AllCalls.CallLocation = "Y";
		        AllCalls.CallLocationChanges = "Y";
		        AllCalls.CallNarrative = "Y";
		        AllCalls.CallParties = "Y";
		        AllCalls.CallEMSService = "Y";
		        AllCalls.CallFireService = "Y";
		        AllCalls.CallPoliceService = "Y";

		        callTriggersRequested.Add(AllCalls);


		        // Uses Disk(1) from _quasaLin together with the two trigger lists and three fixed
		        // arguments.
		        _mdbServer = new MDBServer(_eventBoard,_quasaLin.Disk(1),
			        responderTriggersRequested, callTriggersRequested, 3000, 0,
			        true);


		        //Set up MDBServer Events

		        //Call Back events
		        _mdbServer.CallDTOUpdated += OnMDBCallDTOUpdated;
		        // The initial-pull events go to handlers that only cache. The ongoing events go to
		        // handlers that cache and then relay.
		        _mdbServer.CallDTORemoved += OnMDBCallDTORemoved;

		        //Begin Initial Pull events
		        _mdbServer.CallDTOUpdatedInitial += OnMDBCallDTOUpdatedInitial;

		        _mdbServer.ResponderDTORemoved += OnMDBResponderDTORemoved;
		        


		        //Call Back events

		        _mdbServer.ResponderDTOUpdated += OnMDBResponderDTOUpdated;


		        //Begin Initial Pull events
		        _mdbServer.ResponderDTOUpdatedInitial += OnMDBResponderDTOUpdatedInitial;

		        // This event ends the initializing phase and arms the heartbeat.
		        _mdbServer.MdbServerInitialized += OnMDBServerInitialized;

		        retVal = true;
	        }

	        catch (Exception ex)
	        {
	        AddToLog("SetupMDBPoller", ex.ToString(), TraceLevel.Error);
	             }

	        return retVal;
        }

        /// <summary>
        /// Initial pull: stamps the DTO and adds or replaces it in the cache. It raises no event
        /// and does not touch the modified-user lists.
        /// </summary>
        private void OnMDBResponderDTOUpdatedInitial(MDBServer mdbServer, string responderID, ResponderDTO responderDTO,
	        string serializedCall, List<ResponderTrigger> responderTriggersFound)
        {
	        try
	        {
				responderDTO.ModifiedDateTime = DateTimeOffset.Now;

				if (!_zalveroResponderList.TryAdd(responderID, responderDTO))
                {
	                ResponderDTO oldResponderDTO = null;
					// TryUpdate succeeds only if the entry still holds the value just read. If
					// another thread replaced it in between, this DTO is dropped.
					if(_zalveroResponderList.TryGetValue(responderID,out oldResponderDTO))
                    _zalveroResponderList.TryUpdate(responderID, responderDTO,oldResponderDTO);
                }
	        }
	        catch (Exception ex)
	        {
		        AddToLog("OnMDBResponderDTOUpdatedInitial",ex.ToString(),TraceLevel.Error);
	        }

        }
		/// <summary>
		/// Caches the responder and queues its users when it is new or its duty code changed. After
		/// initialization it also relays the change with the heartbeat paused.
		/// </summary>
		private void OnMDBResponderDTOUpdated(MDBServer mdbServer, string responderID, ResponderDTO responderDTO, string callNumber, List<ResponderTrigger> responderTriggersFound)
        {
	        try
	        {
				responderDTO.ModifiedDateTime = DateTimeOffset.Now;

				if (!_zalveroResponderList.TryAdd(responderID, responderDTO))
		        {
			        ResponderDTO oldResponderDTO = null;
			        if (_zalveroResponderList.TryGetValue(responderID, out oldResponderDTO))
			        {
				        _zalveroResponderList.TryUpdate(responderID, responderDTO, oldResponderDTO);
			        }

			        // If the entry vanished between TryAdd and TryGetValue, oldResponderDTO is
			        // null. ResponderDutyChanged then catches the error and reports no change.
			        if (ResponderDutyChanged(oldResponderDTO, responderDTO))
			        {
				        // Passes the new DTO, so the users queued are the ones now on the
				        // responder.
				        UpdateUserForResponderChange(responderDTO);
			        }
				}
		        else
		        {
			        // A responder not seen before always has its users queued.
			        UpdateUserForResponderChange(responderDTO);
				}

		        if (!_isInitializing)
		        {
			        // Disabling the timer first keeps a heartbeat from firing during the relay.
			        // StartTimer then restarts the full interval.
			        _heartBeatTimer.Enabled = false;
			        ResponderDTOUpdated.Invoke(responderID,responderDTO,callNumber,responderTriggersFound);
			        StartTimer();
		        }

			}
			catch (Exception ex)
            {
		        AddToLog("OnMDBResponderDTOUpdated", ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Compares the duty code of CurInfoRec for "P" responders or FireInfoRec for "F"
        /// responders, with the kind taken from the existing DTO. A missing record on either side,
        /// or any other kind, counts as unchanged.
        /// </summary>
        private bool ResponderDutyChanged(ResponderDTO existingResponder, ResponderDTO updatedResponderDTO)
        {
	        bool wasChanged = false;

	        try
	        {
		        if (existingResponder.PorF == "P")
		        {

			        if (existingResponder.CurInfoRec != null &&
			            updatedResponderDTO.CurInfoRec != null)
			        {
				        if (existingResponder.CurInfoRec.DutyCode != updatedResponderDTO.CurInfoRec.DutyCode)
				        {
					        wasChanged = true;
				        }
			        }
		        }
				else if (existingResponder.PorF == "F")
		        {
			        if (existingResponder.FireInfoRec != null &&
			            updatedResponderDTO.FireInfoRec != null)
			        {
				        if (existingResponder.FireInfoRec.DutyCode != updatedResponderDTO.FireInfoRec.DutyCode)
				        {
					        wasChanged = true;
				        }
			        }
		        }
	        }
	        catch (Exception ex)
	        {
		        AddToLog("ResponderDutyChanged",ex.ToString(),TraceLevel.Error);
	        }

	        return wasChanged;
        }

        /// <summary>
        /// Records the removal, relays it after initialization, then removes the responder from the
        /// active cache and queues the users of the cached copy.
        /// </summary>
        private void OnMDBResponderDTORemoved(MDBServer mdbServer, string responderID, ResponderDTO responderDTO)
        {
	        try
	        {
				responderDTO.ModifiedDateTime = DateTimeOffset.Now;

				if (!_zalveroResponderRemoveList.TryAdd(responderID, responderDTO))
                {
	                ResponderDTO oldResponderDTO = null;
                    if(_zalveroResponderRemoveList.TryGetValue(responderID,out oldResponderDTO))
                        _zalveroResponderRemoveList.TryUpdate(responderID, responderDTO,oldResponderDTO);
                }

		        // The relay comes before TryRemove, so a subscriber calling
		        // GetCompleteResponderList during the event still sees the responder.
		        if (!_isInitializing)
		        {
			        _heartBeatTimer.Enabled = false;
			        ResponderDTORemoved.Invoke(responderID, responderDTO);
			        StartTimer();
		        }

		        ResponderDTO rDTO = null;
		        if (!_zalveroResponderList.TryRemove(responderID, out rDTO))
		        {
			        AddToLog("OnMDBResponderDTORemoved", "Unable to remove responder-" + responderID, TraceLevel.Error);
		        }
		        else
		        {
			        // Uses the DTO taken out of the cache, not the one the poller passed in.
			        UpdateUserForResponderChange(rDTO);
				}
			}
	        catch (Exception ex)
	        {
				AddToLog("OnMDBResponderDTORemoved",ex.ToString(),TraceLevel.Error);
	        }
        }

        /// <summary>
        /// Police DTOs queue Officer1 and Officer2 from CurInfoRec. Fire DTOs queue ID1 to ID6 from
        /// FireInfoRec. Blank IDs are skipped and all IDs are trimmed. A null DTO or any other kind
        /// queues nothing.
        /// </summary>
        private void UpdateUserForResponderChange(ResponderDTO oldResponderDto)
        {
	        //Add each associated user to the modified list so they can be updated when the poller returns a status change for the user 
	        try
	        {
		        if (oldResponderDto != null)
		        {
			        if (oldResponderDto.PorF == "P")
			        {
				        if (oldResponderDto.CurInfoRec != null)
				        {
					        if (!string.IsNullOrWhiteSpace(oldResponderDto.CurInfoRec.Officer1))
					        {
						        _modifiedPoliceUserList.TryAdd(oldResponderDto.CurInfoRec.Officer1.Trim(),
							        oldResponderDto.CurInfoRec.Officer1.Trim());
					        }
					        if (!string.IsNullOrWhiteSpace(oldResponderDto.CurInfoRec.Officer2))
					        {
						        _modifiedPoliceUserList.TryAdd(oldResponderDto.CurInfoRec.Officer2.Trim(),
							        oldResponderDto.CurInfoRec.Officer2.Trim());
					        }
				        }
			        }
			        else if (oldResponderDto.PorF == "F")
			        {
						if (!string.IsNullOrWhiteSpace(oldResponderDto.FireInfoRec.ID1))
				        {
					        _modifiedFireUserList.TryAdd(oldResponderDto.FireInfoRec.ID1.Trim(),
						        oldResponderDto.FireInfoRec.ID1.Trim());
				        }
				        if (!string.IsNullOrWhiteSpace(oldResponderDto.FireInfoRec.ID2))
				        {
					        _modifiedFireUserList.TryAdd(oldResponderDto.FireInfoRec.ID2.Trim(),
						        oldResponderDto.FireInfoRec.ID2.Trim());
				        }
				        if (!string.IsNullOrWhiteSpace(oldResponderDto.FireInfoRec.ID3))
				        {
					        _modifiedFireUserList.TryAdd(oldResponderDto.FireInfoRec.ID3.Trim(),
						        oldResponderDto.FireInfoRec.ID3.Trim());
				        }
				        if (!string.IsNullOrWhiteSpace(oldResponderDto.FireInfoRec.ID4))
				        {
					        _modifiedFireUserList.TryAdd(oldResponderDto.FireInfoRec.ID4.Trim(),
						        oldResponderDto.FireInfoRec.ID4.Trim());
				        }
				        if (!string.IsNullOrWhiteSpace(oldResponderDto.FireInfoRec.ID5))
				        {
					        _modifiedFireUserList.TryAdd(oldResponderDto.FireInfoRec.ID5.Trim(),
						        oldResponderDto.FireInfoRec.ID5.Trim());
				        }
				        if (!string.IsNullOrWhiteSpace(oldResponderDto.FireInfoRec.ID6))
				        {
					        _modifiedFireUserList.TryAdd(oldResponderDto.FireInfoRec.ID6.Trim(),
						        oldResponderDto.FireInfoRec.ID6.Trim());
				        }
			        }
		        }
	        }
	        catch (Exception ex)
	        {
		        AddToLog("UpdateUserForResponderChange",ex.ToString(),TraceLevel.Error);;
	        }
		}
        /// <summary>
        /// Initial pull for calls: stamps the DTO and adds or replaces it, with no relay.
        /// </summary>
        private void OnMDBCallDTOUpdatedInitial(MDBServer mdbServer, string callNumber, CallDTO callDTO, List<CallTrigger> callTriggersFound)
        {
	        try
	        {
				callDTO.ModifiedDateTime = DateTimeOffset.Now;

				if (!_zalveroCallList.TryAdd(callNumber, callDTO))
                {
	                CallDTO oldCallDTO = null;
                    if(_zalveroCallList.TryGetValue(callNumber,out oldCallDTO))
                        _zalveroCallList.TryUpdate(callNumber, callDTO,oldCallDTO);
                }
	        }
	        catch (Exception ex)
	        {
		        AddToLog("OnMDBCallDTOUpdatedInitial",ex.ToString(),TraceLevel.Error);
	        }
        }

        /// <summary>
        /// Records the removal and relays it after initialization, before the call leaves the
        /// active cache. A call missing from the cache is logged but is still relayed.
        /// </summary>
        private void OnMDBCallDTORemoved(MDBServer mdbServer, string callNumber, CallDTO callDTO)
        {
	        try
	        {
				callDTO.ModifiedDateTime = DateTimeOffset.Now;

				if (!_zalveroCallRemoveList.TryAdd(callNumber, callDTO))
				{
					CallDTO oldCallDTO = null;
					if (_zalveroCallRemoveList.TryGetValue(callNumber, out oldCallDTO))
						_zalveroCallRemoveList.TryUpdate(callNumber, callDTO, oldCallDTO);
				}

				if (!_isInitializing)
		        {
			        _heartBeatTimer.Enabled = false;
			        CallDTORemoved.Invoke(callNumber, callDTO);
			        StartTimer();
		        }

		        CallDTO cDTO = null;
		        if (!_zalveroCallList.TryRemove(callNumber, out cDTO))
		        {
			        AddToLog("OnMDBCallDTORemoved", "Unable to remove call-" + callNumber, TraceLevel.Error);
		        }
	        }
	        catch (Exception ex)
	        {
		        AddToLog("OnMDBCallDTORemoved",ex.ToString(),TraceLevel.Error);
	        }
        }
        /// <summary>
        /// Adds or replaces the call, then relays it after initialization with the heartbeat
        /// paused. Unlike responders, calls have no user tracking.
        /// </summary>
        private void OnMDBCallDTOUpdated(MDBServer mdbServer, string callNumber, CallDTO callDTO, List<CallTrigger> callTriggersFound)
        {
	        try
	        {
				callDTO.ModifiedDateTime = DateTimeOffset.Now;

				if (!_zalveroCallList.TryAdd(callNumber, callDTO))
                {
	                CallDTO oldCallDTO = null;
                    if(_zalveroCallList.TryGetValue(callNumber,out oldCallDTO))
                        _zalveroCallList.TryUpdate(callNumber, callDTO,oldCallDTO);
                }

                if (!_isInitializing)
		        {
			        _heartBeatTimer.Enabled = false;
			        CallDTOUpdated.Invoke(callNumber,callDTO,callTriggersFound);
			        StartTimer();
		        }
	        }
	        catch (Exception ex)
	        {
		        AddToLog("OnMDBCallDTOUpdated",ex.ToString(),TraceLevel.Error);
	        }
        }

        /// <summary>
        /// Sets _isInitializing to the opposite of the flag. A later false turns relaying off
        /// again. Only a true raises MDBServerInitialized and then arms the heartbeat.
        /// </summary>
        private void OnMDBServerInitialized(MDBServer mdbServer, bool initializationDone)
        {
	        _isInitializing = !initializationDone;

	        if (initializationDone)
	        {
		        MDBServerInitialized.Invoke(initializationDone);
				StartTimer();
			}
        }
        #endregion
        #region Interface

        /// <summary>
        /// Public entry point for teardown. It runs the full teardown path through Dispose(true).
        /// </summary>
        public void Dispose()
        {
	        Dispose(true);
	        GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs once. It stops and unhooks the timer first, so no heartbeat fires during teardown.
        /// It disposes the two managers it created, drops the caches without clearing them, and
        /// finally detaches and disposes the poller. The board and _quasaLin are only dropped, not
        /// disposed.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
					//Dispose of stuff
					if (_heartBeatTimer != null)
					{
						_heartBeatTimer.Stop();
						_heartBeatTimer.Elapsed -= _heartBeatTimer_Elapsed;
						_heartBeatTimer.Dispose();
						_heartBeatTimer = null;
					}

		            if (_quasaLin != null)
		            {
			            _quasaLin = null;
		            }

					if (_eventBoard != null)
					{
						_eventBoard = null;
					}

					if (_lookupDataManager != null)
					{
						_lookupDataManager.Dispose();
						_lookupDataManager = null;
					}

		            if (_settingsManager != null)
		            {
						_settingsManager.Dispose();
						_settingsManager = null;
		            }

		            if (_zalveroResponderList != null)
		            {
			            _zalveroResponderList = null;
		            }

		            if (_zalveroCallList != null)
		            {
			            _zalveroCallList = null;
		            }

		            if (_zalveroResponderRemoveList != null)
		            {
			            _zalveroResponderRemoveList = null;
		            }

		            if (_zalveroCallRemoveList != null)
		            {
			            _zalveroCallRemoveList = null;
		            }

		            if (_modifiedPoliceUserList != null)
		            {
			            _modifiedPoliceUserList = null;
		            }

		            if (_modifiedFireUserList != null)
		            {
			            _modifiedFireUserList = null;
		            }

		            if (_mdbServer != null)
		            {
						//Call Back events
						_mdbServer.CallDTOUpdated -= OnMDBCallDTOUpdated;
						_mdbServer.CallDTORemoved -= OnMDBCallDTORemoved;

						//Begin Initial Pull events
						_mdbServer.CallDTOUpdatedInitial -= OnMDBCallDTOUpdatedInitial;
						_mdbServer.ResponderDTORemoved -= OnMDBResponderDTORemoved;



						//Call Back events
						_mdbServer.ResponderDTOUpdated -= OnMDBResponderDTOUpdated;


						//Begin Initial Pull events
						_mdbServer.ResponderDTOUpdatedInitial -= OnMDBResponderDTOUpdatedInitial;

						_mdbServer.MdbServerInitialized -= OnMDBServerInitialized;
			            _mdbServer.Dispose();
			            _mdbServer = null;
					}
				}

                // Set on both paths, so a second call does nothing.
                _disposed = true;
            }
        }

        #endregion

        /// <summary>
        /// The call and responder delegates carry the poller's arguments on, minus the MDBServer
        /// sender.
        /// </summary>
        public delegate void CallRemovedEventHandler(string callNumber, CallDTO callDTO);
        public delegate void CallUpdatedEventHandler(string callNumber, CallDTO callDTO, List<CallTrigger> callTriggersFound);
        /// <summary>
        /// Invoked only with true, from the heartbeat timer.
        /// </summary>
        public delegate void HeartBeatEventHandler(bool isTriggered);
        /// <summary>
        /// Invoked only with true, when the poller reports that initialization is done.
        /// </summary>
        public delegate void MDBServerInitializedEventHandler(bool isInitialized);
        public delegate void ResponderRemovedEventHandler(string responderID, ResponderDTO responderDTO);
        public delegate void ResponderUpdatedEventHandler(string responderID, ResponderDTO responderDTO, string callNumber, List<ResponderTrigger> responderTriggersFound);

    }
}
