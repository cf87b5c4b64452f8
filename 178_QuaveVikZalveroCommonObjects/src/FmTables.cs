/*
 * Maps one fixed-width text record of 30 string fields, 344 characters long, to and from separate
 * property values. The tRecBuffer getter pads each value to its width from tFieldLength, joins
 * them in index order, then pads the result to 344. Its setter walks the text with a cursor,
 * cutting one slice per field and handing each slice to tSetFieldValue. Every property setter cuts
 * a value longer than its width, and otherwise pads it with spaces or, when AutoTrimFields is on,
 * trims it, so the same rule holds whether values arrive one by one or by parsing. Index-based
 * members let callers enumerate fields by number or name.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Serialization covers every instance field, so the trim flag and the scratch build and split
	/// strings travel with the field values.
	/// </summary>
	[Serializable()]
	public class FmTables : IDisposable, IZalveroCommonObject
	{
		#region  Variable/Array Declarations


		/// <summary>
		/// Sum of every width: Filler, the last field, starts at 320 and is 24 wide, so 320 + 24 =
		/// 344. The getter pads its output up to this size. A change to any width must be mirrored
		/// here, in tFieldLength, in tFieldStartPosition and in the property setter.
		/// </summary>
		private const short _fixedRecordLength = 344;
		/// <summary>
		/// Upper bound for the index loops in tClearRec and tRecBuffer; it has to equal the 30
		/// cases, 0 to 29, of the index switches.
		/// </summary>
		private const int _fieldCount = 30;

		
		/// <summary>
		/// Only Dispose(bool) writes it, and a second Dispose call finds it true and does nothing
		/// more.
		/// </summary>
		private bool _disposed;
		
		// Auto trim string fields
		private bool _autoTrimFields;
		
		/// <summary>
		/// All backing values start as empty strings, not padded ones. A new instance returns ""
		/// from Table, yet tRecBuffer renders 344 spaces because the getter pads each value.
		/// </summary>
		private string _table = "";
		private string _keyCode = "";
		private string _desc = "";
		private string _aorI = "";
		private string _jur = "";
		private string _longDesc = "";
		private string _faxNum = "";
		private string _a1 = "";
		private string _b1 = "";
		private string _c1 = "";
		private string _d1 = "";
		private string _modifiedDate = "";
		private string _modifiedTime = "";
		private string _modifiedID = "";
		private string _modifiedInSystem = "";
		private string _attendCat = "";
		private string _effectTime = "";
		private string _setTimeYN = "";
		private string _timeCode = "";
		private string _timeValue = "";
		private string _startTime = "";
		private string _endTime = "";
		private string _division = "";
		private string _rankSort = "";
		private string _createdDate = "";
		private string _createdTime = "";
		private string _createdID = "";
		private string _createdInSystem = "";
		private string _fireStationAlertingStationNum = "";
		/// <summary>
		/// Filler is parsed, stored and rebuilt like any other field, occupying the final 24
		/// characters.
		/// </summary>
		private string _filler = "";
		
		/// <summary>
		/// Split state: the text handed to PrepGetField and a 1-based cursor into it. Once the
		/// cursor passes the end of the text it becomes -1, and further slices are empty.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Text built up by AddToRecord during the tRecBuffer getter.
		/// </summary>
		private string _recordToBuild;
		#endregion
		#region  Class Constructor Procedures
        public FmTables() : base()
        {
        }
		#endregion
		#region  Class Dispose Procedures
		public void Dispose()
		{
			// Records the disposed state and nothing else; the class holds no resource to free.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
		#region  IZalveroCommonObject Procedures
		public bool AutoTrimFields
		{
			get
			{
				return this._autoTrimFields;
			}
			set
			{
				this._autoTrimFields = value;
				// Reading tRecBuffer and writing it back re-assigns every field through its setter
				// under the new flag. With trimming turned on, a Desc of "Engine" padded to 75
				// characters is stored as "Engine"; turning it off pads it back to 75. Setting the
				// flag before the round trip is what makes the new mode apply.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		#endregion
		#region  Common Functional Procedures


        private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
        /// <summary>
        /// Index-to-name table for 0 to 29; any other index returns "", which tFieldByName maps to
        /// -1.
        /// </summary>
        public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "Table";
				case 1:
					return "KeyCode";
				case 2:
					return "Desc";
				case 3:
					return "AorI";
				case 4:
					return "Jur";
				case 5:
					return "LongDesc";
				case 6:
					return "FaxNum";
				case 7:
					return "A1";
				case 8:
					return "B1";
				case 9:
					return "C1";
				case 10:
					return "D1";
				case 11:
					return "ModifiedDate";
				case 12:
					return "ModifiedTime";
				case 13:
					return "ModifiedID";
				case 14:
					return "ModifiedInSystem";
				case 15:
					return "AttendCat";
				case 16:
					return "EffectTime";
				case 17:
					return "SetTimeYN";
				case 18:
					return "TimeCode";
				case 19:
					return "TimeValue";
				case 20:
					return "StartTime";
				case 21:
					return "EndTime";
				case 22:
					return "Division";
				case 23:
					return "RankSort";
				case 24:
					return "CreatedDate";
				case 25:
					return "CreatedTime";
				case 26:
					return "CreatedID";
				case 27:
					return "CreatedInSystem";
				case 28:
					return "FireStationAlertingStationNum";
				case 29:
					return "Filler";
				default:
					return "";
			}
		}
        /// <summary>
        /// Case-sensitive exact match, so "Desc" gives 2 while "desc" or null gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
                case "Table":
                    return 0;
                case "KeyCode":
                    return 1;
                case "Desc":
                    return 2;
                case "AorI":
                    return 3;
                case "Jur":
                    return 4;
                case "LongDesc":
                    return 5;
                case "FaxNum":
                    return 6;
                case "A1":
                    return 7;
                case "B1":
                    return 8;
                case "C1":
                    return 9;
                case "D1":
                    return 10;
                case "ModifiedDate":
                    return 11;
                case "ModifiedTime":
                    return 12;
                case "ModifiedID":
                    return 13;
                case "ModifiedInSystem":
                    return 14;
                case "AttendCat":
                    return 15;
                case "EffectTime":
                    return 16;
                case "SetTimeYN":
                    return 17;
                case "TimeCode":
                    return 18;
                case "TimeValue":
                    return 19;
                case "StartTime":
                    return 20;
                case "EndTime":
                    return 21;
                case "Division":
                    return 22;
                case "RankSort":
                    return 23;
                case "CreatedDate":
                    return 24;
                case "CreatedTime":
                    return 25;
                case "CreatedID":
                    return 26;
                case "CreatedInSystem":
                    return 27;
                case "FireStationAlertingStationNum":
                    return 28;
                case "Filler":
                    return 29;
                default:
					return -1;
			}
		}
        /// <summary>
        /// Zero-based start of each field in the record text, equal to the previous start plus the
        /// previous width: LongDesc starts at 91 + 3 = 94 after Jur, and FaxNum at 94 + 132 = 226.
        /// The tRecBuffer getter and setter never consult this table, and positions there follow
        /// from field order and tFieldLength alone, so both tables must be kept consistent. An
        /// unknown index returns 0, which matches field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
                case 0:
                    return 0;
                case 1:
                    return 5;
                case 2:
                    return 15;
                case 3:
                    return 90;
                case 4:
                    return 91;
                case 5:
                    return 94;
                case 6:
                    return 226;
                case 7:
                    return 240;
                case 8:
                    return 241;
                case 9:
                    return 242;
                case 10:
                    return 243;
                case 11:
                    return 244;
                case 12:
                    return 252;
                case 13:
                    return 256;
                case 14:
                    return 263;
                case 15:
                    return 266;
                case 16:
                    return 268;
                case 17:
                    return 269;
                case 18:
                    return 270;
                case 19:
                    return 272;
                case 20:
                    return 282;
                case 21:
                    return 286;
                case 22:
                    return 290;
                case 23:
                    return 292;
                case 24:
                    return 294;
                case 25:
                    return 302;
                case 26:
                    return 306;
                case 27:
                    return 313;
                case 28:
                    return 316;
                case 29:
                    return 320;
                default:
					return 0;
			}
		}
        /// <summary>
        /// Widths used to pad when building and to cut when splitting; the 30 widths total 344. An
        /// unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
                case 0:
                    return 5;
                case 1:
                    return 10;
                case 2:
                    return 75;
                case 3:
                    return 1;
                case 4:
                    return 3;
                case 5:
                    return 132;
                case 6:
                    return 14;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 8;
                case 12:
                    return 4;
                case 13:
                    return 7;
                case 14:
                    return 3;
                case 15:
                    return 2;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 2;
                case 19:
                    return 10;
                case 20:
                    return 4;
                case 21:
                    return 4;
                case 22:
                    return 2;
                case 23:
                    return 2;
                case 24:
                    return 8;
                case 25:
                    return 4;
                case 26:
                    return 7;
                case 27:
                    return 3;
                case 28:
                    return 4;
                case 29:
                    return 24;
                default:
					return 0;
			}
		}
		/// <summary>
		/// Dispatches to the property getters, so values come back as stored, padded or trimmed; an
		/// unknown index returns an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.Table;
				case 1:
					return this.KeyCode;
				case 2:
					return this.Desc;
				case 3:
					return this.AorI;
				case 4:
					return this.Jur;
				case 5:
					return this.LongDesc;
				case 6:
					return this.FaxNum;
				case 7:
					return this.A1;
				case 8:
					return this.B1;
				case 9:
					return this.C1;
				case 10:
					return this.D1;
				case 11:
					return this.ModifiedDate;
				case 12:
					return this.ModifiedTime;
				case 13:
					return this.ModifiedID;
				case 14:
					return this.ModifiedInSystem;
				case 15:
					return this.AttendCat;
				case 16:
					return this.EffectTime;
				case 17:
					return this.SetTimeYN;
				case 18:
					return this.TimeCode;
				case 19:
					return this.TimeValue;
				case 20:
					return this.StartTime;
				case 21:
					return this.EndTime;
				case 22:
					return this.Division;
				case 23:
					return this.RankSort;
				case 24:
					return this.CreatedDate;
				case 25:
					return this.CreatedTime;
				case 26:
					return this.CreatedID;
				case 27:
					return this.CreatedInSystem;
				case 28:
					return this.FireStationAlertingStationNum;
				case 29:
					return this.Filler;
				default:
					return "";
			}
		}
		/// <summary>
		/// Dispatches to the property setters so every value is cut, padded or trimmed to its
		/// width; an index outside 0 to 29 is ignored. fieldValue must not be null, because each
		/// setter reads value.Length first.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.Table = fieldValue;
					break;
				case 1:
					this.KeyCode = fieldValue;
					break;
				case 2:
					this.Desc = fieldValue;
					break;
				case 3:
					this.AorI = fieldValue;
					break;
				case 4:
					this.Jur = fieldValue;
					break;
				case 5:
					this.LongDesc = fieldValue;
					break;
				case 6:
					this.FaxNum = fieldValue;
					break;
				case 7:
					this.A1 = fieldValue;
					break;
				case 8:
					this.B1 = fieldValue;
					break;
				case 9:
					this.C1 = fieldValue;
					break;
				case 10:
					this.D1 = fieldValue;
					break;
				case 11:
					this.ModifiedDate = fieldValue;
					break;
				case 12:
					this.ModifiedTime = fieldValue;
					break;
				case 13:
					this.ModifiedID = fieldValue;
					break;
				case 14:
					this.ModifiedInSystem = fieldValue;
					break;
				case 15:
					this.AttendCat = fieldValue;
					break;
				case 16:
					this.EffectTime = fieldValue;
					break;
				case 17:
					this.SetTimeYN = fieldValue;
					break;
				case 18:
					this.TimeCode = fieldValue;
					break;
				case 19:
					this.TimeValue = fieldValue;
					break;
				case 20:
					this.StartTime = fieldValue;
					break;
				case 21:
					this.EndTime = fieldValue;
					break;
				case 22:
					this.Division = fieldValue;
					break;
				case 23:
					this.RankSort = fieldValue;
					break;
				case 24:
					this.CreatedDate = fieldValue;
					break;
				case 25:
					this.CreatedTime = fieldValue;
					break;
				case 26:
					this.CreatedID = fieldValue;
					break;
				case 27:
					this.CreatedInSystem = fieldValue;
					break;
				case 28:
					this.FireStationAlertingStationNum = fieldValue;
					break;
				case 29:
					this.Filler = fieldValue;
					break;
			}
		}
		/// <summary>
		/// Empties each field through its setter: with trimming off Desc becomes 75 spaces, with it
		/// on an empty string, and tRecBuffer yields 344 spaces either way.
		/// </summary>
		public void tClearRec()
		{
			short i;
			for (i = 0; i <= this.tFieldCount - 1; i++) {
				this.tSetFieldValue(i, "");
			}
		}
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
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
		/// Copies a record with the same short type name by fetching its tRecBuffer text through
		/// reflection and parsing it into this instance, so the source's padding is reshaped by
		/// this instance's AutoTrimFields. A null source, a different type name, or an exception
		/// while reading each end with an empty buffer assigned, which leaves every field cleared
		/// as tClearRec would.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try {
				if ((sourceRecObj != null)) {
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else {
						this.tRecBuffer = "";
					}
				} else {
					this.tRecBuffer = "";
				}
			} catch {
				this.tRecBuffer = "";
			}
		}
		#endregion
		#region  Internal Procedures
		/// <summary>
		/// Runs only for values no longer than the width. With trimming on, " 12 " becomes "12";
		/// with it off, " 12" for a 5-wide field becomes " 12" plus two spaces.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields) {
				return fieldValue.Trim();
			} else {
                return fieldValue.PadRight(fieldLength);
			}
		}
		private void PrepAddToRecord()
		{
			this._recordToBuild = "";
		}
		/// <summary>
		/// A positive fieldLength pads the piece; tRecBuffer passes -1 because it pads each value
		/// itself first.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0) {
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			} else {
				this._recordToBuild = this._recordToBuild + field;
			}
		}
		/// <summary>
		/// Has to run before the GetField calls for one record, since it resets the cursor to the
		/// first character.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		/// <summary>
		/// Each call takes fieldLength characters at the cursor and moves it on; a non-positive
		/// length takes everything left. A slice that would run past the end makes Substring throw,
		/// and the catch returns "" and stops the cursor. On a 100-character text, Table, KeyCode
		/// and Desc take characters 0 to 89, AorI takes 90 and Jur takes 91 to 93. LongDesc then
		/// needs 132 characters from 94 and fails, so it and every later field come back empty. On
		/// exactly 90 characters, the cursor reaches 91 after Desc and turns -1.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string fieldToReturn = "";
			try {
				if (this._nextStartField > 0) {
					if (fieldLength > 0) {
						fieldToReturn = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						if (this._nextStartField > this._recordToSplit.Length) {
							this._nextStartField = -1;
						}
					} else {
						fieldToReturn = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			} catch {
				this._nextStartField = -1;
				return "";
			}
			return fieldToReturn;
		}
		/// <summary>
		/// Short output is padded to exactly smallestLength; output at or above that length is
		/// returned as it is, with nothing cut.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string recordToReturn = "";
			if (this._recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					recordToReturn = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					recordToReturn = this._recordToBuild;
				}
			} else {
				recordToReturn = this._recordToBuild;
			}
            return recordToReturn;
		}
		#endregion
		#region  Record Fields
		public string tRecBuffer
		{
			get
			{
				// Example: Table "ABC" fills characters 0 to 4 as "ABC" plus two spaces, and
				// KeyCode begins at 5. Each piece is padded to its width before joining, and
				// setters keep stored values within their widths, so the joined text is already
				// 344 characters.
				PrepAddToRecord();
				short i;
				for (i = 0; i <= this.tFieldCount - 1; i++) {
					if (tFieldName(i) != "VarPortion") {
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					} else if (tFieldName(i) == "VarPortion") {
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Each field's slice goes through tSetFieldValue, so parsed values obey the same
				// cut and trim rules; any text beyond character 344 is ignored.
				PrepGetField(value);
				
				short i;
				for (i = 0; i <= this.tFieldCount - 1; i++) {
					if (tFieldName(i) != "VarPortion") {
						tSetFieldValue(i, GetField(tFieldLength(i)));
					} else if (tFieldName(i) == "VarPortion") {
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
		public string Table
		{
			get
			{
				return this._table;
			}
			set
			{
				// Values longer than five characters are cut to five without trimming, even with
				// AutoTrimFields on; shorter ones are padded or trimmed by GetAutoTrimmedField.
				if (value.Length > 5) {
					this._table = value.Substring(0, 5);
				} else {
					this._table = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string KeyCode
		{
			get
			{
				return this._keyCode;
			}
			set
			{
				if (value.Length > 10) {
					this._keyCode = value.Substring(0, 10);
				} else {
					this._keyCode = GetAutoTrimmedField(value, 10);
				}
			}
		}
		public string Desc
		{
			get
			{
				return this._desc;
			}
			set
			{
				if (value.Length > 75) {
					this._desc = value.Substring(0, 75);
				} else {
					this._desc = GetAutoTrimmedField(value, 75);
				}
			}
		}
		public string AorI
		{
			get
			{
				return this._aorI;
			}
			set
			{
				// At width 1, "YES" is stored as "Y", and "" becomes one space unless trimming is
				// on.
				if (value.Length > 1) {
					this._aorI = value.Substring(0, 1);
				} else {
					this._aorI = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Jur
		{
			get
			{
				return this._jur;
			}
			set
			{
				if (value.Length > 3) {
					this._jur = value.Substring(0, 3);
				} else {
					this._jur = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string LongDesc
		{
			get
			{
				return this._longDesc;
			}
			set
			{
				// The widest field: up to 132 characters are kept, starting at offset 94 in the
				// record text.
				if (value.Length > 132) {
					this._longDesc = value.Substring(0, 132);
				} else {
					this._longDesc = GetAutoTrimmedField(value, 132);
				}
			}
		}
		public string FaxNum
		{
			get
			{
				return this._faxNum;
			}
			set
			{
				if (value.Length > 14) {
					this._faxNum = value.Substring(0, 14);
				} else {
					this._faxNum = GetAutoTrimmedField(value, 14);
				}
			}
		}
		public string A1
		{
			get
			{
				return this._a1;
			}
			set
			{
				if (value.Length > 1) {
					this._a1 = value.Substring(0, 1);
				} else {
					this._a1 = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string B1
		{
			get
			{
				return this._b1;
			}
			set
			{
				if (value.Length > 1) {
					this._b1 = value.Substring(0, 1);
				} else {
					this._b1 = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string C1
		{
			get
			{
				return this._c1;
			}
			set
			{
				if (value.Length > 1) {
					this._c1 = value.Substring(0, 1);
				} else {
					this._c1 = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string D1
		{
			get
			{
				return this._d1;
			}
			set
			{
				if (value.Length > 1) {
					this._d1 = value.Substring(0, 1);
				} else {
					this._d1 = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string ModifiedDate
		{
			get
			{
				return this._modifiedDate;
			}
			set
			{
				if (value.Length > 8) {
					this._modifiedDate = value.Substring(0, 8);
				} else {
					this._modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string ModifiedTime
		{
			get
			{
				return this._modifiedTime;
			}
			set
			{
				if (value.Length > 4) {
					this._modifiedTime = value.Substring(0, 4);
				} else {
					this._modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string ModifiedID
		{
			get
			{
				return this._modifiedID;
			}
			set
			{
				if (value.Length > 7) {
					this._modifiedID = value.Substring(0, 7);
				} else {
					this._modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string ModifiedInSystem
		{
			get
			{
				return this._modifiedInSystem;
			}
			set
			{
				if (value.Length > 3) {
					this._modifiedInSystem = value.Substring(0, 3);
				} else {
					this._modifiedInSystem = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string AttendCat
		{
			get
			{
				return this._attendCat;
			}
			set
			{
				if (value.Length > 2) {
					this._attendCat = value.Substring(0, 2);
				} else {
					this._attendCat = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string EffectTime
		{
			get
			{
				return this._effectTime;
			}
			set
			{
				if (value.Length > 1) {
					this._effectTime = value.Substring(0, 1);
				} else {
					this._effectTime = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string SetTimeYN
		{
			get
			{
				return this._setTimeYN;
			}
			set
			{
				if (value.Length > 1) {
					this._setTimeYN = value.Substring(0, 1);
				} else {
					this._setTimeYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string TimeCode
		{
			get
			{
				return this._timeCode;
			}
			set
			{
				if (value.Length > 2) {
					this._timeCode = value.Substring(0, 2);
				} else {
					this._timeCode = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string TimeValue
		{
			get
			{
				return this._timeValue;
			}
			set
			{
				if (value.Length > 10) {
					this._timeValue = value.Substring(0, 10);
				} else {
					this._timeValue = GetAutoTrimmedField(value, 10);
				}
			}
		}
		public string StartTime
		{
			get
			{
				return this._startTime;
			}
			set
			{
				if (value.Length > 4) {
					this._startTime = value.Substring(0, 4);
				} else {
					this._startTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string EndTime
		{
			get
			{
				return this._endTime;
			}
			set
			{
				if (value.Length > 4) {
					this._endTime = value.Substring(0, 4);
				} else {
					this._endTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string Division
		{
			get
			{
				return this._division;
			}
			set
			{
				if (value.Length > 2) {
					this._division = value.Substring(0, 2);
				} else {
					this._division = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string RankSort
		{
			get
			{
				return this._rankSort;
			}
			set
			{
				if (value.Length > 2) {
					this._rankSort = value.Substring(0, 2);
				} else {
					this._rankSort = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string CreatedDate
		{
			get
			{
				return this._createdDate;
			}
			set
			{
				if (value.Length > 8) {
					this._createdDate = value.Substring(0, 8);
				} else {
					this._createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string CreatedTime
		{
			get
			{
				return this._createdTime;
			}
			set
			{
				if (value.Length > 4) {
					this._createdTime = value.Substring(0, 4);
				} else {
					this._createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string CreatedID
		{
			get
			{
				return this._createdID;
			}
			set
			{
				if (value.Length > 7) {
					this._createdID = value.Substring(0, 7);
				} else {
					this._createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string CreatedInSystem
		{
			get
			{
				return this._createdInSystem;
			}
			set
			{
				if (value.Length > 3) {
					this._createdInSystem = value.Substring(0, 3);
				} else {
					this._createdInSystem = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string FireStationAlertingStationNum
		{
			get
			{
				return this._fireStationAlertingStationNum;
			}
			set
			{
				if (value.Length > 4) {
					this._fireStationAlertingStationNum = value.Substring(0, 4);
				} else {
					this._fireStationAlertingStationNum = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string Filler
		{
			get
			{
				return this._filler;
			}
			set
			{
				// The final 24 characters of the record; a longer value keeps only its first 24.
				if (value.Length > 24) {
					this._filler = value.Substring(0, 24);
				} else {
					this._filler = GetAutoTrimmedField(value, 24);
				}
			}
		}
		#endregion
	}
}
