/*
 * Converts between seventeen string properties and one fixed-width text record of 101 characters.
 * Property setters cap each value at its width and either pad or trim it. The tRecBuffer getter
 * joins the values in index order, and its setter cuts an incoming record back into them with a
 * cursor kept in _nextStartField. The index switches for name, offset, width, read and write are
 * what those loops use, so all of them and the property widths have to describe the same layout.
 * tClone copies by passing the other object's record through this one's setter, and tClearRec
 * blanks every field.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class SettingsFoxTalkString:IDisposable, IZalveroCommonObject
	{
		private bool _disposed;

		/// <summary>
		/// Read by each property setter via GetAutoTrimmedField: when true a short value is stored
		/// trimmed, and when false it is stored padded to its width.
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
				// Round-trips the current values through the record so each property is stored
				// again under the new setting; with the flag now true, a stored MajorVersion "3 "
				// becomes "3". The assignment above must come first.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Sum of the seventeen widths: Filler starts at 74 and is 27 wide, and 74 + 27 = 101.
		/// GetRecord pads any shorter build up to it.
		/// </summary>
		private short _fixedRecordLength = 101;
		/// <summary>
		/// Input text for the tRecBuffer setter, consumed field by field through GetField.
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
		/// Must equal the number of cases, 0 to 16, in the index switches, because the loops in
		/// tRecBuffer and tClearRec stop at this count.
		/// </summary>
		private int _fieldCount = 17;

		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		/// <summary>
		/// Both directions go through the index tables, so adding a field means extending every
		/// switch, _fieldCount and _fixedRecordLength together.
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
						// Padding each value to its width makes fields land at the offsets in
						// tFieldStartPosition; for example, a trimmed TDAC "X1" is written as "X1"
						// plus 9 spaces at offset 57.
						AddToRecord(tGetFieldValue(intFieldNo).PadRight(tFieldLength(intFieldNo)),-1);
					}
					else if (tFieldName(intFieldNo) == "VarPortion")
					{
						// A field named VarPortion is appended unpadded.
						AddToRecord(tGetFieldValue(intFieldNo),-1);
					}
				}
				// Returns at least 101 characters; a longer build is returned whole.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Starts the cursor at the first character; each GetField call below depends on
				// the previous one having moved it.
				PrepGetField(value);
				for (short intFieldNo=0;intFieldNo<=tFieldCount-1;intFieldNo++)
				{
					if (tFieldName(intFieldNo) != "VarPortion")
					{
						// Trace for a 60-character record: fields 0 to 10 fit and leave the cursor
						// at 58. TDAC then needs characters 57 to 67, so Substring throws and
						// GetField gives an empty string, after which every later field is empty
						// too.
						tSetFieldValue(intFieldNo,GetField(tFieldLength(intFieldNo)));
					}
					else if (tFieldName(intFieldNo) == "VarPortion")
					{
						tSetFieldValue(intFieldNo,GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Built text of the tRecBuffer getter, reset by PrepAddToRecord and grown by AddToRecord;
		/// as instance state, it is shared by every call on the object.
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
				// Over-long input is truncated to 10 without trimming, whatever AutoTrimFields
				// says; shorter input is padded or trimmed, and null input throws on Length. The
				// other sixteen setters differ only in width.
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
	
		private string _deviceId = string.Empty;
		public string DeviceId
		{ 
			get
			{
				return _deviceId;
			}
			set
			{
				if (value.Length > 14) {  // _deviceId is AN 14
					_deviceId = value.Substring(0, 14);
				} else {
					_deviceId = GetAutoTrimmedField(value, 14);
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
	
		private string _protocolType = string.Empty;
		public string ProtocolType
		{ 
			get
			{
				return _protocolType;
			}
			set
			{
				if (value.Length > 1) {  // _protocolType is N 1
					_protocolType = value.Substring(0, 1);
				} else {
					_protocolType = GetAutoTrimmedField(value, 1);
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
	
		private string _tDAC = string.Empty;
		public string TDAC
		{ 
			get
			{
				return _tDAC;
			}
			set
			{
				// TDAC keeps 11 characters, so "ABCDEFGHIJKLM" is stored as "ABCDEFGHIJK".
				if (value.Length > 11) {  // _tDAC is AN 11
					_tDAC = value.Substring(0, 11);
				} else {
					_tDAC = GetAutoTrimmedField(value, 11);
				}
			}
		}
	
		private string _autoImageLookup = string.Empty;
		public string AutoImageLookup
		{ 
			get
			{
				return _autoImageLookup;
			}
			set
			{
				if (value.Length > 1) {  // _autoImageLookup is N 1
					_autoImageLookup = value.Substring(0, 1);
				} else {
					_autoImageLookup = GetAutoTrimmedField(value, 1);
				}
			}
		}
	
		private string _useEncryption = string.Empty;
		public string UseEncryption
		{ 
			get
			{
				return _useEncryption;
			}
			set
			{
				if (value.Length > 1) {  // _useEncryption is N 1
					_useEncryption = value.Substring(0, 1);
				} else {
					_useEncryption = GetAutoTrimmedField(value, 1);
				}
			}
		}
	
		private string _majorVersion = string.Empty;
		public string MajorVersion
		{ 
			get
			{
				return _majorVersion;
			}
			set
			{
				if (value.Length > 2) {  // _majorVersion is N 2
					_majorVersion = value.Substring(0, 2);
				} else {
					_majorVersion = GetAutoTrimmedField(value, 2);
				}
			}
		}
	
		private string _minorVersion = string.Empty;
		public string MinorVersion
		{ 
			get
			{
				return _minorVersion;
			}
			set
			{
				if (value.Length > 2) {  // _minorVersion is N 2
					_minorVersion = value.Substring(0, 2);
				} else {
					_minorVersion = GetAutoTrimmedField(value, 2);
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
				if (value.Length > 27) {  // _filler is AN 27
					_filler = value.Substring(0, 27);
				} else {
					_filler = GetAutoTrimmedField(value, 27);
				}
			}
		}
	
		public SettingsFoxTalkString() {  }
		
		/// <summary>
		/// Sets the disposed flag through the private overload and suppresses finalization; nothing
		/// else is released.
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
		/// Maps an index 0 to 16 to the property name at that position; any other index gives an
		/// empty string.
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
					return "LocalPort";
				case 5:
					return "DeviceId";
				case 6:
					return "DelayTime";
				case 7:
					return "RequestAck";
				case 8:
					return "ActivateQueue";
				case 9:
					return "ProtocolType";
				case 10:
					return "AutoDriverLookup";
				case 11:
					return "TDAC";
				case 12:
					return "AutoImageLookup";
				case 13:
					return "UseEncryption";
				case 14:
					return "MajorVersion";
				case 15:
					return "MinorVersion";
				case 16:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Reverse lookup of tFieldName, case-sensitive, returning -1 for names it does not know.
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
				case "LocalPort":
					return 4;
				case "DeviceId":
					return 5;
				case "DelayTime":
					return 6;
				case "RequestAck":
					return 7;
				case "ActivateQueue":
					return 8;
				case "ProtocolType":
					return 9;
				case "AutoDriverLookup":
					return 10;
				case "TDAC":
					return 11;
				case "AutoImageLookup":
					return 12;
				case "UseEncryption":
					return 13;
				case "MajorVersion":
					return 14;
				case "MinorVersion":
					return 15;
				case "Filler":
					return 16;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based start of each field; every value is the previous start plus the previous
		/// width. For example, DeviceId at 37 with width 14 puts DelayTime at 51. Unknown indexes
		/// map to 0.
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
					return 37;
				case 6:
					return 51;
				case 7:
					return 53;
				case 8:
					return 54;
				case 9:
					return 55;
				case 10:
					return 56;
				case 11:
					return 57;
				case 12:
					return 68;
				case 13:
					return 69;
				case 14:
					return 70;
				case 15:
					return 72;
				case 16:
					return 74;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Widths shared by the getter's padding, the setter's slicing and the truncation limits in
		/// the properties, so all three must agree. Unknown indexes give 0.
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
					return 5;
				case 5:
					return 14;
				case 6:
					return 2;
				case 7:
					return 1;
				case 8:
					return 1;
				case 9:
					return 1;
				case 10:
					return 1;
				case 11:
					return 11;
				case 12:
					return 1;
				case 13:
					return 1;
				case 14:
					return 2;
				case 15:
					return 2;
				case 16:
					return 27;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Index-based read used by the build loop; an unknown index yields an empty string.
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
					return LocalPort;
				case 5:
					return DeviceId;
				case 6:
					return DelayTime;
				case 7:
					return RequestAck;
				case 8:
					return ActivateQueue;
				case 9:
					return ProtocolType;
				case 10:
					return AutoDriverLookup;
				case 11:
					return TDAC;
				case 12:
					return AutoImageLookup;
				case 13:
					return UseEncryption;
				case 14:
					return MajorVersion;
				case 15:
					return MinorVersion;
				case 16:
					return Filler;
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Index-based write that goes through the property, so its width rules apply; unknown
		/// indexes do nothing.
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
					LocalPort = fieldValue;
					break;
				case 5:
					DeviceId = fieldValue;
					break;
				case 6:
					DelayTime = fieldValue;
					break;
				case 7:
					RequestAck = fieldValue;
					break;
				case 8:
					ActivateQueue = fieldValue;
					break;
				case 9:
					ProtocolType = fieldValue;
					break;
				case 10:
					AutoDriverLookup = fieldValue;
					break;
				case 11:
					TDAC = fieldValue;
					break;
				case 12:
					AutoImageLookup = fieldValue;
					break;
				case 13:
					UseEncryption = fieldValue;
					break;
				case 14:
					MajorVersion = fieldValue;
					break;
				case 15:
					MinorVersion = fieldValue;
					break;
				case 16:
					Filler = fieldValue;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Each setter then stores spaces of its width, or an empty string when AutoTrimFields is
		/// on.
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
					// Only simple type names are compared. The getter comes from this type, so a
					// source of a different runtime type with the same name makes GetValue throw,
					// which the catch turns into a cleared record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The copy passes through this object's setters, so the destination's
						// AutoTrimFields decides the stored padding.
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
				// Null sources, other types and reflection errors all end with an empty buffer,
				// whose parse fails on the first field and clears every property.
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Assumes a non-null value no longer than fieldLength, which the setters ensure; for width
		/// 2, the value "7" is stored as "7 ", or as "7" with trimming on.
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
		/// Clears the build buffer so each read of tRecBuffer starts from nothing.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		
		/// <summary>
		/// Pads to fieldLength only when it is positive; the getter passes -1 because it pads each
		/// field itself.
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
		/// One-based read position: 1 is the start, and -1 means nothing is left to read.
		/// </summary>
		private short _nextStartField;
		private void PrepGetField(string entireRecord)
		{
				_recordToSplit = entireRecord;
				_nextStartField = 1;
		}

		/// <summary>
		/// Slices fieldLength characters at the cursor and moves the cursor on, or with a
		/// non-positive length takes the rest. Any exception, including a null record or a slice
		/// past the end, sets the cursor to -1 and returns an empty string rather than the partial
		/// text.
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
						// Subtracting 1 turns the one-based cursor into the zero-based Substring
						// start.
						returnString = _recordToSplit.Substring(_nextStartField-1,fieldLength);
						_nextStartField = (short)(_nextStartField+fieldLength);
						// After a 101-character record, Filler leaves the cursor at 102, beyond
						// the length, so it becomes -1.
						if (_nextStartField>_recordToSplit.Length) { _nextStartField=-1; }
					}
					else
					{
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
		/// Pads only: a build already at smallestLength or longer, or a non-positive
		/// smallestLength, passes through as is.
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
