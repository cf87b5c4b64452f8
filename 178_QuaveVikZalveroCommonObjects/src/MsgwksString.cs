/*
 * Holds one MSGWKS record as 38 string properties and converts it to and from a single
 * fixed-layout string. Reading tRecBuffer walks field indexes 0–37 through tFieldName,
 * tGetFieldValue and tFieldLength, pads each fixed field to its width, appends VarPortion unpadded
 * and hands the text to GetRecord. Writing tRecBuffer resets a cursor with PrepGetField and lets
 * GetField cut the text field by field into tSetFieldValue. The index tables and the two index
 * switches must agree on order, because building and parsing depend only on field position.
 * AutoTrimFields decides whether stored values are trimmed or padded to width, and changing it
 * re-parses the current record.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// A representation of the MSGWKS fixed-length record layout as a C#-native object.
	/// </summary>
	[Serializable()]
	public class MsgwksString : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Set by Dispose(bool) on first disposal.
		/// </summary>
		bool _disposed = false;

		/// <summary>
		/// False by default, so values set through the properties are padded to their field widths.
		/// </summary>
		bool _autoTrimFields = false;

		/// <summary>
		/// gets or sets whether to automatically trim the fields.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Round-trips the record after the flag changes: the getter pads every fixed field
				// to its width, and the setter parses it back through the property setters, which
				// now trim or pad under the new mode. Example: with trimming off, WorkstationID
				// holds "ABC" plus 12 spaces; switching trimming on leaves "ABC". The flag must be
				// stored first, or the re-parse would use the old mode.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Width of the fixed part, which ends where Filler does: Filler starts at 260 and is 53
		/// wide, giving 313. GetRecord pads a shorter build up to this length.
		/// </summary>
		short _fixedRecordLength = 313;
		/// <summary>
		/// Fields are indexed 0 to 37, with VarPortion last at 37; tRecBuffer loops from 0 to
		/// tFieldCount - 1.
		/// </summary>
		int _fieldCount = 38;

		/// <summary>
		/// Get a count of total fields
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// Get the fixed record length
		/// </summary>
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}
 
		/// <summary>
		/// Get or Set the record buffer
		/// </summary>
		public string tRecBuffer
		{
			// Builds the record in _recordToBuild in field order. Each setter keeps a fixed field
			// at most its width, and PadRight raises it to exactly that width, so the fixed part
			// comes out 313 characters long. VarPortion follows unchanged, making the result 313
			// plus the VarPortion length.
			get
			{
				PrepAddToRecord();

				for (short a = 0; a <= tFieldCount-1; a++)
				{
					// Only the field named VarPortion skips padding; the choice is made by name,
					// so renaming it in tFieldName would pad it to its 16071-character table
					// width.
					if (tFieldName(a) != "VarPortion")
						AddToRecord(tGetFieldValue(a).PadRight(tFieldLength(a)), -1);
					else if (tFieldName(a) == "VarPortion")
						AddToRecord(tGetFieldValue(a), -1);
				}

				// GetRecord only pads up to tFixedRecLen and never cuts, so a long VarPortion
				// stays whole.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Parses value by position: fixed fields are cut at their widths, and VarPortion
				// takes whatever is left after offset 313. Example: a 320-character record gives
				// VarPortion its last 7 characters; a record of exactly 313 characters leaves
				// VarPortion empty.
				PrepGetField(value);

				for (short a = 0; a <= tFieldCount-1; a++)
				{
					// A record too short for a field yields an empty string for that field and
					// every later one. Each empty value then goes through its property setter and
					// becomes spaces of the field width when AutoTrimFields is off.
					if (tFieldName(a) != "VarPortion")
						tSetFieldValue(a, GetField(tFieldLength(a)));
					else if (tFieldName(a) == "VarPortion")
						tSetFieldValue(a, GetField(-1));
				}
			}
		}

		/// <summary>
		/// Each backing field starts empty rather than padded. A fresh record's getters therefore
		/// return empty strings until a value or tRecBuffer is set, while tRecBuffer still emits
		/// spaces for those fields.
		/// </summary>
		private string _wKSConnectType = string.Empty;

		/// <summary>
		/// Gets or sets WKSConnectType
		/// </summary>
		public string WKSConnectType
		{
			get { return _wKSConnectType; }
			set
			{
				// Every fixed-field setter follows this pattern: a value longer than the width is
				// cut to its first characters and stored untrimmed, even with AutoTrimFields on;
				// anything else goes through GetAutoTrimmedField. A null value throws at
				// value.Length.
				if (value.Length > 1)
					_wKSConnectType = value.Substring(0, 1);
				else
					_wKSConnectType = GetAutoTrimmedField(value, 1);
			}
		}

		private string _workstationID = string.Empty;

		/// <summary>
		/// Gets or sets WorkstationID
		/// </summary>
		public string WorkstationID
		{
			get { return _workstationID; }
			set
			{
				// Example for width 15: "WS-0001" becomes "WS-0001" plus 8 spaces with trimming
				// off, or stays "WS-0001" with it on; a 20-character value keeps only its first 15
				// characters.
				if (value.Length > 15)
					_workstationID = value.Substring(0, 15);
				else
					_workstationID = GetAutoTrimmedField(value, 15);
			}
		}

		private string _msgSvrIDRef = string.Empty;

		/// <summary>
		/// Gets or sets MsgSvrIDRef
		/// </summary>
		public string MsgSvrIDRef
		{
			get { return _msgSvrIDRef; }
			set
			{
				if (value.Length > 10)
					_msgSvrIDRef = value.Substring(0, 10);
				else
					_msgSvrIDRef = GetAutoTrimmedField(value, 10);
			}
		}

		private string _unitIDRef = string.Empty;

		/// <summary>
		/// Gets or sets UnitIDRef
		/// </summary>
		public string UnitIDRef
		{
			get { return _unitIDRef; }
			set
			{
				if (value.Length > 7)
					_unitIDRef = value.Substring(0, 7);
				else
					_unitIDRef = GetAutoTrimmedField(value, 7);
			}
		}

		private string _workstationDesc = string.Empty;

		/// <summary>
		/// Gets or sets WorkstationDesc
		/// </summary>
		public string WorkstationDesc
		{
			get { return _workstationDesc; }
			set
			{
				if (value.Length > 50)
					_workstationDesc = value.Substring(0, 50);
				else
					_workstationDesc = GetAutoTrimmedField(value, 50);
			}
		}

		private string _iPAddress = string.Empty;

		/// <summary>
		/// Gets or sets IPAddress
		/// </summary>
		public string IPAddress
		{
			get { return _iPAddress; }
			set
			{
				if (value.Length > 15)
					_iPAddress = value.Substring(0, 15);
				else
					_iPAddress = GetAutoTrimmedField(value, 15);
			}
		}

		private string _assignedORI = string.Empty;

		/// <summary>
		/// Gets or sets AssignedORI
		/// </summary>
		public string AssignedORI
		{
			get { return _assignedORI; }
			set
			{
				if (value.Length > 20)
					_assignedORI = value.Substring(0, 20);
				else
					_assignedORI = GetAutoTrimmedField(value, 20);
			}
		}

		private string _routingAgency = string.Empty;

		/// <summary>
		/// Gets or sets RoutingAgency
		/// </summary>
		public string RoutingAgency
		{
			get { return _routingAgency; }
			set
			{
				if (value.Length > 20)
					_routingAgency = value.Substring(0, 20);
				else
					_routingAgency = GetAutoTrimmedField(value, 20);
			}
		}

		private string _runMOBILEYN = string.Empty;

		/// <summary>
		/// Gets or sets RunMOBILEYN
		/// </summary>
		public string RunMOBILEYN
		{
			get { return _runMOBILEYN; }
			set
			{
				if (value.Length > 1)
					_runMOBILEYN = value.Substring(0, 1);
				else
					_runMOBILEYN = GetAutoTrimmedField(value, 1);
			}
		}

		private string _runServerYN = string.Empty;

		/// <summary>
		/// Gets or sets RunServerYN
		/// </summary>
		public string RunServerYN
		{
			get { return _runServerYN; }
			set
			{
				if (value.Length > 1)
					_runServerYN = value.Substring(0, 1);
				else
					_runServerYN = GetAutoTrimmedField(value, 1);
			}
		}

		private string _numRMSINT = string.Empty;

		/// <summary>
		/// Gets or sets NumRMSINT
		/// </summary>
		public string NumRMSINT
		{
			get { return _numRMSINT; }
			set
			{
				if (value.Length > 2)
					_numRMSINT = value.Substring(0, 2);
				else
					_numRMSINT = GetAutoTrimmedField(value, 2);
			}
		}

		private string _numMPSINT = string.Empty;

		/// <summary>
		/// Gets or sets NumMPSINT
		/// </summary>
		public string NumMPSINT
		{
			get { return _numMPSINT; }
			set
			{
				if (value.Length > 2)
					_numMPSINT = value.Substring(0, 2);
				else
					_numMPSINT = GetAutoTrimmedField(value, 2);
			}
		}

		private string _numINVInt = string.Empty;

		/// <summary>
		/// Gets or sets NumINVInt
		/// </summary>
		public string NumINVInt
		{
			get { return _numINVInt; }
			set
			{
				if (value.Length > 2)
					_numINVInt = value.Substring(0, 2);
				else
					_numINVInt = GetAutoTrimmedField(value, 2);
			}
		}

		private string _numFMSINT = string.Empty;

		/// <summary>
		/// Gets or sets NumFMSINT
		/// </summary>
		public string NumFMSINT
		{
			get { return _numFMSINT; }
			set
			{
				if (value.Length > 2)
					_numFMSINT = value.Substring(0, 2);
				else
					_numFMSINT = GetAutoTrimmedField(value, 2);
			}
		}

		private string _numStateIntMod = string.Empty;

		/// <summary>
		/// Gets or sets NumStateIntMod
		/// </summary>
		public string NumStateIntMod
		{
			get { return _numStateIntMod; }
			set
			{
				if (value.Length > 2)
					_numStateIntMod = value.Substring(0, 2);
				else
					_numStateIntMod = GetAutoTrimmedField(value, 2);
			}
		}

		private string _runRMSSystemYN = string.Empty;

		/// <summary>
		/// Gets or sets RunRMSSystemYN
		/// </summary>
		public string RunRMSSystemYN
		{
			get { return _runRMSSystemYN; }
			set
			{
				if (value.Length > 1)
					_runRMSSystemYN = value.Substring(0, 1);
				else
					_runRMSSystemYN = GetAutoTrimmedField(value, 1);
			}
		}

		private string _runMPSSystemYN = string.Empty;

		/// <summary>
		/// Gets or sets RunMPSSystemYN
		/// </summary>
		public string RunMPSSystemYN
		{
			get { return _runMPSSystemYN; }
			set
			{
				if (value.Length > 1)
					_runMPSSystemYN = value.Substring(0, 1);
				else
					_runMPSSystemYN = GetAutoTrimmedField(value, 1);
			}
		}

		private string _runINVSystemYN = string.Empty;

		/// <summary>
		/// Gets or sets RunINVSystemYN
		/// </summary>
		public string RunINVSystemYN
		{
			get { return _runINVSystemYN; }
			set
			{
				if (value.Length > 1)
					_runINVSystemYN = value.Substring(0, 1);
				else
					_runINVSystemYN = GetAutoTrimmedField(value, 1);
			}
		}

		private string _runFMSSystemYN = string.Empty;

		/// <summary>
		/// Gets or sets RunFMSSystemYN
		/// </summary>
		public string RunFMSSystemYN
		{
			get { return _runFMSSystemYN; }
			set
			{
				if (value.Length > 1)
					_runFMSSystemYN = value.Substring(0, 1);
				else
					_runFMSSystemYN = GetAutoTrimmedField(value, 1);
			}
		}

		private string _deviceIP = string.Empty;

		/// <summary>
		/// Gets or sets DeviceIP
		/// </summary>
		public string DeviceIP
		{
			get { return _deviceIP; }
			set
			{
				if (value.Length > 15)
					_deviceIP = value.Substring(0, 15);
				else
					_deviceIP = GetAutoTrimmedField(value, 15);
			}
		}

		private string _termID = string.Empty;

		/// <summary>
		/// Gets or sets TermID
		/// </summary>
		public string TermID
		{
			get { return _termID; }
			set
			{
				if (value.Length > 15)
					_termID = value.Substring(0, 15);
				else
					_termID = GetAutoTrimmedField(value, 15);
			}
		}

		private string _lUNumber = string.Empty;

		/// <summary>
		/// Gets or sets LUNumber
		/// </summary>
		public string LUNumber
		{
			get { return _lUNumber; }
			set
			{
				if (value.Length > 10)
					_lUNumber = value.Substring(0, 10);
				else
					_lUNumber = GetAutoTrimmedField(value, 10);
			}
		}

		private string _modifiedDate = string.Empty;

		/// <summary>
		/// Gets or sets ModifiedDate
		/// </summary>
		public string ModifiedDate
		{
			get { return _modifiedDate; }
			set
			{
				if (value.Length > 8)
					_modifiedDate = value.Substring(0, 8);
				else
					_modifiedDate = GetAutoTrimmedField(value, 8);
			}
		}

		private string _modifiedTime = string.Empty;

		/// <summary>
		/// Gets or sets ModifiedTime
		/// </summary>
		public string ModifiedTime
		{
			get { return _modifiedTime; }
			set
			{
				if (value.Length > 4)
					_modifiedTime = value.Substring(0, 4);
				else
					_modifiedTime = GetAutoTrimmedField(value, 4);
			}
		}

		private string _modifiedID = string.Empty;

		/// <summary>
		/// Gets or sets ModifiedID
		/// </summary>
		public string ModifiedID
		{
			get { return _modifiedID; }
			set
			{
				if (value.Length > 7)
					_modifiedID = value.Substring(0, 7);
				else
					_modifiedID = GetAutoTrimmedField(value, 7);
			}
		}

		private string _useDynamicIPYN = string.Empty;

		/// <summary>
		/// Gets or sets UseDynamicIPYN
		/// </summary>
		public string UseDynamicIPYN
		{
			get { return _useDynamicIPYN; }
			set
			{
				if (value.Length > 1)
					_useDynamicIPYN = value.Substring(0, 1);
				else
					_useDynamicIPYN = GetAutoTrimmedField(value, 1);
			}
		}

		private string _useDialUpYN = string.Empty;

		/// <summary>
		/// Gets or sets UseDialUpYN
		/// </summary>
		public string UseDialUpYN
		{
			get { return _useDialUpYN; }
			set
			{
				if (value.Length > 1)
					_useDialUpYN = value.Substring(0, 1);
				else
					_useDialUpYN = GetAutoTrimmedField(value, 1);
			}
		}

		private string _useLANIP = string.Empty;

		/// <summary>
		/// Gets or sets UseLANIP
		/// </summary>
		public string UseLANIP
		{
			get { return _useLANIP; }
			set
			{
				if (value.Length > 1)
					_useLANIP = value.Substring(0, 1);
				else
					_useLANIP = GetAutoTrimmedField(value, 1);
			}
		}

		private string _startLanUnitYN = string.Empty;

		/// <summary>
		/// Gets or sets StartLanUnitYN
		/// </summary>
		public string StartLanUnitYN
		{
			get { return _startLanUnitYN; }
			set
			{
				if (value.Length > 1)
					_startLanUnitYN = value.Substring(0, 1);
				else
					_startLanUnitYN = GetAutoTrimmedField(value, 1);
			}
		}

		private string _mobileRecStatus = string.Empty;

		/// <summary>
		/// Gets or sets MobileRecStatus
		/// </summary>
		public string MobileRecStatus
		{
			get { return _mobileRecStatus; }
			set
			{
				if (value.Length > 1)
					_mobileRecStatus = value.Substring(0, 1);
				else
					_mobileRecStatus = GetAutoTrimmedField(value, 1);
			}
		}

		private string _apsConnectPort = string.Empty;

		/// <summary>
		/// Gets or sets ApsConnectPort
		/// </summary>
		public string ApsConnectPort
		{
			get { return _apsConnectPort; }
			set
			{
				if (value.Length > 5)
					_apsConnectPort = value.Substring(0, 5);
				else
					_apsConnectPort = GetAutoTrimmedField(value, 5);
			}
		}

		private string _apsListenPort = string.Empty;

		/// <summary>
		/// Gets or sets ApsListenPort
		/// </summary>
		public string ApsListenPort
		{
			get { return _apsListenPort; }
			set
			{
				if (value.Length > 5)
					_apsListenPort = value.Substring(0, 5);
				else
					_apsListenPort = GetAutoTrimmedField(value, 5);
			}
		}

		private string _stateLogonId = string.Empty;

		/// <summary>
		/// Gets or sets StateLogonId
		/// </summary>
		public string StateLogonId
		{
			get { return _stateLogonId; }
			set
			{
				if (value.Length > 10)
					_stateLogonId = value.Substring(0, 10);
				else
					_stateLogonId = GetAutoTrimmedField(value, 10);
			}
		}

		private string _statePassword = string.Empty;

		/// <summary>
		/// Gets or sets StatePassword
		/// </summary>
		public string StatePassword
		{
			get { return _statePassword; }
			set
			{
				if (value.Length > 10)
					_statePassword = value.Substring(0, 10);
				else
					_statePassword = GetAutoTrimmedField(value, 10);
			}
		}

		private string _numXAInt = string.Empty;

		/// <summary>
		/// Gets or sets NumXAInt
		/// </summary>
		public string NumXAInt
		{
			get { return _numXAInt; }
			set
			{
				if (value.Length > 2)
					_numXAInt = value.Substring(0, 2);
				else
					_numXAInt = GetAutoTrimmedField(value, 2);
			}
		}

		private string _msgSvrIDHubRef = string.Empty;

		/// <summary>
		/// Gets or sets MsgSvrIDHubRef
		/// </summary>
		public string MsgSvrIDHubRef
		{
			get { return _msgSvrIDHubRef; }
			set
			{
				if (value.Length > 10)
					_msgSvrIDHubRef = value.Substring(0, 10);
				else
					_msgSvrIDHubRef = GetAutoTrimmedField(value, 10);
			}
		}

		private string _filler = string.Empty;

		/// <summary>
		/// Gets or sets Filler
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set
			{
				// Filler is the last fixed field, 53 wide, ending the fixed part at offset 313.
				if (value.Length > 53)
					_filler = value.Substring(0, 53);
				else
					_filler = GetAutoTrimmedField(value, 53);
			}
		}

		private string _varPortion = string.Empty;

		/// <summary>
		/// Gets or sets VarPortion
		/// </summary>
		public string VarPortion
		{
			get { return _varPortion; }
			// VarPortion is stored exactly as given, with no width limit, trimming or padding, and
			// tRecBuffer appends it as is.
			set { _varPortion = value; }
		}

		/// <summary>
		/// Nothing is released; disposal only marks the object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Within this class _disposed is read only here, so other members keep working after
			// Dispose.
			if(!this._disposed)
			{
				this._disposed = true;
			}
		}

		/// <summary>
		/// Maps a field index to the property name tRecBuffer uses to spot VarPortion. The order
		/// must match tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return "WKSConnectType";
				case 1:
					return "WorkstationID";
				case 2:
					return "MsgSvrIDRef";
				case 3:
					return "UnitIDRef";
				case 4:
					return "WorkstationDesc";
				case 5:
					return "IPAddress";
				case 6:
					return "AssignedORI";
				case 7:
					return "RoutingAgency";
				case 8:
					return "RunMOBILEYN";
				case 9:
					return "RunServerYN";
				case 10:
					return "NumRMSINT";
				case 11:
					return "NumMPSINT";
				case 12:
					return "NumINVInt";
				case 13:
					return "NumFMSINT";
				case 14:
					return "NumStateIntMod";
				case 15:
					return "RunRMSSystemYN";
				case 16:
					return "RunMPSSystemYN";
				case 17:
					return "RunINVSystemYN";
				case 18:
					return "RunFMSSystemYN";
				case 19:
					return "DeviceIP";
				case 20:
					return "TermID";
				case 21:
					return "LUNumber";
				case 22:
					return "ModifiedDate";
				case 23:
					return "ModifiedTime";
				case 24:
					return "ModifiedID";
				case 25:
					return "UseDynamicIPYN";
				case 26:
					return "UseDialUpYN";
				case 27:
					return "UseLANIP";
				case 28:
					return "StartLanUnitYN";
				case 29:
					return "MobileRecStatus";
				case 30:
					return "ApsConnectPort";
				case 31:
					return "ApsListenPort";
				case 32:
					return "StateLogonId";
				case 33:
					return "StatePassword";
				case 34:
					return "NumXAInt";
				case 35:
					return "MsgSvrIDHubRef";
				case 36:
					return "Filler";
				case 37:
					return "VarPortion";
				default:
					// Unknown indexes return an empty string, which never equals "VarPortion".
					return string.Empty;
			}
		}

		/// <summary>
		/// Reverse of tFieldName. The switch matches names exactly and case-sensitively, and any
		/// other name, including null, gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "WKSConnectType":
					return 0;
				case "WorkstationID":
					return 1;
				case "MsgSvrIDRef":
					return 2;
				case "UnitIDRef":
					return 3;
				case "WorkstationDesc":
					return 4;
				case "IPAddress":
					return 5;
				case "AssignedORI":
					return 6;
				case "RoutingAgency":
					return 7;
				case "RunMOBILEYN":
					return 8;
				case "RunServerYN":
					return 9;
				case "NumRMSINT":
					return 10;
				case "NumMPSINT":
					return 11;
				case "NumINVInt":
					return 12;
				case "NumFMSINT":
					return 13;
				case "NumStateIntMod":
					return 14;
				case "RunRMSSystemYN":
					return 15;
				case "RunMPSSystemYN":
					return 16;
				case "RunINVSystemYN":
					return 17;
				case "RunFMSSystemYN":
					return 18;
				case "DeviceIP":
					return 19;
				case "TermID":
					return 20;
				case "LUNumber":
					return 21;
				case "ModifiedDate":
					return 22;
				case "ModifiedTime":
					return 23;
				case "ModifiedID":
					return 24;
				case "UseDynamicIPYN":
					return 25;
				case "UseDialUpYN":
					return 26;
				case "UseLANIP":
					return 27;
				case "StartLanUnitYN":
					return 28;
				case "MobileRecStatus":
					return 29;
				case "ApsConnectPort":
					return 30;
				case "ApsListenPort":
					return 31;
				case "StateLogonId":
					return 32;
				case "StatePassword":
					return 33;
				case "NumXAInt":
					return 34;
				case "MsgSvrIDHubRef":
					return 35;
				case "Filler":
					return 36;
				case "VarPortion":
					return 37;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Returns each field's zero-based offset in the record, where each start equals the
		/// previous start plus the previous width from tFieldLength. For example, WorkstationDesc
		/// starts at 33 because UnitIDRef starts at 26 and is 7 wide.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 16;
                case 3:
                    return 26;
                case 4:
                    return 33;
                case 5:
                    return 83;
                case 6:
                    return 98;
                case 7:
                    return 118;
                case 8:
                    return 138;
                case 9:
                    return 139;
                case 10:
                    return 140;
                case 11:
                    return 142;
                case 12:
                    return 144;
                case 13:
                    return 146;
                case 14:
                    return 148;
                case 15:
                    return 150;
                case 16:
                    return 151;
                case 17:
                    return 152;
                case 18:
                    return 153;
                case 19:
                    return 154;
                case 20:
                    return 169;
                case 21:
                    return 184;
                case 22:
                    return 194;
                case 23:
                    return 202;
                case 24:
                    return 206;
                case 25:
                    return 213;
                case 26:
                    return 214;
                case 27:
                    return 215;
                case 28:
                    return 216;
                case 29:
                    return 217;
                case 30:
                    return 218;
                case 31:
                    return 223;
                case 32:
                    return 228;
                case 33:
                    return 238;
                case 34:
                    return 248;
                case 35:
                    return 250;
                case 36:
                    return 260;
                case 37:
                    // VarPortion starts right after the fixed part, at tFixedRecLen.
                    return 313;
                default:
                    // An unknown index returns 0, the same as field 0, so callers cannot tell the
                    // two apart by this value alone.
                    return 0;
            }
        }
		
		/// <summary>
		/// Widths in characters; indexes 0–36 sum to 313. tRecBuffer pads and cuts by these values,
		/// and each property setter repeats the same width as a literal, so changing one width
		/// means changing both places.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 1;
				case 1:
					return 15;
				case 2:
					return 10;
				case 3:
					return 7;
				case 4:
					return 50;
				case 5:
					return 15;
				case 6:
					return 20;
				case 7:
					return 20;
				case 8:
					return 1;
				case 9:
					return 1;
				case 10:
					return 2;
				case 11:
					return 2;
				case 12:
					return 2;
				case 13:
					return 2;
				case 14:
					return 2;
				case 15:
					return 1;
				case 16:
					return 1;
				case 17:
					return 1;
				case 18:
					return 1;
				case 19:
					return 15;
				case 20:
					return 15;
				case 21:
					return 10;
				case 22:
					return 8;
				case 23:
					return 4;
				case 24:
					return 7;
				case 25:
					return 1;
				case 26:
					return 1;
				case 27:
					return 1;
				case 28:
					return 1;
				case 29:
					return 1;
				case 30:
					return 5;
				case 31:
					return 5;
				case 32:
					return 10;
				case 33:
					return 10;
				case 34:
					return 2;
				case 35:
					return 10;
				case 36:
					return 53;
				case 37:
					// tRecBuffer never reads this width for VarPortion, and the VarPortion setter
					// does not enforce it.
					return 16071;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Returns the stored value, which is width-padded or trimmed depending on the
		/// AutoTrimFields mode when it was set; indexes outside 0–37 give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return WKSConnectType;
				case 1:
					return WorkstationID;
				case 2:
					return MsgSvrIDRef;
				case 3:
					return UnitIDRef;
				case 4:
					return WorkstationDesc;
				case 5:
					return IPAddress;
				case 6:
					return AssignedORI;
				case 7:
					return RoutingAgency;
				case 8:
					return RunMOBILEYN;
				case 9:
					return RunServerYN;
				case 10:
					return NumRMSINT;
				case 11:
					return NumMPSINT;
				case 12:
					return NumINVInt;
				case 13:
					return NumFMSINT;
				case 14:
					return NumStateIntMod;
				case 15:
					return RunRMSSystemYN;
				case 16:
					return RunMPSSystemYN;
				case 17:
					return RunINVSystemYN;
				case 18:
					return RunFMSSystemYN;
				case 19:
					return DeviceIP;
				case 20:
					return TermID;
				case 21:
					return LUNumber;
				case 22:
					return ModifiedDate;
				case 23:
					return ModifiedTime;
				case 24:
					return ModifiedID;
				case 25:
					return UseDynamicIPYN;
				case 26:
					return UseDialUpYN;
				case 27:
					return UseLANIP;
				case 28:
					return StartLanUnitYN;
				case 29:
					return MobileRecStatus;
				case 30:
					return ApsConnectPort;
				case 31:
					return ApsListenPort;
				case 32:
					return StateLogonId;
				case 33:
					return StatePassword;
				case 34:
					return NumXAInt;
				case 35:
					return MsgSvrIDHubRef;
				case 36:
					return Filler;
				case 37:
					return VarPortion;
				default:
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Routes through the property setters so the truncation and trim-or-pad rules apply;
		/// indexes outside 0–37 match no case and change nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					WKSConnectType = fieldValue;
					break;
				case 1:
					WorkstationID = fieldValue;
					break;
				case 2:
					MsgSvrIDRef = fieldValue;
					break;
				case 3:
					UnitIDRef = fieldValue;
					break;
				case 4:
					WorkstationDesc = fieldValue;
					break;
				case 5:
					IPAddress = fieldValue;
					break;
				case 6:
					AssignedORI = fieldValue;
					break;
				case 7:
					RoutingAgency = fieldValue;
					break;
				case 8:
					RunMOBILEYN = fieldValue;
					break;
				case 9:
					RunServerYN = fieldValue;
					break;
				case 10:
					NumRMSINT = fieldValue;
					break;
				case 11:
					NumMPSINT = fieldValue;
					break;
				case 12:
					NumINVInt = fieldValue;
					break;
				case 13:
					NumFMSINT = fieldValue;
					break;
				case 14:
					NumStateIntMod = fieldValue;
					break;
				case 15:
					RunRMSSystemYN = fieldValue;
					break;
				case 16:
					RunMPSSystemYN = fieldValue;
					break;
				case 17:
					RunINVSystemYN = fieldValue;
					break;
				case 18:
					RunFMSSystemYN = fieldValue;
					break;
				case 19:
					DeviceIP = fieldValue;
					break;
				case 20:
					TermID = fieldValue;
					break;
				case 21:
					LUNumber = fieldValue;
					break;
				case 22:
					ModifiedDate = fieldValue;
					break;
				case 23:
					ModifiedTime = fieldValue;
					break;
				case 24:
					ModifiedID = fieldValue;
					break;
				case 25:
					UseDynamicIPYN = fieldValue;
					break;
				case 26:
					UseDialUpYN = fieldValue;
					break;
				case 27:
					UseLANIP = fieldValue;
					break;
				case 28:
					StartLanUnitYN = fieldValue;
					break;
				case 29:
					MobileRecStatus = fieldValue;
					break;
				case 30:
					ApsConnectPort = fieldValue;
					break;
				case 31:
					ApsListenPort = fieldValue;
					break;
				case 32:
					StateLogonId = fieldValue;
					break;
				case 33:
					StatePassword = fieldValue;
					break;
				case 34:
					NumXAInt = fieldValue;
					break;
				case 35:
					MsgSvrIDHubRef = fieldValue;
					break;
				case 36:
					Filler = fieldValue;
					break;
				case 37:
					VarPortion = fieldValue;
					break;
			}
		}
		
		/// <summary>
		/// Sets every field to an empty string through tSetFieldValue. Fixed fields become spaces
		/// of their width with AutoTrimFields off, or empty with it on, and VarPortion becomes
		/// empty.
		/// </summary>
		public void tClearRec()
		{
			for (short a = 0; a <= tFieldCount; a++)
				tSetFieldValue(a, string.Empty);
		}

		/// <summary>
		/// Copies another record by reading its tRecBuffer and parsing that text into this object,
		/// so this object's own AutoTrimFields decides how the copied values are stored. A null
		/// source, a source of another type, or any exception during the copy leaves this record
		/// parsed from an empty string, which empties every field.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
		    try {
		        if (sourceRecObj != null) {
		            // Only the simple type names are compared. The property is fetched from this
		            // object's type, so a same-named type from another namespace fails in GetValue
		            // and lands in the catch.
		            if (sourceRecObj.GetType().Name == this.GetType().Name)
		                this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
		            else
		                this.tRecBuffer = string.Empty;
		        }
		        else
		            this.tRecBuffer = string.Empty;
		    }
		    catch { this.tRecBuffer = string.Empty; }
		}

		/// <summary>
		/// Trim removes both leading and trailing white space, while PadRight only adds spaces and
		/// never shortens; callers pass values no longer than fieldLength.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if(this._autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}

		#region StringParser Methods

		/// <summary>
		/// Text being parsed by GetField, set by PrepGetField.
		/// </summary>
		string _recordToSplit;
		/// <summary>
		/// One-based position of the next character GetField reads; -1 means the record is used up,
		/// and every later GetField returns an empty string.
		/// </summary>
		short _nextStartField;
		/// <summary>
		/// Text being assembled by AddToRecord, reset by PrepAddToRecord.
		/// </summary>
		string _recordToBuild;

		/// <summary>
		/// Must run before the first AddToRecord of a build, or the new fields would be appended to
		/// the previous record.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive fieldLength pads the piece to that width; zero or negative appends it
		/// untouched, which is how tRecBuffer calls it after padding the value itself.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}

		/// <summary>
		/// Must run before the first GetField of a parse; it starts the cursor at position 1.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters, or, with a length of zero or less, everything
		/// from the cursor to the end.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string _returnString = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain; the
						// catch then ends the parse.
						_returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;

						// Once the cursor passes the last character, later calls return empty
						// instead of throwing. Example: a 313-character record moves the cursor to
						// 314 after Filler, so VarPortion reads empty.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						// Reading the rest of the record always ends the parse.
						_returnString = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A failed read, including one on a null record, stops the cursor, so this field
				// and every later one come back empty.
				_nextStartField = -1;
				return string.Empty;
			}

			return _returnString;
		}

		/// <summary>
		/// Pads a record shorter than smallestLength with spaces up to that length; an equal or
		/// longer record is returned unchanged and never cut.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string _returnString = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				// A zero or negative minimum returns the build as is.
				if (smallestLength > 0)
					_returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					_returnString = _recordToBuild;
			}
			else
				_returnString = _recordToBuild;

			return _returnString;
		}

		#endregion StringParser Methods
	}
}
