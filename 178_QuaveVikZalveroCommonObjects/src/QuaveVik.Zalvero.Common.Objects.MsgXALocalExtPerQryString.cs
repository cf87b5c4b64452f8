/*
 * Converts between one fixed-width text record and 33 named fields: 32 fixed fields that fill the
 * first 200 characters in index order, plus a trailing VarPortion holding everything after them.
 * Reading tRecBuffer pads each stored value to its width and joins them. Assigning it walks a
 * 1-based cursor through the string and passes each slice to the matching property setter. Each
 * setter cuts the value to its width, then trims or pads it according to AutoTrimFields. The
 * index-based members tFieldName, tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue
 * and tSetFieldValue are parallel tables that must stay aligned with each other and with the
 * setter widths.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
	using System;

	
	[System.Serializable()]
	public class MsgXALocalExtPerQryString : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Marks that Dispose has run; every other field is a string or a number, so there is
		/// nothing further to release.
		/// </summary>
		bool _disposed;
	
		/// <summary>
		/// When true, setters strip whitespace from both ends of values that fit their width; when
		/// false, the default, they right-pad them to full width with spaces.
		/// </summary>
		bool _autoTrimFields;
		/// <summary>
		/// Source string parsed by GetField; PrepGetField sets it at the start of each tRecBuffer
		/// assignment.
		/// </summary>
		string _recordToSplit;
		/// <summary>
		/// 1-based position of the next unread character in _recordToSplit; -1 means the record is
		/// used up or a read failed, after which GetField returns empty for every remaining field.
		/// </summary>
		short _nextStartField;
		/// <summary>
		/// Accumulator for the record assembled by AddToRecord; PrepAddToRecord clears it at the
		/// start of every tRecBuffer read.
		/// </summary>
		string _recordToBuild;
	
		/// <summary>
		/// Equals the sum of the 32 fixed widths in tFieldLength (7 + 20 + 20 + ... + 20 = 200) and
		/// the start position of VarPortion; GetRecord pads shorter output up to this length.
		/// </summary>
		short _fixedRecordLength = 200;
		/// <summary>
		/// Covers indexes 0 through 32, the last being VarPortion, so loops bounded by tFieldCount
		/// - 1 also visit the variable part.
		/// </summary>
		int _fieldCount = 33;
	
		/// <summary>
		/// Backing fields hold values as their setters normalized them: padded to width when
		/// auto-trim is off, trimmed when it is on.
		/// </summary>
		string _qepID = string.Empty;
		string _qepRegion = string.Empty;
		string _qepXAgencyFromID = string.Empty;
		string _qepXARefID = string.Empty;
		string _qepStateCorrelationID = string.Empty;
		string _qepCorrelationID = string.Empty;
		string _qepIncludeAliasYN = string.Empty;
		string _qepResState = string.Empty;
		string _qepResCity = string.Empty;
		string _qepLastName = string.Empty;
		string _qepFirstName = string.Empty;
		string _qepGender = string.Empty;
		string _qepHasPrintsYN = string.Empty;
		string _qepHasPhotoYN = string.Empty;
		string _qepCautionYN = string.Empty;
		string _qepSexOffenderYN = string.Empty;
		string _qepRace = string.Empty;
		string _qepGang = string.Empty;
		string _qepModusOp = string.Empty;
		string _qepEyeColor = string.Empty;
		string _qepHairColor = string.Empty;
		string _qepFacialHair = string.Empty;
		string _qepAgeLow = string.Empty;
		string _qepAgeHigh = string.Empty;
		string _qepHeightLow = string.Empty;
		string _qepHeightHigh = string.Empty;
		string _qepWeightLow = string.Empty;
		string _qepWeightHigh = string.Empty;
		string _qepGlasses = string.Empty;
		string _qepExactNameYN = string.Empty;
		string _qepExactCityYN = string.Empty;
		string _qepFiller = string.Empty;
		string _varPortion = string.Empty;

		#region "STANDARD METHODS for ECI-XML"
		/// <summary>
		/// Gets or sets true to automatically trim fields
		/// </summary>
		public bool AutoTrimFields
		{
			get {
				return _autoTrimFields;
			}
			set {
				_autoTrimFields = value;
				// Round-trips the record through its own getter and setter so every stored value
				// is re-normalized under the new mode. Switching on turns a 20-wide "SMITH" plus
				// 15 spaces into "SMITH"; switching off pads it back to 20. The flag has to be
				// stored first so the setters see the new mode.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		/// <summary>
		/// Read-Only. The number of fields in the fixed portion of the record (does not include the Var Portion, which is counted separately).
		/// </summary>
		public int tFieldCount
		{
			get {
				return _fieldCount;
			}
		}
	
		/// <summary>
		/// Read-Only. The length of the fixed portion of the record (i.e., this does not include the length of the Var Portion, if any).
		/// </summary>
		public short tFixedRecLen
		{
			get {
				return _fixedRecordLength;
			}
		}

		/// <summary>
		/// Gets or sets the data in this record
		/// </summary>
		public string tRecBuffer
		{
			get {
                string b = String.Empty;
                this.PrepAddToRecord();
                // Every fixed field is padded to its width before being appended, so a trimmed
                // value still fills its whole slot and later fields keep their offsets; the
                // setters already cap the length, so no field runs over.
                for (short i = 0; i <= this.tFieldCount - 1; i++) {
                    if (this.tFieldName(i) != "VarPortion") {
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    } else if (this.tFieldName(i) == "VarPortion") {
                        // VarPortion is appended unpadded, so the record length is 200 plus the
                        // length of VarPortion.
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // Pads only when the result is shorter than 200 and never cuts, so a 10-character
                // VarPortion gives a 210-character record.
                b = this.GetRecord(this.tFixedRecLen);
                return (b);
			}
			set {
				// Resets the cursor to the first character; fields are then consumed strictly in
				// index order using tFieldLength, so that table must match the record layout.
				this.PrepGetField(value);
                // A record shorter than 200 characters fills fields up to the last one that fits
                // completely. For example, a 148-character record cannot supply qepModusOp
                // (positions 147 to 149), so that field and all later ones become empty.
                for (short i = 0; i <= this.tFieldCount - 1; i++) {
                    if (this.tFieldName(i) != "VarPortion") {
                       // Each slice goes through the property setter, so auto-trim applies: with
                       // it on, "AB" followed by five spaces read into qepID is stored as "AB".
                       this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    } else if (this.tFieldName(i) == "VarPortion") {
                        // Takes whatever follows the fixed part; a record of exactly 200
                        // characters has already set the cursor to -1, so VarPortion receives an
                        // empty string.
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
			}
		}

		#endregion

		/// <summary>
		/// Values longer than 7 are cut to their first 7 characters without trimming, even with
		/// auto-trim on, so "  ABCDEFG" becomes "  ABCDE"; shorter or equal values go through
		/// GetAutoTrimmedField. A null value throws at the Length check.
		/// </summary>
		public string qepID
		{
			get {
				return _qepID;
			}
			set {
				if (value.Length > 7) {
					_qepID = value.Substring(0, 7);
				} else {
					_qepID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Follows the same pattern as qepID with width 20; every property's width matches its
		/// entry in tFieldLength, which keeps the offsets in tRecBuffer aligned.
		/// </summary>
		public string qepRegion
		{
			get {
				return _qepRegion;
			}
			set {
				if (value.Length > 20) {
					_qepRegion = value.Substring(0, 20);
				} else {
					_qepRegion = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string qepXAgencyFromID
		{
			get {
				return _qepXAgencyFromID;
			}
			set {
				if (value.Length > 20) {
					_qepXAgencyFromID = value.Substring(0, 20);
				} else {
					_qepXAgencyFromID = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string qepXARefID
		{
			get {
				return _qepXARefID;
			}
			set {
				if (value.Length > 10) {
					_qepXARefID = value.Substring(0, 10);
				} else {
					_qepXARefID = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string qepStateCorrelationID
		{
			get {
				return _qepStateCorrelationID;
			}
			set {
				if (value.Length > 10) {
					_qepStateCorrelationID = value.Substring(0, 10);
				} else {
					_qepStateCorrelationID = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string qepCorrelationID
		{
			get {
				return _qepCorrelationID;
			}
			set {
				if (value.Length > 10) {
					_qepCorrelationID = value.Substring(0, 10);
				} else {
					_qepCorrelationID = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// One-character flag; a longer value keeps only its first character, so "Yes" is stored as
		/// "Y".
		/// </summary>
		public string qepIncludeAliasYN
		{
			get {
				return _qepIncludeAliasYN;
			}
			set {
				if (value.Length > 1) {
					_qepIncludeAliasYN = value.Substring(0, 1);
				} else {
					_qepIncludeAliasYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qepResState
		{
			get {
				return _qepResState;
			}
			set {
				if (value.Length > 2) {
					_qepResState = value.Substring(0, 2);
				} else {
					_qepResState = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string qepResCity
		{
			get {
				return _qepResCity;
			}
			set {
				if (value.Length > 25) {
					_qepResCity = value.Substring(0, 25);
				} else {
					_qepResCity = this.GetAutoTrimmedField(value, 25);
				}
			}
		}

		public string qepLastName
		{
			get {
				return _qepLastName;
			}
			set {
				if (value.Length > 20) {
					_qepLastName = value.Substring(0, 20);
				} else {
					_qepLastName = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string qepFirstName
		{
			get {
				return _qepFirstName;
			}
			set {
				if (value.Length > 14) {
					_qepFirstName = value.Substring(0, 14);
				} else {
					_qepFirstName = this.GetAutoTrimmedField(value, 14);
				}
			}
		}

		public string qepGender
		{
			get {
				return _qepGender;
			}
			set {
				if (value.Length > 1) {
					_qepGender = value.Substring(0, 1);
				} else {
					_qepGender = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qepHasPrintsYN
		{
			get {
				return _qepHasPrintsYN;
			}
			set {
				if (value.Length > 1) {
					_qepHasPrintsYN = value.Substring(0, 1);
				} else {
					_qepHasPrintsYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qepHasPhotoYN
		{
			get {
				return _qepHasPhotoYN;
			}
			set {
				if (value.Length > 1) {
					_qepHasPhotoYN = value.Substring(0, 1);
				} else {
					_qepHasPhotoYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qepCautionYN
		{
			get {
				return _qepCautionYN;
			}
			set {
				if (value.Length > 1) {
					_qepCautionYN = value.Substring(0, 1);
				} else {
					_qepCautionYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qepSexOffenderYN
		{
			get {
				return _qepSexOffenderYN;
			}
			set {
				if (value.Length > 1) {
					_qepSexOffenderYN = value.Substring(0, 1);
				} else {
					_qepSexOffenderYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qepRace
		{
			get {
				return _qepRace;
			}
			set {
				if (value.Length > 1) {
					_qepRace = value.Substring(0, 1);
				} else {
					_qepRace = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qepGang
		{
			get {
				return _qepGang;
			}
			set {
				if (value.Length > 2) {
					_qepGang = value.Substring(0, 2);
				} else {
					_qepGang = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string qepModusOp
		{
			get {
				return _qepModusOp;
			}
			set {
				if (value.Length > 3) {
					_qepModusOp = value.Substring(0, 3);
				} else {
					_qepModusOp = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string qepEyeColor
		{
			get {
				return _qepEyeColor;
			}
			set {
				if (value.Length > 3) {
					_qepEyeColor = value.Substring(0, 3);
				} else {
					_qepEyeColor = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string qepHairColor
		{
			get {
				return _qepHairColor;
			}
			set {
				if (value.Length > 3) {
					_qepHairColor = value.Substring(0, 3);
				} else {
					_qepHairColor = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string qepFacialHair
		{
			get {
				return _qepFacialHair;
			}
			set {
				if (value.Length > 3) {
					_qepFacialHair = value.Substring(0, 3);
				} else {
					_qepFacialHair = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Stored as text of up to three characters with no numeric check, so "1234" is kept as
		/// "123".
		/// </summary>
		public string qepAgeLow
		{
			get {
				return _qepAgeLow;
			}
			set {
				if (value.Length > 3) {
					_qepAgeLow = value.Substring(0, 3);
				} else {
					_qepAgeLow = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string qepAgeHigh
		{
			get {
				return _qepAgeHigh;
			}
			set {
				if (value.Length > 3) {
					_qepAgeHigh = value.Substring(0, 3);
				} else {
					_qepAgeHigh = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string qepHeightLow
		{
			get {
				return _qepHeightLow;
			}
			set {
				if (value.Length > 3) {
					_qepHeightLow = value.Substring(0, 3);
				} else {
					_qepHeightLow = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string qepHeightHigh
		{
			get {
				return _qepHeightHigh;
			}
			set {
				if (value.Length > 3) {
					_qepHeightHigh = value.Substring(0, 3);
				} else {
					_qepHeightHigh = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string qepWeightLow
		{
			get {
				return _qepWeightLow;
			}
			set {
				if (value.Length > 3) {
					_qepWeightLow = value.Substring(0, 3);
				} else {
					_qepWeightLow = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string qepWeightHigh
		{
			get {
				return _qepWeightHigh;
			}
			set {
				if (value.Length > 3) {
					_qepWeightHigh = value.Substring(0, 3);
				} else {
					_qepWeightHigh = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string qepGlasses
		{
			get {
				return _qepGlasses;
			}
			set {
				if (value.Length > 1) {
					_qepGlasses = value.Substring(0, 1);
				} else {
					_qepGlasses = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qepExactNameYN
		{
			get {
				return _qepExactNameYN;
			}
			set {
				if (value.Length > 1) {
					_qepExactNameYN = value.Substring(0, 1);
				} else {
					_qepExactNameYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string qepExactCityYN
		{
			get {
				return _qepExactCityYN;
			}
			set {
				if (value.Length > 1) {
					_qepExactCityYN = value.Substring(0, 1);
				} else {
					_qepExactCityYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Last fixed field, covering positions 180 to 199; it is read and written like the others,
		/// so its content survives a round trip through tRecBuffer.
		/// </summary>
		public string qepFiller
		{
			get {
				return _qepFiller;
			}
			set {
				if (value.Length > 20) {
					_qepFiller = value.Substring(0, 20);
				} else {
					_qepFiller = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Has no width limit and applies no trimming or padding, so its value is copied into and
		/// out of the record unchanged after the first 200 characters.
		/// </summary>
		public string VarPortion
		{
			get {
				return _varPortion;
			}
			set {
				_varPortion = value;
			}
		}
	
		#region "Implements IDisposable"
		/// <summary>
		/// Only sets the disposed flag; the instance stays fully usable afterwards.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!this._disposed) {
				this._disposed = true;
			}
		}
		#endregion
	
	
		/// <summary>
		/// Gets name of the specified field number
		/// </summary>
		/// <param name="fieldNumber"></param>
		public string tFieldName(short fieldNumber)
		{
			// Maps an index to a property name; the order must match tFieldByName, tFieldLength
			// and tGetFieldValue. Any index outside 0 to 32 gives an empty string.
			switch (fieldNumber) {
				case 0: return "qepID";
				case 1: return "qepRegion";
				case 2: return "qepXAgencyFromID";
				case 3: return "qepXARefID";
				case 4: return "qepStateCorrelationID";
				case 5: return "qepCorrelationID";
				case 6: return "qepIncludeAliasYN";
				case 7: return "qepResState";
				case 8: return "qepResCity";
				case 9: return "qepLastName";
				case 10: return "qepFirstName";
				case 11: return "qepGender";
				case 12: return "qepHasPrintsYN";
				case 13: return "qepHasPhotoYN";
				case 14: return "qepCautionYN";
				case 15: return "qepSexOffenderYN";
				case 16: return "qepRace";
				case 17: return "qepGang";
				case 18: return "qepModusOp";
				case 19: return "qepEyeColor";
				case 20: return "qepHairColor";
				case 21: return "qepFacialHair";
				case 22: return "qepAgeLow";
				case 23: return "qepAgeHigh";
				case 24: return "qepHeightLow";
				case 25: return "qepHeightHigh";
				case 26: return "qepWeightLow";
				case 27: return "qepWeightHigh";
				case 28: return "qepGlasses";
				case 29: return "qepExactNameYN";
				case 30: return "qepExactCityYN";
				case 31: return "qepFiller";
				case 32: return "VarPortion";
			}
		
			return string.Empty;
		}

		/// <summary>
		/// Gets the position in the record of the field having the specified name
		/// </summary>
		/// <param name="fieldName">Unqualified field name (case sensitive, not including the object name, etc.)</param>
		public short tFieldByName(string fieldName)
		{
			// Inverse of tFieldName; matching is exact and case sensitive, so "qepid" or any
			// unknown name returns -1.
			switch (fieldName) {
				case "qepID": return 0;
				case "qepRegion": return 1;
				case "qepXAgencyFromID": return 2;
				case "qepXARefID": return 3;
				case "qepStateCorrelationID": return 4;
				case "qepCorrelationID": return 5;
				case "qepIncludeAliasYN": return 6;
				case "qepResState": return 7;
				case "qepResCity": return 8;
				case "qepLastName": return 9;
				case "qepFirstName": return 10;
				case "qepGender": return 11;
				case "qepHasPrintsYN": return 12;
				case "qepHasPhotoYN": return 13;
				case "qepCautionYN": return 14;
				case "qepSexOffenderYN": return 15;
				case "qepRace": return 16;
				case "qepGang": return 17;
				case "qepModusOp": return 18;
				case "qepEyeColor": return 19;
				case "qepHairColor": return 20;
				case "qepFacialHair": return 21;
				case "qepAgeLow": return 22;
				case "qepAgeHigh": return 23;
				case "qepHeightLow": return 24;
				case "qepHeightHigh": return 25;
				case "qepWeightLow": return 26;
				case "qepWeightHigh": return 27;
				case "qepGlasses": return 28;
				case "qepExactNameYN": return 29;
				case "qepExactCityYN": return 30;
				case "qepFiller": return 31;
				case "VarPortion": return 32;
			}
			
			return - 1;
		}

		/// <summary>
		/// Gets the position within the fixed portion of the record at which the specified field begins
		/// </summary>
		/// <param name="fieldNumber">The field number</param>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Each start equals the previous start plus the previous length (field 8 starts at 78
			// + 2 = 80). tRecBuffer does not read this table; it walks the lengths, so both tables
			// must be edited together.
			switch (fieldNumber) {
				case 0: return 0;
				case 1: return 7;
				case 2: return 27;
				case 3: return 47;
				case 4: return 57;
				case 5: return 67;
				case 6: return 77;
				case 7: return 78;
				case 8: return 80;
				case 9: return 105;
				case 10: return 125;
				case 11: return 139;
				case 12: return 140;
				case 13: return 141;
				case 14: return 142;
				case 15: return 143;
				case 16: return 144;
				case 17: return 145;
				case 18: return 147;
				case 19: return 150;
				case 20: return 153;
				case 21: return 156;
				case 22: return 159;
				case 23: return 162;
				case 24: return 165;
				case 25: return 168;
				case 26: return 171;
				case 27: return 174;
				case 28: return 177;
				case 29: return 178;
				case 30: return 179;
				case 31: return 180;
				case 32: return 200;
			}
			
			// Unknown indexes return 0, the same value as field 0, so this result alone cannot
			// show whether an index was valid.
			return 0;
		}

		/// <summary>
		/// Gets the length, in bytes, of the specified field number
		/// </summary>
		/// <param name="fieldNumber">The field number</param>
		public short tFieldLength(short fieldNumber)
		{
			// Widths of the fixed fields sum to 200. The VarPortion entry is only reported:
			// tRecBuffer reads and writes that field without looking at it.
			switch (fieldNumber) {
				case 0: return 7;
				case 1: return 20;
				case 2: return 20;
				case 3: return 10;
				case 4: return 10;
				case 5: return 10;
				case 6: return 1;
				case 7: return 2;
				case 8: return 25;
				case 9: return 20;
				case 10: return 14;
				case 11: return 1;
				case 12: return 1;
				case 13: return 1;
				case 14: return 1;
				case 15: return 1;
				case 16: return 1;
				case 17: return 2;
				case 18: return 3;
				case 19: return 3;
				case 20: return 3;
				case 21: return 3;
				case 22: return 3;
				case 23: return 3;
				case 24: return 3;
				case 25: return 3;
				case 26: return 3;
				case 27: return 3;
				case 28: return 1;
				case 29: return 1;
				case 30: return 1;
				case 31: return 20;
				case 32: return 16184;
			}
			
			// Unknown indexes give 0, which AddToRecord and GetField treat as no length limit.
			return 0;
		}
	
		/// <summary>
		/// Gets the contents of the specified field
		/// </summary>
		/// <param name="fieldNumber">The field number</param>
		public string tGetFieldValue(short fieldNumber)
		{
			// Returns the stored, already normalized value, so with auto-trim off the fixed fields
			// come back space-padded to full width.
			switch (fieldNumber) {
				case 0: return this.qepID;
				case 1: return this.qepRegion;
				case 2: return this.qepXAgencyFromID;
				case 3: return this.qepXARefID;
				case 4: return this.qepStateCorrelationID;
				case 5: return this.qepCorrelationID;
				case 6: return this.qepIncludeAliasYN;
				case 7: return this.qepResState;
				case 8: return this.qepResCity;
				case 9: return this.qepLastName;
				case 10: return this.qepFirstName;
				case 11: return this.qepGender;
				case 12: return this.qepHasPrintsYN;
				case 13: return this.qepHasPhotoYN;
				case 14: return this.qepCautionYN;
				case 15: return this.qepSexOffenderYN;
				case 16: return this.qepRace;
				case 17: return this.qepGang;
				case 18: return this.qepModusOp;
				case 19: return this.qepEyeColor;
				case 20: return this.qepHairColor;
				case 21: return this.qepFacialHair;
				case 22: return this.qepAgeLow;
				case 23: return this.qepAgeHigh;
				case 24: return this.qepHeightLow;
				case 25: return this.qepHeightHigh;
				case 26: return this.qepWeightLow;
				case 27: return this.qepWeightHigh;
				case 28: return this.qepGlasses;
				case 29: return this.qepExactNameYN;
				case 30: return this.qepExactCityYN;
				case 31: return this.qepFiller;
				case 32: return this.VarPortion;
			}
			
			// An unknown index gives an empty string.
			return string.Empty;
		}

		/// <summary>
		/// Sets the specified field to specified value
		/// </summary>
		/// <param name="fieldNumber">The field number</param>
		/// <param name="fieldValue">The value to which to set the field</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Goes through the property setters, so truncation and auto-trim apply; an unknown
			// index is ignored without error.
			switch (fieldNumber) {
				case 0: this.qepID = fieldValue; break;
				case 1: this.qepRegion = fieldValue; break;
				case 2: this.qepXAgencyFromID = fieldValue; break;
				case 3: this.qepXARefID = fieldValue; break;
				case 4: this.qepStateCorrelationID = fieldValue; break;
				case 5: this.qepCorrelationID = fieldValue; break;
				case 6: this.qepIncludeAliasYN = fieldValue; break;
				case 7: this.qepResState = fieldValue; break;
				case 8: this.qepResCity = fieldValue; break;
				case 9: this.qepLastName = fieldValue; break;
				case 10: this.qepFirstName = fieldValue; break;
				case 11: this.qepGender = fieldValue; break;
				case 12: this.qepHasPrintsYN = fieldValue; break;
				case 13: this.qepHasPhotoYN = fieldValue; break;
				case 14: this.qepCautionYN = fieldValue; break;
				case 15: this.qepSexOffenderYN = fieldValue; break;
				case 16: this.qepRace = fieldValue; break;
				case 17: this.qepGang = fieldValue; break;
				case 18: this.qepModusOp = fieldValue; break;
				case 19: this.qepEyeColor = fieldValue; break;
				case 20: this.qepHairColor = fieldValue; break;
				case 21: this.qepFacialHair = fieldValue; break;
				case 22: this.qepAgeLow = fieldValue; break;
				case 23: this.qepAgeHigh = fieldValue; break;
				case 24: this.qepHeightLow = fieldValue; break;
				case 25: this.qepHeightHigh = fieldValue; break;
				case 26: this.qepWeightLow = fieldValue; break;
				case 27: this.qepWeightHigh = fieldValue; break;
				case 28: this.qepGlasses = fieldValue; break;
				case 29: this.qepExactNameYN = fieldValue; break;
				case 30: this.qepExactCityYN = fieldValue; break;
				case 31: this.qepFiller = fieldValue; break;
				case 32: this.VarPortion = fieldValue; break;
			}
		}
	
		/// <summary>
		/// Clears (empties) all fields in the record
		/// </summary>
		public void tClearRec()
		{
			// Each field is cleared through its setter, so with auto-trim off the fixed fields end
			// up as runs of spaces of their widths rather than empty strings, while VarPortion
			// becomes empty.
			for (short i = 0; i <= this.tFieldCount; i++) {
				this.tSetFieldValue(i, string.Empty);
			}
		}
	
	
	
		/// <summary>
		/// Initializes via cloning the <paramref name="sourceRecObj">source object</paramref>
		/// </summary>
		/// <param name="sourceRecObj">The object to use as the prototype (source) for this object</param>
		public void tClone(System.Object sourceRecObj)
		{
			// Copies by round-tripping the source's tRecBuffer, so the copied values are
			// normalized under this object's AutoTrimFields rather than the source's.
			try {
				if ((sourceRecObj != null)) {
					// Compares only the short type name, not the namespace or assembly; if reading
					// the property from the source then throws, the catch below empties this
					// record instead.
					if ((sourceRecObj.GetType().Name == this.GetType().Name)) {
						this.tRecBuffer = Convert.ToString(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					} else {
						// An empty buffer makes the first GetField read fail, so every field
						// receives an empty string, which the setters then pad or leave empty
						// according to auto-trim.
						this.tRecBuffer = string.Empty;
					}
				} else {
					this.tRecBuffer = string.Empty;
				}
			} catch {
				// Any exception from reflection or conversion likewise resets the record to empty
				// fields.
				this.tRecBuffer = string.Empty;
			}
		}
	
	
	
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
            // Callers pass only values no longer than fieldLength, since longer ones are cut
            // first; PadRight never truncates, and Trim removes whitespace at both ends, including
            // leading spaces.
            if (this._autoTrimFields)
            {
                fieldValue = fieldValue.Trim();
            }
            else
            {
                fieldValue = fieldValue.PadRight(fieldLength);
            }
            return (fieldValue);
		}
	
		private void PrepAddToRecord()
		{
			// Must run before a build's AddToRecord calls; otherwise the text of the previous
			// record would be left in front.
			this._recordToBuild = string.Empty;
		}
		
		private void AddToRecord(string field, short fieldLength)
		{
			// A positive length pads but never truncates; tRecBuffer passes -1 and pads
			// beforehand, so the other branch appends the text as given.
			if (fieldLength > 0) {
				this._recordToBuild = (this._recordToBuild + field.PadRight(fieldLength));
			} else {
				this._recordToBuild = (this._recordToBuild + field);
			}
		}
	
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// The cursor is 1-based: position 1 maps to index 0 in the Substring calls of
			// GetField.
			this._nextStartField = 1;
		}
	
		private string GetField(short fieldLength)
		{
			string b = string.Empty;
			try {
				// Once the cursor is -1, every later call returns an empty string without touching
				// the record.
				if ((this._nextStartField > 0)) {
					if (fieldLength > 0) {
						// Throws when fewer than fieldLength characters remain or the record is
						// null; the catch then marks the record used up and returns empty, so a
						// partly present field is dropped rather than shortened.
						b = Convert.ToString(this._recordToSplit.Substring((this._nextStartField - 1), fieldLength));
						this._nextStartField = Convert.ToInt16((this._nextStartField + fieldLength));
						// Moving past the last character, for example to cursor 201 on a
						// 200-character record, ends parsing, so the following VarPortion read
						// returns empty.
						if (this._nextStartField > this._recordToSplit.Length) {
							this._nextStartField = -1;
						}
					} else {
						// A non-positive length takes the whole remainder and ends parsing.
						b = Convert.ToString(this._recordToSplit.Substring((this._nextStartField - 1)));
						this._nextStartField = -1;
					}
				}
			} catch {
				this._nextStartField = -1;
				return (string.Empty);
			}
			return (b);
		}
        
		private string GetRecord(short smallestLength)
		{
            string b = String.Empty;
            // Pads with spaces to exactly smallestLength when the built text is shorter; otherwise
            // it returns the text as built and never truncates it.
            if (this._recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    b = Convert.ToString(this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength));
                } else {
                    b = _recordToBuild;
                }
            } else {
                b = _recordToBuild;	
            }
            return (b);
		}
	}
}
