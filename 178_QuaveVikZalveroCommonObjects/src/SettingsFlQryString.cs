/*
 * Maps sixteen named text fields to and from one fixed-width record of 205 characters. Each field
 * lives in its own string property, whose setter caps the value at the field width and then pads
 * or trims it. The tRecBuffer getter joins the fields in index order, and its setter slices a
 * record back into them with a moving cursor. Number-indexed switches (name, index, offset, width,
 * read, write) drive those loops, so the tables and the property widths must describe the same
 * layout. AutoTrimFields decides whether stored values keep their padding, and tClone and
 * tClearRec both work through the buffer and the setters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class SettingsFlQryString:IDisposable, IZalveroCommonObject
	{
		private bool _disposed;

		/// <summary>
		/// Read by every field setter through GetAutoTrimmedField; false keeps each stored value
		/// padded to its full width.
		/// </summary>
		private bool _autoTrimFields = false;

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Rebuilds the record from the current values and parses it back, so every field
				// goes through its setter again under the new mode: switching on turns a stored
				// "AB        " into "AB", and switching off pads it back. The flag must be
				// assigned first, or the round trip would apply the old mode.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Equals the sum of the sixteen widths in tFieldLength: the last field starts at 165 and
		/// is 40 wide, and 165 + 40 = 205. The getter pads a shorter record to this length.
		/// </summary>
		private short _fixedRecordLength = 205;
		/// <summary>
		/// Record being parsed by the tRecBuffer setter; GetField reads it from the position held
		/// in _nextStartField.
		/// </summary>
		private	string _recordToSplit = null;

		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}
		/// <summary>
		/// Loop bound for tRecBuffer and tClearRec; it has to match the cases 0 to 15 in the index
		/// switches, and a smaller count leaves the last fields out of the record.
		/// </summary>
		private int _fieldCount = 16;

		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		/// <summary>
		/// Serialized form of all fields. Reading and writing both walk the fields in index order,
		/// so a record built here splits back into the same values.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				for (short intFieldNo=0;intFieldNo<=tFieldCount-1;intFieldNo++)
				{
					if (tFieldName(intFieldNo) != "VarPortion")
					{
						// The setters never store more than the width, so each field adds exactly
						// its width; for example, RemotePort "80" becomes "80   " (5 characters).
						AddToRecord(tGetFieldValue(intFieldNo).PadRight(tFieldLength(intFieldNo)),-1);
					}
					else if (tFieldName(intFieldNo) == "VarPortion")
					{
						// A field named VarPortion goes in unpadded, at whatever length its value
						// has.
						AddToRecord(tGetFieldValue(intFieldNo),-1);
					}
				}
				// With every width filled, the joined string is already 205 characters and
				// GetRecord returns it unchanged; it only pads when the string comes up short.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the cursor to the start of the record; each GetField call below relies on
				// the previous one having moved it, so fields must be read in this order.
				PrepGetField(value);
				for (short intFieldNo=0;intFieldNo<=tFieldCount-1;intFieldNo++)
				{
					if (tFieldName(intFieldNo) != "VarPortion")
					{
						// The slice passes through the property setter, which pads or trims it per
						// AutoTrimFields; a field beyond the end of the record receives an empty
						// string and is stored as blanks, or as empty when trimming is on.
						tSetFieldValue(intFieldNo,GetField(tFieldLength(intFieldNo)));
					}
					else if (tFieldName(intFieldNo) == "VarPortion")
					{
						// A VarPortion field takes everything from the cursor to the end of the
						// record.
						tSetFieldValue(intFieldNo,GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Scratch string that the tRecBuffer getter resets through PrepAddToRecord, grows through
		/// AddToRecord and reads with GetRecord; it is instance state shared by every build on this
		/// object.
		/// </summary>
		private string _recordToBuild = null;

		private string _nextCorrelationId = string.Empty;
		public string NextCorrelationId
		{ 
			get
			{
				return _nextCorrelationId;
			}
			set
			{
				// A value longer than the width is cut without trimming, even when AutoTrimFields
				// is on; for example, "ABCDEFGHIJKL" becomes "ABCDEFGHIJ". Shorter values go to
				// GetAutoTrimmedField, and a null value throws on Length. Every other field setter
				// follows this pattern with its own width.
				if (value.Length > 10) {  // _nextCorrelationId is AN 10
					_nextCorrelationId = value.Substring(0, 10);
				} else {
					_nextCorrelationId = GetAutoTrimmedField(value, 10);
				}
			}
		}

		private string _remoteIp = string.Empty;
		public string RemoteIp
		{ 
			get
			{
				return _remoteIp;
			}
			set
			{
				if (value.Length > 15) {  // _remoteIp is AN 15
					_remoteIp = value.Substring(0, 15);
				} else {
					_remoteIp = GetAutoTrimmedField(value, 15);
				}
			}
		}
	
		private string _remotePort = string.Empty;
		public string RemotePort
		{ 
			get
			{
				return _remotePort;
			}
			set
			{
				if (value.Length > 5) {  // _remotePort is AN 5
					_remotePort = value.Substring(0, 5);
				} else {
					_remotePort = GetAutoTrimmedField(value, 5);
				}
			}
		}
	
		private string _yearsQueryStored = string.Empty;
		public string YearsQueryStored
		{ 
			get
			{
				return _yearsQueryStored;
			}
			set
			{
				if (value.Length > 2) {  // _yearsQueryStored is N 2
					_yearsQueryStored = value.Substring(0, 2);
				} else {
					_yearsQueryStored = GetAutoTrimmedField(value, 2);
				}
			}
		}
	
		private string _fcicInterfaceName = string.Empty;
		public string FcicInterfaceName
		{ 
			get
			{
				return _fcicInterfaceName;
			}
			set
			{
				if (value.Length > 63) {  // _fcicInterfaceName is AN 63
					_fcicInterfaceName = value.Substring(0, 63);
				} else {
					_fcicInterfaceName = GetAutoTrimmedField(value, 63);
				}
			}
		}
	
		private string _localPort = string.Empty;
		public string LocalPort
		{ 
			get
			{
				return _localPort;
			}
			set
			{
				if (value.Length > 5) {  // _localPort is AN 5
					_localPort = value.Substring(0, 5);
				} else {
					_localPort = GetAutoTrimmedField(value, 5);
				}
			}
		}
	
		private string _fcicDeviceId = string.Empty;
		public string FcicDeviceId
		{ 
			get
			{
				return _fcicDeviceId;
			}
			set
			{
				if (value.Length > 14) {  // _fcicDeviceId is AN 14
					_fcicDeviceId = value.Substring(0, 14);
				} else {
					_fcicDeviceId = GetAutoTrimmedField(value, 14);
				}
			}
		}
	
		private string _delayTime = string.Empty;
		public string DelayTime
		{ 
			get
			{
				return _delayTime;
			}
			set
			{
				if (value.Length > 2) {  // _delayTime is 9 2
					_delayTime = value.Substring(0, 2);
				} else {
					_delayTime = GetAutoTrimmedField(value, 2);
				}
			}
		}
	
		private string _requestAck = string.Empty;
		public string RequestAck
		{ 
			get
			{
				return _requestAck;
			}
			set
			{
				if (value.Length > 1) {  // _requestAck is A 1
					_requestAck = value.Substring(0, 1);
				} else {
					_requestAck = GetAutoTrimmedField(value, 1);
				}
			}
		}
	
		private string _activateQueue = string.Empty;
		public string ActivateQueue
		{ 
			get
			{
				return _activateQueue;
			}
			set
			{
				if (value.Length > 1) {  // _activateQueue is A 1
					_activateQueue = value.Substring(0, 1);
				} else {
					_activateQueue = GetAutoTrimmedField(value, 1);
				}
			}
		}
	
		private string _keepAlive = string.Empty;
		public string KeepAlive
		{ 
			get
			{
				return _keepAlive;
			}
			set
			{
				if (value.Length > 1) {  // _keepAlive is A 1
					_keepAlive = value.Substring(0, 1);
				} else {
					_keepAlive = GetAutoTrimmedField(value, 1);
				}
			}
		}
	
		private string _remoteName = string.Empty;
		public string RemoteName
		{ 
			get
			{
				return _remoteName;
			}
			set
			{
				if (value.Length > 35) {  // _remoteName is AN 35
					_remoteName = value.Substring(0, 35);
				} else {
					_remoteName = GetAutoTrimmedField(value, 35);
				}
			}
		}
	
		private string _autoDriverLookup = string.Empty;
		public string AutoDriverLookup
		{ 
			get
			{
				return _autoDriverLookup;
			}
			set
			{
				if (value.Length > 1) {  // _autoDriverLookup is A 1
					_autoDriverLookup = value.Substring(0, 1);
				} else {
					_autoDriverLookup = GetAutoTrimmedField(value, 1);
				}
			}
		}
	
		private string _mobileOri = string.Empty;
		public string MobileOri
		{ 
			get
			{
				return _mobileOri;
			}
			set
			{
				if (value.Length > 9) {  // _mobileOri is AN 9
					_mobileOri = value.Substring(0, 9);
				} else {
					_mobileOri = GetAutoTrimmedField(value, 9);
				}
			}
		}
	
		private string _use20CharGunSnYN = string.Empty;
		public string Use20CharGunSnYN
		{ 
			get
			{
				return _use20CharGunSnYN;
			}
			set
			{
				if (value.Length > 1) {  // _use20CharGunSnYN is A 1
					_use20CharGunSnYN = value.Substring(0, 1);
				} else {
					_use20CharGunSnYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
	
		private string _filler = string.Empty;
		public string Filler
		{ 
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 40) {  // _filler is AN 40
					_filler = value.Substring(0, 40);
				} else {
					_filler = GetAutoTrimmedField(value, 40);
				}
			}
		}
	
		public SettingsFlQryString() {  }
		
		/// <summary>
		/// Calls the private overload, which only sets _disposed; repeated calls leave it set and
		/// release nothing else.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}

		/// <summary>
		/// Index-to-name table in the order tRecBuffer uses; the names match the property names,
		/// and an index outside 0 to 15 gives an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "NextCorrelationId";
				case 1:
					return "RemoteIp";
				case 2:
					return "RemotePort";
				case 3:
					return "YearsQueryStored";
				case 4:
					return "FcicInterfaceName";
				case 5:
					return "LocalPort";
				case 6:
					return "FcicDeviceId";
				case 7:
					return "DelayTime";
				case 8:
					return "RequestAck";
				case 9:
					return "ActivateQueue";
				case 10:
					return "KeepAlive";
				case 11:
					return "RemoteName";
				case 12:
					return "AutoDriverLookup";
				case 13:
					return "MobileOri";
				case 14:
					return "Use20CharGunSnYN";
				case 15:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName: it matches names case-sensitively and returns -1 for an unknown
		/// name.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "NextCorrelationId":
					return 0;
				case "RemoteIp":
					return 1;
				case "RemotePort":
					return 2;
				case "YearsQueryStored":
					return 3;
				case "FcicInterfaceName":
					return 4;
				case "LocalPort":
					return 5;
				case "FcicDeviceId":
					return 6;
				case "DelayTime":
					return 7;
				case "RequestAck":
					return 8;
				case "ActivateQueue":
					return 9;
				case "KeepAlive":
					return 10;
				case "RemoteName":
					return 11;
				case "AutoDriverLookup":
					return 12;
				case "MobileOri":
					return 13;
				case "Use20CharGunSnYN":
					return 14;
				case "Filler":
					return 15;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offset of each field inside the record; each entry is the previous offset
		/// plus the previous width. For example, FcicInterfaceName at 32 with width 63 puts
		/// LocalPort at 95. An unknown index returns 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 10;
				case 2:
					return 25;
				case 3:
					return 30;
				case 4:
					return 32;
				case 5:
					return 95;
				case 6:
					return 100;
				case 7:
					return 114;
				case 8:
					return 116;
				case 9:
					return 117;
				case 10:
					return 118;
				case 11:
					return 119;
				case 12:
					return 154;
				case 13:
					return 155;
				case 14:
					return 164;
				case 15:
					return 165;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Widths used for padding in the getter and for slicing in the setter; they must match the
		/// truncation limits in the property setters. An unknown index returns 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 10;
				case 1:
					return 15;
				case 2:
					return 5;
				case 3:
					return 2;
				case 4:
					return 63;
				case 5:
					return 5;
				case 6:
					return 14;
				case 7:
					return 2;
				case 8:
					return 1;
				case 9:
					return 1;
				case 10:
					return 1;
				case 11:
					return 35;
				case 12:
					return 1;
				case 13:
					return 9;
				case 14:
					return 1;
				case 15:
					return 40;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Index-based read used by the build loop; an unknown index gives an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return NextCorrelationId;
				case 1:
					return RemoteIp;
				case 2:
					return RemotePort;
				case 3:
					return YearsQueryStored;
				case 4:
					return FcicInterfaceName;
				case 5:
					return LocalPort;
				case 6:
					return FcicDeviceId;
				case 7:
					return DelayTime;
				case 8:
					return RequestAck;
				case 9:
					return ActivateQueue;
				case 10:
					return KeepAlive;
				case 11:
					return RemoteName;
				case 12:
					return AutoDriverLookup;
				case 13:
					return MobileOri;
				case 14:
					return Use20CharGunSnYN;
				case 15:
					return Filler;
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Writes through the property, so truncation and padding still apply; an unknown index is
		/// ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					NextCorrelationId = fieldValue;
					break;
				case 1:
					RemoteIp = fieldValue;
					break;
				case 2:
					RemotePort = fieldValue;
					break;
				case 3:
					YearsQueryStored = fieldValue;
					break;
				case 4:
					FcicInterfaceName = fieldValue;
					break;
				case 5:
					LocalPort = fieldValue;
					break;
				case 6:
					FcicDeviceId = fieldValue;
					break;
				case 7:
					DelayTime = fieldValue;
					break;
				case 8:
					RequestAck = fieldValue;
					break;
				case 9:
					ActivateQueue = fieldValue;
					break;
				case 10:
					KeepAlive = fieldValue;
					break;
				case 11:
					RemoteName = fieldValue;
					break;
				case 12:
					AutoDriverLookup = fieldValue;
					break;
				case 13:
					MobileOri = fieldValue;
					break;
				case 14:
					Use20CharGunSnYN = fieldValue;
					break;
				case 15:
					Filler = fieldValue;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// With AutoTrimFields off, each emptied field then holds spaces of its width, so
		/// tRecBuffer yields 205 blanks.
		/// </summary>
		public void tClearRec()
		{
			for (short intFieldNo=0;intFieldNo<=tFieldCount-1;intFieldNo++)
			{
				tSetFieldValue(intFieldNo,string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only simple type names are compared. The reflected getter belongs to this
					// type, so a source of another runtime type with the same name makes GetValue
					// throw, and the catch then clears the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The copy passes through this instance's setters, so its own
						// AutoTrimFields governs the stored padding and the source's flag is not
						// carried over.
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
					}
					else
					{
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Null sources, other types and reflection errors all leave the record cleared:
				// parsing an empty buffer fails on the first GetField, so every field is set to an
				// empty string.
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// With trimming on, surrounding white space is removed, so "  42 " becomes "42"; otherwise
		/// the value is padded, so "42" with width 5 becomes "42   ". The setters only pass values
		/// no longer than the width.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			string returnValue = string.Empty;
			if (_autoTrimFields)
				returnValue = fieldValue.Trim();
			else
				returnValue = fieldValue.PadRight(fieldLength);
			return returnValue;
		} // end GetAutoTrimmedField

		/// <summary>
		/// Must run before AddToRecord so that text from an earlier build is not carried into the
		/// next record.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		
		/// <summary>
		/// A positive length pads the piece first; tRecBuffer passes -1 because it has already
		/// padded each field.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}

		/// <summary>
		/// One-based cursor into _recordToSplit; -1 means the record is used up, and later GetField
		/// calls return empty strings.
		/// </summary>
		private short _nextStartField;
		private void PrepGetField(string entireRecord)
		{
				_recordToSplit = entireRecord;
				_nextStartField = 1;
		}

		/// <summary>
		/// Trace with a 12-character record: the first call with width 10 takes characters 0 to 9
		/// and moves the cursor to 11. The next call, with width 15, would need 25 characters, so
		/// Substring throws and the catch returns an empty string, dropping the two leftover
		/// characters. A null record also ends in the catch.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnString = string.Empty;
			try
			{
				if (_nextStartField>0)
				{
					if (fieldLength>0)
					{
						// The cursor is one-based, hence the -1 to get a zero-based Substring
						// start.
						returnString = _recordToSplit.Substring(_nextStartField-1,fieldLength);
						_nextStartField = (short)(_nextStartField+fieldLength);
						// Stepping past the last character marks the record used up; a record of
						// exactly 205 characters ends here after Filler, with the cursor at 206.
						if (_nextStartField>_recordToSplit.Length) { _nextStartField=-1; }
					}
					else
					{
						// A non-positive width takes the rest of the record and ends the parse.
						returnString = _recordToSplit.Substring(_nextStartField-1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return returnString;
		}
		
		/// <summary>
		/// Pads a short build to smallestLength. A build at or above that length, or a non-positive
		/// length, is returned unchanged, so a longer build is not cut.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnString = string.Empty;
			if (_recordToBuild.Length<smallestLength)
			{
				if (smallestLength>0)
				{
					returnString = _recordToBuild.PadRight(smallestLength).Substring(0,smallestLength);
				}
				else
				{
					returnString = _recordToBuild;
				}
			}
			else
			{
				returnString = _recordToBuild;
			}
			return returnString;
		}
	}
}
