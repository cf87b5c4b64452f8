/*
 * Maps a 724-character fixed-width record of twelve string settings onto properties and back. Each
 * setter cuts its value to the field's width, then trims or right-pads it according to
 * AutoTrimFields. Reading tRecBuffer pads every field to its width and joins them in index order.
 * Writing it slices the text by the same widths. The index tables, the field count and the fixed
 * length must agree with each other: the widths 150, 150, 150, 15, 15, 15, 15, 10, 2, 1, 1 and 200
 * add up to 724. The buffer methods share per-instance scratch fields.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class SettingsCollV2String: IDisposable, IZalveroCommonObject
	{
	#region Private Variables
		private bool _disposed;
		/// <summary>
		/// When true, values no longer than their width are trimmed; when false (the default), they
		/// are right-padded with spaces to full width.
		/// </summary>
		private bool _autoTrimFields;
	#endregion

	#region Public Properties
		/// <summary>
		/// Re-reading and re-writing the buffer converts every stored value to the new form. For
		/// example, DelayTime "5" becomes "5 " when the flag is turned off.
		/// </summary>
		public bool AutoTrimFields
		{ 
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;

				// Inorder to re-assign the values of <This Instance> in the oppsite trimming setting;
				tRecBuffer = tRecBuffer;
			}
		}
		/// <summary>Get the total FieldCount in <This Instance></summary>
		public int tFieldCount { get { return _fieldCount; } }
		/// <summary>Get the total Fixed Length of <This Instance> </summary>
		public short tFixedRecLen { get { return _fixedRecordLength;  } }
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();

				// Fields are appended in index order, each padded to its width, so every field
				// keeps a fixed offset in the record.
				for (short fc = 0;  fc <= (tFieldCount - 1); fc += 1)
				{
					if (tFieldName(fc) != "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(fc).PadRight(tFieldLength(fc)), -1);
					}
					else if (tFieldName(fc) == "VarPortion")
					{ 
						AddToRecord(this.tGetFieldValue(fc), -1);
					}
				}

				// The padded widths add up to 724 and the setters cap every value, so the result
				// is exactly 724 characters.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				short fc;

				// Starts the read cursor at the first character. This reset is what lets the same
				// instance parse a second record.
				PrepGetField(value);

				for (fc = 0;  fc <= tFieldCount-1; fc += 1)
				{
					if (tFieldName(fc) != "VarPortion")
					{
						// A 500-character buffer fills fields 0–5. NetworkCredentialName ends at
						// 465, and the two fields after it end at 480 and 495. ServiceHeaderUserID
						// needs characters 495–509 but only 5 remain, so it and every later field
						// get "".
						this.tSetFieldValue(fc, GetField(tFieldLength(fc)));
					}
					else if (tFieldName(fc) == "VarPortion")
					{
						this.tSetFieldValue(fc, GetField(-1));
					}
				}
			}
		}
		private string _personVehicleBoatQueryServiceURL = String.Empty;
		/// <summary>
		/// The same setter rule applies to each property. Text over 150 characters keeps its first
		/// 150 and is not trimmed. Shorter text is trimmed or padded to 150. A null value throws at
		/// value.Length.
		/// </summary>
		public string PersonVehicleBoatQueryServiceURL 
		{ 
			get { return _personVehicleBoatQueryServiceURL; }	
			set 
			{
				if (value.Length > 150) {
					_personVehicleBoatQueryServiceURL = value.Substring(0, 150); }
				else {
					_personVehicleBoatQueryServiceURL = GetAutoTrimmedField(value, 150);
				}
			}
		}
		private string _correlatedMessageServiceURL = String.Empty;
		public string CorrelatedMessageServiceURL 
		{ 
			get { return _correlatedMessageServiceURL; }	
			set 
			{
				if (value.Length > 150) {
					_correlatedMessageServiceURL = value.Substring(0, 150); }
				else {
					_correlatedMessageServiceURL = GetAutoTrimmedField(value, 150);
				}
			}
		}
		private string _caseFileQueryServiceURL = String.Empty;
		public string CaseFileQueryServiceURL 
		{ 
			get { return _caseFileQueryServiceURL; }	
			set 
			{
				if (value.Length > 150) {
					_caseFileQueryServiceURL = value.Substring(0, 150); }
				else {
					_caseFileQueryServiceURL = GetAutoTrimmedField(value, 150);
				}
			}
		}
		private string _networkCredentialName = String.Empty;
		/// <summary>
		/// 15-character field. A 20-character value keeps its first 15 characters unchanged; "ab"
		/// is stored as "ab" or as "ab" plus 13 spaces.
		/// </summary>
		public string NetworkCredentialName 
		{ 
			get { return _networkCredentialName; }	
			set 
			{
				if (value.Length > 15) {
					_networkCredentialName = value.Substring(0, 15); }
				else {
					_networkCredentialName = GetAutoTrimmedField(value, 15);
				}
			}
		}
		private string _networkCredentialPassword = String.Empty;
		public string NetworkCredentialPassword 
		{ 
			get { return _networkCredentialPassword; }	
			set 
			{
				if (value.Length > 15) {
					_networkCredentialPassword = value.Substring(0, 15); }
				else {
					_networkCredentialPassword = GetAutoTrimmedField(value, 15);
				}
			}
		}
		private string _serviceHeaderSourceORI = String.Empty;
		public string ServiceHeaderSourceORI 
		{ 
			get { return _serviceHeaderSourceORI; }	
			set 
			{
				if (value.Length > 15) {
					_serviceHeaderSourceORI = value.Substring(0, 15); }
				else {
					_serviceHeaderSourceORI = GetAutoTrimmedField(value, 15);
				}
			}
		}
		private string _serviceHeaderUserID = String.Empty;
		public string ServiceHeaderUserID 
		{ 
			get { return _serviceHeaderUserID; }	
			set 
			{
				if (value.Length > 15) {
					_serviceHeaderUserID = value.Substring(0, 15); }
				else {
					_serviceHeaderUserID = GetAutoTrimmedField(value, 15);
				}
			}
		}
		private string _nextCorrelationId = String.Empty;
		public string NextCorrelationId 
		{ 
			get { return _nextCorrelationId; }	
			set 
			{
				if (value.Length > 10) {
					_nextCorrelationId = value.Substring(0, 10); }
				else {
					_nextCorrelationId = GetAutoTrimmedField(value, 10);
				}
			}
		}
		private string _delayTime = String.Empty;
		/// <summary>
		/// Two-character field: "123" is stored as "12", and "5" is stored as "5" or "5 ".
		/// </summary>
		public string DelayTime 
		{ 
			get { return _delayTime; }	
			set 
			{
				if (value.Length > 2) {
					_delayTime = value.Substring(0, 2); }
				else {
					_delayTime = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _autoDriverLookup = String.Empty;
		public string AutoDriverLookup 
		{ 
			get { return _autoDriverLookup; }	
			set 
			{
				if (value.Length > 1) {
					_autoDriverLookup = value.Substring(0, 1); }
				else {
					_autoDriverLookup = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _autoImageLookup = String.Empty;
		public string AutoImageLookup 
		{ 
			get { return _autoImageLookup; }	
			set 
			{
				if (value.Length > 1) {
					_autoImageLookup = value.Substring(0, 1); }
				else {
					_autoImageLookup = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _filler = String.Empty;
		/// <summary>
		/// The last and widest field, at offsets 524–723.
		/// </summary>
		public string Filler 
		{ 
			get { return _filler; }	
			set 
			{
				if (value.Length > 200) {
					_filler = value.Substring(0, 200); }
				else {
					_filler = GetAutoTrimmedField(value, 200);
				}
			}
		}
	#endregion

	#region Private Constant-like Variables
	/// <summary>
	/// Must equal the sum of the tFieldLength widths. GetRecord pads the built text up to this
	/// length.
	/// </summary>
	private short _fixedRecordLength = 724;
	/// <summary>
	/// Loop bound for building, parsing and clearing. It must match the cases 0–11 in the index
	/// switches.
	/// </summary>
	private int _fieldCount = 12;
	#endregion

	#region Constructors/Destructors
		public SettingsCollV2String() { }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
	#endregion

	#region Public Methods
		/// <summary> Get the Field Name from the given index </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return "PersonVehicleBoatQueryServiceURL";
				case 1: return "CorrelatedMessageServiceURL";
				case 2: return "CaseFileQueryServiceURL";
				case 3: return "NetworkCredentialName";
				case 4: return "NetworkCredentialPassword";
				case 5: return "ServiceHeaderSourceORI";
				case 6: return "ServiceHeaderUserID";
				case 7: return "NextCorrelationId";
				case 8: return "DelayTime";
				case 9: return "AutoDriverLookup";
				case 10: return "AutoImageLookup";
				case 11: return "Filler";
				default: return String.Empty;
			}
		}
		/// <summary>Get the Index of the Field by its Name </summary>
		public short tFieldByName(string fieldName)
		{
			// Exact, case-sensitive match. Unknown names give -1.
			switch (fieldName)
			{
				case "PersonVehicleBoatQueryServiceURL": return 0;
				case "CorrelatedMessageServiceURL": return 1;
				case "CaseFileQueryServiceURL": return 2;
				case "NetworkCredentialName": return 3;
				case "NetworkCredentialPassword": return 4;
				case "ServiceHeaderSourceORI": return 5;
				case "ServiceHeaderUserID": return 6;
				case "NextCorrelationId": return 7;
				case "DelayTime": return 8;
				case "AutoDriverLookup": return 9;
				case "AutoImageLookup": return 10;
				case "Filler": return 11;
				default: return -1;
			}
		}
		
		/// <summary> Get the Start position of a Field from its Index</summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based running sums of the widths; for example, NextCorrelationId starts at 510
			// = 450 + 4×15. An unknown index returns 0, the same as field 0.
			switch(fieldNumber)
			{
				case 0: return 0;
				case 1: return 150;
				case 2: return 300;
				case 3: return 450;
				case 4: return 465;
				case 5: return 480;
				case 6: return 495;
				case 7: return 510;
				case 8: return 520;
				case 9: return 522;
				case 10: return 523;
				case 11: return 524;
				default: return 0;
			}
		}
		
		/// <summary> Get the Field Length from its Index</summary>
		public short tFieldLength(short fieldNumber)
		{
			// The parser consumes exactly these widths in index order, so changing one shifts
			// every later field in the record.
			switch(fieldNumber)
			{
				case 0: return 150;
				case 1: return 150;
				case 2: return 150;
				case 3: return 15;
				case 4: return 15;
				case 5: return 15;
				case 6: return 15;
				case 7: return 10;
				case 8: return 2;
				case 9: return 1;
				case 10: return 1;
				case 11: return 200;
				default: return 0;
			}
		}
		
		/// <summary> Get the Field value by providing its Index</summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: return PersonVehicleBoatQueryServiceURL;
				case 1: return CorrelatedMessageServiceURL;
				case 2: return CaseFileQueryServiceURL;
				case 3: return NetworkCredentialName;
				case 4: return NetworkCredentialPassword;
				case 5: return ServiceHeaderSourceORI;
				case 6: return ServiceHeaderUserID;
				case 7: return NextCorrelationId;
				case 8: return DelayTime;
				case 9: return AutoDriverLookup;
				case 10: return AutoImageLookup;
				case 11: return Filler;
				default: return String.Empty;
			}
		}
		/// <summary> Set the Field value of a Field by providing its Index </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue) 
		{
			// Goes through the property setters, so the width cap and trim or pad apply. An index
			// outside 0–11 is ignored.
			switch(fieldNumber)
			{
				case 0: PersonVehicleBoatQueryServiceURL = fieldValue;
					break;
				case 1: CorrelatedMessageServiceURL = fieldValue;
					break;
				case 2: CaseFileQueryServiceURL = fieldValue;
					break;
				case 3: NetworkCredentialName = fieldValue;
					break;
				case 4: NetworkCredentialPassword = fieldValue;
					break;
				case 5: ServiceHeaderSourceORI = fieldValue;
					break;
				case 6: ServiceHeaderUserID = fieldValue;
					break;
				case 7: NextCorrelationId = fieldValue;
					break;
				case 8: DelayTime = fieldValue;
					break;
				case 9: AutoDriverLookup = fieldValue;
					break;
				case 10: AutoImageLookup = fieldValue;
					break;
				case 11: Filler = fieldValue;
					break;
			}
		}
		/// <summary>Clear all the values of <This Instance> </summary>
		public void tClearRec()
		{
			// Each field becomes "" or full-width spaces, so the buffer then reads as 724 spaces.
			for (short fc = 0;  fc <= (tFieldCount - 1); fc += 1)
			{
				this.tSetFieldValue(fc, String.Empty);
			}
		}
		/// <summary> Clones the fields by deserializing the incoming object</summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					// The match is on the short type name only. If reading the source's buffer
					// fails, the catch clears this record. The copy carries field text only, not
					// the source's AutoTrimFields.
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// if the passed object is of the same type of this instance, clone it
						this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer = String.Empty; // just clear the record
					}
				}
				else
				{
					// if the passed object is null, just clear the record
					this.tRecBuffer = String.Empty;
				}
			}
			catch
			{ 
				// if anything wrong happened, just clear the record
				this.tRecBuffer = String.Empty;
			}
		}

		/// <summary>
		/// Reached only when the value fits within fieldLength; Trim strips whitespace at both
		/// ends.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			if (_autoTrimFields) {
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
		}

		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next unread character, or -1 once the parse has run past the
		/// end or failed.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		private void PrepAddToRecord() {
			_recordToBuild = String.Empty;
		}
		private void AddToRecord(string field, Int16 fieldLength)  {
			if (fieldLength > 0) {
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			} else {
				_recordToBuild = _recordToBuild + field;
			}
		}
		private void PrepGetField(string entireRecord) {
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		private string GetField(Int16 fieldLength) {
			string temp = String.Empty;
			try {
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						// Throws when the remaining text is shorter than fieldLength or the record
						// is null. The catch returns "" and stops all further reads.
						temp = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
						_nextStartField = (short) (_nextStartField + fieldLength);
						// After the last field of a full 724-character record the cursor is 725,
						// so it is set to -1.
						if (_nextStartField > _recordToSplit.Length) {
							_nextStartField = -1;
						}
					} else {
						temp = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			} catch {
				_nextStartField = -1;
				return String.Empty;
			}
			return temp;
		}
		private string GetRecord(Int16 smallestLength) {
			string temp = String.Empty;
			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					// Pads short text to exactly smallestLength; text that is already long enough
					// is returned as built.
					temp = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					temp = _recordToBuild;
				}
			} else {
				temp = _recordToBuild;
			}
			return temp;
	#endregion
		}
	}
}
