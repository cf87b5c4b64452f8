/*
 * Maps one 424-character fixed-width record to 14 string fields, numbered 0 to 13, and back.
 * Switch methods give each field's name, offset, width and value by number. tRecBuffer walks the
 * numbers in order, joining padded values into a record on read and cutting a record into widths
 * on write. Each property caps its value at the field width, then pads or trims it according to
 * AutoTrimFields, which re-applies itself to the stored values when changed. tClone works through
 * tRecBuffer and tClearRec through tSetFieldValue.
 */
using System;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    #region geocode Class

    /// <summary>
    /// Each tRecBuffer read rebuilds the 424-character record from the 14 field values; no record
    /// text is cached between calls.
    /// </summary>
    [Serializable]
    public class geocode : IZalveroCommonObject, IDisposable
    {
        #region Declarations

        private bool _disposed = false;
        private bool _autoTrimFields = false;
        /// <summary>
        /// Equals Filler's offset plus its width, 224 + 200 = 424. That is also the sum of
        /// tFieldLength's widths, so a normal build needs no extra padding.
        /// </summary>
        private short _fixedRecordLength = 424;
        /// <summary>
        /// tRecBuffer and tClearRec loop from 0 to this count minus one, so it must match the 14
        /// cases, 0 to 13, in each field switch.
        /// </summary>
        private Int32 _fieldCount = 14;
        private String _locationText = String.Empty;     // Length(0, 100),
        private String _streetNum = String.Empty;        // Length(100, 6),
        private String _streetPreDir = String.Empty;     // Length(106, 2),
        private String _streetName = String.Empty;       // Length(108, 25),
        private String _streetSuf = String.Empty;        // Length(133, 4),
        private String _streetPostDir = String.Empty;    // Length(137, 2),
        private String _streetApt = String.Empty;        // Length(139, 5),
        private String _jur = String.Empty;              // Length(144, 3),
        private String _city = String.Empty;             // Length(147, 25),
        private String _state = String.Empty;            // Length(172, 2),
        private String _zip = String.Empty;              // Length(174, 10),
        private String _latitude = String.Empty;         // Length(184, 20),
        private String _longitude = String.Empty;        // Length(204, 20),
        private String _filler = String.Empty;           // Length(224, 200),

        #endregion Declarations

        #region Methods

        #region Constructor and Disposal Methods

        public geocode()
        {
        }

        #region IDisposable Implementation

        /// <summary>
        /// Releases nothing; it only sets _disposed, and later calls change nothing.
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
        /// Reached only from the property setters, for values no longer than the width. Trim mode
        /// strips both ends, so a Zip of ' 12345' loses its leading space. Otherwise the value is
        /// padded right, so State 'A' becomes 'A '.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return (this._autoTrimFields) ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        #endregion Custom Methods

        #region Shared Methods

        /// <summary>
        /// Numbers outside 0 to 13 give String.Empty. tRecBuffer compares these names while
        /// building and splitting, so they affect layout as well as lookup.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "LocationText";
                case 1: return "StreetNum";
                case 2: return "StreetPreDir";
                case 3: return "StreetName";
                case 4: return "StreetSuf";
                case 5: return "StreetPostDir";
                case 6: return "StreetApt";
                case 7: return "Jur";
                case 8: return "City";
                case 9: return "State";
                case 10: return "Zip";
                case 11: return "Latitude";
                case 12: return "Longitude";
                case 13: return "Filler";
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match; 'city' and any unknown name both return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "LocationText": return 0;
                case "StreetNum": return 1;
                case "StreetPreDir": return 2;
                case "StreetName": return 3;
                case "StreetSuf": return 4;
                case "StreetPostDir": return 5;
                case "StreetApt": return 6;
                case "Jur": return 7;
                case "City": return 8;
                case "State": return 9;
                case "Zip": return 10;
                case "Latitude": return 11;
                case "Longitude": return 12;
                case "Filler": return 13;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets that tRecBuffer does not read; it works by width in order. Each
        /// offset must therefore be the previous offset plus its width, e.g. StreetApt at 139 + 5 =
        /// 144 for Jur. An unknown number returns 0, like field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 100;   
                case 2: return 106;  
                case 3: return 108;  
                case 4: return 133;  
                case 5: return 137;  
                case 6: return 139;  
                case 7: return 144;  
                case 8: return 147;  
                case 9: return 172;  
                case 10: return 174;  
                case 11: return 184;  
                case 12: return 204;  
                case 13: return 224;  
                default: return 0;
            }
        }

        /// <summary>
        /// Widths used by tRecBuffer in both directions; they must equal the cut-off limits in the
        /// setters and add up to 424. Unknown numbers return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 100;   
                case 1: return 6;  
                case 2: return 2;   
                case 3: return 25;   
                case 4: return 4;   
                case 5: return 2;   
                case 6: return 5;   
                case 7: return 3;   
                case 8: return 25;  
                case 9: return 2;  
                case 10: return 10;  
                case 11: return 20;  
                case 12: return 20;  
                case 13: return 200;   
                default: return 0;
            }
        }

        /// <summary>
        /// Values come back padded or trimmed as their setter stored them; unknown numbers give
        /// String.Empty.
        /// </summary>
        public String tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.LocationText;
                case 1: return this.StreetNum;
                case 2: return this.StreetPreDir;
                case 3: return this.StreetName;
                case 4: return this.StreetSuf;
                case 5: return this.StreetPostDir;
                case 6: return this.StreetApt;
                case 7: return this.Jur;
                case 8: return this.City;
                case 9: return this.State;
                case 10: return this.Zip;
                case 11: return this.Latitude;
                case 12: return this.Longitude;
                case 13: return this.Filler;
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Goes through the properties, so each value is capped and then padded or trimmed. Null
        /// throws in the setter, and numbers outside 0 to 13 are ignored.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.LocationText = fieldValue;
                        break;

                case 1: this.StreetNum = fieldValue;
                        break;

                case 2: this.StreetPreDir = fieldValue;
                        break;

                case 3: this.StreetName = fieldValue;
                        break;

                case 4: this.StreetSuf = fieldValue;
                        break;

                case 5: this.StreetPostDir = fieldValue;
                        break;

                case 6: this.StreetApt = fieldValue;
                        break;

                case 7: this.Jur = fieldValue;
                        break;

                case 8: this.City = fieldValue;
                        break;

                case 9: this.State = fieldValue;
                        break;

                case 10: this.Zip = fieldValue;
                        break;

                case 11: this.Latitude = fieldValue;
                        break;

                case 12: this.Longitude = fieldValue;
                        break;

                case 13: this.Filler = fieldValue;
                        break;

            }
        }

        /// <summary>
        /// With AutoTrimFields off, clearing leaves each field as spaces to its width, e.g.
        /// LocationText as 100 spaces; with it on, each field is empty.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 counter = 0; counter <= this.tFieldCount - 1; counter++)
            {
                this.tSetFieldValue(counter, string.Empty);
            }
        }

        /// <summary>
        /// Copies only by record text: the source's rebuilt tRecBuffer is written into this one, so
        /// the fields take this instance's trim mode. A null source, or one whose short type name
        /// differs, blanks all fields. So does any exception, including GetValue failing on a
        /// different type with the same short name.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                this.tRecBuffer = (sourceRecObj != null) && (sourceRecObj.GetType().Name == this.GetType().Name) ? (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null) : String.Empty;
            }
            catch
            {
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
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Method to Add fields and a record to the Build string.
        /// </summary>
        /// <param name="field">The field to add.</param>
        /// <param name="fieldLength">The length of the field to add.</param>
        void AddToRecord(string field, short fieldLength)
        {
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
            // One-based cursor; -1 means the record is used up, and every later GetField then
            // returns String.Empty.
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
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // A short record fails here at the first field that does not fit. For a
                        // 150-character record, fields up to Jur take characters 0-146 and the
                        // cursor is 148. City needs 147-171, so Substring throws, and City and
                        // every later field are blank.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // A record of exactly 424 characters leaves the cursor at 425 after
                        // Filler, past the end, so it is set to -1.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A width of 0 or less takes the rest of the record from the cursor and
                        // ends the split.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Exceptions from Substring, including those on a null record, are absorbed here,
                // so the tRecBuffer setter runs through every field.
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

            // Shorter builds are padded with spaces to smallestLength; longer ones are returned
            // whole. From tRecBuffer every field is already padded to its width, so the build is
            // 424 characters and nothing is added here.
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
        /// Split state shared by PrepGetField and GetField; one split must run to its end before
        /// another starts on this instance.
        /// </summary>
        private String _recordToSplit;

        private Int16 _nextStartField;

        /// <summary>
        /// Build state: starts null, is cleared by PrepAddToRecord and is grown by AddToRecord.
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
                // The round trip rebuilds and re-cuts the current values so each setter applies
                // the new mode; the flag is set first for that reason. Turning trim on turns a
                // City of 'OAK' plus 22 spaces into 'OAK'; turning it off pads it back to 25.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Read on every pass of the loops in tRecBuffer and tClearRec.
        /// </summary>
        public Int32 tFieldCount
        {
            get { return this._fieldCount; }
        }

        /// <summary>
        /// Passed by the tRecBuffer getter to GetRecord as the minimum length, 424.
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
                        // Padding here keeps a trimmed value in its full slot, so later fields
                        // keep their offsets; -1 stops AddToRecord from padding again.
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
                        // Fields are cut by width in number order. Text past 424 is ignored, and
                        // fields past the end of a short record get String.Empty.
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

        public string LocationText
        {
            get
            {
                return this._locationText;
            }
            set
            {
                // Like every property here, a value over the width is cut without trimming, even
                // in trim mode, while a value at or under it is padded or trimmed. A null value
                // throws at value.Length.
                if (value.Length > 100)
                {
                    this._locationText = value.Substring(0, 100);
                }
                else
                {
                    this._locationText = GetAutoTrimmedField(value, 100);
                }
            }
        }

        public string StreetNum
        {
            get
            {
                return this._streetNum;
            }
            set
            {
                // StreetNum is text: a 7-character value such as '1234567' is stored as '123456',
                // losing its last character.
                if (value.Length > 6)
                {
                    this._streetNum = value.Substring(0, 6);
                }
                else
                {
                    this._streetNum = GetAutoTrimmedField(value, 6);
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

        public string StreetApt
        {
            get
            {
                return this._streetApt;
            }
            set
            {
                if (value.Length > 5)
                {
                    this._streetApt = value.Substring(0, 5);
                }
                else
                {
                    this._streetApt = GetAutoTrimmedField(value, 5);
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
                if (value.Length > 3)
                {
                    this._jur = value.Substring(0, 3);
                }
                else
                {
                    this._jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string City
        {
            get
            {
                return this._city;
            }
            set
            {
                if (value.Length > 25)
                {
                    this._city = value.Substring(0, 25);
                }
                else
                {
                    this._city = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string State
        {
            get
            {
                return this._state;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._state = value.Substring(0, 2);
                }
                else
                {
                    this._state = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string Zip
        {
            get
            {
                return this._zip;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._zip = value.Substring(0, 10);
                }
                else
                {
                    this._zip = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string Latitude
        {
            get
            {
                return this._latitude;
            }
            set
            {
                // Coordinates are held as text. A value longer than 20 characters keeps its first
                // 20, with later digits dropped, not rounded.
                if (value.Length > 20)
                {
                    this._latitude = value.Substring(0, 20);
                }
                else
                {
                    this._latitude = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string Longitude
        {
            get
            {
                return this._longitude;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._longitude = value.Substring(0, 20);
                }
                else
                {
                    this._longitude = GetAutoTrimmedField(value, 20);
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
                // Filler is the last 200 characters. In padding mode even an empty Filler puts 200
                // spaces at the end of the record.
                if (value.Length > 200)
                {
                    this._filler = value.Substring(0, 200);
                }
                else
                {
                    this._filler = GetAutoTrimmedField(value, 200);
                }
            }
        }

        #endregion Fields

        #endregion Methods
    }

    #endregion geocode Class
}
