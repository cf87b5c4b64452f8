/*
 * Three fixed-width text record types, each mapping named string fields to consecutive column
 * ranges of one line: a 375-character caution record, a 300-character record of four one-character
 * values plus filler, and a 302-character settings record. In each class, reading tRecBuffer pads
 * every field to its width and joins them in field-number order. Assigning tRecBuffer moves a
 * 1-based cursor across the text to cut it back into fields. Every value passes through its
 * property setter, which truncates to the column width and then pads or trims depending on
 * AutoTrimFields. The index-based accessors let generic callers visit fields from 0 to tFieldCount
 * minus one.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
/// <summary>
/// Caution record of 16 fields. Field n occupies 0-based columns tFieldStartPosition(n) through
/// tFieldStartPosition(n) + tFieldLength(n) - 1.
/// </summary>
[Serializable()]
public class RMSCautn : IDisposable, IZalveroCommonObject
{
	
	/// <summary>
	/// Must equal the sum of all field widths (32 + 20 + ... + 121 = 375). Widths, start offsets
	/// and each setter's truncation width are hard-coded separately, so changing one field means
	/// updating all three, this total, and every later start offset.
	/// </summary>
	private short _fixedRecordLength = 375;
	/// <summary>
	/// The loops in tRecBuffer and tClearRec run from 0 to this count minus one, so it must match
	/// the number of cases in the field switches.
	/// </summary>
	private int _fieldCount = 16;
	
	private bool _disposed;
	/// <summary>
	/// False by default, so setters pad short values with spaces to full width; when true they trim
	/// values instead.
	/// </summary>
	private bool _autoTrimFields;
	/// <summary>
	/// _recordToSplit and _nextStartField form the parse cursor used during a tRecBuffer
	/// assignment; the cursor is 1-based and -1 means no more input.
	/// </summary>
	private string _recordToSplit;
	private short _nextStartField;
	/// <summary>
	/// Accumulator for the tRecBuffer getter, reset to empty at the start of each build.
	/// </summary>
	private string _recordToBuild;
	
	/// <summary>
	/// Backing stores start as "" rather than padded, so a fresh object returns "" from each
	/// property, while tRecBuffer still emits 375 spaces.
	/// </summary>
	private string _cautionGUID = "";
	private string _caseNum = "";
	private string _caseType = "";
	private string _sSN = "";
	private string _cautionType = "";
	private string _comment = "";
	private string _cautionStartDate = "";
	private string _cautionEndDate = "";
	private string _createdDate = "";
	private string _createdTime = "";
	private string _createdID = "";
	private string _modifiedDate = "";
	private string _modifiedTime = "";
	private string _modifiedID = "";
	private string _nmsCautionGUID = "";
	private string _filler = "";
	
	public RMSCautn()
	{
		
	}
	
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	
	/// <summary>
	/// Only records that disposal happened; the disposing argument is not read and nothing is
	/// released.
	/// </summary>
	private void Dispose(bool disposing)
	{
		
		if (!(_disposed)) {
		}
		_disposed = true;
	}
	
	public bool AutoTrimFields {
		get {
			return _autoTrimFields;
		}
		set {
			_autoTrimFields = value;
			// Round-trips the record so every stored value is re-run through its setter under the
			// new mode. For example, CaseType "A " becomes "A" when trimming is turned on, and
			// goes back to "A " when it is turned off. The flag must be assigned first, or the old
			// mode would be reapplied.
			tRecBuffer = tRecBuffer;
		}
	}
	
	public int tFieldCount {
		get {
			return _fieldCount;
		}
	}
	
	public short tFixedRecLen {
		get {
			return _fixedRecordLength;
		}
	}
	
	/// <summary>
	/// Returns "" for any number outside 0 to 15.
	/// </summary>
	public string tFieldName(short fieldNumber)
	{
		switch (fieldNumber) {
			case 0:
				return ("CautionGUID");
			case 1:
				return ("CaseNum");
			case 2:
				return ("CaseType");
			case 3:
				return ("SSN");
			case 4:
				return ("CautionType");
			case 5:
				return ("Comment");
			case 6:
				return ("CautionStartDate");
			case 7:
				return ("CautionEndDate");
			case 8:
				return ("CreatedDate");
			case 9:
				return ("CreatedTime");
			case 10:
				return ("CreatedID");
			case 11:
				return ("ModifiedDate");
			case 12:
				return ("ModifiedTime");
			case 13:
				return ("ModifiedID");
			case 14:
				return ("NmsCautionGUID");
			case 15:
				return ("Filler");
			default:
				return ("");
		} 
	}


	/// <summary>
	/// Exact, case-sensitive match on the names tFieldName returns. Unknown names give -1, which
	/// callers must test before using the result as an index.
	/// </summary>
	public short tFieldByName(string fieldName)
	{
		switch (fieldName) {
			case "CautionGUID":
				return 0;
			case "CaseNum":
				return 1;
			case "CaseType":
				return 2;
			case "SSN":
				return 3;
			case "CautionType":
				return 4;
			case "Comment":
				return 5;
			case "CautionStartDate":
				return 6;
			case "CautionEndDate":
				return 7;
			case "CreatedDate":
				return 8;
			case "CreatedTime":
				return 9;
			case "CreatedID":
				return 10;
			case "ModifiedDate":
				return 11;
			case "ModifiedTime":
				return 12;
			case "ModifiedID":
				return 13;
			case "NmsCautionGUID":
				return 14;
			case "Filler":
				return 15;
			default:
				return -1;
		} 
	}


	/// <summary>
	/// Offsets are 0-based, and each equals the previous offset plus the previous width; for
	/// example, SSN starts at 52 + 2 = 54. Out-of-range numbers return 0, the same as field 0, so
	/// range-check against tFieldCount.
	/// </summary>
	public short tFieldStartPosition(short fieldNumber)
	{
		switch (fieldNumber) {
			case 0:
				return 0;
			case 1:
				return 32;
			case 2:
				return 52;
			case 3:
				return 54;
			case 4:
				return 65;
			case 5:
				return 68;
			case 6:
				return 168;
			case 7:
				return 176;
			case 8:
				return 184;
			case 9:
				return 192;
			case 10:
				return 196;
			case 11:
				return 203;
			case 12:
				return 211;
			case 13:
				return 215;
			case 14:
				return 222;
			case 15:
				return 254;
			default:
				return 0;
		} 
	}


	/// <summary>
	/// These widths are what tRecBuffer uses both to pad and to cut, so they must match the
	/// truncation width in each property setter.
	/// </summary>
	public short tFieldLength(short fieldNumber)
	{
		switch (fieldNumber) {
			case 0:
				return 32;
			case 1:
				return 20;
			case 2:
				return 2;
			case 3:
				return 11;
			case 4:
				return 3;
			case 5:
				return 100;
			case 6:
				return 8;
			case 7:
				return 8;
			case 8:
				return 8;
			case 9:
				return 4;
			case 10:
				return 7;
			case 11:
				return 8;
			case 12:
				return 4;
			case 13:
				return 7;
			case 14:
				return 32;
			case 15:
				return 121;
			default:
				return 0;
		} 
	}


	/// <summary>
	/// Reads through the public properties, so values come back as stored: padded to width when
	/// AutoTrimFields is off, trimmed when it is on.
	/// </summary>
	public string tGetFieldValue(short fieldNumber)
	{
		switch (fieldNumber) {
			case 0:
				return (CautionGUID);
			case 1:
				return (CaseNum);
			case 2:
				return (CaseType);
			case 3:
				return (SSN);
			case 4:
				return (CautionType);
			case 5:
				return (this.Comment);
			case 6:
				return (CautionStartDate);
			case 7:
				return (CautionEndDate);
			case 8:
				return (CreatedDate);
			case 9:
				return (CreatedTime);
			case 10:
				return (CreatedID);
			case 11:
				return (ModifiedDate);
			case 12:
				return (ModifiedTime);
			case 13:
				return (ModifiedID);
			case 14:
				return (NmsCautionGUID);
			case 15:
				return (Filler);
			default:
				return ("");
		} 
	}


	/// <summary>
	/// Assignments go through the property setters, so truncation and padding or trimming apply.
	/// Numbers outside 0 to 15 are ignored without error, and a null value throws in the setter's
	/// Length check.
	/// </summary>
	public void tSetFieldValue(short fieldNumber, string fieldValue)
	{
		switch (fieldNumber) {
			case 0:
				CautionGUID = fieldValue;
				break;
			case 1:
				CaseNum = fieldValue;
				break;
			case 2:
				CaseType = fieldValue;
				break;
			case 3:
				SSN = fieldValue;
				break;
			case 4:
				CautionType = fieldValue;
				break;
			case 5:
				this.Comment = fieldValue;
				break;
			case 6:
				CautionStartDate = fieldValue;
				break;
			case 7:
				CautionEndDate = fieldValue;
				break;
			case 8:
				CreatedDate = fieldValue;
				break;
			case 9:
				CreatedTime = fieldValue;
				break;
			case 10:
				CreatedID = fieldValue;
				break;
			case 11:
				ModifiedDate = fieldValue;
				break;
			case 12:
				ModifiedTime = fieldValue;
				break;
			case 13:
				ModifiedID = fieldValue;
				break;
			case 14:
				NmsCautionGUID = fieldValue;
				break;
			case 15:
				Filler = fieldValue;
				break;
		} 
	}


	public string tRecBuffer {
		

		// Pads each field to its width and appends in field order. Because the setters truncate,
		// no value exceeds its width, so the result is normally exactly 375 characters and
		// GetRecord only pads when it is shorter.
		get {
			string myRec = "";
			
			PrepAddToRecord();
			
			for (short i = 0; i <= tFieldCount - 1; i++) {
				if (tFieldName(i) != "VarPortion") {
					AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
				} else {
					if (tFieldName(i) == "VarPortion") {
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
			}
			
			return GetRecord(tFixedRecLen);
		}
		set {
			
			// Resets the cursor to column 1; each field then takes the next tFieldLength
			// characters. With a 60-character input, CautionGUID, CaseNum and CaseType are filled.
			// SSN needs columns 55 to 65, so it and every later field receive "" and are then
			// padded or trimmed by their setters.
			PrepGetField(value);
			
			for (short i = 0; i <= tFieldCount - 1; i++) {
				if (tFieldName(i) != "VarPortion") {
					tSetFieldValue(i, GetField(tFieldLength(i)));
				} else {
					if (tFieldName(i) == "VarPortion") {
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
	}
	
	/// <summary>
	/// With AutoTrimFields off, the setters turn each "" into a full-width run of spaces; with it
	/// on, the fields stay empty.
	/// </summary>
	public void tClearRec()
	{
		for (short i = 0; i <= tFieldCount - 1; i++) {
			tSetFieldValue(i, "");
		}
	}
	
	public void tClone(object sourceRecObj)
	{
		try {
			if (sourceRecObj != null) {
				// Types are compared by simple name only. The source's tRecBuffer is read by
				// reflection and parsed into this object, copying every field in one pass. A null
				// source, a different name or any exception leaves this record cleared, because
				// parsing "" makes the first GetField fail and every field receive "".
				if (sourceRecObj.GetType().Name == GetType().Name) {
					tRecBuffer = Convert.ToString(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
				} else {
					tRecBuffer = "";
				}
			} else {
				tRecBuffer = "";
			}
		} catch {
			tRecBuffer = "";
		}
	}
	
	
	
	public string CautionGUID {
		get {
			return _cautionGUID;
		}
		set {
			// Longer input is cut to 32 characters and stored without trimming or padding, even
			// when AutoTrimFields is on; shorter input goes through GetAutoTrimmedField. Each
			// field property below follows this pattern with its own width.
			if (value.Length > 32) {
				_cautionGUID = value.Substring(0, 32);
			} else {
				_cautionGUID = GetAutoTrimmedField(value, 32);
			}
		}
	}
	public string CaseNum {
		get {
			return _caseNum;
		}
		set {
			if (value.Length > 20) {
				_caseNum = value.Substring(0, 20);
			} else {
				_caseNum = GetAutoTrimmedField(value, 20);
			}
		}
	}
	public string CaseType {
		get {
			return _caseType;
		}
		set {
			if (value.Length > 2) {
				_caseType = value.Substring(0, 2);
			} else {
				_caseType = GetAutoTrimmedField(value, 2);
			}
		}
	}
	public string SSN {
		get {
			return _sSN;
		}
		set {
			if (value.Length > 11) {
				_sSN = value.Substring(0, 11);
			} else {
				_sSN = GetAutoTrimmedField(value, 11);
			}
		}
	}
	public string CautionType {
		get {
			return _cautionType;
		}
		set {
			if (value.Length > 3) {
				_cautionType = value.Substring(0, 3);
			} else {
				_cautionType = GetAutoTrimmedField(value, 3);
			}
		}
	}
	public string Comment {
		get {
			return _comment;
		}
		set {
			if (value.Length > 100) {
				_comment = value.Substring(0, 100);
			} else {
				_comment = GetAutoTrimmedField(value, 100);
			}
		}
	}
	public string CautionStartDate {
		get {
			return _cautionStartDate;
		}
		set {
			if (value.Length > 8) {
				_cautionStartDate = value.Substring(0, 8);
			} else {
				_cautionStartDate = GetAutoTrimmedField(value, 8);
			}
		}
	}
	public string CautionEndDate {
		get {
			return _cautionEndDate;
		}
		set {
			if (value.Length > 8) {
				_cautionEndDate = value.Substring(0, 8);
			} else {
				_cautionEndDate = GetAutoTrimmedField(value, 8);
			}
		}
	}
	public string CreatedDate {
		get {
			return _createdDate;
		}
		set {
			if (value.Length > 8) {
				_createdDate = value.Substring(0, 8);
			} else {
				_createdDate = GetAutoTrimmedField(value, 8);
			}
		}
	}
	public string CreatedTime {
		get {
			return _createdTime;
		}
		set {
			if (value.Length > 4) {
				_createdTime = value.Substring(0, 4);
			} else {
				_createdTime = GetAutoTrimmedField(value, 4);
			}
		}
	}
	public string CreatedID {
		get {
			return _createdID;
		}
		set {
			if (value.Length > 7) {
				_createdID = value.Substring(0, 7);
			} else {
				_createdID = GetAutoTrimmedField(value, 7);
			}
		}
	}
	public string ModifiedDate {
		get {
			return _modifiedDate;
		}
		set {
			if (value.Length > 8) {
				_modifiedDate = value.Substring(0, 8);
			} else {
				_modifiedDate = GetAutoTrimmedField(value, 8);
			}
		}
	}
	public string ModifiedTime {
		get {
			return _modifiedTime;
		}
		set {
			if (value.Length > 4) {
				_modifiedTime = value.Substring(0, 4);
			} else {
				_modifiedTime = GetAutoTrimmedField(value, 4);
			}
		}
	}
	public string ModifiedID {
		get {
			return _modifiedID;
		}
		set {
			if (value.Length > 7) {
				_modifiedID = value.Substring(0, 7);
			} else {
				_modifiedID = GetAutoTrimmedField(value, 7);
			}
		}
	}
	public string NmsCautionGUID {
		get {
			return _nmsCautionGUID;
		}
		set {
			if (value.Length > 32) {
				_nmsCautionGUID = value.Substring(0, 32);
			} else {
				_nmsCautionGUID = GetAutoTrimmedField(value, 32);
			}
		}
	}
	/// <summary>
	/// Width 121 runs from offset 254 to the end of the 375-character record.
	/// </summary>
	public string Filler {
		get {
			return _filler;
		}
		set {
			if (value.Length > 121) {
				_filler = value.Substring(0, 121);
			} else {
				_filler = GetAutoTrimmedField(value, 121);
			}
		}
	}
	
	/// <summary>
	/// Trim removes whitespace at both ends, not only padding, so leading spaces are lost in trim
	/// mode. PadRight never shortens a string, so callers must truncate first, as every setter
	/// does.
	/// </summary>
	private string GetAutoTrimmedField(string fieldValue, short fieldLength)
	{
		
		if (_autoTrimFields == true) {
			return fieldValue.Trim();
		} else {
			return fieldValue.PadRight(fieldLength);
		}
		
	}
	
	private void PrepAddToRecord()
	{
		_recordToBuild = "";
	}
	/// <summary>
	/// A positive fieldLength pads the piece before appending; tRecBuffer passes -1 because it has
	/// already padded each value.
	/// </summary>
	private void AddToRecord(string field, short fieldLength)
	{
		if (fieldLength > 0) {
			_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
		} else {
			_recordToBuild = _recordToBuild + field;
		}
	}
	
	/// <summary>
	/// Must run before the first GetField of a parse, since GetField continues from wherever the
	/// last parse left the cursor.
	/// </summary>
	private void PrepGetField(string entireRecord)
	{
		_recordToSplit = entireRecord;
		_nextStartField = 1;
	}
	/// <summary>
	/// Reads fieldLength characters at the cursor and advances it; for a 375-character record, the
	/// last field leaves the cursor at 376, which becomes -1. Substring throws when too few
	/// characters remain or the record is null; the catch returns "" and ends the parse, so a
	/// partial last field is dropped. A non-positive length takes the remainder.
	/// </summary>
	private string GetField(short fieldLength)
	{
		string myStr = "";
		try {
			if (_nextStartField > 0) {
				if (fieldLength > 0) {
					myStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
					_nextStartField = Convert.ToInt16(_nextStartField + fieldLength);
					if (_nextStartField > _recordToSplit.Length) {
						_nextStartField = -1;
					}
				} else {
					myStr = _recordToSplit.Substring(_nextStartField - 1);
					_nextStartField = -1;
				}
			}
		} catch {
			_nextStartField = -1;
			return "";
		}
		return myStr;
	}
	
	/// <summary>
	/// Pads a short record up to smallestLength; the Substring after PadRight keeps the whole
	/// padded string. A record at or above that length is returned unchanged, and a non-positive
	/// smallestLength disables padding.
	/// </summary>
	private string GetRecord(short smallestLength)
	{
		string myRec = "";
		
		if (_recordToBuild.Length < smallestLength) {
			if (smallestLength > 0) {
				myRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
			} else {
				myRec = _recordToBuild;
			}
		} else {
			myRec = _recordToBuild;
		}
		return myRec;
	}
}

/// <summary>
/// Four one-character fields followed by 296 filler characters: 1 + 1 + 1 + 1 + 296 = 300.
/// </summary>
[Serializable()]
public class SecFieldOpsString : IDisposable, IZalveroCommonObject
{
	
	/// <summary>
	/// Must stay equal to the total of tFieldLength over the five fields.
	/// </summary>
	private short _fixedRecordLength = 300;
	private int _fieldCount = 5;
	
	private bool _disposed;
	private bool _autoTrimFields;
	private string _recordToSplit;
	private short _nextStartField;
	private string _recordToBuild;
	
	private string _dispatchView = "";
	private string _dispatchEdit = "";
	private string _recordView = "";
	private string _recordEdit = "";
	private string _filler = "";
	
	public SecFieldOpsString()
	{
		
	}
	
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	
	private void Dispose(bool disposing)
	{
		
		if (!(_disposed)) {
		}
		_disposed = true;
	}
	
	public bool AutoTrimFields {
		get {
			return _autoTrimFields;
		}
		set {
			_autoTrimFields = value;
			// With trimming on, a blank single-character value such as " " becomes "", while a
			// non-blank character is kept.
			tRecBuffer = tRecBuffer;
		}
	}
	
	public int tFieldCount {
		get {
			return _fieldCount;
		}
	}
	
	public short tFixedRecLen {
		get {
			return _fixedRecordLength;
		}
	}
	
	public string tFieldName(short fieldNumber)
	{
		switch (fieldNumber) {
			case 0:
				return ("DispatchView");
			case 1:
				return ("DispatchEdit");
			case 2:
				return ("RecordView");
			case 3:
				return ("RecordEdit");
			case 4:
				return ("Filler");
			default:
				return ("");
		} 
	}


	public short tFieldByName(string fieldName)
	{
		switch (fieldName) {
			case "DispatchView":
				return 0;
			case "DispatchEdit":
				return 1;
			case "RecordView":
				return 2;
			case "RecordEdit":
				return 3;
			case "Filler":
				return 4;
			default:
				return -1;
		} 
	}


	/// <summary>
	/// Every leading field is one character wide, so field n starts at offset n.
	/// </summary>
	public short tFieldStartPosition(short fieldNumber)
	{
		switch (fieldNumber) {
			case 0:
				return 0;
			case 1:
				return 1;
			case 2:
				return 2;
			case 3:
				return 3;
			case 4:
				return 4;
			default:
				return 0;
		} 
	}


	public short tFieldLength(short fieldNumber)
	{
		switch (fieldNumber) {
			case 0:
				return 1;
			case 1:
				return 1;
			case 2:
				return 1;
			case 3:
				return 1;
			case 4:
				return 296;
			default:
				return 0;
		} 
	}


	public string tGetFieldValue(short fieldNumber)
	{
		switch (fieldNumber) {
			case 0:
				return (DispatchView);
			case 1:
				return (DispatchEdit);
			case 2:
				return (RecordView);
			case 3:
				return (RecordEdit);
			case 4:
				return (Filler);
			default:
				return ("");
		} 
	}


	public void tSetFieldValue(short fieldNumber, string fieldValue)
	{
		switch (fieldNumber) {
			case 0:
				DispatchView = fieldValue;
				break;
			case 1:
				DispatchEdit = fieldValue;
				break;
			case 2:
				RecordView = fieldValue;
				break;
			case 3:
				RecordEdit = fieldValue;
				break;
			case 4:
				Filler = fieldValue;
				break;
		} 
	}


	public string tRecBuffer {
		

		get {
			string myRec = "";
			
			PrepAddToRecord();
			
			for (short i = 0; i <= tFieldCount - 1; i++) {
				if (tFieldName(i) != "VarPortion") {
					AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
				} else {
					if (tFieldName(i) == "VarPortion") {
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
			}
			
			return GetRecord(tFixedRecLen);
		}
		set {
			
			// A 4-character input fills the four single-character fields and leaves the cursor at
			// 5. That exceeds the length 4 and becomes -1, so Filler receives "" and its setter
			// pads it to 296 spaces or leaves it empty.
			PrepGetField(value);
			
			for (short i = 0; i <= tFieldCount - 1; i++) {
				if (tFieldName(i) != "VarPortion") {
					tSetFieldValue(i, GetField(tFieldLength(i)));
				} else {
					if (tFieldName(i) == "VarPortion") {
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
	}
	
	public void tClearRec()
	{
		for (short i = 0; i <= tFieldCount - 1; i++) {
			tSetFieldValue(i, "");
		}
	}
	
	/// <summary>
	/// Same copy-or-clear behaviour as the caution record; a successful copy transfers the four
	/// values and the filler in one parse.
	/// </summary>
	public void tClone(object sourceRecObj)
	{
		try {
			if (sourceRecObj != null) {
				if (sourceRecObj.GetType().Name == GetType().Name) {
					tRecBuffer = Convert.ToString(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
				} else {
					tRecBuffer = "";
				}
			} else {
				tRecBuffer = "";
			}
		} catch {
			tRecBuffer = "";
		}
	}
	
	
	
	public string DispatchView {
		get {
			return _dispatchView;
		}
		set {
			// Input of two or more characters keeps only its first character; "" is stored as one
			// space unless trimming is on.
			if (value.Length > 1) {
				_dispatchView = value.Substring(0, 1);
			} else {
				_dispatchView = GetAutoTrimmedField(value, 1);
			}
		}
	}
	public string DispatchEdit {
		get {
			return _dispatchEdit;
		}
		set {
			if (value.Length > 1) {
				_dispatchEdit = value.Substring(0, 1);
			} else {
				_dispatchEdit = GetAutoTrimmedField(value, 1);
			}
		}
	}
	public string RecordView {
		get {
			return _recordView;
		}
		set {
			if (value.Length > 1) {
				_recordView = value.Substring(0, 1);
			} else {
				_recordView = GetAutoTrimmedField(value, 1);
			}
		}
	}
	public string RecordEdit {
		get {
			return _recordEdit;
		}
		set {
			if (value.Length > 1) {
				_recordEdit = value.Substring(0, 1);
			} else {
				_recordEdit = GetAutoTrimmedField(value, 1);
			}
		}
	}
	/// <summary>
	/// 296 is the width that brings the record to 300 after the four single columns.
	/// </summary>
	public string Filler {
		get {
			return _filler;
		}
		set {
			if (value.Length > 296) {
				_filler = value.Substring(0, 296);
			} else {
				_filler = GetAutoTrimmedField(value, 296);
			}
		}
	}
	
	private string GetAutoTrimmedField(string fieldValue, short fieldLength)
	{
		
		if (_autoTrimFields == true) {
			return fieldValue.Trim();
		} else {
			return fieldValue.PadRight(fieldLength);
		}
		
	}
	
	private void PrepAddToRecord()
	{
		_recordToBuild = "";
	}
	private void AddToRecord(string field, short fieldLength)
	{
		if (fieldLength > 0) {
			_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
		} else {
			_recordToBuild = _recordToBuild + field;
		}
	}
	
	private void PrepGetField(string entireRecord)
	{
		_recordToSplit = entireRecord;
		_nextStartField = 1;
	}
	private string GetField(short fieldLength)
	{
		string myStr = "";
		try {
			if (_nextStartField > 0) {
				if (fieldLength > 0) {
					myStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
					_nextStartField = Convert.ToInt16(_nextStartField + fieldLength);
					if (_nextStartField > _recordToSplit.Length) {
						_nextStartField = -1;
					}
				} else {
					myStr = _recordToSplit.Substring(_nextStartField - 1);
					_nextStartField = -1;
				}
			}
		} catch {
			_nextStartField = -1;
			return "";
		}
		return myStr;
	}
	
	private string GetRecord(short smallestLength)
	{
		string myRec = "";
		
		if (_recordToBuild.Length < smallestLength) {
			if (smallestLength > 0) {
				myRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
			} else {
				myRec = _recordToBuild;
			}
		} else {
			myRec = _recordToBuild;
		}
		return myRec;
	}
}

/// <summary>
/// Settings record of four fields: 2 + 75 + 75 + 150 = 302 characters, matching the fixed length.
/// </summary>
[Serializable()]
public class SettingsAPCOString : IDisposable, IZalveroCommonObject
{
	
	private short _fixedRecordLength = 302;
	private int _fieldCount = 4;
	
	private bool _disposed;
	private bool _autoTrimFields;
	private string _recordToSplit;
	private short _nextStartField;
	private string _recordToBuild;
	
	private string _pollingInterval = "";
	private string _userName = "";
	private string _password = "";
	private string _baseURL = "";
	
	public SettingsAPCOString()
	{
		
	}
	
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	
	private void Dispose(bool disposing)
	{
		
		if (!(_disposed)) {
		}
		_disposed = true;
	}
	
	public bool AutoTrimFields {
		get {
			return _autoTrimFields;
		}
		set {
			_autoTrimFields = value;
			// For example, a PollingInterval stored as "5 " reads back as "5" once trimming is
			// turned on.
			tRecBuffer = tRecBuffer;
		}
	}
	
	public int tFieldCount {
		get {
			return _fieldCount;
		}
	}
	
	public short tFixedRecLen {
		get {
			return _fixedRecordLength;
		}
	}
	
	public string tFieldName(short fieldNumber)
	{
		switch (fieldNumber) {
			case 0:
				return ("PollingInterval");
			case 1:
				return ("UserName");
			case 2:
				return ("Password");
			case 3:
				return ("BaseURL");
			default:
				return ("");
		} 
	}


	public short tFieldByName(string fieldName)
	{
		switch (fieldName) {
			case "PollingInterval":
				return 0;
			case "UserName":
				return 1;
			case "Password":
				return 2;
			case "BaseURL":
				return 3;
			default:
				return -1;
		} 
	}


	/// <summary>
	/// Offsets accumulate the widths: UserName at 2, Password at 2 + 75 = 77, BaseURL at 77 + 75 =
	/// 152.
	/// </summary>
	public short tFieldStartPosition(short fieldNumber)
	{
		switch (fieldNumber) {
			case 0:
				return 0;
			case 1:
				return 2;
			case 2:
				return 77;
			case 3:
				return 152;
			default:
				return 0;
		} 
	}


	public short tFieldLength(short fieldNumber)
	{
		switch (fieldNumber) {
			case 0:
				return 2;
			case 1:
				return 75;
			case 2:
				return 75;
			case 3:
				return 150;
			default:
				return 0;
		} 
	}


	public string tGetFieldValue(short fieldNumber)
	{
		switch (fieldNumber) {
			case 0:
				return (PollingInterval);
			case 1:
				return (UserName);
			case 2:
				return (Password);
			case 3:
				return (BaseURL);
			default:
				return ("");
		} 
	}


	public void tSetFieldValue(short fieldNumber, string fieldValue)
	{
		switch (fieldNumber) {
			case 0:
				PollingInterval = fieldValue;
				break;
			case 1:
				UserName = fieldValue;
				break;
			case 2:
				Password = fieldValue;
				break;
			case 3:
				BaseURL = fieldValue;
				break;
		} 
	}


	public string tRecBuffer {
		

		// With every field empty and trimming off, the built text is 302 spaces, so GetRecord has
		// nothing to pad.
		get {
			string myRec = "";
			
			PrepAddToRecord();
			
			for (short i = 0; i <= tFieldCount - 1; i++) {
				if (tFieldName(i) != "VarPortion") {
					AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
				} else {
					if (tFieldName(i) == "VarPortion") {
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
			}
			
			return GetRecord(tFixedRecLen);
		}
		set {
			
			// A 100-character input fills PollingInterval from columns 1 to 2 and UserName from 3
			// to 77. Password needs columns 78 to 152, so Substring throws, and both Password and
			// BaseURL become empty.
			PrepGetField(value);
			
			for (short i = 0; i <= tFieldCount - 1; i++) {
				if (tFieldName(i) != "VarPortion") {
					tSetFieldValue(i, GetField(tFieldLength(i)));
				} else {
					if (tFieldName(i) == "VarPortion") {
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
	}
	
	public void tClearRec()
	{
		for (short i = 0; i <= tFieldCount - 1; i++) {
			tSetFieldValue(i, "");
		}
	}
	
	public void tClone(object sourceRecObj)
	{
		try {
			if (sourceRecObj != null) {
				if (sourceRecObj.GetType().Name == GetType().Name) {
					tRecBuffer = Convert.ToString(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
				} else {
					tRecBuffer = "";
				}
			} else {
				tRecBuffer = "";
			}
		} catch {
			tRecBuffer = "";
		}
	}
	
	
	
	public string PollingInterval {
		get {
			return _pollingInterval;
		}
		set {
			// Values longer than two characters keep their first two; the text is stored as a
			// string and is not checked to be numeric.
			if (value.Length > 2) {
				_pollingInterval = value.Substring(0, 2);
			} else {
				_pollingInterval = GetAutoTrimmedField(value, 2);
			}
		}
	}
	public string UserName {
		get {
			return _userName;
		}
		set {
			if (value.Length > 75) {
				_userName = value.Substring(0, 75);
			} else {
				_userName = GetAutoTrimmedField(value, 75);
			}
		}
	}
	public string Password {
		get {
			return _password;
		}
		set {
			if (value.Length > 75) {
				_password = value.Substring(0, 75);
			} else {
				_password = GetAutoTrimmedField(value, 75);
			}
		}
	}
	public string BaseURL {
		get {
			return _baseURL;
		}
		set {
			// Anything beyond 150 characters is cut off without any signal that truncation
			// happened.
			if (value.Length > 150) {
				_baseURL = value.Substring(0, 150);
			} else {
				_baseURL = GetAutoTrimmedField(value, 150);
			}
		}
	}
	
	/// <summary>
	/// Only reached with values no longer than fieldLength, so in padding mode the result is
	/// exactly fieldLength characters.
	/// </summary>
	private string GetAutoTrimmedField(string fieldValue, short fieldLength)
	{
		
		if (_autoTrimFields == true) {
			return fieldValue.Trim();
		} else {
			return fieldValue.PadRight(fieldLength);
		}
		
	}
	
	private void PrepAddToRecord()
	{
		_recordToBuild = "";
	}
	private void AddToRecord(string field, short fieldLength)
	{
		if (fieldLength > 0) {
			_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
		} else {
			_recordToBuild = _recordToBuild + field;
		}
	}
	
	private void PrepGetField(string entireRecord)
	{
		_recordToSplit = entireRecord;
		_nextStartField = 1;
	}
	private string GetField(short fieldLength)
	{
		string myStr = "";
		try {
			if (_nextStartField > 0) {
				if (fieldLength > 0) {
					myStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
					// The cursor is a short, so Convert.ToInt16 would throw past 32767; with a
					// 302-character layout the sum stays far below that.
					_nextStartField = Convert.ToInt16(_nextStartField + fieldLength);
					if (_nextStartField > _recordToSplit.Length) {
						_nextStartField = -1;
					}
				} else {
					myStr = _recordToSplit.Substring(_nextStartField - 1);
					_nextStartField = -1;
				}
			}
		} catch {
			_nextStartField = -1;
			return "";
		}
		return myStr;
	}
	
	private string GetRecord(short smallestLength)
	{
		string myRec = "";
		
		// Called with tFixedRecLen 302; a built record longer than that is returned as is, not
		// cut.
		if (_recordToBuild.Length < smallestLength) {
			if (smallestLength > 0) {
				myRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
			} else {
				myRec = _recordToBuild;
			}
		} else {
			myRec = _recordToBuild;
		}
		return myRec;
	}
}

}
