/*
 * Maps one 834-character fixed-width record to 23 named string fields and back. Fields are
 * numbered 0 to 22, and switch methods give each one's name, offset, width and value by number.
 * Reading tRecBuffer joins every value, padded to its width, into one record in number order.
 * Writing it cuts a record into those widths and passes each piece through the matching property.
 * Each property setter cuts a value longer than its width and pads or trims the rest according to
 * AutoTrimFields. The build and split helpers share scratch state that their Prep methods reset.
 */
using System;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    #region GeoAl Class

    /// <summary>
    /// No record text is kept between calls: each tRecBuffer read rebuilds it from the field
    /// values, so any property change shows up in the next read.
    /// </summary>
    [Serializable]
    public class GeoAl : IZalveroCommonObject, IDisposable
    {
        #region Declarations

        private bool _disposed = false;
        /// <summary>
        /// False by default, so values assigned through the properties are stored right-padded to
        /// their width until AutoTrimFields is switched on.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Equals Filler's offset plus its width, 147 + 687 = 834. That is also the sum of all
        /// widths in tFieldLength, so a normal build already has this length.
        /// </summary>
        private short _fixedRecordLength = 834;
        /// <summary>
        /// Must match the 23 cases, 0 to 22, in each field switch, because tRecBuffer and tClearRec
        /// loop from 0 to this count minus one; a field left out of the count is never built, split
        /// or cleared.
        /// </summary>
        private Int32 _fieldCount = 23;
        private String _jurisdiction = String.Empty;     // Length(0, 3),
        private String _streetName = String.Empty;       // Length(3, 25),
        private String _streetSuf = String.Empty;        // Length(28, 4),
        private String _aliasToRealName = String.Empty;  // Length(32, 25),
        private String _aliasToRealSuf = String.Empty;   // Length(57, 4),
        private String _aorI = String.Empty;             // Length(61, 1),
        private String _modifiedDate = String.Empty;     // Length(62, 8),
        private String _modifiedTime = String.Empty;     // Length(70, 4),
        private String _modifiedID = String.Empty;       // Length(74, 7),
        private String _modifiedInSystem = String.Empty;  // Length(81, 3),
        private String _createdInSystem = String.Empty;  // Length(84, 3),
        private String _createdDate = String.Empty;      // Length(87, 8),
        private String _createdTime = String.Empty;      // Length(95, 4),
        private String _createdID = String.Empty;        // Length(99, 7),
        private String _streetPreDir = String.Empty;     // Length(106, 2),
        private String _streetPostDir = String.Empty;    // Length(108, 2),
        private String _aliasToRealPreDir = String.Empty;  // Length(110, 2),
        private String _aliasToRealPostDir = String.Empty;  // Length(112, 2),
        private String _parsedStreetPreDir = String.Empty;  // Length(114, 2),
        private String _parsedStreetName = String.Empty;  // Length(116, 25),
        private String _parsedStreetSuffix = String.Empty;  // Length(141, 4),
        private String _parsedStreetPostDir = String.Empty;  // Length(145, 2),
        private String _filler = String.Empty;           // Length(147, 687),

        #endregion Declarations

        #region Methods

        #region Constructor and Disposal Methods

        public GeoAl()
        {
        }

        #region IDisposable Implementation

        /// <summary>
        /// Nothing is released here: the instance holds only strings and numbers. Dispose only sets
        /// _disposed, which stays set on a second call.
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
                this._disposed = true;
            }
        }

        #endregion IDisposable Implementation

        #endregion Constructor and Disposal Methods

        #region Shared Tags Custom Methods

        #region Custom Methods

        /// <summary>
        /// Only reached for values no longer than the width. In trim mode String.Trim strips both
        /// ends, so ' 42 ' is stored as '42' and its leading space is gone even after it is padded
        /// back into the record. Otherwise the value is padded right, so 'AVE' in the 4-wide
        /// StreetSuf becomes 'AVE '.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return (this._autoTrimFields) ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        #endregion Custom Methods

        #region Shared Methods

        /// <summary>
        /// Numbers outside 0 to 22 give String.Empty. tRecBuffer also reads these names to pick how
        /// each field is joined and cut, so renaming an entry can change the record layout as well
        /// as lookups.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "Jurisdiction";
                case 1: return "StreetName";
                case 2: return "StreetSuf";
                case 3: return "AliasToRealName";
                case 4: return "AliasToRealSuf";
                case 5: return "AorI";
                case 6: return "ModifiedDate";
                case 7: return "ModifiedTime";
                case 8: return "ModifiedID";
                case 9: return "ModifiedInSystem";
                case 10: return "CreatedInSystem";
                case 11: return "CreatedDate";
                case 12: return "CreatedTime";
                case 13: return "CreatedID";
                case 14: return "StreetPreDir";
                case 15: return "StreetPostDir";
                case 16: return "AliasToRealPreDir";
                case 17: return "AliasToRealPostDir";
                case 18: return "ParsedStreetPreDir";
                case 19: return "ParsedStreetName";
                case 20: return "ParsedStreetSuffix";
                case 21: return "ParsedStreetPostDir";
                case 22: return "Filler";
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The string switch compares exactly and case-sensitively, so
        /// 'streetname' returns -1, just like an unknown name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Jurisdiction": return 0;
                case "StreetName": return 1;
                case "StreetSuf": return 2;
                case "AliasToRealName": return 3;
                case "AliasToRealSuf": return 4;
                case "AorI": return 5;
                case "ModifiedDate": return 6;
                case "ModifiedTime": return 7;
                case "ModifiedID": return 8;
                case "ModifiedInSystem": return 9;
                case "CreatedInSystem": return 10;
                case "CreatedDate": return 11;
                case "CreatedTime": return 12;
                case "CreatedID": return 13;
                case "StreetPreDir": return 14;
                case "StreetPostDir": return 15;
                case "AliasToRealPreDir": return 16;
                case "AliasToRealPostDir": return 17;
                case "ParsedStreetPreDir": return 18;
                case "ParsedStreetName": return 19;
                case "ParsedStreetSuffix": return 20;
                case "ParsedStreetPostDir": return 21;
                case "Filler": return 22;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets into the 834-character record. tRecBuffer does not read them; it
        /// joins and cuts by width in number order. Each offset here must therefore equal the
        /// previous offset plus the previous width, as in 116 + 25 = 141 for ParsedStreetSuffix, to
        /// describe the same layout. An unknown number returns 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 3;   
                case 2: return 28;  
                case 3: return 32;  
                case 4: return 57;  
                case 5: return 61;  
                case 6: return 62;  
                case 7: return 70;  
                case 8: return 74;  
                case 9: return 81;  
                case 10: return 84;  
                case 11: return 87;  
                case 12: return 95;  
                case 13: return 99;  
                case 14: return 106;  
                case 15: return 108;  
                case 16: return 110;  
                case 17: return 112;  
                case 18: return 114;  
                case 19: return 116;  
                case 20: return 141;  
                case 21: return 145;  
                case 22: return 147;  
                default: return 0;
            }
        }

        /// <summary>
        /// These widths drive both directions of tRecBuffer and must equal the cut-off limits in
        /// the matching property setters. An unknown number returns 0, which GetField would treat
        /// as taking the rest of the record.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 3;   
                case 1: return 25;  
                case 2: return 4;   
                case 3: return 25;  
                case 4: return 4;   
                case 5: return 1;   
                case 6: return 8;   
                case 7: return 4;   
                case 8: return 7;   
                case 9: return 3;   
                case 10: return 3;   
                case 11: return 8;   
                case 12: return 4;   
                case 13: return 7;   
                case 14: return 2;   
                case 15: return 2;   
                case 16: return 2;   
                case 17: return 2;   
                case 18: return 2;   
                case 19: return 25;   
                case 20: return 4;   
                case 21: return 2;   
                case 22: return 687;   
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the value in the form its setter stored it: padded to full width when
        /// AutoTrimFields is off, trimmed when it is on. An unknown number gives String.Empty.
        /// </summary>
        public String tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.Jurisdiction;
                case 1: return this.StreetName;
                case 2: return this.StreetSuf;
                case 3: return this.AliasToRealName;
                case 4: return this.AliasToRealSuf;
                case 5: return this.AorI;
                case 6: return this.ModifiedDate;
                case 7: return this.ModifiedTime;
                case 8: return this.ModifiedID;
                case 9: return this.ModifiedInSystem;
                case 10: return this.CreatedInSystem;
                case 11: return this.CreatedDate;
                case 12: return this.CreatedTime;
                case 13: return this.CreatedID;
                case 14: return this.StreetPreDir;
                case 15: return this.StreetPostDir;
                case 16: return this.AliasToRealPreDir;
                case 17: return this.AliasToRealPostDir;
                case 18: return this.ParsedStreetPreDir;
                case 19: return this.ParsedStreetName;
                case 20: return this.ParsedStreetSuffix;
                case 21: return this.ParsedStreetPostDir;
                case 22: return this.Filler;
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Assigns through the properties, so cutting and padding or trimming apply exactly as for
        /// direct assignment, and a null value throws at the setter's length check. A number
        /// outside 0 to 22 matches no case and is ignored without error.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.Jurisdiction = fieldValue;
                        break;

                case 1: this.StreetName = fieldValue;
                        break;

                case 2: this.StreetSuf = fieldValue;
                        break;

                case 3: this.AliasToRealName = fieldValue;
                        break;

                case 4: this.AliasToRealSuf = fieldValue;
                        break;

                case 5: this.AorI = fieldValue;
                        break;

                case 6: this.ModifiedDate = fieldValue;
                        break;

                case 7: this.ModifiedTime = fieldValue;
                        break;

                case 8: this.ModifiedID = fieldValue;
                        break;

                case 9: this.ModifiedInSystem = fieldValue;
                        break;

                case 10: this.CreatedInSystem = fieldValue;
                        break;

                case 11: this.CreatedDate = fieldValue;
                        break;

                case 12: this.CreatedTime = fieldValue;
                        break;

                case 13: this.CreatedID = fieldValue;
                        break;

                case 14: this.StreetPreDir = fieldValue;
                        break;

                case 15: this.StreetPostDir = fieldValue;
                        break;

                case 16: this.AliasToRealPreDir = fieldValue;
                        break;

                case 17: this.AliasToRealPostDir = fieldValue;
                        break;

                case 18: this.ParsedStreetPreDir = fieldValue;
                        break;

                case 19: this.ParsedStreetName = fieldValue;
                        break;

                case 20: this.ParsedStreetSuffix = fieldValue;
                        break;

                case 21: this.ParsedStreetPostDir = fieldValue;
                        break;

                case 22: this.Filler = fieldValue;
                        break;

            }
        }

        /// <summary>
        /// Sets every counted field to String.Empty through tSetFieldValue. With AutoTrimFields off
        /// each field then holds spaces to its full width, so Jurisdiction becomes three spaces;
        /// with it on each field is empty.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 counter = 0; counter <= this.tFieldCount - 1; counter++)
            {
                this.tSetFieldValue(counter, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance by reading its rebuilt record and writing it through this
        /// instance's tRecBuffer. The values are cut again and take this instance's trim mode
        /// rather than the source's. A null source, or one whose type name differs, blanks every
        /// field.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                // Only the short type name is compared. The property is looked up on this type and
                // invoked on the source, so a source of a different type with the same name makes
                // GetValue throw and falls to the catch.
                this.tRecBuffer = (sourceRecObj != null) && (sourceRecObj.GetType().Name == this.GetType().Name) ? (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null) : String.Empty;
            }
            catch
            {
                // Any exception, such as one from the reflective read, falls back to an empty
                // buffer, which blanks every field.
                this.tRecBuffer = String.Empty;
            }
        }

        #endregion Shared Methods

        #endregion Shared Tags Custom Methods

        #region ICommon Methods

        #region ICommon Custom Methods

        /// <summary>
        /// Method to prepare the Build string for adding fields.
        /// </summary>
        void PrepAddToRecord()
        {
            // _recordToBuild starts out null, so this reset must come before AddToRecord or
            // GetRecord; the tRecBuffer getter calls it first on every read.
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Method to Add fields and a record to the Build string.
        /// </summary>
        /// <param name="field">The field to add.</param>
        /// <param name="fieldLength">The length of the field to add.</param>
        void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer pads each value itself and passes -1, taking the append-as-is branch. A
            // positive length pads a short field but never shortens a long one.
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }

        /// <summary>
        /// Method to prepare the Split string for fields.
        /// </summary>
        /// <param name="entireRecord"></param>
        void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor is one-based, hence the -1 in each Substring call; GetField sets it to -1
            // once the record is used up.
            this._nextStartField = 1;
        }

        /// <summary>
        /// Method to Split a field of the specified length from the Split string.
        /// </summary>
        /// <param name="fieldLength">The length of the field to be extracted.</param>
        /// <returns></returns>
        string GetField(short fieldLength)
        {
            string returnValue = String.Empty;

            try
            {
                // After the cursor goes to -1, every later call returns String.Empty without
                // touching the string, so all fields after the end of a short record come out
                // blank.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // If fewer than fieldLength characters remain, or the record is null,
                        // Substring throws and the catch returns empty. Example: a 30-character
                        // record gives Jurisdiction characters 0-2 and StreetName 3-27. StreetSuf
                        // needs 28-31, so it throws, and StreetSuf and every later field are
                        // blank.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Ending on the last character also ends the split: after the 23 fields of
                        // an exactly 834-character record the cursor reaches 835, past the end, so
                        // it becomes -1.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A width of 0 or less takes everything from the cursor to the end and
                        // closes the split.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A Substring failure ends the split for the rest of this pass rather than
                // reaching the tRecBuffer setter, so that loop still runs through every field.
                this._nextStartField = -1;
                return String.Empty;
            }
            return returnValue;
        }

        /// <summary>
        /// Method to get a complete assembled record.
        /// </summary>
        /// <param name="smallestLength">The smallest acceptable length of the string to be returned.</param>
        /// <returns></returns>
        string GetRecord(short smallestLength)
        {
            string returnValue = String.Empty;

            // A shorter build is padded with spaces up to smallestLength; a longer one is returned
            // whole, never cut. From tRecBuffer the build is already 834 characters because every
            // field is padded to its width, so padding here only acts if the widths add up to
            // less.
            if (this._recordToBuild.Length < smallestLength)
            {
                returnValue = (smallestLength > 0) ?
                    this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength) :
                    this._recordToBuild;
            }
            else
            {
                returnValue = this._recordToBuild;
            }
            return returnValue;
        }

        /// <summary>
        /// Split state: PrepGetField sets _recordToSplit and _nextStartField, and each GetField
        /// reads and advances them, so one split has to run to its end before another starts on
        /// this instance.
        /// </summary>
        private String _recordToSplit;

        private Int16 _nextStartField;

        /// <summary>
        /// Build buffer, cleared by PrepAddToRecord and grown by AddToRecord; it still holds the
        /// last built record after the read returns.
        /// </summary>
        private String _recordToBuild;

        #endregion ICommon Custom Methods

        #region ICommon Methods

        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                this._autoTrimFields = value;
                // Reading then writing tRecBuffer re-cuts the current values and passes each
                // through its setter under the new mode, which is why the flag is set first.
                // Turning trim on turns a StreetName of 'MAIN' plus 21 spaces into 'MAIN'; turning
                // it off pads 'MAIN' back to 25 characters.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Returns 23 from _fieldCount; it is read on every pass of the tRecBuffer and tClearRec
        /// loops.
        /// </summary>
        public Int32 tFieldCount
        {
            get { return this._fieldCount; }
        }

        /// <summary>
        /// Used by the tRecBuffer getter as GetRecord's minimum length.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                string returnValue = string.Empty;
                this.PrepAddToRecord();
                for (Int16 counter = 0; counter <= this.tFieldCount - 1; counter++)
                {
                    if (this.tFieldName(counter) != "VarPortion")
                    {
                        // Padding here keeps trimmed values at full width in the record, so every
                        // later field still starts at its offset; -1 tells AddToRecord not to pad
                        // again.
                        this.AddToRecord(this.tGetFieldValue(counter).PadRight(this.tFieldLength(counter)), -1);
                    }
                    else if (this.tFieldName(counter) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(counter), -1);
                    }
                }
                return this.GetRecord(this.tFixedRecLen);
            }

            set
            {
                this.PrepGetField(value);
                for (Int16 counter = 0; counter <= this.tFieldCount - 1; counter++)
                {
                    if (this.tFieldName(counter) != "VarPortion")
                    {
                        // Each field takes the next tFieldLength characters in number order.
                        // Characters past 834 are ignored. Fields beyond the end of a short or
                        // null record receive String.Empty, which their setters then pad or leave
                        // empty according to AutoTrimFields.
                        this.tSetFieldValue(counter, this.GetField(this.tFieldLength(counter)));
                    }
                    else if (this.tFieldName(counter) == "VarPortion")
                    {
                        this.tSetFieldValue(counter, this.GetField(-1));
                    }
                }
            }
        }

        #endregion ICommon Methods

        #endregion ICommon Methods

        #region Fields

        public string Jurisdiction
        {
            get
            {
                return this._jurisdiction;
            }
            set
            {
                // Same rule in every property below: a value longer than the width is cut to the
                // width with no trimming, even in trim mode. So 'AB CD' is stored as 'AB ' with
                // its space kept, while a shorter or equal value goes through GetAutoTrimmedField.
                // A null value throws here at value.Length.
                if (value.Length > 3)
                {
                    this._jurisdiction = value.Substring(0, 3);
                }
                else
                {
                    this._jurisdiction = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string StreetName
        {
            get
            {
                return this._streetName;
            }
            set
            {
                if (value.Length > 25)
                {
                    this._streetName = value.Substring(0, 25);
                }
                else
                {
                    this._streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string StreetSuf
        {
            get
            {
                return this._streetSuf;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._streetSuf = value.Substring(0, 4);
                }
                else
                {
                    this._streetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string AliasToRealName
        {
            get
            {
                return this._aliasToRealName;
            }
            set
            {
                if (value.Length > 25)
                {
                    this._aliasToRealName = value.Substring(0, 25);
                }
                else
                {
                    this._aliasToRealName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string AliasToRealSuf
        {
            get
            {
                return this._aliasToRealSuf;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._aliasToRealSuf = value.Substring(0, 4);
                }
                else
                {
                    this._aliasToRealSuf = GetAutoTrimmedField(value, 4);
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
                // With a width of 1, a longer value keeps only its first character.
                if (value.Length > 1)
                {
                    this._aorI = value.Substring(0, 1);
                }
                else
                {
                    this._aorI = GetAutoTrimmedField(value, 1);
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
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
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
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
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
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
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
                if (value.Length > 3)
                {
                    this._modifiedInSystem = value.Substring(0, 3);
                }
                else
                {
                    this._modifiedInSystem = GetAutoTrimmedField(value, 3);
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
                if (value.Length > 3)
                {
                    this._createdInSystem = value.Substring(0, 3);
                }
                else
                {
                    this._createdInSystem = GetAutoTrimmedField(value, 3);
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
                if (value.Length > 8)
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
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
                if (value.Length > 4)
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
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
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string StreetPreDir
        {
            get
            {
                return this._streetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    this._streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string StreetPostDir
        {
            get
            {
                return this._streetPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    this._streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string AliasToRealPreDir
        {
            get
            {
                return this._aliasToRealPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._aliasToRealPreDir = value.Substring(0, 2);
                }
                else
                {
                    this._aliasToRealPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string AliasToRealPostDir
        {
            get
            {
                return this._aliasToRealPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._aliasToRealPostDir = value.Substring(0, 2);
                }
                else
                {
                    this._aliasToRealPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string ParsedStreetPreDir
        {
            get
            {
                return this._parsedStreetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._parsedStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    this._parsedStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string ParsedStreetName
        {
            get
            {
                return this._parsedStreetName;
            }
            set
            {
                if (value.Length > 25)
                {
                    this._parsedStreetName = value.Substring(0, 25);
                }
                else
                {
                    this._parsedStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string ParsedStreetSuffix
        {
            get
            {
                return this._parsedStreetSuffix;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._parsedStreetSuffix = value.Substring(0, 4);
                }
                else
                {
                    this._parsedStreetSuffix = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ParsedStreetPostDir
        {
            get
            {
                return this._parsedStreetPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._parsedStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    this._parsedStreetPostDir = GetAutoTrimmedField(value, 2);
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
                // Filler is the widest field. In padding mode even an empty Filler is stored as
                // 687 spaces, which fill the record out to its last character.
                if (value.Length > 687)
                {
                    this._filler = value.Substring(0, 687);
                }
                else
                {
                    this._filler = GetAutoTrimmedField(value, 687);
                }
            }
        }

        #endregion Fields

        #endregion Methods
    }

    #endregion GeoAl Class
}
