/*
 * Maps one fixed-width text record onto seventeen string properties and back: sixteen fixed fields
 * fill the first 199 characters, followed by a variable-length tail. Reading tRecBuffer walks the
 * field numbers in order, pads each value to the width from tFieldLength and joins them. Writing
 * tRecBuffer walks the same order, cuts the string into consecutive slices and passes each slice
 * through its property setter. The per-number switch methods act as parallel lookup tables that
 * must stay in step with each other and with the property widths. Building uses _recordToBuild,
 * and splitting uses _recordToSplit with the cursor _nextStartField; each is reset at the start of
 * its pass.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class CasEvent : IDisposable , IZalveroCommonObject 
    {
		/// <summary>
		/// When true, setters store short values trimmed of surrounding whitespace instead of
		/// right-padded to the field width. Values longer than the width are truncated either way.
		/// </summary>
		public bool AutoTrimFields {
			get {return _autoTrimFields;}
			// Reading tRecBuffer rebuilds the record from the current values, and writing it back
			// re-parses every field through its setter. This applies the new trim mode to all
			// stored values at once, which only works because the flag is assigned first. Example:
			// switching it on turns a stored Troop of "AB " into "AB".
			set {_autoTrimFields = value; tRecBuffer = tRecBuffer;}
		}

        #region Private fields

        private bool _disposed;
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// One-based read position into _recordToSplit used by GetField. A value of -1 means the
        /// record is exhausted, and further reads return empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Scratch string that the tRecBuffer getter appends field slices to; PrepAddToRecord
        /// clears it.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Equals the sum of the sixteen fixed widths (4+4+3+3+10+20+8+4+7+7+8+4+7+5+5+100 = 199),
        /// which is also where VarPortion starts. GetRecord pads shorter output up to this length.
        /// </summary>
        private short _fixedRecordLength = 199;
        /// <summary>
        /// Number of field numbers the buffer loops visit, 0 through 16. It has to match the cases
        /// in the switch tables.
        /// </summary>
        private int _fieldCount = 17;
        private string _autoCaseEventID = string.Empty;
        private string _caseEventIDReal = string.Empty;
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _agencyCode = string.Empty;
        private string _caseNumber = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _divisionID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _involvementType = string.Empty;
        private string _caseActionTaken = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;
        
        #endregion


        public CasEvent()
        {
        }

        /// <summary>
        /// Dispose method
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing">True if disposing</param>
        private void Dispose(bool disposing)
        {
            // Only records that disposal happened; the class holds nothing to release, so repeated
            // calls just leave the flag set.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #region Properties

        /// <summary>
        /// FixedRecordLength
        /// </summary>
        public short tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }
	
		/// <summary>
        /// RecordBuffer
        /// </summary>
        public string tRecBuffer
        {
            get
            {
		PrepAddToRecord();
		for (short FieldNumber = 0; FieldNumber <= tFieldCount - 1; FieldNumber++) {
			// Each fixed value is padded to its width here, and AddToRecord gets -1 so it appends
			// the value as is. Setters already cap values at the width, so every slice is exactly
			// that wide even when AutoTrimFields stored a trimmed value. VarPortion is appended
			// unpadded.
			if (tFieldName(FieldNumber) != "VarPortion")				AddToRecord(tGetFieldValue(FieldNumber).PadRight(tFieldLength(FieldNumber)), -1);
			else if (tFieldName(FieldNumber) == "VarPortion")				AddToRecord(tGetFieldValue(FieldNumber), -1);
		}
		// The result is padded up to 199 characters when shorter but never cut, so a non-empty
		// VarPortion makes it longer.
		return GetRecord(tFixedRecLen);
            }
            set
            {
               // Resets the split cursor to the first character. Each GetField call continues
               // where the previous one stopped, so the loop below must request fields strictly in
               // numeric order.
               PrepGetField(value);
	
		for (short FieldNumber = 0; FieldNumber <= tFieldCount - 1; FieldNumber++) {
			// Fixed fields take exactly their width from the cursor; VarPortion, passed -1, takes
			// everything left. Example: a 210-character record gives Filler characters 99–198 and
			// VarPortion the last 11. A record of exactly 199 characters leaves the cursor at -1
			// after Filler, so VarPortion becomes empty.
			if (tFieldName(FieldNumber) != "VarPortion")
	tSetFieldValue(FieldNumber, GetField(tFieldLength(FieldNumber)));
			else if (tFieldName(FieldNumber) == "VarPortion")
	tSetFieldValue(FieldNumber, GetField(-1));
	 
		}
            }
        }
    

		/// <summary>
        /// FieldCount
        /// </summary>
        public int tFieldCount
        {
            get { return this._fieldCount; }
        }

        /// <summary>
        /// AutoCaseEventID
        /// </summary>
        public string AutoCaseEventID
        {
            get { return this._autoCaseEventID; }
            // Values longer than 4 are cut to their first 4 characters without trimming; shorter
            // or equal ones go through GetAutoTrimmedField. Example: "ABCDE" becomes "ABCD", while
            // " AB" becomes " AB " with trimming off or "AB" with it on. Every fixed-field setter
            // below follows this pattern with its own width, and a null value throws on
            // value.Length.
            set { if (value.Length > 4) {_autoCaseEventID = value.Substring(0, 4);}
		else {_autoCaseEventID = GetAutoTrimmedField(value,4);}}
        }

        /// <summary>
        /// CaseEventIDReal
        /// </summary>
        public string CaseEventIDReal
        {
            get { return this._caseEventIDReal; }
            set { if (value.Length > 4) {_caseEventIDReal = value.Substring(0, 4);}
		else {_caseEventIDReal = GetAutoTrimmedField(value,4);}}
        }

        /// <summary>
        /// Troop
        /// </summary>
        public string Troop
        {
            get { return this._troop; }
            set { if (value.Length > 3) {_troop = value.Substring(0, 3);}
		else {_troop = GetAutoTrimmedField(value,3);}}
        }

        /// <summary>
        /// Barracks
        /// </summary>
        public string Barracks
        {
            get { return this._barracks; }
            set { if (value.Length > 3) {_barracks = value.Substring(0, 3);}
		else {_barracks = GetAutoTrimmedField(value,3);}}
        }

        /// <summary>
        /// AgencyCode
        /// </summary>
        public string AgencyCode
        {
            get { return this._agencyCode; }
            set { if (value.Length > 10) {_agencyCode = value.Substring(0, 10);}
		else {_agencyCode = GetAutoTrimmedField(value,10);}}
        }

        /// <summary>
        /// CaseNumber
        /// </summary>
        public string CaseNumber
        {
            get { return this._caseNumber; }
            set { if (value.Length > 20) {_caseNumber = value.Substring(0, 20);}
		else {_caseNumber = GetAutoTrimmedField(value,20);}}
        }

        /// <summary>
        /// CreatedDate
        /// </summary>
        public string CreatedDate
        {
            get { return this._createdDate; }
            set { if (value.Length > 8) {_createdDate = value.Substring(0, 8);}
		else {_createdDate = GetAutoTrimmedField(value,8);}}
        }

        /// <summary>
        /// CreatedTime
        /// </summary>
        public string CreatedTime
        {
            get { return this._createdTime; }
            set { if (value.Length > 4) {_createdTime = value.Substring(0, 4);}
		else {_createdTime = GetAutoTrimmedField(value,4);}}
        }

        /// <summary>
        /// CreatedID
        /// </summary>
        public string CreatedID
        {
            get { return this._createdID; }
            set { if (value.Length > 7) {_createdID = value.Substring(0, 7);}
		else {_createdID = GetAutoTrimmedField(value,7);}}
        }

        /// <summary>
        /// DivisionID
        /// </summary>
        public string DivisionID
        {
            get { return this._divisionID; }
            set { if (value.Length > 7) {_divisionID = value.Substring(0, 7);}
		else {_divisionID = GetAutoTrimmedField(value,7);}}
        }

        /// <summary>
        /// ModifiedDate
        /// </summary>
        public string ModifiedDate
        {
            get { return this._modifiedDate; }
            set { if (value.Length > 8) {_modifiedDate = value.Substring(0, 8);}
		else {_modifiedDate = GetAutoTrimmedField(value,8);}}
        }

        /// <summary>
        /// ModifiedTime
        /// </summary>
        public string ModifiedTime
        {
            get { return this._modifiedTime; }
            set { if (value.Length > 4) {_modifiedTime = value.Substring(0, 4);}
		else {_modifiedTime = GetAutoTrimmedField(value,4);}}
        }

        /// <summary>
        /// ModifiedID
        /// </summary>
        public string ModifiedID
        {
            get { return this._modifiedID; }
            set { if (value.Length > 7) {_modifiedID = value.Substring(0, 7);}
		else {_modifiedID = GetAutoTrimmedField(value,7);}}
        }

        /// <summary>
        /// InvolvementType
        /// </summary>
        public string InvolvementType
        {
            get { return this._involvementType; }
            set { if (value.Length > 5) {_involvementType = value.Substring(0, 5);}
		else {_involvementType = GetAutoTrimmedField(value,5);}}
        }

        /// <summary>
        /// CaseActionTaken
        /// </summary>
        public string CaseActionTaken
        {
            get { return this._caseActionTaken; }
            set { if (value.Length > 5) {_caseActionTaken = value.Substring(0, 5);}
		else {_caseActionTaken = GetAutoTrimmedField(value,5);}}
        }

        /// <summary>
        /// Filler
        /// </summary>
        public string Filler
        {
            get { return this._filler; }
            set { if (value.Length > 100) {_filler = value.Substring(0, 100);}
		else {_filler = GetAutoTrimmedField(value,100);}}
        }

        /// <summary>
        /// VarPortion
        /// </summary>
        public string VarPortion
        {
            get { return this._varPortion; }
            // Unlike the fixed fields, this value is stored as given, with no width limit,
            // trimming or padding.
            set { this._varPortion = value;}
        }

		#endregion
	
	
		/// <summary>
        /// GetFieldName
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
		// Field numbers 0–16 follow record order. This table, tFieldByName, tFieldStartPosition,
		// tFieldLength, tGetFieldValue and tSetFieldValue must all agree on the numbering. Unknown
		// numbers give an empty name.
		switch (fieldNumber) {
			case 0:				return "AutoCaseEventID";
			case 1:				return "CaseEventIDReal";
			case 2:				return "Troop";
			case 3:				return "Barracks";
			case 4:				return "AgencyCode";
			case 5:				return "CaseNumber";
			case 6:				return "CreatedDate";
			case 7:				return "CreatedTime";
			case 8:				return "CreatedID";
			case 9:				return "DivisionID";
			case 10:				return "ModifiedDate";
			case 11:				return "ModifiedTime";
			case 12:				return "ModifiedID";
			case 13:				return "InvolvementType";
			case 14:				return "CaseActionTaken";
			case 15:				return "Filler";
			case 16:				return "VarPortion";
			default :                return string.Empty;
		}
        }
		
		/// <summary>
        /// GetFieldByName
        /// </summary>
        public short tFieldByName(string fieldName)
        {
		// Reverse of tFieldName. The match is case-sensitive, and an unknown, differently cased or
		// null name returns -1.
		switch (fieldName) {
			case "AutoCaseEventID":				return 0;
			case "CaseEventIDReal":				return 1;
			case "Troop":				return 2;
			case "Barracks":				return 3;
			case "AgencyCode":				return 4;
			case "CaseNumber":				return 5;
			case "CreatedDate":				return 6;
			case "CreatedTime":				return 7;
			case "CreatedID":				return 8;
			case "DivisionID":				return 9;
			case "ModifiedDate":				return 10;
			case "ModifiedTime":				return 11;
			case "ModifiedID":				return 12;
			case "InvolvementType":				return 13;
			case "CaseActionTaken":				return 14;
			case "Filler":				return 15;
			case "VarPortion":				return 16;
			default :                   return -1;
		}
        }
		
		/// <summary>
        /// GetFieldStartPosition
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
		// Zero-based offsets, each equal to the previous start plus the previous width (e.g.
		// CaseNumber at 14+10 = 24). The buffer code does not read this table; it derives
		// positions by consuming widths in order, so any width change must be mirrored here by
		// hand.
		switch (fieldNumber) {
			case 0:				return 0;
			case 1:				return 4;
			case 2:				return 8;
			case 3:				return 11;
			case 4:				return 14;
			case 5:				return 24;
			case 6:				return 44;
			case 7:				return 52;
			case 8:				return 56;
			case 9:				return 63;
			case 10:				return 70;
			case 11:				return 78;
			case 12:				return 82;
			case 13:				return 89;
			case 14:				return 94;
			case 15:				return 99;
			case 16:				return 199;
			default :                return 0;
		}
        }
		
		/// <summary>
        /// GetFieldLength
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
		// These widths drive both the padding in the tRecBuffer getter and the slicing in its
		// setter, and must equal the truncation limits in the property setters. Neither buffer
		// path uses the VarPortion entry, because both handle that field by name.
		switch (fieldNumber) {
			case 0:				return 4;
			case 1:				return 4;
			case 2:				return 3;
			case 3:				return 3;
			case 4:				return 10;
			case 5:				return 20;
			case 6:				return 8;
			case 7:				return 4;
			case 8:				return 7;
			case 9:				return 7;
			case 10:				return 8;
			case 11:				return 4;
			case 12:				return 7;
			case 13:				return 5;
			case 14:				return 5;
			case 15:				return 100;
			case 16:				return 16185;
			default :                return 0;
		}
        }

		/// <summary>
        /// GetFieldValue
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
		switch (fieldNumber) {
			case 0:				return AutoCaseEventID;
			case 1:				return CaseEventIDReal;
			case 2:				return Troop;
			case 3:				return Barracks;
			case 4:				return AgencyCode;
			case 5:				return CaseNumber;
			case 6:				return CreatedDate;
			case 7:				return CreatedTime;
			case 8:				return CreatedID;
			case 9:				return DivisionID;
			case 10:				return ModifiedDate;
			case 11:				return ModifiedTime;
			case 12:				return ModifiedID;
			case 13:				return InvolvementType;
			case 14:				return CaseActionTaken;
			case 15:				return Filler;
			case 16:				return VarPortion;
			default :                   return string.Empty;
		}
        }
		
		/// <summary>
        /// SetFieldValue
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
		// Routes each value through its property setter, so truncation and trim/pad rules apply.
		// Unknown numbers are ignored.
		switch (fieldNumber) {
			case 0:				
				AutoCaseEventID = fieldValue;
				break;
			case 1:				
				CaseEventIDReal = fieldValue;
				break;
			case 2:				
				Troop = fieldValue;
				break;
			case 3:				
				Barracks = fieldValue;
				break;
			case 4:				
				AgencyCode = fieldValue;
				break;
			case 5:				
				CaseNumber = fieldValue;
				break;
			case 6:				
				CreatedDate = fieldValue;
				break;
			case 7:				
				CreatedTime = fieldValue;
				break;
			case 8:				
				CreatedID = fieldValue;
				break;
			case 9:				
				DivisionID = fieldValue;
				break;
			case 10:				
				ModifiedDate = fieldValue;
				break;
			case 11:				
				ModifiedTime = fieldValue;
				break;
			case 12:				
				ModifiedID = fieldValue;
				break;
			case 13:				
				InvolvementType = fieldValue;
				break;
			case 14:				
				CaseActionTaken = fieldValue;
				break;
			case 15:				
				Filler = fieldValue;
				break;
			case 16:				
				VarPortion = fieldValue;
				break;
		}
        }
		
		/// <summary>
        /// ClearRec
        /// </summary>
        public void tClearRec()
        {
		// Empty strings go through the setters, so with AutoTrimFields off each fixed field
		// becomes spaces of its full width rather than an empty string.
		for (short FieldNum = 0; FieldNum <= tFieldCount; FieldNum++) {
			tSetFieldValue(FieldNum, string.Empty);
		}
        }

		/// <summary>
        /// CloneRec
        /// </summary>
        public void tClone(object sourceRecObj)
        {
		// Copies another record by round-tripping its buffer text, so the copy is re-parsed under
		// this instance's own AutoTrimFields setting.
		try {
			if (! (sourceRecObj == null)) {
				// Only the short type name is compared. The reflected tRecBuffer property comes
				// from this type, so a source of a different type that shares the name makes
				// GetValue throw and lands in the catch.
				if (sourceRecObj.GetType().Name == this.GetType().Name) {
					this.tRecBuffer = ((string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
				} else {
					this.tRecBuffer = string.Empty;
				}
			} else {
				this.tRecBuffer = string.Empty;
			}
		} catch {
			// Any failure clears this record by parsing an empty buffer instead of letting the
			// exception propagate.
			this.tRecBuffer = string.Empty;
		}
        }
		
		#region Private methods
		
		/// <summary>
		/// Only reached for values no longer than fieldLength. Trims both ends when AutoTrimFields
		/// is set; otherwise pads on the right to fieldLength.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}
			
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
			
		/// <summary>
		/// A positive fieldLength pads the value before appending; zero or negative appends it
		/// unchanged, which is how the tRecBuffer getter calls it.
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
			
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
			
		/// <summary>
		/// Returns the next slice starting at the one-based cursor and advances the cursor, or
		/// returns the rest of the record for a non-positive length. Once the cursor is -1, every
		/// call returns an empty string.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string RetVal = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						RetVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Reaching past the end marks the record exhausted, so later fields read
						// as empty instead of throwing.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}    
					}
					else
					{
						RetVal = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A slice running off the end of a short record throws in Substring. The whole
				// field then reads as empty, not as a partial value, and so do all later fields. A
				// null record ends up here as well.
				_nextStartField = -1;
				return string.Empty;
			}
			return RetVal;
		}
			
		private string GetRecord(short smallestLength)
		{
			string record = string.Empty;
				
			// Shorter output is padded to exactly smallestLength; output at or above that length
			// is returned unchanged, so this never truncates.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					record = _recordToBuild;
				}
			}
			else
			{
				record = _recordToBuild;
			}
			
			return record;
		}
		
		#endregion
    }
}
