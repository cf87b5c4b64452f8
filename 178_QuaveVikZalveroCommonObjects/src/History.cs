/*
 * Converts a History record between thirty-three string properties and one text buffer: thirty-two
 * fixed-width fields fill the first 196 characters, and VarPortion holds any text beyond that.
 * Building pads each fixed value to its tFieldLength width and appends VarPortion. Parsing moves a
 * one-based cursor along the text and passes each slice to tSetFieldValue, where the property
 * setters cut, pad or trim it. The buffer under construction and the parse cursor are instance
 * fields, reset at the start of every pass. Cloning and switching AutoTrimFields both reuse the
 * parser.
 */
using System;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class History : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;

		/// <summary>
		/// Equals the sum of the widths of fields 0 through 31, and also the start offset of
		/// VarPortion. GetRecord pads any built buffer shorter than this up to it.
		/// </summary>
		private readonly short _fixedRecordLength = 196;
		/// <summary>
		/// Includes VarPortion, so building and parsing visit indexes 0 through 32 in that order.
		/// </summary>
		private readonly int _fieldCount = 33;

		#region "Fields"

		/// <summary>
		/// Values set through the properties never exceed their field width. The initial empty
		/// values become spaces of full width when the buffer is built.
		/// </summary>
		private string _historyDate = string.Empty;
		private string _historyTime = string.Empty;
		private string _codeType = string.Empty;
		private string _shift = string.Empty;
		private string _keycode = string.Empty;
		private string _division = string.Empty;
		private string _postorDistrict = string.Empty;
		private string _unitCode = string.Empty;
		private string _unitType = string.Empty;
		private string _officer1 = string.Empty;
		private string _officer2 = string.Empty;
		private string _action = string.Empty;
		private string _dutyType = string.Empty;
		private string _dutyCode = string.Empty;
		private string _odometer = string.Empty;
		private string _gasPumped = string.Empty;
		private string _caseNum = string.Empty;
		private string _equipment1 = string.Empty;
		private string _equipment2 = string.Empty;
		private string _jur = string.Empty;
		private string _finalYN = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _subDivision = string.Empty;
		private string _caseType = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;

		#endregion

		public History() {}

		#region "'Generic' Methods"

		/// <summary>
		/// Sets the disposed flag once; repeated calls change nothing further.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				_disposed = true;
			}
		}

		#endregion

		#region "Record Generation Methods"

		/// <summary>
		/// Position-to-name table for the layout. tRecBuffer chooses the variable-length handling
		/// by comparing these names with "VarPortion", so field 32 has to keep that exact name.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "HistoryDate";
				case 1:
					return "HistoryTime";
				case 2:
					return "CodeType";
				case 3:
					return "Shift";
				case 4:
					return "Keycode";
				case 5:
					return "Division";
				case 6:
					return "PostorDistrict";
				case 7:
					return "UnitCode";
				case 8:
					return "UnitType";
				case 9:
					return "Officer1";
				case 10:
					return "Officer2";
				case 11:
					return "Action";
				case 12:
					return "DutyType";
				case 13:
					return "DutyCode";
				case 14:
					return "Odometer";
				case 15:
					return "GasPumped";
				case 16:
					return "CaseNum";
				case 17:
					return "Equipment1";
				case 18:
					return "Equipment2";
				case 19:
					return "Jur";
				case 20:
					return "FinalYN";
				case 21:
					return "Troop";
				case 22:
					return "Barracks";
				case 23:
					return "CreatedDate";
				case 24:
					return "CreatedTime";
				case 25:
					return "CreatedID";
				case 26:
					return "ModifiedDate";
				case 27:
					return "ModifiedTime";
				case 28:
					return "ModifiedID";
				case 29:
					return "SubDivision";
				case 30:
					return "CaseType";
				case 31:
					return "Filler";
				case 32:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Exact, case-sensitive match against the names from tFieldName. Unknown names return -1.
		/// The other lookups treat -1 as an unknown index: it gives an empty name, a zero width,
		/// and a set that does nothing.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "HistoryDate":
					return 0;
				case "HistoryTime":
					return 1;
				case "CodeType":
					return 2;
				case "Shift":
					return 3;
				case "Keycode":
					return 4;
				case "Division":
					return 5;
				case "PostorDistrict":
					return 6;
				case "UnitCode":
					return 7;
				case "UnitType":
					return 8;
				case "Officer1":
					return 9;
				case "Officer2":
					return 10;
				case "Action":
					return 11;
				case "DutyType":
					return 12;
				case "DutyCode":
					return 13;
				case "Odometer":
					return 14;
				case "GasPumped":
					return 15;
				case "CaseNum":
					return 16;
				case "Equipment1":
					return 17;
				case "Equipment2":
					return 18;
				case "Jur":
					return 19;
				case "FinalYN":
					return 20;
				case "Troop":
					return 21;
				case "Barracks":
					return 22;
				case "CreatedDate":
					return 23;
				case "CreatedTime":
					return 24;
				case "CreatedID":
					return 25;
				case "ModifiedDate":
					return 26;
				case "ModifiedTime":
					return 27;
				case "ModifiedID":
					return 28;
				case "SubDivision":
					return 29;
				case "CaseType":
					return 30;
				case "Filler":
					return 31;
				case "VarPortion":
					return 32;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based character offsets, each the previous offset plus the previous width, e.g.
		/// Keycode at 14 = Shift's 13 + 1 and Equipment1 at 88 = CaseNum's 68 + 20. tRecBuffer does
		/// not consult them, so they only stay consistent with tFieldLength if both are edited
		/// together.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 8;
				case 2:
					return 12;
				case 3:
					return 13;
				case 4:
					return 14;
				case 5:
					return 21;
				case 6:
					return 23;
				case 7:
					return 29;
				case 8:
					return 36;
				case 9:
					return 37;
				case 10:
					return 44;
				case 11:
					return 51;
				case 12:
					return 52;
				case 13:
					return 53;
				case 14:
					return 55;
				case 15:
					return 63;
				case 16:
					return 68;
				case 17:
					return 88;
				case 18:
					return 108;
				case 19:
					return 128;
				case 20:
					return 131;
				case 21:
					return 132;
				case 22:
					return 135;
				case 23:
					return 138;
				case 24:
					return 146;
				case 25:
					return 150;
				case 26:
					return 157;
				case 27:
					return 165;
				case 28:
					return 169;
				case 29:
					return 176;
				case 30:
					return 178;
				case 31:
					return 180;
				case 32:
					return 196;
				default:
					return 0;
			}
		}

		/// <summary>
		/// The same table pads on build and slices on parse, so both directions agree. The 16188
		/// given for VarPortion is not used by tRecBuffer. Added to the 196 fixed characters it
		/// gives 16384, the same total as 1024 + 15360 in the Help layout.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 8;
				case 1:
					return 4;
				case 2:
					return 1;
				case 3:
					return 1;
				case 4:
					return 7;
				case 5:
					return 2;
				case 6:
					return 6;
				case 7:
					return 7;
				case 8:
					return 1;
				case 9:
					return 7;
				case 10:
					return 7;
				case 11:
					return 1;
				case 12:
					return 1;
				case 13:
					return 2;
				case 14:
					return 8;
				case 15:
					return 5;
				case 16:
					return 20;
				case 17:
					return 20;
				case 18:
					return 20;
				case 19:
					return 3;
				case 20:
					return 1;
				case 21:
					return 3;
				case 22:
					return 3;
				case 23:
					return 8;
				case 24:
					return 4;
				case 25:
					return 7;
				case 26:
					return 8;
				case 27:
					return 4;
				case 28:
					return 7;
				case 29:
					return 2;
				case 30:
					return 2;
				case 31:
					return 16;
				case 32:
					return 16188;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the stored, already width-limited value; unknown indexes give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return HistoryDate;
				case 1:
					return HistoryTime;
				case 2:
					return CodeType;
				case 3:
					return Shift;
				case 4:
					return Keycode;
				case 5:
					return Division;
				case 6:
					return PostorDistrict;
				case 7:
					return UnitCode;
				case 8:
					return UnitType;
				case 9:
					return Officer1;
				case 10:
					return Officer2;
				case 11:
					return Action;
				case 12:
					return DutyType;
				case 13:
					return DutyCode;
				case 14:
					return Odometer;
				case 15:
					return GasPumped;
				case 16:
					return CaseNum;
				case 17:
					return Equipment1;
				case 18:
					return Equipment2;
				case 19:
					return Jur;
				case 20:
					return FinalYN;
				case 21:
					return Troop;
				case 22:
					return Barracks;
				case 23:
					return CreatedDate;
				case 24:
					return CreatedTime;
				case 25:
					return CreatedID;
				case 26:
					return ModifiedDate;
				case 27:
					return ModifiedTime;
				case 28:
					return ModifiedID;
				case 29:
					return SubDivision;
				case 30:
					return CaseType;
				case 31:
					return Filler;
				case 32:
					return VarPortion;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Assigns through the properties, so every value, including each slice from the parser, is
		/// cut to width and padded or trimmed. Indexes outside 0 to 32 are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					HistoryDate = fieldValue;
					return;
				case 1:
					HistoryTime = fieldValue;
					return;
				case 2:
					CodeType = fieldValue;
					return;
				case 3:
					Shift = fieldValue;
					return;
				case 4:
					Keycode = fieldValue;
					return;
				case 5:
					Division = fieldValue;
					return;
				case 6:
					PostorDistrict = fieldValue;
					return;
				case 7:
					UnitCode = fieldValue;
					return;
				case 8:
					UnitType = fieldValue;
					return;
				case 9:
					Officer1 = fieldValue;
					return;
				case 10:
					Officer2 = fieldValue;
					return;
				case 11:
					Action = fieldValue;
					return;
				case 12:
					DutyType = fieldValue;
					return;
				case 13:
					DutyCode = fieldValue;
					return;
				case 14:
					Odometer = fieldValue;
					return;
				case 15:
					GasPumped = fieldValue;
					return;
				case 16:
					CaseNum = fieldValue;
					return;
				case 17:
					Equipment1 = fieldValue;
					return;
				case 18:
					Equipment2 = fieldValue;
					return;
				case 19:
					Jur = fieldValue;
					return;
				case 20:
					FinalYN = fieldValue;
					return;
				case 21:
					Troop = fieldValue;
					return;
				case 22:
					Barracks = fieldValue;
					return;
				case 23:
					CreatedDate = fieldValue;
					return;
				case 24:
					CreatedTime = fieldValue;
					return;
				case 25:
					CreatedID = fieldValue;
					return;
				case 26:
					ModifiedDate = fieldValue;
					return;
				case 27:
					ModifiedTime = fieldValue;
					return;
				case 28:
					ModifiedID = fieldValue;
					return;
				case 29:
					SubDivision = fieldValue;
					return;
				case 30:
					CaseType = fieldValue;
					return;
				case 31:
					Filler = fieldValue;
					return;
				case 32:
					VarPortion = fieldValue;
					return;
			}
		}

		#endregion

		#region "'Contract' Methods"

		/// <summary>
		/// Empties each field through its setter. Fixed fields become runs of spaces of their width
		/// unless AutoTrimFields is on, and VarPortion becomes empty. The extra pass at i equal to
		/// 33 matches no case.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= this.tFieldCount; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Matches on the simple type name only. The source's tRecBuffer is read by reflection and
		/// parsed into this instance, so the result follows this instance's AutoTrimFields setting.
		/// A null source, a different name or any exception assigns an empty string, which leaves
		/// every field blank.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				this.tRecBuffer = string.Empty;
			}
		}

		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}

		/// <summary>
		/// Get builds text from the current values, and set parses text into them. Assigning the
		/// getter's own result back therefore runs every value through the setters again.
		/// </summary>
		public string tRecBuffer
		{
			get {
				string returnValue = string.Empty;
				short i;

				// Clears the shared builder so text from an earlier build does not stay at the
				// front.
				PrepAddToRecord();

				for (i = 0; i <= (this.tFieldCount - 1); i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// The padding happens here, since AddToRecord with -1 appends text
						// unchanged. Stored values never exceed their width, so each fixed field
						// adds exactly its width.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}

				// The result is 196 characters plus the length of VarPortion, e.g. exactly 196
				// when VarPortion is empty.
				return this.GetRecord(this.tFixedRecLen);
			}
			set {
				string tmpWork;

				// Points the cursor at position 1 of the new text. A finished parse always leaves
				// the cursor at -1, which would otherwise make every field empty.
				PrepGetField(value);

				for (short i = 0; i <= (this.tFieldCount - 1); i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Example with a 20-character text: HistoryDate takes indexes 0-7,
						// HistoryTime 8-11, CodeType 12 and Shift 13. Keycode needs 7 characters
						// from index 14 but only 6 remain, so Keycode and every later field come
						// back empty and are padded by their setters.
						tmpWork = GetField(tFieldLength(i));
						this.tSetFieldValue(i, tmpWork);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						// VarPortion takes whatever follows offset 196. A text of exactly 196
						// characters has already set the cursor to -1, so VarPortion is left
						// empty.
						tmpWork = GetField(-1);
						this.tSetFieldValue(i, tmpWork);
					}
				}
			}
		}

		#endregion

		#region "New Methods"

		private bool _autoTrimFields;
		/// <summary>
		/// Changing the flag rebuilds and re-parses the record so values already stored follow the
		/// new rule. Turning it on strips the padding; turning it off pads values back to width.
		/// </summary>
		public bool AutoTrimFields {
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Must come after the flag is stored, because the setters called by this round
				// trip read the flag.
				tRecBuffer = tRecBuffer;
			}
		}
		/// <summary>
		/// Called only for values within the width. A longer value has already been cut by the
		/// caller and is kept as cut, even with trimming on. Trim removes leading as well as
		/// trailing white space.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}

		private string _recordToSplit;
		/// <summary>
		/// One-based index of the next unread character. -1 marks text that is exhausted or a
		/// failed slice, after which GetField returns empty strings until PrepGetField runs again.
		/// </summary>
		private short _nextStartField;

		/// <summary>
		/// Accumulates the buffer during a build; PrepAddToRecord resets it and GetRecord reads it.
		/// </summary>
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		/// <summary>
		/// A positive length pads the piece to that width. tRecBuffer passes -1, so its pieces are
		/// appended as given.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			else
				this._recordToBuild = this._recordToBuild + field;
		}

		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		private string GetField(short fieldLength)
		{
			string returnValue = string.Empty;

			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Throws ArgumentOutOfRangeException when fewer than fieldLength
						// characters remain, and NullReferenceException when null text was
						// assigned. Both are handled by the catch.
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// After Filler the cursor is 197. For a 196-character text this marks the
						// text exhausted, but for a 197-character text the last character is left
						// for VarPortion.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// A non-positive length takes the rest of the text and ends parsing.
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// A partial field is dropped rather than returned short, and all later fields
				// become empty.
				this._nextStartField = -1;
				return string.Empty;
			}

			return returnValue;
		}

		/// <summary>
		/// Pads a buffer shorter than smallestLength to exactly that length. A buffer of that
		/// length or longer comes back unchanged, so content is never cut.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnValue = string.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnValue = this._recordToBuild;
				}
			}
			else
			{
				returnValue = this._recordToBuild;
			}

			return returnValue;
		}

		public string HistoryDate {
			get { return this._historyDate; }
			// Every fixed-field setter follows this pattern. "ABCDEFGHIJ" is cut to "ABCDEFGH"
			// with no trimming. "AB" is stored as "AB" plus six spaces, or as "AB" when
			// AutoTrimFields is on. A null value throws NullReferenceException at value.Length.
			set { if (value.Length > 8) { this._historyDate = value.Substring(0, 8); } else {  this._historyDate = GetAutoTrimmedField(value, 8); } }
		}
		public string HistoryTime {
			get { return this._historyTime; }
			set { if (value.Length > 4) { this._historyTime = value.Substring(0, 4); } else {  this._historyTime = GetAutoTrimmedField(value, 4); } }
		}
		public string CodeType {
			get { return this._codeType; }
			// With a width of 1, an empty string becomes a single space unless AutoTrimFields is
			// on, and "ABC" is stored as "A".
			set { if (value.Length > 1) { this._codeType = value.Substring(0, 1); } else {  this._codeType = GetAutoTrimmedField(value, 1); } }
		}
		public string Shift {
			get { return this._shift; }
			set { if (value.Length > 1) { this._shift = value.Substring(0, 1); } else {  this._shift = GetAutoTrimmedField(value, 1); } }
		}
		public string Keycode {
			get { return this._keycode; }
			set { if (value.Length > 7) { this._keycode = value.Substring(0, 7); } else {  this._keycode = GetAutoTrimmedField(value, 7); } }
		}
		public string Division {
			get { return this._division; }
			set { if (value.Length > 2) { this._division = value.Substring(0, 2); } else {  this._division = GetAutoTrimmedField(value, 2); } }
		}
		public string PostorDistrict {
			get { return this._postorDistrict; }
			set { if (value.Length > 6) { this._postorDistrict = value.Substring(0, 6); } else {  this._postorDistrict = GetAutoTrimmedField(value, 6); } }
		}
		public string UnitCode {
			get { return this._unitCode; }
			set { if (value.Length > 7) { this._unitCode = value.Substring(0, 7); } else {  this._unitCode = GetAutoTrimmedField(value, 7); } }
		}
		public string UnitType {
			get { return this._unitType; }
			set { if (value.Length > 1) { this._unitType = value.Substring(0, 1); } else {  this._unitType = GetAutoTrimmedField(value, 1); } }
		}
		public string Officer1 {
			get { return this._officer1; }
			set { if (value.Length > 7) { this._officer1 = value.Substring(0, 7); } else {  this._officer1 = GetAutoTrimmedField(value, 7); } }
		}
		public string Officer2 {
			get { return this._officer2; }
			set { if (value.Length > 7) { this._officer2 = value.Substring(0, 7); } else {  this._officer2 = GetAutoTrimmedField(value, 7); } }
		}
		public string Action {
			get { return this._action; }
			set { if (value.Length > 1) { this._action = value.Substring(0, 1); } else {  this._action = GetAutoTrimmedField(value, 1); } }
		}
		public string DutyType {
			get { return this._dutyType; }
			set { if (value.Length > 1) { this._dutyType = value.Substring(0, 1); } else {  this._dutyType = GetAutoTrimmedField(value, 1); } }
		}
		public string DutyCode {
			get { return this._dutyCode; }
			set { if (value.Length > 2) { this._dutyCode = value.Substring(0, 2); } else {  this._dutyCode = GetAutoTrimmedField(value, 2); } }
		}
		public string Odometer {
			get { return this._odometer; }
			set { if (value.Length > 8) { this._odometer = value.Substring(0, 8); } else {  this._odometer = GetAutoTrimmedField(value, 8); } }
		}
		public string GasPumped {
			get { return this._gasPumped; }
			set { if (value.Length > 5) { this._gasPumped = value.Substring(0, 5); } else {  this._gasPumped = GetAutoTrimmedField(value, 5); } }
		}
		public string CaseNum {
			get { return this._caseNum; }
			set { if (value.Length > 20) { this._caseNum = value.Substring(0, 20); } else {  this._caseNum = GetAutoTrimmedField(value, 20); } }
		}
		public string Equipment1 {
			get { return this._equipment1; }
			set { if (value.Length > 20) { this._equipment1 = value.Substring(0, 20); } else {  this._equipment1 = GetAutoTrimmedField(value, 20); } }
		}
		public string Equipment2 {
			get { return this._equipment2; }
			set { if (value.Length > 20) { this._equipment2 = value.Substring(0, 20); } else {  this._equipment2 = GetAutoTrimmedField(value, 20); } }
		}
		public string Jur {
			get { return this._jur; }
			set { if (value.Length > 3) { this._jur = value.Substring(0, 3); } else {  this._jur = GetAutoTrimmedField(value, 3); } }
		}
		public string FinalYN {
			get { return this._finalYN; }
			set { if (value.Length > 1) { this._finalYN = value.Substring(0, 1); } else {  this._finalYN = GetAutoTrimmedField(value, 1); } }
		}
		public string Troop {
			get { return this._troop; }
			set { if (value.Length > 3) { this._troop = value.Substring(0, 3); } else {  this._troop = GetAutoTrimmedField(value, 3); } }
		}
		public string Barracks {
			get { return this._barracks; }
			set { if (value.Length > 3) { this._barracks = value.Substring(0, 3); } else {  this._barracks = GetAutoTrimmedField(value, 3); } }
		}
		public string CreatedDate {
			get { return this._createdDate; }
			set { if (value.Length > 8) { this._createdDate = value.Substring(0, 8); } else {  this._createdDate = GetAutoTrimmedField(value, 8); } }
		}
		public string CreatedTime {
			get { return this._createdTime; }
			set { if (value.Length > 4) { this._createdTime = value.Substring(0, 4); } else {  this._createdTime = GetAutoTrimmedField(value, 4); } }
		}
		public string CreatedID {
			get { return this._createdID; }
			set { if (value.Length > 7) { this._createdID = value.Substring(0, 7); } else {  this._createdID = GetAutoTrimmedField(value, 7); } }
		}
		public string ModifiedDate {
			get { return this._modifiedDate; }
			set { if (value.Length > 8) { this._modifiedDate = value.Substring(0, 8); } else {  this._modifiedDate = GetAutoTrimmedField(value, 8); } }
		}
		public string ModifiedTime {
			get { return this._modifiedTime; }
			set { if (value.Length > 4) { this._modifiedTime = value.Substring(0, 4); } else {  this._modifiedTime = GetAutoTrimmedField(value, 4); } }
		}
		public string ModifiedID {
			get { return this._modifiedID; }
			set { if (value.Length > 7) { this._modifiedID = value.Substring(0, 7); } else {  this._modifiedID = GetAutoTrimmedField(value, 7); } }
		}
		public string SubDivision {
			get { return this._subDivision; }
			set { if (value.Length > 2) { this._subDivision = value.Substring(0, 2); } else {  this._subDivision = GetAutoTrimmedField(value, 2); } }
		}
		public string CaseType {
			get { return this._caseType; }
			set { if (value.Length > 2) { this._caseType = value.Substring(0, 2); } else {  this._caseType = GetAutoTrimmedField(value, 2); } }
		}
		public string Filler {
			get { return this._filler; }
			// Filler is sized and padded like any other field, so its 16 characters are kept and
			// written back into positions 180 to 195.
			set { if (value.Length > 16) { this._filler = value.Substring(0, 16); } else {  this._filler = GetAutoTrimmedField(value, 16); } }
		}
		public string VarPortion {
			get { return this._varPortion; }
			// Not width-limited or trimmed. The parser gives it all text after position 196, and
			// the builder appends it unchanged.
			set { this._varPortion = value; }
		}

		#endregion
	}
}
