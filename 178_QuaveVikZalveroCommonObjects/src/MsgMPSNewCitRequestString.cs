/*
 * Three serializable record classes each hold a fixed set of string fields and convert them to and
 * from one fixed-width text record through tRecBuffer. Each named property setter cuts a value to
 * its field's width, or, for shorter values, pads it to that width unless AutoTrimFields is on, in
 * which case it trims instead. Reading tRecBuffer walks field numbers 0 to tFieldCount-1,
 * appending each value padded to tFieldLength, then pads the result up to tFixedRecLen. Writing it
 * walks the same numbers with a 1-based cursor that slices the text back into fields. Field
 * numbers tie the per-field tables (name, start, length, get, set) together, so they must change
 * in step, and a field named VarPortion is appended and read unpadded as the remainder of the
 * record.
 */
using System;
using System.Runtime.Remoting.Lifetime;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Packs seven fixed-width fields into a 53-character record; the widths 10, 3, 3, 7, 7, 20 and
	/// 3 add up to exactly tFixedRecLen, so a fully populated record needs no trailing padding.
	/// </summary>
	[Serializable]
	public class MsgMPSNewCitRequestString : System.IDisposable, IZalveroCommonObject
	{
		public MsgMPSNewCitRequestString()
		{
		}
		
		private bool _disposed;
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Only sets the flag the first time; the disposing argument is not consulted and no other
		/// state is released.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed) {
				this._disposed = true;
			}
		}
		
		/// <summary>
		/// When false (the default), setters pad short values to the field width; when true they
		/// trim leading and trailing whitespace instead.
		/// </summary>
		private bool _autoTrimFields = false;
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
					_autoTrimFields = value;
					// Running the record through its own getter and setter re-applies every field
					// setter under the new mode: turning trimming on strips stored padding,
					// turning it off pads values back. The emitted record is the same either way,
					// because the getter pads each field again.
					tRecBuffer = tRecBuffer;
			}
		}
		
		
		
		private short _fixedRecordLength = 53;
		private int _fieldCount = 7;
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}
		/// <summary>
		/// The tRecBuffer loops compare these names against "VarPortion"; none of the seven
		/// matches, so every field here is read and written at its fixed width.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber) {
				case 0:
					return "ncAgency";
				case 1:
					return "ncTroop";
				case 2:
					return "ncBarracks";
				case 3:
					return "ncForOfficer";
				case 4:
					return "ncByOfficer";
				case 5:
					return "ncCallNumber";
				case 6:
					return "ncWhichCit";
			}
			return string.Empty;
		}
		
		/// <summary>
		/// Inverse of tFieldName using a case-sensitive match; an unknown name gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName) {
				case "ncAgency":
					return 0;
				case "ncTroop":
					return 1;
				case "ncBarracks":
					return 2;
				case "ncForOfficer":
					return 3;
				case "ncByOfficer":
					return 4;
				case "ncCallNumber":
					return 5;
				case "ncWhichCit":
					return 6;
			}
			return -1;
		}
		
		/// <summary>
		/// Zero-based offsets, each the previous offset plus that field's width (ncCallNumber
		/// starts at 30 = 23 + 7). tRecBuffer does not read this table; it reaches positions by
		/// accumulating tFieldLength, so the two must agree. Unknown numbers give 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber) {
				case 0:
					return 0;
				case 1:
					return 10;
				case 2:
					return 13;
				case 3:
					return 16;
				case 4:
					return 23;
				case 5:
					return 30;
				case 6:
					return 50;
			}
			return 0;
		}
		
		/// <summary>
		/// Widths drive both packing and slicing in tRecBuffer; an unknown number gives 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber) {
				case 0:
					return 10;
				case 1:
					return 3;
				case 2:
					return 3;
				case 3:
					return 7;
				case 4:
					return 7;
				case 5:
					return 20;
				case 6:
					return 3;
			}
			return 0;
		}
		
		public string tRecBuffer
		{
			get
			{
				string buffer = string.Empty;
				// Fields are appended in field-number order, each padded to its width, so ncTroop
				// "AB" contributes "AB " at offsets 10 to 12.
				PrepAddToRecord();
				for (short i = 0; i <= tFieldCount - 1; i++) {
					if (tFieldName(i) != "VarPortion") {
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					} else if (tFieldName(i) == "VarPortion") {
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// A record shorter than 53 characters is padded with spaces; a longer one is
				// returned unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the cursor to the first character; each GetField call then consumes the
				// next width. With a 12-character record "ABCDEFGHIJKL", ncAgency gets
				// "ABCDEFGHIJ", then reading ncTroop runs past the end, so it and every later
				// field receive an empty string, which their setters pad or trim.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++) {
					if (tFieldName(i) != "VarPortion") {
						tSetFieldValue(i, GetField(tFieldLength(i)));
					} else if (tFieldName(i) == "VarPortion") {
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
		
		/// <summary>
		/// Unknown numbers give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber) {
				case 0:
					return ncAgency;
				case 1:
					return ncTroop;
				case 2:
					return ncBarracks;
				case 3:
					return ncForOfficer;
				case 4:
					return ncByOfficer;
				case 5:
					return ncCallNumber;
				case 6:
					return ncWhichCit;
			}
			return string.Empty;
		}
		
		/// <summary>
		/// Values go through the property setters, so truncation and padding apply; fieldValue must
		/// not be null because each setter reads its Length. Unknown numbers are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber) {
				case 0:
					ncAgency = fieldValue;
					break;
				case 1:
					ncTroop = fieldValue;
					break;
				case 2:
					ncBarracks = fieldValue;
					break;
				case 3:
					ncForOfficer = fieldValue;
					break;
				case 4:
					ncByOfficer = fieldValue;
					break;
				case 5:
					ncCallNumber = fieldValue;
					break;
				case 6:
					ncWhichCit = fieldValue;
					break;
			}
		}
		 
		/// <summary>
		/// Because each empty value passes through its setter, with AutoTrimFields off every field
		/// ends up as spaces of its width rather than an empty string.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount - 1; i++) {
				tSetFieldValue(i, string.Empty);
			}
		}
		
		/// <summary>
		/// Copies by reading the source's record text and parsing it here. Types match by simple
		/// Name only, so a same-named class from another namespace is accepted if it exposes
		/// tRecBuffer. Null, a different name, or any exception leaves this record parsed from an
		/// empty string, which clears every field.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try {
				if (sourceRecObj != null) {
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else {
						tRecBuffer = string.Empty;
					}
				} else {
					tRecBuffer = string.Empty;
				}
			} catch {
				tRecBuffer = string.Empty;
			}
		}
		
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}
		
		/// <summary>
		/// Working state for the helpers: each tRecBuffer get or set resets it first, so
		/// PrepGetField must precede GetField and PrepAddToRecord must precede AddToRecord and
		/// GetRecord.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next unread character; -1 means the record is exhausted and
		/// further GetField calls return empty.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;

		/// <summary>
		/// Backing fields start as true empty strings, not padded; tRecBuffer still pads them when
		/// packing.
		/// </summary>
		private string _ncAgency = string.Empty;
		private string _ncTroop = string.Empty;
		private string _ncBarracks = string.Empty;
		private string _ncForOfficer = string.Empty;
		private string _ncByOfficer = string.Empty;
		private string _ncCallNumber = string.Empty;
		private string _ncWhichCit = string.Empty;

		
		
		
		
		/// <summary>
		/// Values longer than 10 keep their first 10 characters without trimming, even when
		/// AutoTrimFields is on; shorter ones go through GetAutoTrimmedField, so with trimming off
		/// "AB" is stored as "AB" plus eight spaces.
		/// </summary>
		public string ncAgency
		{
			get { return _ncAgency; }
			set
			{
				if (value.Length > 10)
				{
					_ncAgency = value.Substring(0, 10);
				}
				else
				{
					_ncAgency = GetAutoTrimmedField(value, 10);
				}
			}
		}
		
		/// <summary>
		/// Same rule at width 3: "ABCD" becomes "ABC", while " A " (length 3) stays " A " when
		/// padding or becomes "A" when trimming.
		/// </summary>
		public string ncTroop
		{
			get { return _ncTroop; }
			set
			{
				if (value.Length > 3)
				{
					_ncTroop = value.Substring(0, 3);
				}
				else
				{
					_ncTroop = GetAutoTrimmedField(value, 3);
				}
			}
		}
		
		public string ncBarracks
		{
			get { return _ncBarracks; }
			set
			{
				if (value.Length > 3)
				{
					_ncBarracks = value.Substring(0, 3);
				}
				else
				{
					_ncBarracks = GetAutoTrimmedField(value, 3);
				}
			}
		}
		
		public string ncForOfficer
		{
			get { return _ncForOfficer; }
			set
			{
				if (value.Length > 7)
				{
					_ncForOfficer = value.Substring(0, 7);
				}
				else
				{
					_ncForOfficer = GetAutoTrimmedField(value, 7);
				}
			}
		}
		
		public string ncByOfficer
		{
			get { return _ncByOfficer; }
			set
			{
				if (value.Length > 7)
				{
					_ncByOfficer = value.Substring(0, 7);
				}
				else
				{
					_ncByOfficer = GetAutoTrimmedField(value, 7);
				}
			}
		}
		
		public string ncCallNumber
		{
			get { return _ncCallNumber; }
			set
			{
				if (value.Length > 20)
				{
					_ncCallNumber = value.Substring(0, 20);
				}
				else
				{
					_ncCallNumber = GetAutoTrimmedField(value, 20);
				}
			}
		}
		
		public string ncWhichCit
		{
			get { return _ncWhichCit; }
			set
			{
				if (value.Length > 3)
				{
					_ncWhichCit = value.Substring(0, 3);
				}
				else
				{
					_ncWhichCit = GetAutoTrimmedField(value, 3);
				}
			}
		}
		
		
		/// <summary>
		/// Trim removes whitespace at both ends, so trimmed values can be shorter than the width;
		/// PadRight never shortens, which is why the setters cut long values first.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields) {
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
		}
		
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		
		/// <summary>
		/// A positive length pads the piece; the tRecBuffer getter always passes -1, so pieces are
		/// appended exactly as given after the caller has padded them.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0) {
				_recordToBuild += field.PadRight(fieldLength);
			} else {
				_recordToBuild += field;
			}
		}
		
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		
		/// <summary>
		/// Reads fieldLength characters at the cursor and advances it, moving it to -1 once it
		/// passes the end; a zero or negative length takes everything that remains. Any exception,
		/// such as Substring running past the end or a null record, also ends the walk and returns
		/// empty. On a 53-character record the last field starts at cursor 51, reads 3 characters,
		/// and the cursor becomes 54 &gt; 53, so it goes to -1.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string retVal = string.Empty;
			try {
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length) {
							_nextStartField = -1;
						}
					} else {
						retVal = _recordToSplit.Substring(_nextStartField-1);
						_nextStartField = -1;
					}
				}
			} catch {
				_nextStartField = -1;
				return string.Empty;
			}
			
			return retVal;
		}
		
		/// <summary>
		/// PadRight followed by Substring yields exactly smallestLength characters for a short
		/// record; a record already that long, or a non-positive length, is returned as built.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string retVal = string.Empty;
			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					retVal = _recordToBuild;
				}
			} else {
				retVal = _recordToBuild;
			}
			
			return retVal;
		}
		
	}
}
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Ten fields: eight one-character flags, a 10-character AgencyCode and an unpadded VarPortion.
	/// The fixed part is 8 + 10 = 18 characters, matching tFixedRecLen, and VarPortion makes the
	/// record longer when it is not empty.
	/// </summary>
	[Serializable]
	public class MSGMPSOpenCallReplyString : System.IDisposable, IZalveroCommonObject
	{
		public MSGMPSOpenCallReplyString()
		{
		}
		
		private bool _disposed;
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		private void Dispose(bool disposing)
		{
			if (!this._disposed) {
				this._disposed = true;
			}
		}
		
		private bool _autoTrimFields = false;
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
					_autoTrimFields = value;
					// VarPortion takes part in this re-parse too, but comes back unchanged because
					// its setter neither trims nor pads.
					tRecBuffer = tRecBuffer;
			}
		}
		
		
		
		private short _fixedRecordLength = 18;
		private int _fieldCount = 10;
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber) {
				case 0:
					return "ocPendingYN";
				case 1:
					return "ocDispatchedYN";
				case 2:
					return "ocPrevDispatchedYN";
				case 3:
					return "PoliceServiceYN";
				case 4:
					return "FireServiceYN";
				case 5:
					return "EMSServiceYN";
				case 6:
					return "TowServiceYN";
				case 7:
					return "UnitType";
				case 8:
					return "AgencyCode";
				case 9:
					// This name sends the field down the unpadded branches of the tRecBuffer
					// getter and setter.
					return "VarPortion";
			}
			return string.Empty;
		}
		
		public short tFieldByName(string fieldName)
		{
			switch (fieldName) {
				case "ocPendingYN":
					return 0;
				case "ocDispatchedYN":
					return 1;
				case "ocPrevDispatchedYN":
					return 2;
				case "PoliceServiceYN":
					return 3;
				case "FireServiceYN":
					return 4;
				case "EMSServiceYN":
					return 5;
				case "TowServiceYN":
					return 6;
				case "UnitType":
					return 7;
				case "AgencyCode":
					return 8;
				case "VarPortion":
					return 9;
			}
			return -1;
		}
		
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
				case 5:
					return 5;
				case 6:
					return 6;
				case 7:
					return 7;
				case 8:
					return 8;
				case 9:
					// VarPortion begins immediately after the 18-character fixed part.
					return 18;
			}
			return 0;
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
					return 1;
				case 5:
					return 1;
				case 6:
					return 1;
				case 7:
					return 1;
				case 8:
					return 10;
				case 9:
					// Reported width of VarPortion only; tRecBuffer neither pads nor cuts
					// VarPortion to it.
					return 16366;
			}
			return 0;
		}
		
		public string tRecBuffer
		{
			get
			{
				string buffer = string.Empty;
				PrepAddToRecord();
				for (short i = 0; i <= tFieldCount - 1; i++) {
					if (tFieldName(i) != "VarPortion") {
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					} else if (tFieldName(i) == "VarPortion") {
						// VarPortion is appended as is, so the record is 18 characters plus its
						// length and GetRecord adds no padding.
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++) {
					if (tFieldName(i) != "VarPortion") {
						tSetFieldValue(i, GetField(tFieldLength(i)));
					} else if (tFieldName(i) == "VarPortion") {
						// GetField(-1) takes all text from the 19th character on; if the record is
						// exactly 18 characters the cursor is already -1 and VarPortion becomes
						// empty.
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
		
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber) {
				case 0:
					return ocPendingYN;
				case 1:
					return ocDispatchedYN;
				case 2:
					return ocPrevDispatchedYN;
				case 3:
					return PoliceServiceYN;
				case 4:
					return FireServiceYN;
				case 5:
					return EMSServiceYN;
				case 6:
					return TowServiceYN;
				case 7:
					return UnitType;
				case 8:
					return AgencyCode;
				case 9:
					return VarPortion;
			}
			return string.Empty;
		}
		
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber) {
				case 0:
					ocPendingYN = fieldValue;
					break;
				case 1:
					ocDispatchedYN = fieldValue;
					break;
				case 2:
					ocPrevDispatchedYN = fieldValue;
					break;
				case 3:
					PoliceServiceYN = fieldValue;
					break;
				case 4:
					FireServiceYN = fieldValue;
					break;
				case 5:
					EMSServiceYN = fieldValue;
					break;
				case 6:
					TowServiceYN = fieldValue;
					break;
				case 7:
					UnitType = fieldValue;
					break;
				case 8:
					AgencyCode = fieldValue;
					break;
				case 9:
					VarPortion = fieldValue;
					break;
			}
		}
		 
		/// <summary>
		/// The flags and AgencyCode end up as spaces when padding, while VarPortion becomes a true
		/// empty string since its setter stores values as given.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount; i++) {
				tSetFieldValue(i, string.Empty);
			}
		}
		
		/// <summary>
		/// A matching source is read back through its tRecBuffer, so VarPortion is copied along
		/// with the fixed fields.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try {
				if (sourceRecObj != null) {
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else {
						tRecBuffer = string.Empty;
					}
				} else {
					tRecBuffer = string.Empty;
				}
			} catch {
				tRecBuffer = string.Empty;
			}
		}
		
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}
		
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		private string _ocPendingYN = string.Empty;
		private string _ocDispatchedYN = string.Empty;
		private string _ocPrevDispatchedYN = string.Empty;
		private string _policeServiceYN = string.Empty;
		private string _fireServiceYN = string.Empty;
		private string _eMSServiceYN = string.Empty;
		private string _towServiceYN = string.Empty;
		private string _unitType = string.Empty;
		private string _agencyCode = string.Empty;
		private string _varPortion = string.Empty;

		
		
		public string ocPendingYN
		{
			get { return _ocPendingYN; }
			set
			{
				// One-character flag: a longer value keeps only its first character ("Yes" becomes
				// "Y"), and an empty value becomes one space unless trimming is on.
				if (value.Length > 1)
				{
					_ocPendingYN = value.Substring(0, 1);
				}
				else
				{
					_ocPendingYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string ocDispatchedYN
		{
			get { return _ocDispatchedYN; }
			set
			{
				if (value.Length > 1)
				{
					_ocDispatchedYN = value.Substring(0, 1);
				}
				else
				{
					_ocDispatchedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string ocPrevDispatchedYN
		{
			get { return _ocPrevDispatchedYN; }
			set
			{
				if (value.Length > 1)
				{
					_ocPrevDispatchedYN = value.Substring(0, 1);
				}
				else
				{
					_ocPrevDispatchedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string PoliceServiceYN
		{
			get { return _policeServiceYN; }
			set
			{
				if (value.Length > 1)
				{
					_policeServiceYN = value.Substring(0, 1);
				}
				else
				{
					_policeServiceYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string FireServiceYN
		{
			get { return _fireServiceYN; }
			set
			{
				if (value.Length > 1)
				{
					_fireServiceYN = value.Substring(0, 1);
				}
				else
				{
					_fireServiceYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string EMSServiceYN
		{
			get { return _eMSServiceYN; }
			set
			{
				if (value.Length > 1)
				{
					_eMSServiceYN = value.Substring(0, 1);
				}
				else
				{
					_eMSServiceYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string TowServiceYN
		{
			get { return _towServiceYN; }
			set
			{
				if (value.Length > 1)
				{
					_towServiceYN = value.Substring(0, 1);
				}
				else
				{
					_towServiceYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string UnitType
		{
			get { return _unitType; }
			set
			{
				if (value.Length > 1)
				{
					_unitType = value.Substring(0, 1);
				}
				else
				{
					_unitType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string AgencyCode
		{
			get { return _agencyCode; }
			set
			{
				// Cut to 10 characters, otherwise padded or trimmed like the flags.
				if (value.Length > 10)
				{
					_agencyCode = value.Substring(0, 10);
				}
				else
				{
					_agencyCode = GetAutoTrimmedField(value, 10);
				}
			}
		}
		
		/// <summary>
		/// Unlike the other fields, stored as given with no width limit and unaffected by
		/// AutoTrimFields.
		/// </summary>
		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				_varPortion = value;
			}
		}
		
		
		
		

		
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields) {
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
		}
		
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0) {
				_recordToBuild += field.PadRight(fieldLength);
			} else {
				_recordToBuild += field;
			}
		}
		
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		
		/// <summary>
		/// Here the remainder branch is reached for VarPortion, which asks for length -1.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string retVal = string.Empty;
			try {
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length) {
							_nextStartField = -1;
						}
					} else {
						retVal = _recordToSplit.Substring(_nextStartField-1);
						_nextStartField = -1;
					}
				}
			} catch {
				_nextStartField = -1;
				return string.Empty;
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Only a record lacking its fixed part gets padded to 18; any VarPortion text lies beyond
		/// that length and is returned whole.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string retVal = string.Empty;
			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					retVal = _recordToBuild;
				}
			} else {
				retVal = _recordToBuild;
			}
			
			return retVal;
		}
		
	}
}
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// The same nine fixed fields as the reply class without VarPortion, filling exactly 18
	/// characters; text past the 18th character given to tRecBuffer is ignored because the walk
	/// stops after AgencyCode.
	/// </summary>
	[Serializable]
	public class MSGMPSOpenCallReqString : System.IDisposable, IZalveroCommonObject
	{
		public MSGMPSOpenCallReqString()
		{
		}
		
		private bool _disposed;
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		private void Dispose(bool disposing)
		{
			if (!this._disposed) {
				this._disposed = true;
			}
		}
		
		private bool _autoTrimFields = false;
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
					_autoTrimFields = value;
					// Re-parsing reapplies padding or trimming to all nine fields.
					tRecBuffer = tRecBuffer;
			}
		}
		
		
		
		private short _fixedRecordLength = 18;
		private int _fieldCount = 9;
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}
		/// <summary>
		/// No field is named VarPortion, so the tRecBuffer loops only take their fixed-width
		/// branches.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber) {
				case 0:
					return "ocPendingYN";
				case 1:
					return "ocDispatchedYN";
				case 2:
					return "ocPrevDispatchedYN";
				case 3:
					return "PoliceServiceYN";
				case 4:
					return "FireServiceYN";
				case 5:
					return "EMSServiceYN";
				case 6:
					return "TowServiceYN";
				case 7:
					return "UnitType";
				case 8:
					return "AgencyCode";
			}
			return string.Empty;
		}
		
		public short tFieldByName(string fieldName)
		{
			switch (fieldName) {
				case "ocPendingYN":
					return 0;
				case "ocDispatchedYN":
					return 1;
				case "ocPrevDispatchedYN":
					return 2;
				case "PoliceServiceYN":
					return 3;
				case "FireServiceYN":
					return 4;
				case "EMSServiceYN":
					return 5;
				case "TowServiceYN":
					return 6;
				case "UnitType":
					return 7;
				case "AgencyCode":
					return 8;
			}
			return -1;
		}
		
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
				case 5:
					return 5;
				case 6:
					return 6;
				case 7:
					return 7;
				case 8:
					return 8;
			}
			return 0;
		}
		
		/// <summary>
		/// Widths sum to 8 + 10 = 18, matching tFixedRecLen.
		/// </summary>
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
					return 1;
				case 5:
					return 1;
				case 6:
					return 1;
				case 7:
					return 1;
				case 8:
					return 10;
			}
			return 0;
		}
		
		public string tRecBuffer
		{
			get
			{
				string buffer = string.Empty;
				PrepAddToRecord();
				for (short i = 0; i <= tFieldCount - 1; i++) {
					if (tFieldName(i) != "VarPortion") {
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					} else if (tFieldName(i) == "VarPortion") {
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// With all fields empty and trimming on, the pieces are still padded, so the
				// result is 18 spaces.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Parsing "YNN" sets ocPendingYN "Y", ocDispatchedYN "N" and ocPrevDispatchedYN
				// "N"; the cursor then reaches 4 > 3 and becomes -1, so the remaining six fields
				// receive empty strings, which their setters pad or trim.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++) {
					if (tFieldName(i) != "VarPortion") {
						tSetFieldValue(i, GetField(tFieldLength(i)));
					} else if (tFieldName(i) == "VarPortion") {
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
		
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber) {
				case 0:
					return ocPendingYN;
				case 1:
					return ocDispatchedYN;
				case 2:
					return ocPrevDispatchedYN;
				case 3:
					return PoliceServiceYN;
				case 4:
					return FireServiceYN;
				case 5:
					return EMSServiceYN;
				case 6:
					return TowServiceYN;
				case 7:
					return UnitType;
				case 8:
					return AgencyCode;
			}
			return string.Empty;
		}
		
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber) {
				case 0:
					ocPendingYN = fieldValue;
					break;
				case 1:
					ocDispatchedYN = fieldValue;
					break;
				case 2:
					ocPrevDispatchedYN = fieldValue;
					break;
				case 3:
					PoliceServiceYN = fieldValue;
					break;
				case 4:
					FireServiceYN = fieldValue;
					break;
				case 5:
					EMSServiceYN = fieldValue;
					break;
				case 6:
					TowServiceYN = fieldValue;
					break;
				case 7:
					UnitType = fieldValue;
					break;
				case 8:
					AgencyCode = fieldValue;
					break;
			}
		}
		 
		/// <summary>
		/// Each field goes through its setter, so with trimming off all nine hold spaces of their
		/// widths.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount - 1; i++) {
				tSetFieldValue(i, string.Empty);
			}
		}
		
		/// <summary>
		/// Matching uses the simple type name; null, another name or any failure parses an empty
		/// string and clears every field.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try {
				if (sourceRecObj != null) {
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else {
						tRecBuffer = string.Empty;
					}
				} else {
					tRecBuffer = string.Empty;
				}
			} catch {
				tRecBuffer = string.Empty;
			}
		}
		
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}
		
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		private string _ocPendingYN = string.Empty;
		private string _ocDispatchedYN = string.Empty;
		private string _ocPrevDispatchedYN = string.Empty;
		private string _policeServiceYN = string.Empty;
		private string _fireServiceYN = string.Empty;
		private string _eMSServiceYN = string.Empty;
		private string _towServiceYN = string.Empty;
		private string _unitType = string.Empty;
		private string _agencyCode = string.Empty;

		
		
		public string ocPendingYN
		{
			get { return _ocPendingYN; }
			set
			{
				if (value.Length > 1)
				{
					_ocPendingYN = value.Substring(0, 1);
				}
				else
				{
					_ocPendingYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string ocDispatchedYN
		{
			get { return _ocDispatchedYN; }
			set
			{
				if (value.Length > 1)
				{
					_ocDispatchedYN = value.Substring(0, 1);
				}
				else
				{
					_ocDispatchedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string ocPrevDispatchedYN
		{
			get { return _ocPrevDispatchedYN; }
			set
			{
				if (value.Length > 1)
				{
					_ocPrevDispatchedYN = value.Substring(0, 1);
				}
				else
				{
					_ocPrevDispatchedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string PoliceServiceYN
		{
			get { return _policeServiceYN; }
			set
			{
				if (value.Length > 1)
				{
					_policeServiceYN = value.Substring(0, 1);
				}
				else
				{
					_policeServiceYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string FireServiceYN
		{
			get { return _fireServiceYN; }
			set
			{
				if (value.Length > 1)
				{
					_fireServiceYN = value.Substring(0, 1);
				}
				else
				{
					_fireServiceYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string EMSServiceYN
		{
			get { return _eMSServiceYN; }
			set
			{
				if (value.Length > 1)
				{
					_eMSServiceYN = value.Substring(0, 1);
				}
				else
				{
					_eMSServiceYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string TowServiceYN
		{
			get { return _towServiceYN; }
			set
			{
				if (value.Length > 1)
				{
					_towServiceYN = value.Substring(0, 1);
				}
				else
				{
					_towServiceYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string UnitType
		{
			get { return _unitType; }
			set
			{
				if (value.Length > 1)
				{
					_unitType = value.Substring(0, 1);
				}
				else
				{
					_unitType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		/// <summary>
		/// Longer values keep their first 10 characters; shorter ones are padded or trimmed.
		/// </summary>
		public string AgencyCode
		{
			get { return _agencyCode; }
			set
			{
				if (value.Length > 10)
				{
					_agencyCode = value.Substring(0, 10);
				}
				else
				{
					_agencyCode = GetAutoTrimmedField(value, 10);
				}
			}
		}
		
		
		
		

		
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields) {
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
		}
		
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0) {
				_recordToBuild += field.PadRight(fieldLength);
			} else {
				_recordToBuild += field;
			}
		}
		
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		
		/// <summary>
		/// Every call from this class's tRecBuffer passes a positive width, so only the fixed-width
		/// branch is used; a short record still makes the remaining fields empty through the catch.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string retVal = string.Empty;
			try {
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length) {
							_nextStartField = -1;
						}
					} else {
						retVal = _recordToSplit.Substring(_nextStartField-1);
						_nextStartField = -1;
					}
				}
			} catch {
				_nextStartField = -1;
				return string.Empty;
			}
			
			return retVal;
		}
		
		/// <summary>
		/// The 18-character fixed part always fills smallestLength when every field is present, so
		/// padding only applies to records built from shorter values.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string retVal = string.Empty;
			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					retVal = _recordToBuild;
				}
			} else {
				retVal = _recordToBuild;
			}
			
			return retVal;
		}
		
	}
}
