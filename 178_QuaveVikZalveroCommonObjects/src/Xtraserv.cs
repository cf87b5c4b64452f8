/*
 * Holds one 257-character fixed-width text record as ten string properties, each cut, padded or
 * trimmed to its width on assignment. Reading tRecBuffer joins the field values, each padded to
 * its width, in the order given by field number. Assigning tRecBuffer slices the string from left
 * to right by those same widths and sends each slice through tSetFieldValue. Several helpers share
 * state: PrepAddToRecord, AddToRecord and GetRecord share a builder string, and PrepGetField and
 * GetField share a source string and cursor. AutoTrimFields and tClone both work by assigning
 * tRecBuffer again, so every copy or style change goes through the same parsing path.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The widths 20+3+3+8+4+100+8+4+7+100 add up to the 257 in _fixedRecordLength, so a built
    /// record needs no padding or cutting. As a [Serializable] type it carries every instance
    /// field, scratch buffers included.
    /// </summary>
    [Serializable]
    public class Xtraserv : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// The first Dispose call sets this flag, and a second call leaves it set.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Starts false, so values shorter than their field are stored padded with spaces until
        /// trimming is turned on.
        /// </summary>
        private bool _autoTrimFields;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is stored first so that the round trip below sees it. The full
                // 257-character record is built from the current values and parsed straight back,
                // with each field passing through its setter again. With trimming on, a Comments
                // of "Served" plus 94 spaces shrinks to "Served"; turning it off pads it back to
                // 100. Leading spaces are trimmed too.
                _autoTrimFields = value;
                //  Refresh data in properties to possibly change trailing spaces handling.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
 
        ///	<summary>
        ///	Field Count: 10
        ///	</summary>
        private short _fixedRecordLength = 257;
        /// <summary>
        /// Ten fields, numbered 0 to 9 in the switches below; tRecBuffer and tClearRec loop from 0
        /// to this count minus one.
        /// </summary>
        private int _fieldCount = 10;

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        ///	<summary>
        ///	Total Length: 257
        ///	</summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        ///	<summary>
        ///	The contents of the entire record that makes up the object.
        ///	</summary>
        public string tRecBuffer
        {
            // Builds the text again on each read, so any change made through a property shows in
            // the next read.
            get
            {
                string fieldValue = string.Empty;
                // Empties the shared builder; without this the new record would be added after the
                // text of the last read.
                PrepAddToRecord();
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    // A VarPortion field would go in unpadded. No field here has that name, so all
                    // ten are padded to their widths.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // The setters keep every value within its width and PadRight never
                        // shortens, so each piece is exactly tFieldLength(i) long; a ServeNum of
                        // "7" adds "7" and two spaces at offsets 20 to 22.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i));
                    }
                }
                // The built text is exactly 257 characters, so GetRecord hands it back unchanged.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Points the one-based cursor at the first character of the new value.
                PrepGetField(value);
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each field takes the next tFieldLength(i) characters in turn. A
                        // 138-character input fills fields 0 to 5 (Comments is characters 39 to
                        // 138), and fields 6 to 9 get empty strings. A 60-character input cannot
                        // supply the 100 characters of Comments, so Comments and every field after
                        // it are set empty. Characters after position 257 are ignored.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField());
                    }
                }
            }
        }

        #region Properties
        private string _civilNum = string.Empty;
        public string CivilNum
        {
            get { return _civilNum; }
            set
            {
                // Over 20 characters, the first 20 are kept as they are and no trim is done even
                // with AutoTrimFields on. Shorter values go to GetAutoTrimmedField. A null value
                // fails when Length is read.
                if (value.Length > 20)
                {
                    _civilNum = value.Substring(0, 20);
                }
                else
                {
                    _civilNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        private string _serveNum = string.Empty;
        public string ServeNum
        {
            get { return _serveNum; }
            set
            {
                // Three characters at most: "12345" is stored as "123".
                if (value.Length > 3)
                {
                    _serveNum = value.Substring(0, 3);
                }
                else
                {
                    _serveNum = GetAutoTrimmedField(value, 3);
                }
            }
        }
        private string _seq = string.Empty;
        public string Seq
        {
            get { return _seq; }
            set
            {
                if (value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 3);
                }
            }
        }
        private string _serveDate = string.Empty;
        public string ServeDate
        {
            get { return _serveDate; }
            set
            {
                if (value.Length > 8)
                {
                    _serveDate = value.Substring(0, 8);
                }
                else
                {
                    _serveDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        private string _serveTime = string.Empty;
        public string ServeTime
        {
            get { return _serveTime; }
            set
            {
                if (value.Length > 4)
                {
                    _serveTime = value.Substring(0, 4);
                }
                else
                {
                    _serveTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        private string _comments = string.Empty;
        public string Comments
        {
            get { return _comments; }
            set
            {
                // Up to 100 characters are kept; a 120-character value loses its last 20 without
                // any signal.
                if (value.Length > 100)
                {
                    _comments = value.Substring(0, 100);
                }
                else
                {
                    _comments = GetAutoTrimmedField(value, 100);
                }
            }
        }
        private string _modifiedDate = string.Empty;
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        private string _modifiedTime = string.Empty;
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        private string _modifiedID = string.Empty;
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        private string _filler = string.Empty;
        public string Filler
        {
            get { return _filler; }
            set
            {
                // The second 100-character block, from offset 157, which ends the record at 257.
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }
        #endregion

        public Xtraserv()
        {
        }
        /// <summary>
        /// Only sets _disposed through Dispose(bool); nothing is released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!(this._disposed))
            {
                this._disposed = true;
            }
        }

        ///	<summary>
        ///	Field Information for Field #0 
        ///	Name: CivilNum 
        ///	Starting Position: 0 
        ///	Length: 20
        ///	</summary>
        ///	<remarks>
        ///	Routine to get the name of a specific field in the object.
        ///	</remarks>
        public string tFieldName(short fieldNumber)
        {
            // This order is the order the fields take inside tRecBuffer. A number outside 0 to 9
            // returns an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "CivilNum";
                case 1:
                    return "ServeNum";
                case 2:
                    return "Seq";
                case 3:
                    return "ServeDate";
                case 4:
                    return "ServeTime";
                case 5:
                    return "Comments";
                case 6:
                    return "ModifiedDate";
                case 7:
                    return "ModifiedTime";
                case 8:
                    return "ModifiedID";
                case 9:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            // The reverse lookup of tFieldName. It is exact and case-sensitive, so "civilnum" or a
            // null name returns -1.
            switch (fieldName)
            {
                case "CivilNum":
                    return 0;
                case "ServeNum":
                    return 1;
                case "Seq":
                    return 2;
                case "ServeDate":
                    return 3;
                case "ServeTime":
                    return 4;
                case "Comments":
                    return 5;
                case "ModifiedDate":
                    return 6;
                case "ModifiedTime":
                    return 7;
                case "ModifiedID":
                    return 8;
                case "Filler":
                    return 9;
                default:
                    return -1;
            }
        }

        ///	<summary>
        ///	Field Information for Field #0 
        ///	Name: CivilNum 
        ///	Starting Position: 0 
        ///	Length: 20
        ///	</summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets equal to the running sum of the earlier widths; for example field
            // 6 starts at 38+100 = 138. Parsing works from tFieldLength alone, so these offsets
            // must be changed along with the widths. Unknown numbers give 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 23;
                case 3:
                    return 26;
                case 4:
                    return 34;
                case 5:
                    return 38;
                case 6:
                    return 138;
                case 7:
                    return 146;
                case 8:
                    return 150;
                case 9:
                    return 157;
                default:
                    return 0;
            }
        }

        ///	<summary>
        ///	Field Information for Field #0 
        ///	Name: CivilNum 
        ///	Starting Position: 0 
        ///	Length: 20
        ///	</summary>
        public short tFieldLength(short fieldNumber)
        {
            // These widths set the slicing in the setter of tRecBuffer and the padding in its
            // getter; the property setters hold the same numbers separately. Any other number
            // gives 0.
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 3;
                case 2:
                    return 3;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 100;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 100;
                default:
                    return 0;
            }
        }

        ///	<summary>
        ///	Field Information for Field #0
        ///	Name: CivilNum
        ///	Starting Position: 0
        ///	Length: 20
        ///	</summary>
        ///	<remarks>
        ///	Routine to get the value of a specific field in the object.
        ///	</remarks>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the value as stored, which may carry trailing spaces when AutoTrimFields was
            // off. Unknown numbers give an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return this.CivilNum;
                case 1:
                    return this.ServeNum;
                case 2:
                    return this.Seq;
                case 3:
                    return this.ServeDate;
                case 4:
                    return this.ServeTime;
                case 5:
                    return this.Comments;
                case 6:
                    return this.ModifiedDate;
                case 7:
                    return this.ModifiedTime;
                case 8:
                    return this.ModifiedID;
                case 9:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }
        ///	<summary>
        ///	Routine to set the value of a specific field in the object.
        ///	</summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Each assignment goes through the property setter and its width limit. A number
            // outside 0 to 9 does nothing.
            switch (fieldNumber)
            {
                case 0:
                    this.CivilNum = fieldValue;
                    break;
                case 1:
                    this.ServeNum = fieldValue;
                    break;
                case 2:
                    this.Seq = fieldValue;
                    break;
                case 3:
                    this.ServeDate = fieldValue;
                    break;
                case 4:
                    this.ServeTime = fieldValue;
                    break;
                case 5:
                    this.Comments = fieldValue;
                    break;
                case 6:
                    this.ModifiedDate = fieldValue;
                    break;
                case 7:
                    this.ModifiedTime = fieldValue;
                    break;
                case 8:
                    this.ModifiedID = fieldValue;
                    break;
                case 9:
                    this.Filler = fieldValue;
                    break;
            }
        }
        ///	<summary>
        ///	Routine to clear all fields in the object.
        ///	</summary>
        public void tClearRec()
        {
            // Assigns an empty string to each field, so each is stored as spaces of full width, or
            // as an empty string with trimming on; tRecBuffer then gives 257 spaces either way.
            for (short i = 0; i <= (tFieldCount - 1); i++)
                tSetFieldValue(i, string.Empty);
        }
        ///	<summary>
        ///	Field Information for Field #0
        ///	Name: CivilNum
        ///	Starting Position: 0
        ///	Length: 20
        ///	</summary>
        ///	<remarks>
        ///	Routine to clone the contents of another object.  The source object
        ///	  must be a similar object in the same schema.
        ///	</remarks>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // The match uses the simple type names only. A failure inside the reflective
                    // read is caught below and clears this record, and a null or differently named
                    // source clears it as well.
                    if ((sourceRecObj.GetType()).Name == (this.GetType()).Name)
                    {
                        // Copies by reading the source's record text and parsing it into this
                        // instance, so the values take on this object's AutoTrimFields style, not
                        // the source's.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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

        #region Private routines
        /// <summary>
        /// Reached only when the value fits the width. Trimming removes spaces at both ends ("  12
        /// " becomes "12"); otherwise "12" at width 3 becomes "12 ".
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
        /// <summary>
        /// State shared between the two tRecBuffer accessors and their helpers; _nextStartField is
        /// a one-based position, and -1 marks the end of parsing.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// Called without a length, so the -1 default applies and the already padded text is joined
        /// on directly.
        /// </summary>
        private void AddToRecord(string field, short fieldLength = -1)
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
        /// Returns the next slice and moves the cursor on. Once the cursor is -1, it keeps
        /// returning empty strings.
        /// </summary>
        private string GetField(short fieldLength = -1)
        {
            string explodedField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws if fewer than fieldLength characters remain. The catch
                        // then gives an empty field and stops all later reads.
                        explodedField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // After the last field of a full 257-character input the cursor reaches
                        // 258, which passes this check and ends parsing.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        explodedField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return explodedField;
        }
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;
            // Only text shorter than smallestLength is changed: it is padded with spaces, and the
            // Substring keeps the padded length. Longer text, or any text when smallestLength is
            // not positive, comes back as it is.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = _recordToBuild;
                }
            }
            else
            {
                returnValue = _recordToBuild;
            }
            return returnValue;
        }
        #endregion
    }
}
