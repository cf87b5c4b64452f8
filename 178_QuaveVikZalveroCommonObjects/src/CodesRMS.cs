/*
 * Holds one 515-character fixed-width record made of 44 text fields, and converts between the
 * whole record string and the separate fields. Each field has a number, a name, a start offset and
 * a width, kept in parallel switch tables that must agree with one another. Assigning tRecBuffer
 * moves a cursor along the string and slices off the fields in number order. Reading tRecBuffer
 * pads each field to its width and joins them. Every field setter caps a value at its width, then
 * pads or trims it according to AutoTrimFields, and changing that flag sends the record out and
 * back in to reapply the rule to all fields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so the private cursor and build strings that tRecBuffer uses are
    /// serialized along with the field values.
    /// </summary>
    [Serializable()]
    public class CodesRMS : IDisposable, IZalveroCommonObject
    {
        #region " Local variable declarations "
            /// <summary>
            /// Set by Dispose; only Dispose(bool) reads it, to skip repeat calls.
            /// </summary>
            bool _disposed;
            /// <summary>
            /// Total record width: the sum of all 44 widths in tFieldLength, equal to Filler's
            /// start of 415 plus its width of 100. The tRecBuffer getter passes this to GetRecord
            /// as the minimum output length.
            /// </summary>
            Int16 _fixedRecordLength = 515;
            /// <summary>
            /// Fields are numbered 0 to 43; tClearRec and both directions of tRecBuffer loop from 0
            /// up to this value minus one.
            /// </summary>
            Int32 _fieldCount = 44;
            /// <summary>
            /// Off by default, so the field setters pad short values with spaces to full width
            /// instead of trimming them.
            /// </summary>
            bool _autoTrimFields = false;
            /// <summary>
            /// Backing values for the fields, one per field number in record order. Setters never
            /// store more than the field's width, and while trimming is off they store exactly that
            /// width, so the initial empty strings are the only short values until a setter runs.
            /// </summary>
            String _agencyCode = String.Empty;
            String _table = String.Empty;
            String _keyCode = String.Empty;
            String _desc = String.Empty;
            String _aorI = String.Empty;
            String _streetNum = String.Empty;
            String _streetName = String.Empty;
            String _streetSuf = String.Empty;
            String _streetApt = String.Empty;
            String _jur = String.Empty;
            String _cITY = String.Empty;
            String _state = String.Empty;
            String _zIP = String.Empty;
            String _a1 = String.Empty;
            String _b1 = String.Empty;
            String _fees = String.Empty;
            String _modifiedDate = String.Empty;
            String _modifiedTime = String.Empty;
            String _modifiedID = String.Empty;
            String _modifiedInSystem = String.Empty;
            String _cost = String.Empty;
            String _phoneNumber = String.Empty;
            String _a2 = String.Empty;
            String _b2 = String.Empty;
            String _c2 = String.Empty;
            String _startTime = String.Empty;
            String _endTime = String.Empty;
            String _county = String.Empty;
            String _createdDate = String.Empty;
            String _createdTime = String.Empty;
            String _createdID = String.Empty;
            String _createdInSystem = String.Empty;
            String _a3 = String.Empty;
            String _streetPreDir = String.Empty;
            String _streetPostDir = String.Empty;
            String _oRI = String.Empty;
            String _b3 = String.Empty;
            String _mailStreetNum = String.Empty;
            String _mailStreetName = String.Empty;
            String _mailStreetApt = String.Empty;
            String _mailCity = String.Empty;
            String _mailState = String.Empty;
            String _mailZip = String.Empty;
            String _filler = String.Empty;
            /// <summary>
            /// String being split by the tRecBuffer setter; GetField reads from it starting at
            /// _nextStartField.
            /// </summary>
            String _recordToSplit = String.Empty;
            /// <summary>
            /// One-based position in _recordToSplit where the next field starts, so 1 is the first
            /// character; -1 means the record is used up and every later GetField call returns an
            /// empty string.
            /// </summary>
            Int16 _nextStartField = 0;
            /// <summary>
            /// Collects the record text while the tRecBuffer getter builds it; PrepAddToRecord
            /// resets it before each build.
            /// </summary>
            String _recordToBuild = String.Empty;
        #endregion
        #region " Constructor/disposer methods "
            /// <summary>
            /// Creates a record whose fields are all empty strings, not yet padded; padding is
            /// applied only when a setter, tClearRec or a tRecBuffer assignment runs.
            /// </summary>
            public CodesRMS()
            {}

            public void Dispose()
            {
                // Only marks the instance as disposed; every field is a string or number, so there
                // is nothing else to release.
                Dispose(true);
                // Tells the runtime not to run a finalizer for this instance once Dispose has run.
                GC.SuppressFinalize(this);
            }
            
            private void Dispose(bool disposing)
            {
                // Sets the flag on the first call; later calls find it set and do nothing.
                if (!this._disposed)
                    this._disposed = true;
            }
        #endregion
        #region " Metadata accessor methods "
        #region " Fields accessor methods "
        /// <summary>
        /// Get the name of a field using the field number
        /// </summary>
        /// <param name="fieldNumber">The number of the field</param>
        /// <returns></returns>
        public String tFieldName(Int16 fieldNumber)
        {
            // Maps a field number from 0 to 43 to the name that tFieldByName accepts. The two
            // tables are inverses and must be changed together. Any other number, including
            // negatives, gives an empty string.
            switch (fieldNumber)
            {
                case 0: return "AgencyCode";
                case 1: return "Table";
                case 2: return "KeyCode";
                case 3: return "Desc";
                case 4: return "AorI";
                case 5: return "StreetNum";
                case 6: return "StreetName";
                case 7: return "StreetSuf";
                case 8: return "StreetApt";
                case 9: return "Jur";
                case 10: return "CITY";
                case 11: return "State";
                case 12: return "ZIP";
                case 13: return "A1";
                case 14: return "B1";
                case 15: return "Fees";
                case 16: return "ModifiedDate";
                case 17: return "ModifiedTime";
                case 18: return "ModifiedID";
                case 19: return "ModifiedInSystem";
                case 20: return "Cost";
                case 21: return "PhoneNumber";
                case 22: return "A2";
                case 23: return "B2";
                case 24: return "C2";
                case 25: return "StartTime";
                case 26: return "EndTime";
                case 27: return "County";
                case 28: return "CreatedDate";
                case 29: return "CreatedTime";
                case 30: return "CreatedID";
                case 31: return "CreatedInSystem";
                case 32: return "A3";
                case 33: return "StreetPreDir";
                case 34: return "StreetPostDir";
                case 35: return "ORI";
                case 36: return "B3";
                case 37: return "MailStreetNum";
                case 38: return "MailStreetName";
                case 39: return "MailStreetApt";
                case 40: return "MailCity";
                case 41: return "MailState";
                case 42: return "MailZip";
                case 43: return "Filler";
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Get the field number using the field's name
        /// </summary>
        /// <param name="fieldName">The name of the field</param>
        /// <returns></returns>
        public Int16 tFieldByName(String fieldName)
        {
            // Reverse of tFieldName. The match is exact and case-sensitive, so "city" or "Zip"
            // return -1, as do unknown names and null, which a string switch sends to the default
            // case.
            switch (fieldName)
            {
                case "AgencyCode": return 0;
                case "Table": return 1;
                case "KeyCode": return 2;
                case "Desc": return 3;
                case "AorI": return 4;
                case "StreetNum": return 5;
                case "StreetName": return 6;
                case "StreetSuf": return 7;
                case "StreetApt": return 8;
                case "Jur": return 9;
                case "CITY": return 10;
                case "State": return 11;
                case "ZIP": return 12;
                case "A1": return 13;
                case "B1": return 14;
                case "Fees": return 15;
                case "ModifiedDate": return 16;
                case "ModifiedTime": return 17;
                case "ModifiedID": return 18;
                case "ModifiedInSystem": return 19;
                case "Cost": return 20;
                case "PhoneNumber": return 21;
                case "A2": return 22;
                case "B2": return 23;
                case "C2": return 24;
                case "StartTime": return 25;
                case "EndTime": return 26;
                case "County": return 27;
                case "CreatedDate": return 28;
                case "CreatedTime": return 29;
                case "CreatedID": return 30;
                case "CreatedInSystem": return 31;
                case "A3": return 32;
                case "StreetPreDir": return 33;
                case "StreetPostDir": return 34;
                case "ORI": return 35;
                case "B3": return 36;
                case "MailStreetNum": return 37;
                case "MailStreetName": return 38;
                case "MailStreetApt": return 39;
                case "MailCity": return 40;
                case "MailState": return 41;
                case "MailZip": return 42;
                case "Filler": return 43;
                default: return -1;
            }
        }
        #endregion

        #region " Positions accessor methods "
        /// <summary>
        /// Get the start position of a field
        /// </summary>
        /// <param name="fieldNumber">The number of the field</param>
        /// <returns></returns>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based offset where each field begins. Each value is the running total of the
            // widths before it; for example, Desc starts at 25 = 10 + 5 + 10. tRecBuffer does not
            // read this table and slices fields by width in order, so offsets and widths must stay
            // consistent.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 10;
                case 2: return 15;
                case 3: return 25;
                case 4: return 125;
                case 5: return 126;
                case 6: return 132;
                case 7: return 157;
                case 8: return 161;
                case 9: return 166;
                case 10: return 169;
                case 11: return 194;
                case 12: return 196;
                case 13: return 206;
                case 14: return 207;
                case 15: return 208;
                case 16: return 215;
                case 17: return 223;
                case 18: return 227;
                case 19: return 234;
                case 20: return 237;
                case 21: return 244;
                case 22: return 258;
                case 23: return 260;
                case 24: return 262;
                case 25: return 264;
                case 26: return 268;
                case 27: return 272;
                case 28: return 297;
                case 29: return 305;
                case 30: return 309;
                case 31: return 316;
                case 32: return 319;
                case 33: return 322;
                case 34: return 324;
                case 35: return 326;
                case 36: return 335;
                case 37: return 338;
                case 38: return 344;
                case 39: return 373;
                case 40: return 378;
                case 41: return 403;
                case 42: return 405;
                case 43: return 415;
                // Unknown numbers return 0, the same as field 0, so this result alone cannot show
                // that a number was invalid.
                default: return 0;
            }
        }

        /// <summary>
        /// Get the length of a field
        /// </summary>
        /// <param name="fieldNumber">The number of the field</param>
        /// <returns></returns>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // Width of each field in characters. These widths drive both splitting and building in
            // tRecBuffer, and they match the caps in the property setters; for example, field 3 is
            // 100 wide and Desc truncates at 100.
            switch (fieldNumber)
            {
                case 0: return 10;
                case 1: return 5;
                case 2: return 10;
                case 3: return 100;
                case 4: return 1;
                case 5: return 6;
                case 6: return 25;
                case 7: return 4;
                case 8: return 5;
                case 9: return 3;
                case 10: return 25;
                case 11: return 2;
                case 12: return 10;
                case 13: return 1;
                case 14: return 1;
                case 15: return 7;
                case 16: return 8;
                case 17: return 4;
                case 18: return 7;
                case 19: return 3;
                case 20: return 7;
                case 21: return 14;
                case 22: return 2;
                case 23: return 2;
                case 24: return 2;
                case 25: return 4;
                case 26: return 4;
                case 27: return 25;
                case 28: return 8;
                case 29: return 4;
                case 30: return 7;
                case 31: return 3;
                case 32: return 3;
                case 33: return 2;
                case 34: return 2;
                case 35: return 9;
                case 36: return 3;
                case 37: return 6;
                case 38: return 29;
                case 39: return 5;
                case 40: return 25;
                case 41: return 2;
                case 42: return 10;
                case 43: return 100;
                // Unknown numbers give 0, which makes PadRight add nothing in the tRecBuffer
                // getter.
                default: return 0;
            }
        }
        #endregion
        #endregion
        #region " Generic get/set method "
        /// <summary>
        /// Get the value of a field using the field's number
        /// </summary>
        /// <param name="fieldNumber">The number of the field</param>
        /// <returns></returns>
        public String tGetFieldValue(Int16 fieldNumber)
        {
            // Reads through the property, so the value already reflects the cap and the padding or
            // trimming applied when it was set; unknown numbers give an empty string.
            switch (fieldNumber)
            {
                case 0: return AgencyCode;
                case 1: return Table;
                case 2: return KeyCode;
                case 3: return Desc;
                case 4: return AorI;
                case 5: return StreetNum;
                case 6: return StreetName;
                case 7: return StreetSuf;
                case 8: return StreetApt;
                case 9: return Jur;
                case 10: return CITY;
                case 11: return State;
                case 12: return ZIP;
                case 13: return A1;
                case 14: return B1;
                case 15: return Fees;
                case 16: return ModifiedDate;
                case 17: return ModifiedTime;
                case 18: return ModifiedID;
                case 19: return ModifiedInSystem;
                case 20: return Cost;
                case 21: return PhoneNumber;
                case 22: return A2;
                case 23: return B2;
                case 24: return C2;
                case 25: return StartTime;
                case 26: return EndTime;
                case 27: return County;
                case 28: return CreatedDate;
                case 29: return CreatedTime;
                case 30: return CreatedID;
                case 31: return CreatedInSystem;
                case 32: return A3;
                case 33: return StreetPreDir;
                case 34: return StreetPostDir;
                case 35: return ORI;
                case 36: return B3;
                case 37: return MailStreetNum;
                case 38: return MailStreetName;
                case 39: return MailStreetApt;
                case 40: return MailCity;
                case 41: return MailState;
                case 42: return MailZip;
                case 43: return Filler;
                default: return String.Empty;
            }
        }
        
        /// <summary>
        /// Set the value of a field using the field's number
        /// </summary>
        /// <param name="fieldNumber">The number of the field</param>
        /// <param name="fieldValue">The value to be assigned to the field</param>
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            // Assigns through the property so the field's cap and AutoTrimFields rule apply.
            // Numbers outside 0 to 43 match no case and change nothing.
            switch (fieldNumber)
            {
                case 0: AgencyCode = fieldValue; break;
                case 1: Table = fieldValue; break;
                case 2: KeyCode = fieldValue; break;
                case 3: Desc = fieldValue; break;
                case 4: AorI = fieldValue; break;
                case 5: StreetNum = fieldValue; break;
                case 6: StreetName = fieldValue; break;
                case 7: StreetSuf = fieldValue; break;
                case 8: StreetApt = fieldValue; break;
                case 9: Jur = fieldValue; break;
                case 10: CITY = fieldValue; break;
                case 11: State = fieldValue; break;
                case 12: ZIP = fieldValue; break;
                case 13: A1 = fieldValue; break;
                case 14: B1 = fieldValue; break;
                case 15: Fees = fieldValue; break;
                case 16: ModifiedDate = fieldValue; break;
                case 17: ModifiedTime = fieldValue; break;
                case 18: ModifiedID = fieldValue; break;
                case 19: ModifiedInSystem = fieldValue; break;
                case 20: Cost = fieldValue; break;
                case 21: PhoneNumber = fieldValue; break;
                case 22: A2 = fieldValue; break;
                case 23: B2 = fieldValue; break;
                case 24: C2 = fieldValue; break;
                case 25: StartTime = fieldValue; break;
                case 26: EndTime = fieldValue; break;
                case 27: County = fieldValue; break;
                case 28: CreatedDate = fieldValue; break;
                case 29: CreatedTime = fieldValue; break;
                case 30: CreatedID = fieldValue; break;
                case 31: CreatedInSystem = fieldValue; break;
                case 32: A3 = fieldValue; break;
                case 33: StreetPreDir = fieldValue; break;
                case 34: StreetPostDir = fieldValue; break;
                case 35: ORI = fieldValue; break;
                case 36: B3 = fieldValue; break;
                case 37: MailStreetNum = fieldValue; break;
                case 38: MailStreetName = fieldValue; break;
                case 39: MailStreetApt = fieldValue; break;
                case 40: MailCity = fieldValue; break;
                case 41: MailState = fieldValue; break;
                case 42: MailZip = fieldValue; break;
                case 43: Filler = fieldValue; break;
            }
        }
        #endregion
        #region " Property accessor methods "
        
        /// <summary>
        /// Get or set whether or not data being set to the fields should be automatically trimmed
        /// </summary>
        public Boolean AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                // The flag is stored before the round trip below, so the setters run again under
                // the new rule. Example: if Table holds "AB" with trimming on, turning the flag
                // off rebuilds the record with "AB   " and stores "AB   "; turning it back on
                // stores "AB" again.
                this._autoTrimFields = value;
                //Make sure that all of the field values are trimmed as specified
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        
        /// <summary>
        /// Get the number of fields in the record
        /// </summary>
        public Int32 tFieldCount
        {
            get
            {
                // Returns 44, the count used as the loop bound for walking all fields.
                return this._fieldCount;
            }
        }
		
        /// <summary>
        /// Get the length of the fixed portion of the record
        /// </summary>
        public Int16 tFixedRecLen
        {
            get
            {
                // Returns 515, the width that GetRecord pads a built record up to.
                return this._fixedRecordLength;
            }
        }
		
		/// <summary>
		/// Clear all field values to an empty string
		/// </summary>
		public void tClearRec()
		{
			// Assigns an empty string to each field through its setter. With AutoTrimFields off,
			// every field becomes spaces to its full width; with it on, every field becomes empty.
			// The bound converts 44 - 1 to 43.
			for (System.Int16 fieldNumber = 0;fieldNumber <= Convert.ToInt16(this.tFieldCount - 1); fieldNumber++)
            {
                this.tSetFieldValue(fieldNumber, String.Empty);
            }
		}
		
        /// <summary>
        /// Get and set the value of the entire record
        /// </summary>
        public String tRecBuffer
        {
            get
            {
                // Builds by padding each field to its width and joining them. Because the setters
                // cap each value at its width, the result is exactly 515 characters. The build
                // string is reset first so text from an earlier read is not appended to.
                PrepAddToRecord();
                // Walks fields 0 to 43 in order, so the join order alone sets the layout;
                // tFieldStartPosition is not consulted.
                for (Int16 fieldNumber = 0;fieldNumber <= Convert.ToInt16(this.tFieldCount - 1); fieldNumber++)
                {
                    // tFieldName has no entry named VarPortion, so every field takes this first
                    // branch and is padded to its declared width.
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                        //Use the specified length to build the fixed portion of the record
                        AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                        //Put together the entire content of the variable portion
                        AddToRecord(this.tGetFieldValue(fieldNumber), -1);
                }
                //Grab the fixed portion as long as its no smaller than the fixed length of the buffer
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Loads the incoming string and puts the cursor at position 1. A null value is not
                // rejected here: GetField fails on it, catches the failure and returns empty for
                // every field.
                PrepGetField(value);
                // Fields are taken in number order, each using up its width from the cursor. A
                // 515-character input splits cleanly, and characters beyond 515 are ignored. With
                // a shorter input, fields it fully covers are filled, while the field it cuts
                // through and all later ones are set from an empty string. For example, a
                // 30-character input fills AgencyCode, Table and KeyCode (25 characters), then
                // Desc needs 100 and comes back empty.
                for (Int16 fieldNumber = 0;fieldNumber <= Convert.ToInt16(this.tFieldCount - 1); fieldNumber++)
                {
                    //Split each field out of the record and assign its value accordingly
                    //If the field is a REC_FLDGRPVAR_FIELD field, get the remainder of the record
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(this.tFieldLength(fieldNumber)));
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(-1));
                }
            }
		}
		
		/// <summary>
		/// Make this record a clone of a specified record
		/// </summary>
		/// <param name="sourceRecObj">The source record to copy the value from</param>
		public void tClone(Object sourceRecObj)
		{
            //Wrap the assignment with a try/catch in case of an invalid reference passed in
            try
            {
                //If it's a valid object reference and is the same type, assign the buffer
                if (sourceRecObj != null)
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else tRecBuffer = String.Empty;
                else tRecBuffer = String.Empty;
            }
            catch { this.tRecBuffer = String.Empty; }
		}
        #endregion
		#region " Field accessor methods "
		/// <summary>
        /// If AutoTrimFields is true, get the field trimming and padding off of both ends
        /// otherwise, pad the field up to the specified length
        /// </summary>
        /// <param name="fieldValue">The field value to make the adjustment on</param>
        /// <param name="fieldLength">The length to pad the string out to</param>
        /// <returns></returns>
        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
        {
            //If the auto-trim flag is set to true, return the field with the begin and end white space removed
            if (this._autoTrimFields == true)
                return fieldValue.Trim();
            //Otherwise, return the field as the length specified by padding the right side up to the specified length
            else return fieldValue.PadRight(fieldLength);
        }
		/// <summary>
		/// Each field accesor method follows a similar pattern with the exception of the field name
		/// </summary>
		/// <param name="value"></param>
		#region " Properties accesors "
		public String AgencyCode
		{
		    get
			{
                return this._agencyCode;
			}
			set
			{
                // Values longer than 10 keep their first 10 characters and are not trimmed, even
                // with AutoTrimFields on. Shorter values go through GetAutoTrimmedField, which
                // either trims both ends or pads on the right to 10. For example, "AB" becomes
                // "AB" plus eight spaces with trimming off, and "  AB" becomes "AB" with it on.
                if (value.Length > 10)
                    this._agencyCode = value.Substring(0, 10);
                else this._agencyCode = GetAutoTrimmedField(value, 10);
			}
		}
        public String Table
		{
		    get
			{
                return this._table;
			}
			set
			{
                // Same cap-then-pad-or-trim rule with width 5. A value of exactly 5 characters is
                // not cut, but it still goes through GetAutoTrimmedField, so its trailing spaces
                // are removed when trimming is on.
                if (value.Length > 5)
                    this._table = value.Substring(0, 5);
                else this._table = GetAutoTrimmedField(value, 5);
			}
		}
        public String KeyCode
		{
		    get
			{
                return this._keyCode;
			}
			set
			{
                if (value.Length > 10)
                    this._keyCode = value.Substring(0, 10);
                else this._keyCode = GetAutoTrimmedField(value, 10);
			}
		}
        public String Desc
		{
		    get
			{
                return this._desc;
			}
			set
			{
                // Capped at 100 to match field 3; a 150-character value keeps only its first 100
                // characters.
                if (value.Length > 100)
                    this._desc = value.Substring(0, 100);
                else this._desc = GetAutoTrimmedField(value, 100);
			}
		}
        public String AorI
		{
		    get
			{
                return this._aorI;
			}
			set
			{
                // One-character field: a longer value keeps only its first character, and an empty
                // value becomes one space while trimming is off.
                if (value.Length > 1)
                    this._aorI = value.Substring(0, 1);
                else this._aorI = GetAutoTrimmedField(value, 1);
			}
		}
        public String StreetNum
		{
		    get
			{
                return this._streetNum;
			}
			set
			{
                if (value.Length > 6)
                    this._streetNum = value.Substring(0, 6);
                else this._streetNum = GetAutoTrimmedField(value, 6);
			}
		}
        public String StreetName
		{
		    get
			{
                return this._streetName;
			}
			set
			{
                if (value.Length > 25)
                    this._streetName = value.Substring(0, 25);
                else this._streetName = GetAutoTrimmedField(value, 25);
			}
		}
        public String StreetSuf
		{
		    get
			{
                return this._streetSuf;
			}
			set
			{
                if (value.Length > 4)
                    this._streetSuf = value.Substring(0, 4);
                else this._streetSuf = GetAutoTrimmedField(value, 4);
			}
		}
        public String StreetApt
		{
		    get
			{
                return this._streetApt;
			}
			set
			{
                if (value.Length > 5)
                    this._streetApt = value.Substring(0, 5);
                else this._streetApt = GetAutoTrimmedField(value, 5);
			}
		}
        public String Jur
		{
		    get
			{
                return this._jur;
			}
			set
			{
                if (value.Length > 3)
                    this._jur = value.Substring(0, 3);
                else this._jur = GetAutoTrimmedField(value, 3);
			}
		}
        public String CITY
		{
		    get
			{
                return this._cITY;
			}
			set
			{
                // Capped at 25, the same width as County and MailCity, and stored at offset 169 in
                // the record.
                if (value.Length > 25)
                    this._cITY = value.Substring(0, 25);
                else this._cITY = GetAutoTrimmedField(value, 25);
			}
		}
        public String State
		{
		    get
			{
                return this._state;
			}
			set
			{
                if (value.Length > 2)
                    this._state = value.Substring(0, 2);
                else this._state = GetAutoTrimmedField(value, 2);
			}
		}
        public String ZIP
		{
		    get
			{
                return this._zIP;
			}
			set
			{
                if (value.Length > 10)
                    this._zIP = value.Substring(0, 10);
                else this._zIP = GetAutoTrimmedField(value, 10);
			}
		}
        public String A1
		{
		    get
			{
                return this._a1;
			}
			set
			{
                if (value.Length > 1)
                    this._a1 = value.Substring(0, 1);
                else this._a1 = GetAutoTrimmedField(value, 1);
			}
		}
        public String B1
		{
		    get
			{
                return this._b1;
			}
			set
			{
                if (value.Length > 1)
                    this._b1 = value.Substring(0, 1);
                else this._b1 = GetAutoTrimmedField(value, 1);
			}
		}
        public String Fees
		{
		    get
			{
                return this._fees;
			}
			set
			{
                if (value.Length > 7)
                    this._fees = value.Substring(0, 7);
                else this._fees = GetAutoTrimmedField(value, 7);
			}
		}
        public String ModifiedDate
		{
		    get
			{
                return this._modifiedDate;
			}
			set
			{
                if (value.Length > 8)
                    this._modifiedDate = value.Substring(0, 8);
                else this._modifiedDate = GetAutoTrimmedField(value, 8);
			}
		}
        public String ModifiedTime
		{
		    get
			{
                return this._modifiedTime;
			}
			set
			{
                if (value.Length > 4)
                    this._modifiedTime = value.Substring(0, 4);
                else this._modifiedTime = GetAutoTrimmedField(value, 4);
			}
		}
        public String ModifiedID
		{
		    get
			{
                return this._modifiedID;
			}
			set
			{
                if (value.Length > 7)
                    this._modifiedID = value.Substring(0, 7);
                else this._modifiedID = GetAutoTrimmedField(value, 7);
			}
		}
        public String ModifiedInSystem
		{
		    get
			{
                return this._modifiedInSystem;
			}
			set
			{
                if (value.Length > 3)
                    this._modifiedInSystem = value.Substring(0, 3);
                else this._modifiedInSystem = GetAutoTrimmedField(value, 3);
			}
		}
        public String Cost
		{
		    get
			{
                return this._cost;
			}
			set
			{
                if (value.Length > 7)
                    this._cost = value.Substring(0, 7);
                else this._cost = GetAutoTrimmedField(value, 7);
			}
		}
        public String PhoneNumber
		{
		    get
			{
                return this._phoneNumber;
			}
			set
			{
                // Capped at 14; a longer value is cut, not rejected, so a 15-digit number silently
                // loses its last digit.
                if (value.Length > 14)
                    this._phoneNumber = value.Substring(0, 14);
                else this._phoneNumber = GetAutoTrimmedField(value, 14);
			}
		}
        public String A2
		{
		    get
			{
                return this._a2;
			}
			set
			{
                if (value.Length > 2)
                    this._a2 = value.Substring(0, 2);
                else this._a2 = GetAutoTrimmedField(value, 2);
			}
		}
        public String B2
		{
		    get
			{
                return this._b2;
			}
			set
			{
                if (value.Length > 2)
                    this._b2 = value.Substring(0, 2);
                else this._b2 = GetAutoTrimmedField(value, 2);
			}
		}
        public String C2
		{
		    get
			{
                return this._c2;
			}
			set
			{
                if (value.Length > 2)
                    this._c2 = value.Substring(0, 2);
                else this._c2 = GetAutoTrimmedField(value, 2);
			}
		}
        public String StartTime
		{
		    get
			{
                return this._startTime;
			}
			set
			{
                if (value.Length > 4)
                    this._startTime = value.Substring(0, 4);
                else this._startTime = GetAutoTrimmedField(value, 4);
			}
		}
        public String EndTime
		{
		    get
			{
                return this._endTime;
			}
			set
			{
                if (value.Length > 4)
                    this._endTime = value.Substring(0, 4);
                else this._endTime = GetAutoTrimmedField(value, 4);
			}
		}
        public String County
		{
		    get
			{
                return this._county;
			}
			set
			{
                if (value.Length > 25)
                    this._county = value.Substring(0, 25);
                else this._county = GetAutoTrimmedField(value, 25);
			}
		}
        public String CreatedDate
		{
		    get
			{
                return this._createdDate;
			}
			set
			{
                // Capped at 8, the same width as ModifiedDate; the text is stored as given, with
                // no date parsing or checking.
                if (value.Length > 8)
                    this._createdDate = value.Substring(0, 8);
                else this._createdDate = GetAutoTrimmedField(value, 8);
			}
		}
        public String CreatedTime
		{
		    get
			{
                return this._createdTime;
			}
			set
			{
                if (value.Length > 4)
                    this._createdTime = value.Substring(0, 4);
                else this._createdTime = GetAutoTrimmedField(value, 4);
			}
		}
        public String CreatedID
		{
		    get
			{
                return this._createdID;
			}
			set
			{
                if (value.Length > 7)
                    this._createdID = value.Substring(0, 7);
                else this._createdID = GetAutoTrimmedField(value, 7);
			}
		}
        public String CreatedInSystem
		{
		    get
			{
                return this._createdInSystem;
			}
			set
			{
                if (value.Length > 3)
                    this._createdInSystem = value.Substring(0, 3);
                else this._createdInSystem = GetAutoTrimmedField(value, 3);
			}
		}
        public String A3
		{
		    get
			{
                return this._a3;
			}
			set
			{
                if (value.Length > 3)
                    this._a3 = value.Substring(0, 3);
                else this._a3 = GetAutoTrimmedField(value, 3);
			}
		}
        public String StreetPreDir
		{
		    get
			{
                return this._streetPreDir;
			}
			set
			{
                if (value.Length > 2)
                    this._streetPreDir = value.Substring(0, 2);
                else this._streetPreDir = GetAutoTrimmedField(value, 2);
			}
		}
        public String StreetPostDir
		{
		    get
			{
                return this._streetPostDir;
			}
			set
			{
                if (value.Length > 2)
                    this._streetPostDir = value.Substring(0, 2);
                else this._streetPostDir = GetAutoTrimmedField(value, 2);
			}
		}
        public String ORI
		{
		    get
			{
                return this._oRI;
			}
			set
			{
                // Nine characters at offset 326; a longer value is cut to its first nine
                // characters.
                if (value.Length > 9)
                    this._oRI = value.Substring(0, 9);
                else this._oRI = GetAutoTrimmedField(value, 9);
			}
		}
        public String B3
		{
		    get
			{
                return this._b3;
			}
			set
			{
                if (value.Length > 3)
                    this._b3 = value.Substring(0, 3);
                else this._b3 = GetAutoTrimmedField(value, 3);
			}
		}
        public String MailStreetNum
		{
		    get
			{
                return this._mailStreetNum;
			}
			set
			{
                if (value.Length > 6)
                    this._mailStreetNum = value.Substring(0, 6);
                else this._mailStreetNum = GetAutoTrimmedField(value, 6);
			}
		}
        public String MailStreetName
		{
		    get
			{
                return this._mailStreetName;
			}
			set
			{
                // Width 29 here, compared with 25 for StreetName; copying a 29-character mail
                // street name into StreetName drops its last four characters.
                if (value.Length > 29)
                    this._mailStreetName = value.Substring(0, 29);
                else this._mailStreetName = GetAutoTrimmedField(value, 29);
			}
		}
        public String MailStreetApt
		{
		    get
			{
                return this._mailStreetApt;
			}
			set
			{
                if (value.Length > 5)
                    this._mailStreetApt = value.Substring(0, 5);
                else this._mailStreetApt = GetAutoTrimmedField(value, 5);
			}
		}
        public String MailCity
		{
		    get
			{
                return this._mailCity;
			}
			set
			{
                if (value.Length > 25)
                    this._mailCity = value.Substring(0, 25);
                else this._mailCity = GetAutoTrimmedField(value, 25);
			}
		}
        public String MailState
		{
		    get
			{
                return this._mailState;
			}
			set
			{
                if (value.Length > 2)
                    this._mailState = value.Substring(0, 2);
                else this._mailState = GetAutoTrimmedField(value, 2);
			}
		}
        public String MailZip
		{
		    get
			{
                return this._mailZip;
			}
			set
			{
                // Capped at 10 like ZIP, and placed at offset 405, just before Filler.
                if (value.Length > 10)
                    this._mailZip = value.Substring(0, 10);
                else this._mailZip = GetAutoTrimmedField(value, 10);
			}
		}
        public String Filler
		{
		    get
			{
                return this._filler;
			}
			set
			{
                // Last field, 100 wide at offset 415, ending the record at 515. It follows the
                // same setter rules, so text placed here is capped at 100 characters.
                if (value.Length > 100)
                    this._filler = value.Substring(0, 100);
                else this._filler = GetAutoTrimmedField(value, 100);
			}
		}
        #endregion
		#endregion
	    #region " Helper methods "
        /// <summary>
        /// Set the initial variables for the generation of the build string
        /// </summary>
        private void PrepAddToRecord()
        {
            // Clears the build string; the tRecBuffer getter calls this before appending so each
            // read starts from nothing.
            this._recordToBuild = String.Empty;
        }

        /// <summary>
        /// Add a new field to the current record string
        /// </summary>
        /// <param name="field">The value of the field to add</param>
        /// <param name="fieldLength">The length to specify for the field</param>
        private void AddToRecord(String field, Int16 fieldLength)
        {
            //Use the specified length if one is specified
            if (fieldLength > 0)
                this._recordToBuild += field.PadRight(fieldLength);
            else this._recordToBuild += field;
        }

        /// <summary>
        /// Initialize the variables for the split up of the record contents
        /// </summary>
        /// <param name="entireRecord"></param>
        private void PrepGetField(String entireRecord)
        {
            // Keeps the string to slice. The cursor below is reset so that each assignment starts
            // again at the first character.
            this._recordToSplit = entireRecord;
            // One-based start: GetField subtracts one before calling Substring.
            this._nextStartField = 1;
        }

        /// <summary>
        /// Return the requested value in the record sring
        /// </summary>
        /// <param name="fieldLength">The length of the requested field</param>
        /// <returns></returns>
        private String GetField(Int16 fieldLength)
        {
            // Stays empty when the cursor is already -1, so once the record runs out every later
            // field is returned as an empty string.
            String recordValue = String.Empty;
            //Catch an exception so that it doesn't corrupt anything if an incorrect valule is passed in
            try
            {
                //If we haven't hit the end of the record value yet
                if (this._nextStartField > 0)
                {
                    //Take the requested amount off of the record
                    if (fieldLength > 0)
                    {
                        // Substring throws if fewer than fieldLength characters remain. The catch
                        // then returns empty and ends the record, so a field only partly present
                        // is dropped, not returned short.
                        recordValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        // Moves past this field; for example, from 1 to 11 after the 10-character
                        // AgencyCode, which is where Table begins at zero-based offset 10. Passing
                        // the end of the string sets the cursor to -1 on the next line.
                        this._nextStartField = Convert.ToInt16(this._nextStartField + fieldLength);
                        //Flag that we've hit the end of the record
                        if (this._nextStartField > this._recordToSplit.Length) this._nextStartField = -1;
                    }
                    else
                    {
                        // A length of zero or less takes everything from the cursor to the end of
                        // the string.
                        recordValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        //Flag the end since this is the last field
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Stops all further slicing so the remaining fields come back empty instead of
                // being read from a misaligned position.
                this._nextStartField = -1;
                return String.Empty;
            }
            return recordValue;
        }

        /// <summary>
        /// Get the record value in whole, accounting for the specified smallest size
        /// </summary>
        /// <param name="smallestLength">The smallest accepted record value</param>
        /// <returns></returns>
        private String GetRecord(Int16 smallestLength)
        {
            // A build shorter than smallestLength is padded with spaces to exactly that length; a
            // build of that length or longer is returned unchanged and nothing is cut. The
            // tRecBuffer build is already 515 characters, so for it the result equals the build.
            String recordValue = String.Empty;
            //If the localized record value is smaller than the desired length...
            if (this._recordToBuild.Length < smallestLength)
            {
                //If it's not the entire record, but still less than the fixed length, pad it up to the fixed length
                if (smallestLength > 0)
                    recordValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else recordValue = this._recordToBuild;
            }
            //Otherwise return the localized value
            else recordValue = this._recordToBuild;
            return recordValue;
        }
        #endregion
    }
}
