/*
 * Holds one fixed-width 232-character record as 22 string fields and converts between the flat
 * record and the separate fields. Setting tRecBuffer walks the fields in index order, cutting each
 * one off the front of the record with GetField by its tFieldLength and storing it through the
 * matching property setter. Reading tRecBuffer appends each field padded to its width and pads the
 * result to tFixedRecLen. The index-based members are parallel switch tables keyed by the same
 * 0–21 order, which both parsing and building depend on. Every property setter cuts input to the
 * field width and then either pads it with spaces or trims it, depending on AutoTrimFields.
 */
using System;
using System.Runtime;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
	public class BlPostJL : IDisposable, IZalveroCommonObject
	{
		// Interface variables
		private bool _disposed = false;
		/// <summary>
		/// When true, setters store trimmed values; when false, values are right-padded with spaces
		/// to the field width.
		/// </summary>
		private bool _autoTrimFields = false;

		/// <summary>
		/// Source text and 1-based read cursor used by GetField while tRecBuffer is being set; the
		/// cursor becomes -1 once the record is used up or a read fails.
		/// </summary>
		private string _recordToSplit;
		private Int16 _nextStartField;
		/// <summary>
		/// Output accumulated by AddToRecord while tRecBuffer is being read.
		/// </summary>
		private string _recordToBuild;

		/// <summary>
		/// 232 is the sum of all 22 field lengths, so a record built from padded fields fills it
		/// exactly.
		/// </summary>
		private Int16 _fixedRecordLength = 232;
		private Int32 _fieldCount = 22;

		// Class variables (i.e., fields)
		private string _jailNum = string.Empty;
		private string _courtCode = string.Empty;
		private string _jSeq = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdSec = string.Empty;
		private string _createdID = string.Empty;
		private string _paidDate = string.Empty;
		private string _paidTime = string.Empty;
		private string _origAgencyCode = string.Empty;
		private string _bailPostMethod = string.Empty;
		private string _bailPaidAmount = string.Empty;
		private string _isDefendantPayerYN = string.Empty;
		private string _bailBondsmanID = string.Empty;
		private string _bailPayerFirstName = string.Empty;
		private string _bailPayerMiddleName = string.Empty;
		private string _bailPayerLastName = string.Empty;
		private string _courtBailIDRef = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;

		// Class constructor
		public BlPostJL()
		{
		}

		// Interface properties
        public bool AutoTrimFields
        {
            set
            {
                _autoTrimFields = value;
                // Rebuilds the record from the current values and parses it back, so every stored
                // value goes through its setter again under the new mode; the flag has to be
                // assigned first for that to take effect. Turning trimming on strips padding, and
                // turning it off pads each value out to its width again.
                tRecBuffer = tRecBuffer;
            }
            get { return _autoTrimFields; }
        }

        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }

        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            set
            {
                // Resets the cursor to the start of the new record before fields are cut off it in
                // index order.
                PrepGetField(value);
                for (Int16 x = 0; x <= tFieldCount - 1; x++)
                {
                    
                    if (tFieldName(x) != "VarPortion")
                    {
                        // Each field is taken at the cursor, not at tFieldStartPosition, so the
                        // field order and lengths define the layout. A record too short for a
                        // field yields empty text for that field and every later one, and the
                        // setter then pads or trims that empty value.
                        tSetFieldValue(x, GetField(tFieldLength(x)));
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        
                        // A length of -1 makes GetField return everything from the cursor to the
                        // end of the record.
                        tSetFieldValue(x, GetField(-1));
                    }
                }
            }
            get
            {
                string tempRecBuffer = string.Empty;

                // Clears the build buffer, which keeps its contents between reads.
                PrepAddToRecord();
                for (Int16 x = 0; x <= tFieldCount - 1; x++)
                {
                    if (tFieldName(x) != "VarPortion")
                    {
                        // Setters already cap each value at its width, so this padding makes every
                        // field exactly its width whether or not it was trimmed; -1 tells
                        // AddToRecord to append without padding again.
                        AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(x), -1);
                    }
                }
                // Pads a short result up to 232 characters; a result that is already long enough
                // is returned unchanged.
                tempRecBuffer = GetRecord(tFixedRecLen);
                return tempRecBuffer;
            }
        }

		// Common class properties
		public string JailNum
		{
			get { return _jailNum; }
			// Longer input is cut to the width, so a 25-character value keeps its first 20
			// characters; shorter input is padded or trimmed by GetAutoTrimmedField. Only input
			// that was not cut gets trimmed. A null value throws on value.Length.
			set { if (value.Length > 20) {_jailNum = value.Substring(0, 20);} else {_jailNum = GetAutoTrimmedField(value, 20);} }
		}

		public string CourtCode
		{
			get { return _courtCode; }
			set { if (value.Length > 10) {_courtCode = value.Substring(0, 10);} else {_courtCode = GetAutoTrimmedField(value, 10);} }
		}

		public string JSeq
		{
			get { return _jSeq; }
			set { if (value.Length > 3) {_jSeq = value.Substring(0, 3);} else {_jSeq = GetAutoTrimmedField(value, 3);} }
		}

		public string CreatedDate
		{
			get { return _createdDate; }
			set { if (value.Length > 8) {_createdDate = value.Substring(0, 8);} else {_createdDate = GetAutoTrimmedField(value, 8);} }
		}

		public string CreatedTime
		{
			get { return _createdTime; }
			set { if (value.Length > 4) {_createdTime = value.Substring(0, 4);} else {_createdTime = GetAutoTrimmedField(value, 4);} }
		}

		public string CreatedSec
		{
			get { return _createdSec; }
			set { if (value.Length > 2) {_createdSec = value.Substring(0, 2);} else {_createdSec = GetAutoTrimmedField(value, 2);} }
		}

		public string CreatedID
		{
			get { return _createdID; }
			set { if (value.Length > 7) {_createdID = value.Substring(0, 7);} else {_createdID = GetAutoTrimmedField(value, 7);} }
		}

		public string PaidDate
		{
			get { return _paidDate; }
			set { if (value.Length > 8) {_paidDate = value.Substring(0, 8);} else {_paidDate = GetAutoTrimmedField(value, 8);} }
		}

		public string PaidTime
		{
			get { return _paidTime; }
			set { if (value.Length > 4) {_paidTime = value.Substring(0, 4);} else {_paidTime = GetAutoTrimmedField(value, 4);} }
		}

		public string OrigAgencyCode
		{
			get { return _origAgencyCode; }
			set { if (value.Length > 10) {_origAgencyCode = value.Substring(0, 10);} else {_origAgencyCode = GetAutoTrimmedField(value, 10);} }
		}

		public string BailPostMethod
		{
			get { return _bailPostMethod; }
			set { if (value.Length > 4) {_bailPostMethod = value.Substring(0, 4);} else {_bailPostMethod = GetAutoTrimmedField(value, 4);} }
		}

		public string BailPaidAmount
		{
			get { return _bailPaidAmount; }
			set { if (value.Length > 12) {_bailPaidAmount = value.Substring(0, 12);} else {_bailPaidAmount = GetAutoTrimmedField(value, 12);} }
		}

		public string IsDefendantPayerYN
		{
			get { return _isDefendantPayerYN; }
			set { if (value.Length > 1) {_isDefendantPayerYN = value.Substring(0, 1);} else {_isDefendantPayerYN = GetAutoTrimmedField(value, 1);} }
		}

		public string BailBondsmanID
		{
			get { return _bailBondsmanID; }
			set { if (value.Length > 7) {_bailBondsmanID = value.Substring(0, 7);} else {_bailBondsmanID = GetAutoTrimmedField(value, 7);} }
		}

		public string BailPayerFirstName
		{
			get { return _bailPayerFirstName; }
			set { if (value.Length > 14) {_bailPayerFirstName = value.Substring(0, 14);} else {_bailPayerFirstName = GetAutoTrimmedField(value, 14);} }
		}

		public string BailPayerMiddleName
		{
			get { return _bailPayerMiddleName; }
			set { if (value.Length > 14) {_bailPayerMiddleName = value.Substring(0, 14);} else {_bailPayerMiddleName = GetAutoTrimmedField(value, 14);} }
		}

		public string BailPayerLastName
		{
			get { return _bailPayerLastName; }
			set { if (value.Length > 20) {_bailPayerLastName = value.Substring(0, 20);} else {_bailPayerLastName = GetAutoTrimmedField(value, 20);} }
		}

		public string CourtBailIDRef
		{
			get { return _courtBailIDRef; }
			set { if (value.Length > 15) {_courtBailIDRef = value.Substring(0, 15);} else {_courtBailIDRef = GetAutoTrimmedField(value, 15);} }
		}

		public string ModifiedDate
		{
			get { return _modifiedDate; }
			set { if (value.Length > 8) {_modifiedDate = value.Substring(0, 8);} else {_modifiedDate = GetAutoTrimmedField(value, 8);} }
		}

		public string ModifiedTime
		{
			get { return _modifiedTime; }
			set { if (value.Length > 4) {_modifiedTime = value.Substring(0, 4);} else {_modifiedTime = GetAutoTrimmedField(value, 4);} }
		}

		public string ModifiedID
		{
			get { return _modifiedID; }
			set { if (value.Length > 7) {_modifiedID = value.Substring(0, 7);} else {_modifiedID = GetAutoTrimmedField(value, 7);} }
		}

		public string Filler
		{
			get { return _filler; }
			set { if (value.Length > 50) {_filler = value.Substring(0, 50);} else {_filler = GetAutoTrimmedField(value, 50);} }
		}

		// Public Dispose to be used by the client to free-up resources
		public void Dispose()
		{
            Dispose(true);
            System.GC.SuppressFinalize(this); // Take this object off the finalization queue to prevent finalization code for this object from executing a second time.
        }

		private void Dispose(Boolean disposing)
		{
			// Only flips the flag, so repeated calls do nothing further.
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}

		// Interface methods
		public string tFieldName(Int16 fieldNumber)
		{
			// Index-to-name table; its order is the record layout that tRecBuffer parses and
			// builds.
			switch (fieldNumber)
			{
				case 0:
					return "JailNum";
				case 1:
					return "CourtCode";
				case 2:
					return "JSeq";
				case 3:
					return "CreatedDate";
				case 4:
					return "CreatedTime";
				case 5:
					return "CreatedSec";
				case 6:
					return "CreatedID";
				case 7:
					return "PaidDate";
				case 8:
					return "PaidTime";
				case 9:
					return "OrigAgencyCode";
				case 10:
					return "BailPostMethod";
				case 11:
					return "BailPaidAmount";
				case 12:
					return "IsDefendantPayerYN";
				case 13:
					return "BailBondsmanID";
				case 14:
					return "BailPayerFirstName";
				case 15:
					return "BailPayerMiddleName";
				case 16:
					return "BailPayerLastName";
				case 17:
					return "CourtBailIDRef";
				case 18:
					return "ModifiedDate";
				case 19:
					return "ModifiedTime";
				case 20:
					return "ModifiedID";
				case 21:
					return "Filler";
			}		
			// Any index outside 0–21 gives an empty name.
			return string.Empty;
		}

		/// <summary>
		/// Inverse of tFieldName; matching is case-sensitive.
		/// </summary>
		public Int16 tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case ("JailNum"):
					return 0;
				case ("CourtCode"):
					return 1;
				case ("JSeq"):
					return 2;
				case ("CreatedDate"):
					return 3;
				case ("CreatedTime"):
					return 4;
				case ("CreatedSec"):
					return 5;
				case ("CreatedID"):
					return 6;
				case ("PaidDate"):
					return 7;
				case ("PaidTime"):
					return 8;
				case ("OrigAgencyCode"):
					return 9;
				case ("BailPostMethod"):
					return 10;
				case ("BailPaidAmount"):
					return 11;
				case ("IsDefendantPayerYN"):
					return 12;
				case ("BailBondsmanID"):
					return 13;
				case ("BailPayerFirstName"):
					return 14;
				case ("BailPayerMiddleName"):
					return 15;
				case ("BailPayerLastName"):
					return 16;
				case ("CourtBailIDRef"):
					return 17;
				case ("ModifiedDate"):
					return 18;
				case ("ModifiedTime"):
					return 19;
				case ("ModifiedID"):
					return 20;
				case ("Filler"):
					return 21;
			}		
			return -1;
		}

		/// <summary>
		/// Offsets are 0-based and equal the running total of earlier lengths: field 3 starts at
		/// 20+10+3 = 33, and the last field starts at 182 and ends at 232.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 30;
				case 3:
					return 33;
				case 4:
					return 41;
				case 5:
					return 45;
				case 6:
					return 47;
				case 7:
					return 54;
				case 8:
					return 62;
				case 9:
					return 66;
				case 10:
					return 76;
				case 11:
					return 80;
				case 12:
					return 92;
				case 13:
					return 93;
				case 14:
					return 100;
				case 15:
					return 114;
				case 16:
					return 128;
				case 17:
					return 148;
				case 18:
					return 163;
				case 19:
					return 171;
				case 20:
					return 175;
				case 21:
					return 182;
			}		
			// Unknown indexes report 0 as a start position.
			return 0;
		}

		public Int16 tFieldLength(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 10;
				case 2:
					return 3;
				case 3:
					return 8;
				case 4:
					return 4;
				case 5:
					return 2;
				case 6:
					return 7;
				case 7:
					return 8;
				case 8:
					return 4;
				case 9:
					return 10;
				case 10:
					return 4;
				case 11:
					return 12;
				case 12:
					return 1;
				case 13:
					return 7;
				case 14:
					return 14;
				case 15:
					return 14;
				case 16:
					return 20;
				case 17:
					return 15;
				case 18:
					return 8;
				case 19:
					return 4;
				case 20:
					return 7;
				case 21:
					return 50;
			}		
			// Unknown indexes report a length of 0.
			return 0;
		}

		/// <summary>
		/// Returns the stored value, padded or trimmed according to the mode in force when it was
		/// set.
		/// </summary>
		public string tGetFieldValue(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return JailNum;
				case 1:
					return CourtCode;
				case 2:
					return JSeq;
				case 3:
					return CreatedDate;
				case 4:
					return CreatedTime;
				case 5:
					return CreatedSec;
				case 6:
					return CreatedID;
				case 7:
					return PaidDate;
				case 8:
					return PaidTime;
				case 9:
					return OrigAgencyCode;
				case 10:
					return BailPostMethod;
				case 11:
					return BailPaidAmount;
				case 12:
					return IsDefendantPayerYN;
				case 13:
					return BailBondsmanID;
				case 14:
					return BailPayerFirstName;
				case 15:
					return BailPayerMiddleName;
				case 16:
					return BailPayerLastName;
				case 17:
					return CourtBailIDRef;
				case 18:
					return ModifiedDate;
				case 19:
					return ModifiedTime;
				case 20:
					return ModifiedID;
				case 21:
					return Filler;
			}		
			return string.Empty;
		}

		/// <summary>
		/// Goes through the property setters, so cutting and padding or trimming apply; an unknown
		/// index is ignored.
		/// </summary>
		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					JailNum = fieldValue;
					break;
				case 1:
					CourtCode = fieldValue;
					break;
				case 2:
					JSeq = fieldValue;
					break;
				case 3:
					CreatedDate = fieldValue;
					break;
				case 4:
					CreatedTime = fieldValue;
					break;
				case 5:
					CreatedSec = fieldValue;
					break;
				case 6:
					CreatedID = fieldValue;
					break;
				case 7:
					PaidDate = fieldValue;
					break;
				case 8:
					PaidTime = fieldValue;
					break;
				case 9:
					OrigAgencyCode = fieldValue;
					break;
				case 10:
					BailPostMethod = fieldValue;
					break;
				case 11:
					BailPaidAmount = fieldValue;
					break;
				case 12:
					IsDefendantPayerYN = fieldValue;
					break;
				case 13:
					BailBondsmanID = fieldValue;
					break;
				case 14:
					BailPayerFirstName = fieldValue;
					break;
				case 15:
					BailPayerMiddleName = fieldValue;
					break;
				case 16:
					BailPayerLastName = fieldValue;
					break;
				case 17:
					CourtBailIDRef = fieldValue;
					break;
				case 18:
					ModifiedDate = fieldValue;
					break;
				case 19:
					ModifiedTime = fieldValue;
					break;
				case 20:
					ModifiedID = fieldValue;
					break;
				case 21:
					Filler = fieldValue;
					break;
			}		
		}

		public void tClearRec() 
		{
			for (Int16 x = 0; x <= tFieldCount - 1; x++)
			{   
				// An empty value becomes spaces filling the field width, or stays empty when
				// trimming is on.
				tSetFieldValue(x, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			// Copy data type properties from original
            try
            {
                // Copies by round-tripping the source's flat record, so every field is parsed
                // again and stored under this object's own AutoTrimFields mode.
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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
                // Every failure path clears the record: parsing an empty string fails on the first
                // field, so every field is set to empty.
                tRecBuffer = string.Empty;
            }				
		}

		// Utility methods
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trimmed values are padded again only when tRecBuffer is read, so a direct
                // property read returns them without padding.
                return fieldValue.Trim();
            }
            else
            {
                // For example, "AB" with width 4 becomes "AB" followed by two spaces.
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece before it is appended; zero or a negative length
        /// appends it as given.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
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
            // The cursor is 1-based, which is why GetField subtracts 1 in its Substring calls.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next piece and moves the cursor forward; once the cursor is -1, every later
        /// call returns empty text.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string tempGetField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example: with the cursor at 21 and length 10, this reads characters
                        // 20–29 and moves the cursor to 31. If fewer than 10 characters remain,
                        // Substring throws and the catch below ends the read.
                        tempGetField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (Int16)(_nextStartField + fieldLength);
                        // Using up the record exactly also ends it: the 50-character last field of
                        // a 232-character record moves the cursor to 233. Characters past the last
                        // field are never read.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the record.
                        tempGetField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A short or null record lands here; a field that is only partly present is
                // dropped rather than returned in part.
                _nextStartField = -1;
                return string.Empty;
            }
            return tempGetField;
        }

        private string GetRecord(Int16 smallestLength)
        {
            string tempRecord = string.Empty;
            // This only lengthens the buffer: one longer than smallestLength is returned whole,
            // not cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already gives exactly smallestLength characters, so the Substring
                    // keeps all of them.
                    tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tempRecord = _recordToBuild;
                }
            }
            else
            {
                tempRecord = _recordToBuild;
            }
            return tempRecord;
        }
	}
}
