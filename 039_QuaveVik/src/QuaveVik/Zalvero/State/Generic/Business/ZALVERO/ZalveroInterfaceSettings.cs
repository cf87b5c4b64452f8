/*
 * Works out the messaging-interface settings for the local workstation and returns them as one
 * ZalveroInterfaceSettingsStruct. The constructor subscribes to the event board and caches the
 * environment object from Utils. GetInterfaceSettings then finds the workstation record for the
 * requested type, trying MSGWKSV2 first and MSGWKS second. It passes that record's message server
 * ID to LoadInterfaceSettings, which reads three advanced settings records, reserves a numbered
 * named semaphore slot, reads the server defaults and builds the routing agency string. All
 * results travel through private fields, so the workstation lookup must run before the semaphore
 * and settings steps that read those fields. Each step logs its own exceptions to the event board
 * and carries on, so a partly filled struct can be returned.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;

using System.Windows.Forms;

using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;

using QuaveVik.Zalvero.State.Generic.Business.ZALVERO.Helpers;

namespace QuaveVik.Zalvero.State.Generic.Business.ZALVERO
{
	public partial class ZalveroInterfaceSettings : IEventBoardSubscriber
	{
		//  Local Members
		EventBoard _eventBoard = null;
		/// <summary>
		/// Supplies the environment object, which is read once in SetupEnvironment.
		/// </summary>
		Utils _utils = null;
		/// <summary>
		/// Updated from TraceOn events posted on the board; the newest event wins.
		/// </summary>
		bool _traceOn = false;
		/// <summary>
		/// Environment object used for data file paths, disks and department records. Every lookup
		/// checks it or runs under a try, so a null value leaves the settings unfilled rather than
		/// stopping the caller.
		/// </summary>
		QuasaLin _quasaLin = null;
		/// <summary>
		/// Scratch DALC and record objects. Each settings loader creates new ones, uses them and
		/// disposes them in its own finally, so they carry no state from one call to the next.
		/// </summary>
		SettingsDALC _settingsDALC = null;
		MsgwksDALC _msgwksDALC = null;
		Msgwks _msgwks = null;
		Settings _settings = null;
		/// <summary>
		/// Record-string parsers. Assigning tRecBuffer fills their named fields from a settings
		/// record's VarPortion. Each one is created and disposed inside a single loader.
		/// </summary>
		SettingsMsgSvrDefaultString _settingsMsgSvrDefaultString = null;
		SettingsMsgAdvancedMsgString _settingsMsgAdvancedMsgString = null;
		SettingsMsgAdvancedServerString _settingsMsgAdvancedServerString = null;
		SettingsMsgAdvancedClientString _settingsMsgAdvancedClientString = null;
		SettingsMsgIntModulesString _settingsMsgIntModulesString = null;
		/// <summary>
		/// Name of the file whose first line holds the workstation ID; it is joined to disk 2 in
		/// GetDefaultMobileWksID.
		/// </summary>
		public const string _wksFileName = "MOBILEIP.ZALVERO";
		
#region	Properties
		/// <summary>
		/// These fields collect the results that GetInterfaceSettings copies into the struct. They
		/// live as long as the instance, so a value from an earlier call stays in place when a
		/// later step fails.
		/// </summary>
		private string _IPAddress;
		/// <summary>
		/// Set only in GetMessageServerDefaults and only when a server default record exists;
		/// otherwise it keeps its earlier value.
		/// </summary>
		private bool _usingIPv6;
		private string _RoutingAgency;
		private string _MsgIntWksID;
		private string _MsgIntStateORI;
		private string _MsgIntWKSServerID;
		private bool _MsgIntUseIPv6Address;
		private string _MsgStartDelim;
		private string _MsgEndDelim;
		private string _FieldSeperator;
		private bool _UseMessageEncryption;
		private bool _UseMessageCompression;
		/// <summary>
		/// The integer settings below are parsed with Convert.ToInt32 from the advanced server and
		/// client records, or from their defaults when a record is blank.
		/// </summary>
		private int _MinInterval;
		private int _MaxInterval;
		private int _TimerInterval;
		private int _SecondsToCheck;
		private int _WsckTimeOut;
		private int _InitConnectionWait;
		private int _SendTimeOut;
		private int _WinSockTimeOut;
		/// <summary>
		/// Holds the parsed HeartBeatInterval number, not a yes/no flag; the client defaults make
		/// it 0.
		/// </summary>
		private int _UseHeartBeat;
		/// <summary>
		/// Upper bound of the semaphore slot loop. A matched workstation record makes it at least
		/// 1. It stays 0 when nothing matched, and then no slot is tried.
		/// </summary>
		private int _MsgMaxStateInterfaces;
		private int _Port;
		/// <summary>
		/// One-based number of the semaphore slot this instance reserved.
		/// </summary>
		private int _ModuleID;
		private int _MsgIntSemNumber;
		/// <summary>
		/// Raw handle of the reserved semaphore, passed out in the struct. It is valid only while
		/// _moduleSemaphoreHandle keeps the semaphore open.
		/// </summary>
		private IntPtr _ModuleSemaphore;
		private System.Threading.Semaphore _moduleSemaphoreHandle; // The reserved slot's semaphore; holding it keeps the slot taken.

		/// <summary>
		/// Win32 imports using ANSI names. SetLastError lets a caller read the error code through
		/// Marshal.GetLastWin32Error.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError=true)]
		static extern IntPtr OpenSemaphoreA(uint dwDesiredAccess, int bInheritHandle, string lpName);

		[DllImport("kernel32.dll", SetLastError=true)]
		static extern IntPtr CreateSemaphoreA(ref SECURITY_ATTRIBUTES lpSemaphoreAttributes, int lInitialCount,
			int lMaximumCount, string lpName);

		[DllImport("kernel32.dll", SetLastError=true)]
		static extern bool CloseHandle(IntPtr hObject);

		/// <summary>
		/// Laid out field by field in Win32 SECURITY_ATTRIBUTES order, because the struct is
		/// marshalled by position.
		/// </summary>
		struct SECURITY_ATTRIBUTES
		{
			public int nLength;
			public IntPtr lpSecurityDescriptor;
			public int bInheritHandle;
		}



#endregion	//	Properties
		
		
		
		
#region		Constructor
        /// <summary>
        /// eventBoard must not be null, because AddSubscriber runs outside any try. The
        /// subscription comes before setup so that this instance receives TraceOn events from the
        /// start. The result of InitializeClass is dropped; a failed setup shows only as a null
        /// environment.
        /// </summary>
        public ZalveroInterfaceSettings(Utils utils, EventBoard eventBoard)
		{
			//	Setup Event Connections
			//
			_eventBoard = eventBoard;
			_eventBoard.AddSubscriber(this);
			_utils = utils;
			
			InitializeClass();
			
		}
		#endregion	//	Constructor

		
		private bool InitializeClass()
		{
			//	Load Environment
			if (!SetupEnvironment())
				return false;
			return true;
		}



#region	Event Board Publishing and Subscribing
		
		/// <summary>
		/// Receives every event posted on the board. Only TraceOnEventArgs are acted on; all other
		/// event types are ignored.
		/// </summary>
		public void EventBoard_EventPosted(object sender, System.EventArgs e)
		{
			if(e is TraceOnEventArgs)
			{
				OnTraceOn(sender, (TraceOnEventArgs)e);
			}
		}
		//	ON Event Handlers
		protected void OnTraceOn(object sender, TraceOnEventArgs e)
		{
			_traceOn = e.TraceOn;
		}
#endregion	//	Event Board Publishing and Subscribing



		/// <summary>
		/// Returns false only when reading QuasaLin throws. The exception is posted as an error
		/// trace and not rethrown.
		/// </summary>
		private bool SetupEnvironment()
		{
			bool functionReturn = true;
			try
			{
				// If _utils is null or this property throws, the error is logged and
				// _quasaLin stays null. The workstation and settings lookups then do
				// nothing.
				_quasaLin = _utils.QuasaLin;
			}
			catch(Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings",
					"SetupEnvironment - Exception",
					ex.ToString(),
					TraceLevel.Error));
				functionReturn = false;
			}
			return functionReturn;
		}
		
		
		
		
#region		Public Call Functions
		/// <summary>
		/// A new struct is built on each call, but the values come from instance fields, so a
		/// failed step leaves the previous call's values in the struct. Each call also runs
		/// CreateSemaphore again. The slot held from the previous call is still open, so the search
		/// moves past it to the next free slot and only then releases the old one.
		/// </summary>
		public ZalveroInterfaceSettingsStruct GetInterfaceSettings(WorkStationType workStationType)
		{
			ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct = new ZalveroInterfaceSettingsStruct();
			try
			{
				// The result is ignored. When no record matches, _MsgIntWKSServerID keeps its
				// earlier value, which is null on the first call, and that value is used as the
				// settings key.
				GetWorkstationID ( workStationType );
				LoadInterfaceSettings(_MsgIntWKSServerID);
			
				zalveroInterfaceSettingsStruct.InitConnectionWait = _InitConnectionWait;
				zalveroInterfaceSettingsStruct.UseIPv6 = _usingIPv6;
				zalveroInterfaceSettingsStruct.IPAddress = _IPAddress;
				zalveroInterfaceSettingsStruct.MaxInterval = _MaxInterval;
				zalveroInterfaceSettingsStruct.MinInterval = _MinInterval;
				zalveroInterfaceSettingsStruct.ModuleID = _ModuleID;
				zalveroInterfaceSettingsStruct.ModuleSemaphore = _ModuleSemaphore;
				zalveroInterfaceSettingsStruct.MsgEndDelim = _MsgEndDelim;
				zalveroInterfaceSettingsStruct.MsgIntSemNumber = _MsgIntSemNumber;
				zalveroInterfaceSettingsStruct.MsgIntStateORI = _MsgIntStateORI;
				zalveroInterfaceSettingsStruct.MsgIntWksID = _MsgIntWksID;
				zalveroInterfaceSettingsStruct.MsgIntWKSServerID = _MsgIntWKSServerID;
				zalveroInterfaceSettingsStruct.MsgMaxStateInterfaces = _MsgMaxStateInterfaces;
				zalveroInterfaceSettingsStruct.MsgStartDelim = _MsgStartDelim;
				zalveroInterfaceSettingsStruct.Port = _Port;
				zalveroInterfaceSettingsStruct.RoutingAgency = _RoutingAgency;
				zalveroInterfaceSettingsStruct.SecondsToCheck = _SecondsToCheck;
				zalveroInterfaceSettingsStruct.SendTimeOut = _SendTimeOut;
				zalveroInterfaceSettingsStruct.TimerInterval = _TimerInterval;
				zalveroInterfaceSettingsStruct.UseHeartBeat = _UseHeartBeat;
				zalveroInterfaceSettingsStruct.UseMessageCompression = _UseMessageCompression;
				zalveroInterfaceSettingsStruct.UseMessageEncryption = _UseMessageEncryption;
				zalveroInterfaceSettingsStruct.WinSockTimeOut = _WinSockTimeOut;
				zalveroInterfaceSettingsStruct.WsckTimeOut = _WsckTimeOut;
			}
			catch (Exception ex)
			{
				// Only an exception from the copy itself reaches here, because the two calls above
				// catch their own.
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings",
					"GetInterfaceSettings - Exception",
					ex.ToString(),
					TraceLevel.Error));
			}
			
			return zalveroInterfaceSettingsStruct;
		}
#endregion



#region		Zalvero Workstation Functions
		/// <summary>
		/// Returns true and fills the workstation ID, ORI, server ID, IPv6 flag and maximum
		/// interface count when a record matches the requested type. The V2 file is tried first.
		/// The older MSGWKS file is tried whenever V2 is missing or gave no match. Any exception is
		/// logged and yields false.
		/// </summary>
		private bool GetWorkstationID ( WorkStationType workStationType )
		{
			//  CODE ENUMERATION GUIDE:
			//  0 = ServerLocal
			//  1 = ServerLan
			//  2 = ServerObject
			//  3 = ServerMobile
			
            bool functionReturn = false;
			bool isFound = false;
			string strDefaultMobileWksID = string.Empty;
			MsgwksV2DALC msgWksV2DALC = null;
			MsgwksV2 msgWksV2 = null;
			try
			{
				//  Note : everytime you make a change to this function, you need to
				//		   check the following functions for workstation type handling
				//		1) CADWorkstationManager.GetCADStationType
				//		2) CADWorkstationManager.ZalveroWorkstationType (s)
				//		3) CADGlobals.ApplicationType (s)
				//		4) CADGlobals.ClientStationType (s)
				//		5) MSGWorkstationManager.GetMSGStationType
				//		6) MSGWorkstationManager.ZalveroWorkstationType (s)
				//		7) MSGGlobals.ApplicationType (s)
				//		8) MSGGlobals.ClientStationType (s)
				//		9) RMSGlobals.StationType (s)
				//		10) RMSWorkstationManager.GetRMSStationType
				//		11) RMSWorkstationManager.ZalveroWorkstationType (s)
				//		12) RMSWorkstationManager.GetClientWorkstationType
				//  	13) GetGenericZalveroWorkstationType
				
				
				//	Get Mobile Workstation ID
				strDefaultMobileWksID = GetDefaultMobileWksID();
				// Without a workstation ID or an environment, nothing is looked up and the fields
				// keep their earlier values.
				if((!string.IsNullOrEmpty(strDefaultMobileWksID)) && (_quasaLin != null))
				{
					
                    // The V2 file is optional; when it is absent, control goes straight to the
                    // MSGWKS lookup below.
                    if(File.Exists(_quasaLin.DataFilePath("MSGWKSV2")))
					{
						msgWksV2DALC = new MsgwksV2DALC( _quasaLin.DataFilePath( "MSGWKSV2" ),
							" ", true,BtrFileMode.AccessNormal, -1, " ");
						msgWksV2 = new MsgwksV2();
						if(msgWksV2DALC != null)
						{
							// The record is cleared, then the workstation ID and connect type are
							// set before the key-0 GetEqual. Only a NoError status counts as
							// found.
							msgWksV2.tClearRec();
							msgWksV2.WorkstationID = strDefaultMobileWksID; 
							msgWksV2.WKSConnectType = GetConnectionType();
							
							if(msgWksV2DALC.GetEqual(ref msgWksV2, 0) == BtrStatus.NoError)
							{
								// Matching rules: Lan needs StartLanUnitYN "Y" with connect type
								// "L". Switch needs RunServerYN "Y" with "L". Mobile needs connect
								// type "M". Interface needs the seven module counts to sum above
								// zero. Any other type never matches.
								if(workStationType == WorkStationType.Lan )
								{
									if(msgWksV2.StartLanUnitYN == "Y" && msgWksV2.WKSConnectType == "L")
									{
										isFound = true;
									}
								}
								else if(workStationType == WorkStationType.Switch)
								{
									if(msgWksV2.RunServerYN == "Y" && msgWksV2.WKSConnectType == "L")
									{
										isFound = true;
									}
								}
								else if( workStationType == WorkStationType.Mobile && msgWksV2.WKSConnectType == "M")
								{
									isFound = true;
								}
								else if(workStationType == WorkStationType.Interface )
								{
									// Blank counts become "0" so that Convert.ToInt32 accepts
									// them. For example, counts "2", " ", "0", "", "0", "0", "0"
									// sum to 2 and match. Non-numeric text throws, which is logged
									// and gives false.
									msgWksV2.NumFMSINT = CheckForNullOrEmpty(msgWksV2.NumFMSINT);
									msgWksV2.NumINVInt = CheckForNullOrEmpty(msgWksV2.NumINVInt);
									msgWksV2.NumMPSINT = CheckForNullOrEmpty(msgWksV2.NumMPSINT);
									msgWksV2.NumRMSINT = CheckForNullOrEmpty(msgWksV2.NumRMSINT);
									msgWksV2.NumStateIntMod = CheckForNullOrEmpty(msgWksV2.NumStateIntMod);
									msgWksV2.NumEMSInt = CheckForNullOrEmpty(msgWksV2.NumEMSInt);
									msgWksV2.NumXAINT = CheckForNullOrEmpty(msgWksV2.NumXAINT);
									
									if( (Convert.ToInt32(msgWksV2.NumFMSINT) +
										Convert.ToInt32(msgWksV2.NumINVInt) +
										Convert.ToInt32(msgWksV2.NumMPSINT) +
										Convert.ToInt32(msgWksV2.NumRMSINT) +
										Convert.ToInt32(msgWksV2.NumStateIntMod) +
										Convert.ToInt32(msgWksV2.NumEMSInt) +
										Convert.ToInt32(msgWksV2.NumXAINT)) > 0)
									{
										isFound = true;
									}
								}
							}
							
							// On a match the record's IDs are copied, and IPv6 is used when either
							// flag is "Y". NumStateIntMod sets the slot limit: "3" gives 3, while
							// "0" or blank gives 1.
							if(isFound)
							{
								_MsgIntWksID = msgWksV2.WorkstationID;
								_MsgIntStateORI = msgWksV2.AssignedORI;
								_MsgIntWKSServerID = msgWksV2.MsgSvrIDRef;
                                _MsgIntUseIPv6Address = ((msgWksV2.UseIPv6AddressYN == "Y") || (msgWksV2.UseDeviceIPv6YN == "Y"));
								msgWksV2.NumStateIntMod = CheckForNullOrEmpty(msgWksV2.NumStateIntMod);
								if(Convert.ToInt32(msgWksV2.NumStateIntMod ) > 0)
								{
									_MsgMaxStateInterfaces = Convert.ToInt32(msgWksV2.NumStateIntMod );
								}
								else
								{
									_MsgMaxStateInterfaces = 1;
								}
								functionReturn = true;
							}
							
							// The V2 file is closed here whether or not the lookup matched.
							msgWksV2DALC.CloseFile();
							if(msgWksV2 != null)
								msgWksV2.Dispose();
							if(msgWksV2DALC != null)
								msgWksV2DALC.Dispose();
						}
					}
					
					// Fallback to the older workstation file. It uses the same key fields and the
					// same matching rules as the V2 branch.
					if(isFound == false)
					{
						//	Create DALC
						_msgwksDALC = new MsgwksDALC( _quasaLin.DataFilePath( "MSGWKS" ),
							" ", true,BtrFileMode.AccessNormal, -1, " ");
						_msgwks = new Msgwks();
						if(_msgwksDALC != null)
						{
							_msgwks.tClearRec();
							_msgwks.WorkstationID = strDefaultMobileWksID; 
							_msgwks.WKSConnectType = GetConnectionType();
							// This DALC's Get returns a bool rather than a status code.
							if(_msgwksDALC.Get(ref _msgwks, 0))
							{
								if(workStationType == WorkStationType.Lan )
								{
									if(_msgwks.StartLanUnitYN == "Y" && _msgwks.WKSConnectType == "L")
									{
										isFound = true;
									}
								}
								else if(workStationType == WorkStationType.Switch)
								{
									if(_msgwks.RunServerYN == "Y" && _msgwks.WKSConnectType == "L")
									{
										isFound = true;
									}
								}
								else if( workStationType == WorkStationType.Mobile && _msgwks.WKSConnectType == "M")
								{
									isFound = true;
								}
								else if(workStationType == WorkStationType.Interface )
								{
									_msgwks.NumFMSINT = CheckForNullOrEmpty(_msgwks.NumFMSINT);
									_msgwks.NumINVInt = CheckForNullOrEmpty(_msgwks.NumINVInt);
									_msgwks.NumMPSINT = CheckForNullOrEmpty(_msgwks.NumMPSINT);
									_msgwks.NumRMSINT = CheckForNullOrEmpty(_msgwks.NumRMSINT);
									_msgwks.NumStateIntMod = CheckForNullOrEmpty(_msgwks.NumStateIntMod);
									_msgwks.NumEMSInt = CheckForNullOrEmpty(_msgwks.NumEMSInt);
									_msgwks.NumXAINT = CheckForNullOrEmpty(_msgwks.NumXAINT);
									
									if((Convert.ToInt32(_msgwks.NumFMSINT) +
										Convert.ToInt32(_msgwks.NumINVInt) +
										Convert.ToInt32(_msgwks.NumMPSINT) +
										Convert.ToInt32(_msgwks.NumRMSINT) +
										Convert.ToInt32(_msgwks.NumStateIntMod) +
										Convert.ToInt32(_msgwks.NumEMSInt) +
										Convert.ToInt32(_msgwks.NumXAINT)) > 0)
									{
										isFound = true;
									}
								}
								// The file is closed only after a successful Get; the disposal in
								// finally still runs in every case.
								_msgwksDALC.CloseFile();
							}
						}
						if(isFound)
						{
							_MsgIntWksID = _msgwks.WorkstationID;
							_MsgIntStateORI = _msgwks.AssignedORI;
							_MsgIntWKSServerID = _msgwks.MsgSvrIDRef;
							// The older record has no IPv6 flag, so a match from this file always
							// turns IPv6 off.
							_MsgIntUseIPv6Address = false;
							_msgwks.NumStateIntMod = CheckForNullOrEmpty(_msgwks.NumStateIntMod);
							if(Convert.ToInt32(_msgwks.NumStateIntMod ) > 0)
							{
								_MsgMaxStateInterfaces = Convert.ToInt32(_msgwks.NumStateIntMod );
							}
							else
							{
								_MsgMaxStateInterfaces = 1;
							}
							functionReturn = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings",
					"GetWorkstationID - Exception",
					ex.ToString(),
					TraceLevel.Error));
				functionReturn = false;
			}
			finally
			{
				// Disposes whichever scratch objects were created, including when an exception cut
				// the lookup short.
				if(_msgwks != null)
					_msgwks.Dispose();
				if(_msgwksDALC != null)
					_msgwksDALC.Dispose();
				if(msgWksV2 != null)
					msgWksV2.Dispose();
				if(msgWksV2DALC != null)
					msgWksV2DALC.Dispose();
			}
            return functionReturn;
		}
		/// <summary>
		/// value must not be null, because Trim is called on it first. An input that is
		/// whitespace-only or empty gives "0". Any other input is returned untrimmed; for example,
		/// " 5 " stays " 5 ", which Convert.ToInt32 still parses as 5.
		/// </summary>
		private string CheckForNullOrEmpty(string value)
		{
			string strValue = string.Empty;
			
			if(string.IsNullOrEmpty(value.Trim()) )
			{
				strValue = "0";
			}
			else
			{
				strValue = value;
			}
			
			return strValue;
		}
		/// <summary>
		/// The workstation ID is the first line of MOBILEIP.ZALVERO on disk 2, or else the
		/// computer name. Disk(2) is joined to the file name as is, so it must end with a path
		/// separator.
		/// </summary>
		private string GetDefaultMobileWksID()
		{
			//	Setup
			string functionReturn = string.Empty;
			try
			{
				
				//	Main Function Here
				if(File.Exists( _quasaLin.Disk(2).Trim() + _wksFileName) )
				{
					StreamReader readWksFile = new StreamReader( _quasaLin.Disk(2).Trim() + _wksFileName);
					functionReturn = readWksFile.ReadLine();
					readWksFile.Close();
					readWksFile.Dispose();
				}
				// ReadLine returns null for an empty file, and IsNullOrEmpty also catches an empty
				// first line, so both fall back to the computer name.
				if(string.IsNullOrEmpty(functionReturn))
				{
					functionReturn = System.Windows.Forms.SystemInformation.ComputerName;
				}
				// Truncates to 15 characters; for example, "DISPATCH-WORKSTATION-01" becomes
				// "DISPATCH-WORKST".
				if(functionReturn.Length > 15)
				{
					functionReturn = functionReturn.Substring(0,15);
				}
				
				return functionReturn;
			}
			catch(Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings",
					"GetDefaultMobileWksID - Exception",
					ex.ToString(),
					TraceLevel.Error));
			}
			// Reached only after an exception. It returns whatever was read before the failure,
			// which may be empty, and the caller then skips the lookup.
			return functionReturn;
		}
		/// <summary>
		/// Gives "M" when LapPak is installed, "L" when it is not, and empty when there is no
		/// environment. The workstation matching rules compare against these same letters.
		/// </summary>
		private string GetConnectionType()
		{
			if (_quasaLin != null)
			{
				if (_quasaLin.LapPakInstalled)
				{
					return "M";
				}
				return "L";
			}
			return string.Empty;
		}
#endregion    //  Zalvero Workstation Functions



#region	Load and Convert Settings
		/// <summary>
		/// The order matters. The three advanced records load first. CreateSemaphore needs
		/// _MsgMaxStateInterfaces and _MsgIntWKSServerID from GetWorkstationID. Server defaults and
		/// routing agency come last. Each callee catches its own errors, so a failure in one does
		/// not stop the later steps.
		/// </summary>
		private void LoadInterfaceSettings(string msgServerID)
		{
			try
			{
				//	Main Function Here
				if(_quasaLin != null)
				{
					//	Get Settings
					GetAdvancedMessageSettings(msgServerID);
					GetAdvancedServerSettings(msgServerID);
					GetAdvancedClientSettings(msgServerID);
					
					//	Create Semaphore
					CreateSemaphore();
					
					//	Load Default Message Server Settings
					GetMessageServerDefaults(msgServerID);
					
					//	Load Routing Agency
					_RoutingAgency = GetRoutingAgency();
				}
			}
			catch(Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings",
					"LoadInterfaceSettings - Exception",
					ex.ToString(),
					TraceLevel.Error));
			}
		}

		/// <summary>
		/// Reads the settings record keyed by SettingID "MsgSvrDef", System "MSG", UserID
		/// "#AGENCY", blank agency and the server ID. It takes the IPv6 address and port when
		/// UseModuleIPv6YN is "Y", and the IPv4 pair otherwise.
		/// </summary>
		private void GetMessageServerDefaults(string msgServerID)
		{
			string SettingString = string.Empty;
			
			_settingsMsgSvrDefaultString = new SettingsMsgSvrDefaultString();
			_settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), " ", true, BtrFileMode.AccessNormal, -1, " ");
			_settings = new Settings();
			try
			{
				if(_settingsDALC != null)
				{
					_settings.tClearRec();
					_settings.SettingID = "MsgSvrDef";
					_settings.System = "MSG";
					_settings.UserID = "#AGENCY";
					_settings.AgencyCode = "";
					_settings.SeqOrCode = msgServerID;
					if(_settingsDALC.Get(ref _settings, 0)) 
					{
						SettingString = _settings.VarPortion;
					}				
				}
				
				if(SettingString.Trim().Length > 0)
				{
					_settingsMsgSvrDefaultString.tRecBuffer = SettingString;
					if(_settingsMsgSvrDefaultString.UseModuleIPv6YN.Trim() == "Y")
					{
						_IPAddress = _settingsMsgSvrDefaultString.ModuleIPv6Address.Trim();
						_usingIPv6 = true;
						int portCheck;
						// A port that does not parse falls back to 7852; for example, "abc" or
						// blank gives 7852, while "7900" gives 7900.
						if(!int.TryParse(_settingsMsgSvrDefaultString.ModuleIPv6Port.Trim(), out portCheck))
						{
							_Port = 7852;
						}
						else
						{
							_Port = portCheck;
						}
					}
					else
					{
						_IPAddress = _settingsMsgSvrDefaultString.ModuleIPAddress.Trim();
						_usingIPv6 = false;
						int portCheck;
						if(!int.TryParse(_settingsMsgSvrDefaultString.ModulePort.Trim(), out portCheck))
						{
							_Port = 7852;
						}
						else
						{
							_Port = portCheck;
						}
					}
				}
				else
				{
					// With no record, the first address of the local host's DNS entry is used with
					// port 7852, and _usingIPv6 is left unchanged. An empty address list throws,
					// which is logged, and the earlier address stays.
					_IPAddress = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString();
					_Port = 7852;
				}
			}
			catch(Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings",
					"GetMessageServerDefaults - Exception",
					ex.ToString(),
					TraceLevel.Error));
			}
			finally
			{
				// The fields still point at these disposed objects afterward; the next loader
				// replaces them before using them.
				if(_settingsMsgSvrDefaultString != null)
					_settingsMsgSvrDefaultString.Dispose();
				if(_settingsDALC != null)
					_settingsDALC.Dispose();
				if(_settings != null)
					_settings.Dispose();			
			}
		}
		/// <summary>
		/// Reads the "MsgADVMsg" record for the server ID. When it is blank, the parser is cleared
		/// and filled with the defaults from SetAdvancedMessageSettingDefaults. Delimiters are
		/// trimmed of whitespace before they are stored.
		/// </summary>
		private void GetAdvancedMessageSettings(string msgServerID)
		{
			string SettingString = string.Empty;
			
			_settingsMsgAdvancedMsgString = new SettingsMsgAdvancedMsgString();
			
			_settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), " ", true, BtrFileMode.AccessNormal, -1, " ");
			_settings = new Settings();
			try
			{
				if(_settingsDALC!=null)
				{
					_settings.tClearRec();
					_settings.SettingID		= "MsgADVMsg";
					_settings.System		= "MSG" ;
					_settings.UserID		= "#AGENCY";
					_settings.AgencyCode	= "";
					_settings.SeqOrCode		= msgServerID;
					
					if(_settingsDALC.Get(ref _settings, 0)) 
					{
						SettingString = _settings.VarPortion;
					}
				}
				//	Process Msg Adv Settings
				if(SettingString.Trim().Length > 0)
				{
					_settingsMsgAdvancedMsgString.tRecBuffer = SettingString;
				}
				else
				{
					_settingsMsgAdvancedMsgString.tRecBuffer = "";
					SetAdvancedMessageSettingDefaults(_settingsMsgAdvancedMsgString);
				}
				
				_MsgStartDelim = _settingsMsgAdvancedMsgString.StartDelimiter.Trim();
				_MsgEndDelim = _settingsMsgAdvancedMsgString.EndDelimiter.Trim();
				_FieldSeperator = _settingsMsgAdvancedMsgString.FieldDelimiter.Trim();
				// These flags are only ever set to true here, never back to false, so once set on
				// an instance they stay set for later calls.
				if(_settingsMsgAdvancedMsgString.UseEncryptionYN.Trim() == "Y")
					_UseMessageEncryption = true;
				if(_settingsMsgAdvancedMsgString.UseCompressionYN.Trim() == "Y")
					_UseMessageCompression = true;
				if(_settingsMsgAdvancedMsgString.ImageUseGrayScaleYN.Trim().Length == 0)
					_settingsMsgAdvancedMsgString.ImageUseGrayScaleYN = "Y";
				if(_settingsMsgAdvancedMsgString.ImageSaveQuality.Trim().Length == 0)
					_settingsMsgAdvancedMsgString.ImageSaveQuality = "40";
				if(_settingsMsgAdvancedMsgString.ImageSizeToGrayScale.Trim().Length == 0)
					_settingsMsgAdvancedMsgString.ImageSizeToGrayScale = "25000";
				
			}
			catch(Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings",
					"GetAdvancedMessageSettings - Exception",
					ex.ToString(),
					TraceLevel.Error));
			}
			finally
			{
				if(_settingsMsgAdvancedMsgString != null)
					_settingsMsgAdvancedMsgString.Dispose();
				if(_settingsDALC != null)
					_settingsDALC.Dispose();
				if(_settings != null)
					_settings.Dispose();
			}
			
		}
		/// <summary>
		/// Reads the "MsgADVSvr" record, or applies the server defaults when it is blank. With the
		/// defaults, the intervals come out as min 5, max 600, timer 50, check 100 and socket
		/// timeout 2.
		/// </summary>
		private void GetAdvancedServerSettings(string msgServerID)
		{
			string SettingString = string.Empty;
			
			_settingsMsgAdvancedServerString = new SettingsMsgAdvancedServerString();
			_settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), " ", true, BtrFileMode.AccessNormal, -1, " ");
			_settings = new Settings();
			try
			{
				if(_settingsDALC!=null)
				{
					_settings.tClearRec();
					_settings.SettingID		= "MsgADVSvr";
					_settings.System		= "MSG" ;
					_settings.UserID		= "#AGENCY";
					_settings.AgencyCode	= "";
					_settings.SeqOrCode		= msgServerID;
					
					if(_settingsDALC.Get(ref _settings, 0)) 
					{
						SettingString = _settings.VarPortion;
					}
				}
				
				if(SettingString.Trim().Length > 0)
				{
					_settingsMsgAdvancedServerString.tRecBuffer = SettingString;
				}
				else
				{
					_settingsMsgAdvancedServerString.tRecBuffer = "";
					SetDefaultsMSGAdvServer(_settingsMsgAdvancedServerString);
				}
				// A blank or non-numeric field makes Convert.ToInt32 throw. The error is logged,
				// and the assignments after it keep their earlier values.
				_MinInterval = Convert.ToInt32( _settingsMsgAdvancedServerString.RetryClientInterval );
				_MaxInterval = Convert.ToInt32( _settingsMsgAdvancedServerString.IntervalToExpireMsg );
				_TimerInterval = Convert.ToInt32( _settingsMsgAdvancedServerString.PollingInterval );
				_SecondsToCheck = Convert.ToInt32( _settingsMsgAdvancedServerString.CheckWinsockIntervals );
				_WsckTimeOut = Convert.ToInt32( _settingsMsgAdvancedServerString.WinSockTimeOut );
			}
			catch(Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings",
					"GetAdvancedServerSettings - Exception",
					ex.ToString(),
					TraceLevel.Error));
			}
			finally
			{
				if(_settingsMsgAdvancedServerString != null)
					_settingsMsgAdvancedServerString.Dispose();
				if(_settingsDALC != null)
					_settingsDALC.Dispose();
				if(_settings != null)
					_settings.Dispose();
			}
		}
		/// <summary>
		/// Reads the "MsgADVCli" record, or applies the client defaults when it is blank. With the
		/// defaults, the results are connection wait 1800, send timeout 1200, socket timeout 2 and
		/// heartbeat 0.
		/// </summary>
		private void GetAdvancedClientSettings(string msgServerID)
		{
			string SettingString = string.Empty;
			
			_settingsMsgAdvancedClientString = new SettingsMsgAdvancedClientString();
			_settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), " ", true, BtrFileMode.AccessNormal, -1, " ");
			_settings = new Settings();
			try
			{
				if(_settingsDALC!=null)
				{
					_settings.tClearRec();
					_settings.SettingID		= "MsgADVCli";
					_settings.System		= "MSG" ;
					_settings.UserID		= "#AGENCY";
					_settings.AgencyCode	= "";
					_settings.SeqOrCode		= msgServerID;
					
					if(_settingsDALC.Get(ref _settings, 0)) 
					{
						SettingString = _settings.VarPortion;
					}
				}
				
				if(SettingString.Trim().Length > 0)
				{
					_settingsMsgAdvancedClientString.tRecBuffer = SettingString;
				}
				else
				{
					_settingsMsgAdvancedClientString.tRecBuffer = "";
					SetDefaultsMSGAdvClient(_settingsMsgAdvancedClientString);
				}
				// As in the server loader, one unparsable field stops the remaining conversions,
				// and the exception is logged below.
				_InitConnectionWait = Convert.ToInt32(_settingsMsgAdvancedClientString.InitConnectionTimeOut );
				_SendTimeOut = Convert.ToInt32(_settingsMsgAdvancedClientString.SendMsgTimeOut );
				_WinSockTimeOut = Convert.ToInt32(_settingsMsgAdvancedClientString.WinsockTimeOut );
				_UseHeartBeat = Convert.ToInt32 (_settingsMsgAdvancedClientString.HeartBeatInterval);
				if(_settingsMsgAdvancedClientString.NumMissedHeartBeat.Trim().Length == 0)
					_settingsMsgAdvancedClientString.NumMissedHeartBeat = "1";
				if(_settingsMsgAdvancedClientString.SyncEMSTablesYN.Trim().Length == 0)
					_settingsMsgAdvancedClientString.SyncEMSTablesYN = "Y";
				if(_settingsMsgAdvancedClientString.SyncXATablesYN.Trim().Length == 0)
					_settingsMsgAdvancedClientString.SyncXATablesYN = "Y";
				if(_settingsMsgAdvancedClientString.SyncSitesFromMPSYN.Trim().Length == 0)
					_settingsMsgAdvancedClientString.SyncSitesFromMPSYN = "N";
				if(_settingsMsgAdvancedClientString.SyncSitesFromRMSYN.Trim().Length == 0)
					_settingsMsgAdvancedClientString.SyncSitesFromRMSYN = "N";
				if(_settingsMsgAdvancedClientString.SyncPoliciesRMSYN.Trim().Length == 0)
					_settingsMsgAdvancedClientString.SyncPoliciesRMSYN = "N";
				if(_settingsMsgAdvancedClientString.SyncPoliciesFMSYN.Trim().Length == 0)
					_settingsMsgAdvancedClientString.SyncPoliciesFMSYN = "N";
				if(_settingsMsgAdvancedClientString.SyncPoliciesEMSYN.Trim().Length == 0)
					_settingsMsgAdvancedClientString.SyncPoliciesEMSYN = "N";
				if(_settingsMsgAdvancedClientString.SyncMailGroupYN.Trim().Length == 0)
					_settingsMsgAdvancedClientString.SyncMailGroupYN = "N";
				if(_settingsMsgAdvancedClientString.CaseExpireInterval.Trim().Length == 0)
					_settingsMsgAdvancedClientString.CaseExpireInterval = "10";
			}
			catch(Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings",
					"GetAdvancedClientSettings - Exception",
					ex.ToString(),
					TraceLevel.Error));
			}
			finally
			{
				if(_settingsMsgAdvancedClientString != null)
					_settingsMsgAdvancedClientString.Dispose();
				if(_settingsDALC != null)
					_settingsDALC.Dispose();
				if(_settings != null)
					_settings.Dispose();
            }

        }
		/// <summary>
		/// Scans slots 1 to _MsgMaxStateInterfaces and creates the first named semaphore that does
		/// not yet exist, with count 99 of 99. For example, with a limit of 3 and slots 1 and 2
		/// taken, slot 3 is created and _ModuleID becomes 3. It returns false when every slot is
		/// taken or the limit is 0, and then the earlier handle and ID stay.
		/// </summary>
		private bool CreateSemaphore()
		{
			bool functionReturn = false;
			try
			{
				string SemaphoreName = string.Empty;
				IntPtr hSemaphore = (IntPtr)0;
				IntPtr pSD = (IntPtr)0;
				IntPtr Null_hSemaphore = (IntPtr)0;
				uint SEMAPHORE_ALL_ACCESS = 0x1F0003;
				SECURITY_ATTRIBUTES sa = new SECURITY_ATTRIBUTES();
				
				sa.nLength = 0;
				sa.lpSecurityDescriptor = pSD;
				sa.bInheritHandle = 0;
				
				
				// The registration number in the semaphore name comes from the department's
				// registration string through this helper.
				ZalveroRegStringHelper ZalveroRegString = new ZalveroRegStringHelper(_quasaLin.Depart.ZALVERORegString);
				
				for(int i=1; i<= _MsgMaxStateInterfaces; i++)
				{
					// Two-digit slot, then server ID, then registration number; for example, slot
					// 3 with server "S1" and number "123" gives "STI03S1123".
					SemaphoreName = string.Format( "STI{0:00}{1}{2}",i,_MsgIntWKSServerID,ZalveroRegString.ZALVERORegNum);
					int bInheritHandle = 0;
					// No semaphore of this name could be opened, and that is how a free slot is found.
					// (The managed Semaphore makes the same kernel32 calls on Windows; under Mono named semaphores are seen within the process only.)
					System.Threading.Semaphore semaphore;
					if (!System.Threading.Semaphore.TryOpenExisting(SemaphoreName, out semaphore))
					{
						semaphore = new System.Threading.Semaphore(99, 99, SemaphoreName);
						// The old handle is released only after the new semaphore exists, so this
						// instance holds at most one slot afterward.
						if (_moduleSemaphoreHandle != null)
						{
							_moduleSemaphoreHandle.Dispose();
						}
						_moduleSemaphoreHandle = semaphore;
						GC.SuppressFinalize(semaphore.SafeWaitHandle);	// Like a Win32 handle, it stays open until closed here or the process exits.
						// Exports the raw handle; it stays valid only as long as
						// _moduleSemaphoreHandle is open.
						_ModuleSemaphore = semaphore.SafeWaitHandle.DangerousGetHandle();
						_ModuleID = i;
						functionReturn = true;
						break;
					}
					else
					{
						// An existing semaphore was opened only to test the name. Disposing it
						// drops this process's extra reference and leaves the other holder's slot
						// alone.
						semaphore.Dispose();
					}
				}
			}
			catch(Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings",
					"CreateSemaphore - Exception",
					ex.ToString(),
					TraceLevel.Error));
				functionReturn = false;
			}
			
			return functionReturn;
		}
		/// <summary>
		/// Uses the same lookup pattern as the other loaders, but passes "ZALVERO" as the second
		/// DALC argument instead of a blank. A blank record just leaves the parser empty, with no
		/// defaults applied.
		/// </summary>
		private void GetMessageIntModSettings(string msgServerID)
		{
			string SettingString = string.Empty;
			
			_settingsMsgIntModulesString = new SettingsMsgIntModulesString();
			_settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), "ZALVERO", true, BtrFileMode.AccessNormal, -1, " ");
			_settings = new Settings();
			try
			{
				if(_settingsDALC!=null)
				{
					_settings.tClearRec();
					_settings.SettingID		= "MsgADVCli";
					_settings.System		= "MSG" ;
					_settings.UserID		= "#AGENCY";
					_settings.AgencyCode	= "";
					_settings.SeqOrCode		= msgServerID;
					
					if(_settingsDALC.Get(ref _settings, 0)) 
					{
						SettingString = _settings.VarPortion;
					}
				}
				
				if(SettingString.Trim().Length > 0)
				{
					_settingsMsgIntModulesString.tRecBuffer = SettingString;
				}
				else
				{
					_settingsMsgIntModulesString.tRecBuffer = "";
				}
			}
			catch(Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings",
					"GetMessageIntModSettings - Exception",
					ex.ToString(),
					TraceLevel.Error));
			}
			finally
			{
				if(_settingsMsgIntModulesString != null)
					_settingsMsgIntModulesString.Dispose();
				if(_settingsDALC != null)
					_settingsDALC.Dispose();
				if(_settings != null)
					_settings.Dispose();
			}
		}
		
		/// <summary>
		/// Concatenates department fields into the routing agency string; the first branch whose
		/// condition holds wins. Fire fields are State, FDID and RespJur, falling back to State and
		/// City. EMS fields are AgencyState, AgencyCode and DefaultJur, falling back to AgencyState
		/// and AgencyName. For example, State "PA", FDID "12345" and a blank RespJur give
		/// "PA12345". Errors give an empty string.
		/// </summary>
		private string GetRoutingAgency()
		{
			string functionReturn = string.Empty;
			bool FMSPresent = false;
			bool EMSPresent = false;
			bool RMSPresent = false;
			try
			{
				//	Setup Local String Builder
				StringBuilder SourceAgency = new StringBuilder();
				
				//	Get Current System
				string currentZalveroSystem = _quasaLin.CurrentSystem.ToString().ToUpper() ;
				
				//	Get Presence of Systems
				FMSPresent = new QuaveVik.Zalvero.Common.SystemInformation(ZalveroSystem.FMS, _quasaLin).Installed;
				EMSPresent = new QuaveVik.Zalvero.Common.SystemInformation(ZalveroSystem.EMS, _quasaLin).Installed;
				RMSPresent = new QuaveVik.Zalvero.Common.SystemInformation(ZalveroSystem.RMS, _quasaLin).Installed;
				
				//	Create Source Agency
				if((_quasaLin.Depart.DispatchFireYN == "O") || ((currentZalveroSystem == "FMS") && !(FMSPresent)))
				{
					SourceAgency.Append(_quasaLin.FDepart.State);
					SourceAgency.Append(_quasaLin.FDepart.FDID);
					SourceAgency.Append(_quasaLin.FDepart.RespJur);
					// The fallback is appended only when the first three fields together are
					// whitespace; any such whitespace stays in front of it.
					if (string.IsNullOrEmpty(SourceAgency.ToString().Trim()))
					{
						SourceAgency.Append(_quasaLin.FDepart.State);
						SourceAgency.Append(_quasaLin.FDepart.City);
					}
				}
				else if((_quasaLin.Depart.CentralFireDBYN == "Y") && (currentZalveroSystem == "FMS"))
				{
					SourceAgency.Append(_quasaLin.FDepart.State);
					SourceAgency.Append(_quasaLin.FDepart.FDID);
					SourceAgency.Append(_quasaLin.FDepart.RespJur);
					if (string.IsNullOrEmpty(SourceAgency.ToString().Trim()))
					{
						SourceAgency.Append(_quasaLin.FDepart.State);
						SourceAgency.Append(_quasaLin.FDepart.City);
					}
				}
				else if((_quasaLin.Depart.CentralEmsDbYN == "Y") && (currentZalveroSystem == "EMS"))
				{
					SourceAgency.Append(_quasaLin.EDepart.AgencyState);
					SourceAgency.Append(_quasaLin.EDepart.AgencyCode);
					SourceAgency.Append(_quasaLin.EDepart.DefaultJur);
					if (string.IsNullOrEmpty(SourceAgency.ToString().Trim()))
					{
						SourceAgency.Append(_quasaLin.EDepart.AgencyState);
						SourceAgency.Append(_quasaLin.EDepart.AgencyName);
					}
				}
				else if((!(FMSPresent)) && (currentZalveroSystem == "EMS") && (EMSPresent))
				{
					SourceAgency.Append(_quasaLin.FDepart.State);
					SourceAgency.Append(_quasaLin.FDepart.FDID);
					SourceAgency.Append(_quasaLin.FDepart.RespJur);
					if (string.IsNullOrEmpty(SourceAgency.ToString().Trim()))
					{
						SourceAgency.Append(_quasaLin.FDepart.State);
						SourceAgency.Append(_quasaLin.FDepart.City);
					}
				}
				else if((!(FMSPresent)) && (currentZalveroSystem == "EMS") && (!(EMSPresent)))
				{
					SourceAgency.Append(_quasaLin.EDepart.AgencyState);
					SourceAgency.Append(_quasaLin.EDepart.AgencyCode);
					SourceAgency.Append(_quasaLin.EDepart.DefaultJur);
					if (string.IsNullOrEmpty(SourceAgency.ToString().Trim()))
					{
						SourceAgency.Append(_quasaLin.EDepart.AgencyState);
						SourceAgency.Append(_quasaLin.EDepart.AgencyName);
					}
				}
				else
				{
					// Every other case joins the general department's ORI, CoveringJur, Troop and
					// Barracks, with no fallback.
					SourceAgency.Append(_quasaLin.Depart.ORI);
					SourceAgency.Append(_quasaLin.Depart.CoveringJur);
					SourceAgency.Append(_quasaLin.Depart.Troop);
					SourceAgency.Append(_quasaLin.Depart.Barracks);
				}
				
				//	Return String
				functionReturn = SourceAgency.ToString();
			}
			catch(Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings",
					"GetRoutingAgency - Exception",
					ex.ToString(),
					TraceLevel.Error));
				
				functionReturn = string.Empty;
			}
			
			return functionReturn;
		}
		/// <summary>
		/// Default message format applied when the "MsgADVMsg" record is blank. The start delimiter
		/// is character code 2 followed by "ZALVERO", the end delimiter is "CMI" followed by
		/// character code 3, and fields are separated by "|". Encryption and compression are both
		/// "Y", so those flags turn on.
		/// </summary>
		private void SetAdvancedMessageSettingDefaults(SettingsMsgAdvancedMsgString settingsMsgAdvancedMsgString)
		{
			try
			{
				if(settingsMsgAdvancedMsgString != null)
				{
					settingsMsgAdvancedMsgString.StartDelimiter = Convert.ToChar(0x2).ToString() + "ZALVERO";
					settingsMsgAdvancedMsgString.EndDelimiter = "CMI" + Convert.ToChar(0x3).ToString();
					settingsMsgAdvancedMsgString.FieldDelimiter = "|";
					settingsMsgAdvancedMsgString.ImageSizeToGrayScale = "25000";
					settingsMsgAdvancedMsgString.UseCompressionYN = "Y";
					settingsMsgAdvancedMsgString.UseEncryptionYN = "Y";
					settingsMsgAdvancedMsgString.EncryptionType = "2";
					settingsMsgAdvancedMsgString.MaxMessageSize = "100000";
					settingsMsgAdvancedMsgString.ImageUseGrayScaleYN = "Y";
					settingsMsgAdvancedMsgString.ImageSaveQuality = "40";
				}
			}
			catch(Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings",
					"SetAdvancedMessageSettingDefaults - Exception",
					ex.ToString(),
					TraceLevel.Error));
			}
		}
		/// <summary>
		/// Default server timings applied when the "MsgADVSvr" record is blank. They are stored as
		/// strings, because GetAdvancedServerSettings converts them afterward.
		/// </summary>
		private void SetDefaultsMSGAdvServer(SettingsMsgAdvancedServerString settingsMsgAdvancedServerString)
		{
			try
			{
				if(settingsMsgAdvancedServerString != null)
				{
					settingsMsgAdvancedServerString.CheckWinsockIntervals = "100";
					settingsMsgAdvancedServerString.IntervalToExpireMsg = "600";
					settingsMsgAdvancedServerString.PollingInterval = "50";
					settingsMsgAdvancedServerString.RetryClientInterval = "5";
					settingsMsgAdvancedServerString.WinSockTimeOut = "2";
					
					// A cross-agency department in state "MA" gets the hub port range limited to
					// 7860 to 7873; all others get no limit and blank bounds.
					if((_quasaLin.Depart.XAgencyYN == "Y")&&( _quasaLin.Depart.State == "MA"))
					{
						settingsMsgAdvancedServerString.LimitHubPortRangeYN = "Y";
						settingsMsgAdvancedServerString.HubPortStartNum = "7860";
						settingsMsgAdvancedServerString.HubPortEndNum = "7873";
					}
					else
					{
						settingsMsgAdvancedServerString.LimitHubPortRangeYN = "N";
						settingsMsgAdvancedServerString.HubPortStartNum = "";
						settingsMsgAdvancedServerString.HubPortEndNum = "";
					}
					settingsMsgAdvancedServerString.EchoHubHeartBeatYN = "N";
					settingsMsgAdvancedServerString.HubEncryptionType = "";
					settingsMsgAdvancedServerString.HubMissedHeartBeat = "";
					settingsMsgAdvancedServerString.UseCompressionYN = "N";
					settingsMsgAdvancedServerString.UseEncryptionYN = "N";
					settingsMsgAdvancedServerString.HeartBeatInterval = "";
				}
			}
			catch(Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings",
					"SetDefaultsMSGAdvServer - Exception",
					ex.ToString(),
					TraceLevel.Error));
			}
		}
		/// <summary>
		/// Default client timings and table-sync flags applied when the "MsgADVCli" record is
		/// blank. The four values GetAdvancedClientSettings reads are set here as numeric strings
		/// so that they convert.
		/// </summary>
		private void SetDefaultsMSGAdvClient(SettingsMsgAdvancedClientString settingsMsgAdvancedClientString)
		{
			try
			{
				if(settingsMsgAdvancedClientString != null)
				{
					settingsMsgAdvancedClientString.InitConnectionTimeOut = "1800";
					settingsMsgAdvancedClientString.SendMsgTimeOut = "1200";
					settingsMsgAdvancedClientString.WinsockTimeOut = "2";
					settingsMsgAdvancedClientString.BetweenFileInterval = "15";
					settingsMsgAdvancedClientString.FilePollInterval = "5";
					settingsMsgAdvancedClientString.ReconnectTimeOut = "5";
					settingsMsgAdvancedClientString.SyncCMNTablesYN = "Y";
					settingsMsgAdvancedClientString.SyncFMSTablesYN = "Y";
					settingsMsgAdvancedClientString.SyncINVTablesYN = "Y";
					settingsMsgAdvancedClientString.SyncMPSTablesYN = "Y";
					settingsMsgAdvancedClientString.SyncRMSTablesYN = "Y";
					settingsMsgAdvancedClientString.SyncEMSTablesYN = "Y";
					settingsMsgAdvancedClientString.SyncXATablesYN = "Y";
					settingsMsgAdvancedClientString.EchoHeartBeatYN = "N";
					settingsMsgAdvancedClientString.HeartBeatInterval = "0";
					settingsMsgAdvancedClientString.NumMissedHeartBeat = "1";
					
					// In state "MA", mobile ports are limited to 7850 to 7873; LAN ports are never
					// limited by these defaults.
					if( _quasaLin.Depart.State == "MA" )
					{
						settingsMsgAdvancedClientString.LimitMobilePortsYN = "Y";
						settingsMsgAdvancedClientString.LimitLanPortsYN = "N";
						settingsMsgAdvancedClientString.MobileStartPort = "7850";
						settingsMsgAdvancedClientString.MobileEndPort = "7873";
					}
					else
					{
						settingsMsgAdvancedClientString.LimitMobilePortsYN = "N";
						settingsMsgAdvancedClientString.LimitLanPortsYN = "N";
					}
					settingsMsgAdvancedClientString.SyncSitesFromMPSYN = "N";
					settingsMsgAdvancedClientString.SyncSitesFromRMSYN = "N";
					settingsMsgAdvancedClientString.SyncPoliciesRMSYN = "N";
					settingsMsgAdvancedClientString.SyncPoliciesFMSYN = "N";
					settingsMsgAdvancedClientString.SyncPoliciesEMSYN = "N";
					settingsMsgAdvancedClientString.SyncMailGroupYN = "N";
					settingsMsgAdvancedClientString.CaseExpireInterval = "10";
					
				}
			}
			catch(Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings",
					"SetDefaultsMSGAdvClient - Exception",
					ex.ToString(),
					TraceLevel.Error));
			}
		}
		
#endregion	//	Load and Convert Settings




	}
}
