/*
 * Holds one fixed-width text record of 14 string fields, 141 characters in all, and converts
 * between that text and the separate field values. Each property setter cuts a value longer than
 * its width; otherwise it pads the value with spaces or, when AutoTrimFields is on, trims it. The
 * tRecBuffer getter pads every value to its width and joins them in index order. Its setter slices
 * incoming text with a moving cursor and passes each slice back through the same setters. The
 * numbered t* members reach fields by index or name, so callers can loop up to tFieldCount without
 * naming properties.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class FlNletsSqString : IDisposable, IZalveroCommonObject
	{
		#region  Variable/Array Declarations


		/// <summary>
		/// Equals the last field's start plus its width, 133 + 8. Changing any width means updating
		/// this constant, tFieldLength, tFieldStartPosition and that field's property setter
		/// together so the tables stay in step.
		/// </summary>
		private const short _fixedRecordLength = 141;
		/// <summary>
		/// Bounds the index loops in tClearRec and tRecBuffer, so it has to match the 0 to 13 cases
		/// of the index switches.
		/// </summary>
		private const int _fieldCount = 14;

		
		/// <summary>
		/// Set once by Dispose(bool); later Dispose calls find it already true and do nothing more.
		/// </summary>
		private bool _disposed;
		
		// Auto trim string fields
		private bool _autoTrimFields;
		
		/// <summary>
		/// Backing values start empty rather than padded. A new instance returns "" from MsgKey and
		/// the other properties until something is assigned, while tRecBuffer still renders 141
		/// spaces.
		/// </summary>
		private string _msgKey = "";
		private string _senderOri = "";
		private string _destination1 = "";
		private string _destination2 = "";
		private string _destination3 = "";
		private string _destination4 = "";
		private string _destination5 = "";
		private string _regNumber = "";
		private string _vin = "";
		private string _firstName = "";
		private string _middleName = "";
		private string _lastName = "";
		private string _suffixName = "";
		private string _dOB = "";
		
		/// <summary>
		/// Split state shared by PrepGetField and GetField: the text being parsed and a 1-based
		/// cursor into it. A cursor of -1 marks the text as used up, so each later GetField call
		/// returns "".
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Build state that the tRecBuffer getter fills field by field before GetRecord pads it.
		/// </summary>
		private string _recordToBuild;
		#endregion
		#region  Class Constructor Procedures
        public FlNletsSqString() : base()
        {
        }
		#endregion
		#region  Class Dispose Procedures
		public void Dispose()
		{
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
				// Round-trips the record through its text so every stored value is assigned again
				// under the new mode. With trimming turned on, MsgKey "AB  " becomes "AB"; turned
				// off, it is padded back to "AB  ". The flag has to be set first, or the
				// reassignment would apply the old mode.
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
        /// Maps an index to its field name; any index outside 0 to 13 gives an empty string, and
        /// tFieldByName is the reverse lookup.
        /// </summary>
        public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "MsgKey";
				case 1:
					return "SenderOri";
				case 2:
					return "Destination1";
				case 3:
					return "Destination2";
				case 4:
					return "Destination3";
				case 5:
					return "Destination4";
				case 6:
					return "Destination5";
				case 7:
					return "RegNumber";
				case 8:
					return "Vin";
				case 9:
					return "FirstName";
				case 10:
					return "MiddleName";
				case 11:
					return "LastName";
				case 12:
					return "SuffixName";
				case 13:
					return "DOB";
				default:
					return "";
			}
		}
        /// <summary>
        /// Exact, case-sensitive match on the names tFieldName returns; an unknown name, or null,
        /// falls to the default and gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
                case "MsgKey":
                    return 0;
                case "SenderOri":
                    return 1;
                case "Destination1":
                    return 2;
                case "Destination2":
                    return 3;
                case "Destination3":
                    return 4;
                case "Destination4":
                    return 5;
                case "Destination5":
                    return 6;
                case "RegNumber":
                    return 7;
                case "Vin":
                    return 8;
                case "FirstName":
                    return 9;
                case "MiddleName":
                    return 10;
                case "LastName":
                    return 11;
                case "SuffixName":
                    return 12;
                case "DOB":
                    return 13;
                default:
					return -1;
			}
		}
        /// <summary>
        /// Zero-based offsets in the tRecBuffer text, each the previous start plus the previous
        /// width, e.g. Vin at 23 + 10 = 33. tRecBuffer never reads this table and places fields by
        /// order and tFieldLength, so the two must agree. An unknown index gives 0, the same as
        /// field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 13;
                case 3:
                    return 15;
                case 4:
                    return 17;
                case 5:
                    return 19;
                case 6:
                    return 21;
                case 7:
                    return 23;
                case 8:
                    return 33;
                case 9:
                    return 53;
                case 10:
                    return 73;
                case 11:
                    return 93;
                case 12:
                    return 123;
                case 13:
                    return 133;
                default:
					return 0;
			}
		}
        /// <summary>
        /// Widths used both to pad values when building tRecBuffer and to cut slices when splitting
        /// it; an unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
                case 0:
                    return 4;
                case 1:
                    return 9;
                case 2:
                    return 2;
                case 3:
                    return 2;
                case 4:
                    return 2;
                case 5:
                    return 2;
                case 6:
                    return 2;
                case 7:
                    return 10;
                case 8:
                    return 20;
                case 9:
                    return 20;
                case 10:
                    return 20;
                case 11:
                    return 30;
                case 12:
                    return 10;
                case 13:
                    return 8;
                default:
					return 0;
			}
		}
		/// <summary>
		/// Reads through the properties, so a value comes back padded or trimmed as it was stored;
		/// an unknown index gives "".
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.MsgKey;
				case 1:
					return this.SenderOri;
				case 2:
					return this.Destination1;
				case 3:
					return this.Destination2;
				case 4:
					return this.Destination3;
				case 5:
					return this.Destination4;
				case 6:
					return this.Destination5;
				case 7:
					return this.RegNumber;
				case 8:
					return this.Vin;
				case 9:
					return this.FirstName;
				case 10:
					return this.MiddleName;
				case 11:
					return this.LastName;
				case 12:
					return this.SuffixName;
				case 13:
					return this.DOB;
				default:
					return "";
			}
		}
		/// <summary>
		/// Assigning through the properties applies the cut and the pad-or-trim rule. An unknown
		/// index is ignored, and fieldValue must not be null because each setter reads its Length
		/// first.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.MsgKey = fieldValue;
					break;
				case 1:
					this.SenderOri = fieldValue;
					break;
				case 2:
					this.Destination1 = fieldValue;
					break;
				case 3:
					this.Destination2 = fieldValue;
					break;
				case 4:
					this.Destination3 = fieldValue;
					break;
				case 5:
					this.Destination4 = fieldValue;
					break;
				case 6:
					this.Destination5 = fieldValue;
					break;
				case 7:
					this.RegNumber = fieldValue;
					break;
				case 8:
					this.Vin = fieldValue;
					break;
				case 9:
					this.FirstName = fieldValue;
					break;
				case 10:
					this.MiddleName = fieldValue;
					break;
				case 11:
					this.LastName = fieldValue;
					break;
				case 12:
					this.SuffixName = fieldValue;
					break;
				case 13:
					this.DOB = fieldValue;
					break;
			}
		}
		/// <summary>
		/// Assigns "" through each setter. This leaves a run of spaces of full width per field when
		/// trimming is off, and an empty string when it is on.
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
		/// Copies another record by reading its tRecBuffer via reflection and parsing that text
		/// here, so values pass through this instance's trim mode. Only the short type name is
		/// compared. A null source, another name, or any exception during the read assigns an empty
		/// buffer, which clears every field.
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
		/// Used only when the value already fits its width. Trim strips leading as well as trailing
		/// spaces, so " AB" becomes "AB" with trimming on and " AB " with it off.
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
		/// A positive length pads the piece; tRecBuffer passes -1 with values it has already
		/// padded, so they are appended unchanged.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0) {
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			} else {
				this._recordToBuild = this._recordToBuild + field;
			}
		}
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor; a non-positive length
		/// takes the rest of the text. When too few characters remain, Substring throws, and the
		/// catch returns "" and stops the cursor. A field straddling the end is therefore dropped,
		/// not cut short: with 10 characters of text, MsgKey gets the first 4 and SenderOri and
		/// every later field come back empty. A null record ends the same way.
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
		/// Pads a shorter buffer to exactly smallestLength; a buffer that is already that long or
		/// longer comes back unchanged.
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
				// Example: MsgKey "AB" with all else empty gives "AB" followed by 139 spaces.
				// Because setters keep each value within its width, the joined text is 141
				// characters before GetRecord sees it.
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
				// Each slice is assigned through tSetFieldValue, so the trim rule applies to
				// parsed values too; characters past position 141 are never read.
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
		public string MsgKey
		{
			get
			{
				return this._msgKey;
			}
			set
			{
				// Over-long values are cut without trimming even when AutoTrimFields is on:
				// "ABCDE" is stored as "ABCD", while "AB" becomes "AB  " or "AB" depending on the
				// flag.
				if (value.Length > 4) {
					this._msgKey = value.Substring(0, 4);
				} else {
					this._msgKey = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string SenderOri
		{
			get
			{
				return this._senderOri;
			}
			set
			{
				if (value.Length > 9) {
					this._senderOri = value.Substring(0, 9);
				} else {
					this._senderOri = GetAutoTrimmedField(value, 9);
				}
			}
		}
		public string Destination1
		{
			get
			{
				return this._destination1;
			}
			set
			{
				if (value.Length > 2) {
					this._destination1 = value.Substring(0, 2);
				} else {
					this._destination1 = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Destination2
		{
			get
			{
				return this._destination2;
			}
			set
			{
				if (value.Length > 2) {
					this._destination2 = value.Substring(0, 2);
				} else {
					this._destination2 = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Destination3
		{
			get
			{
				return this._destination3;
			}
			set
			{
				if (value.Length > 2) {
					this._destination3 = value.Substring(0, 2);
				} else {
					this._destination3 = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Destination4
		{
			get
			{
				return this._destination4;
			}
			set
			{
				if (value.Length > 2) {
					this._destination4 = value.Substring(0, 2);
				} else {
					this._destination4 = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Destination5
		{
			get
			{
				return this._destination5;
			}
			set
			{
				if (value.Length > 2) {
					this._destination5 = value.Substring(0, 2);
				} else {
					this._destination5 = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string RegNumber
		{
			get
			{
				return this._regNumber;
			}
			set
			{
				if (value.Length > 10) {
					this._regNumber = value.Substring(0, 10);
				} else {
					this._regNumber = GetAutoTrimmedField(value, 10);
				}
			}
		}
		public string Vin
		{
			get
			{
				return this._vin;
			}
			set
			{
				if (value.Length > 20) {
					this._vin = value.Substring(0, 20);
				} else {
					this._vin = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string FirstName
		{
			get
			{
				return this._firstName;
			}
			set
			{
				if (value.Length > 20) {
					this._firstName = value.Substring(0, 20);
				} else {
					this._firstName = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string MiddleName
		{
			get
			{
				return this._middleName;
			}
			set
			{
				if (value.Length > 20) {
					this._middleName = value.Substring(0, 20);
				} else {
					this._middleName = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string LastName
		{
			get
			{
				return this._lastName;
			}
			set
			{
				if (value.Length > 30) {
					this._lastName = value.Substring(0, 30);
				} else {
					this._lastName = GetAutoTrimmedField(value, 30);
				}
			}
		}
		public string SuffixName
		{
			get
			{
				return this._suffixName;
			}
			set
			{
				if (value.Length > 10) {
					this._suffixName = value.Substring(0, 10);
				} else {
					this._suffixName = GetAutoTrimmedField(value, 10);
				}
			}
		}
		public string DOB
		{
			get
			{
				return this._dOB;
			}
			set
			{
				if (value.Length > 8) {
					this._dOB = value.Substring(0, 8);
				} else {
					this._dOB = GetAutoTrimmedField(value, 8);
				}
			}
		}
		#endregion
	}
}
