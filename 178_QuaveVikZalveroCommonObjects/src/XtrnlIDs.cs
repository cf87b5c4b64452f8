/*
 * Holds one 300-character fixed-width text record as eleven string properties, each kept within
 * its width by its setter. The getter of tRecBuffer joins the values in field-number order, each
 * padded to its width. The setter of tRecBuffer slices a string by the same widths, one field
 * after another, and passes each slice to tSetFieldValue. PrepAddToRecord, AddToRecord and
 * GetRecord share one builder string, and PrepGetField and GetField share one source string and
 * cursor, so each group only works after its Prep call. Changing AutoTrimFields or calling tClone
 * assigns tRecBuffer again, which sends every value back through the setters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The widths 3+32+7+7+8+4+7+8+4+1+219 add up to the 300 in _fixedRecordLength, so a built
    /// record is always 300 characters long. Being [Serializable], it carries every instance field,
    /// the parse cursor included.
    /// </summary>
    [Serializable]
    public class XtrnlIDs : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by the first Dispose call; further calls leave it true.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Off by default, so short values are stored right-padded with spaces to full width.
        /// </summary>
        private bool _autoTrimFields;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is stored before the record is rebuilt and parsed back, so each field
                // is checked again under the new setting. With trimming on, an ExternalID of "X9"
                // plus 30 spaces becomes "X9", and turning it off pads it back to 32. Leading
                // spaces are trimmed as well.
                _autoTrimFields = value;
                //  Refresh data in properties to possibly change trailing spaces handling.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
 
        ///	<summary>
        ///	Field Count: 11
        ///	</summary>
        private short _fixedRecordLength = 300;
        /// <summary>
        /// Eleven fields, numbered 0 to 10 in the switches below; tRecBuffer and tClearRec loop
        /// from 0 to this count minus one.
        /// </summary>
        private int _fieldCount = 11;

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        ///	<summary>
        ///	Total Length: 300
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
            // Built again on each read from the current property values, with no cached copy.
            get
            {
                string fieldValue = string.Empty;
                // Clears the builder shared with AddToRecord and GetRecord; without this a second
                // read would return the old text followed by the new.
                PrepAddToRecord();
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    // A field named VarPortion would be appended unpadded. None of the eleven
                    // names matches, so each field is padded to its width.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Every stored value fits its width, so padding makes each piece exactly
                        // tFieldLength(i) long; an IDType of "A" adds "A" and two spaces at
                        // offsets 0 to 2.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i));
                    }
                }
                // The joined text is already 300 characters, so GetRecord returns it as it is.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Moves the one-based cursor back to the first character.
                PrepGetField(value);
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each field takes the next tFieldLength(i) characters. An 81-character
                        // input fills fields 0 to 9 (ActiveYN is character 81) and leaves Filler
                        // empty. A 40-character input fills IDType and ExternalID, but ID cannot
                        // take 7 characters, so ID and every later field are set empty.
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
        private string _iDType = string.Empty;
        public string IDType
        {
            get { return _iDType; }
            set
            {
                // A value longer than 3 keeps its first 3 characters and is not trimmed even with
                // AutoTrimFields on. Shorter values go through GetAutoTrimmedField. A null value
                // fails when Length is read.
                if (value.Length > 3)
                {
                    _iDType = value.Substring(0, 3);
                }
                else
                {
                    _iDType = GetAutoTrimmedField(value, 3);
                }
            }
        }
        private string _externalID = string.Empty;
        public string ExternalID
        {
            get { return _externalID; }
            set
            {
                // Thirty-two characters at most; a 40-character value loses its last 8.
                if (value.Length > 32)
                {
                    _externalID = value.Substring(0, 32);
                }
                else
                {
                    _externalID = GetAutoTrimmedField(value, 32);
                }
            }
        }
        private string _iD = string.Empty;
        public string ID
        {
            get { return _iD; }
            set
            {
                if (value.Length > 7)
                {
                    _iD = value.Substring(0, 7);
                }
                else
                {
                    _iD = GetAutoTrimmedField(value, 7);
                }
            }
        }
        private string _createdID = string.Empty;
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        private string _createdDate = string.Empty;
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        private string _createdTime = string.Empty;
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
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
        private string _activeYN = string.Empty;
        public string ActiveYN
        {
            get { return _activeYN; }
            set
            {
                // One character is kept, so "Yes" is stored as "Y". An empty string becomes one
                // space, or stays empty with trimming on.
                if (value.Length > 1)
                {
                    _activeYN = value.Substring(0, 1);
                }
                else
                {
                    _activeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _filler = string.Empty;
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Filler covers the 219 characters from offset 81 up to position 300. Without
                // trimming, even an empty value is stored as 219 spaces.
                if (value.Length > 219)
                {
                    _filler = value.Substring(0, 219);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 219);
                }
            }
        }
        #endregion

        public XtrnlIDs()
        {
        }
        /// <summary>
        /// Only marks the object as disposed through Dispose(bool); nothing is freed.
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
        ///	Name: IDType 
        ///	Starting Position: 0 
        ///	Length: 3
        ///	</summary>
        ///	<remarks>
        ///	Routine to get the name of a specific field in the object.
        ///	</remarks>
        public string tFieldName(short fieldNumber)
        {
            // The case order is the order of the fields in tRecBuffer. A number outside 0 to 10
            // gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "IDType";
                case 1:
                    return "ExternalID";
                case 2:
                    return "ID";
                case 3:
                    return "CreatedID";
                case 4:
                    return "CreatedDate";
                case 5:
                    return "CreatedTime";
                case 6:
                    return "ModifiedID";
                case 7:
                    return "ModifiedDate";
                case 8:
                    return "ModifiedTime";
                case 9:
                    return "ActiveYN";
                case 10:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            // Matches names exactly and with case; "id" or a null name returns -1, while "ID"
            // returns 2.
            switch (fieldName)
            {
                case "IDType":
                    return 0;
                case "ExternalID":
                    return 1;
                case "ID":
                    return 2;
                case "CreatedID":
                    return 3;
                case "CreatedDate":
                    return 4;
                case "CreatedTime":
                    return 5;
                case "ModifiedID":
                    return 6;
                case "ModifiedDate":
                    return 7;
                case "ModifiedTime":
                    return 8;
                case "ActiveYN":
                    return 9;
                case "Filler":
                    return 10;
                default:
                    return -1;
            }
        }

        ///	<summary>
        ///	Field Information for Field #0 
        ///	Name: IDType 
        ///	Starting Position: 0 
        ///	Length: 3
        ///	</summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets equal to the sum of the earlier widths; for example ID starts at
            // 3+32 = 35 and Filler at 80+1 = 81. The parser works from tFieldLength only, so this
            // table must change whenever a width changes. Unknown numbers give 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 3;
                case 2:
                    return 35;
                case 3:
                    return 42;
                case 4:
                    return 49;
                case 5:
                    return 57;
                case 6:
                    return 61;
                case 7:
                    return 68;
                case 8:
                    return 76;
                case 9:
                    return 80;
                case 10:
                    return 81;
                default:
                    return 0;
            }
        }

        ///	<summary>
        ///	Field Information for Field #0 
        ///	Name: IDType 
        ///	Starting Position: 0 
        ///	Length: 3
        ///	</summary>
        public short tFieldLength(short fieldNumber)
        {
            // These widths set how tRecBuffer slices and pads each field, and the property setters
            // hold the same limits in their own code. Any other number gives 0.
            switch (fieldNumber)
            {
                case 0:
                    return 3;
                case 1:
                    return 32;
                case 2:
                    return 7;
                case 3:
                    return 7;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 7;
                case 7:
                    return 8;
                case 8:
                    return 4;
                case 9:
                    return 1;
                case 10:
                    return 219;
                default:
                    return 0;
            }
        }

        ///	<summary>
        ///	Field Information for Field #0
        ///	Name: IDType
        ///	Starting Position: 0
        ///	Length: 3
        ///	</summary>
        ///	<remarks>
        ///	Routine to get the value of a specific field in the object.
        ///	</remarks>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, padded or trimmed according to AutoTrimFields when it was
            // assigned. Unknown numbers give an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return this.IDType;
                case 1:
                    return this.ExternalID;
                case 2:
                    return this.ID;
                case 3:
                    return this.CreatedID;
                case 4:
                    return this.CreatedDate;
                case 5:
                    return this.CreatedTime;
                case 6:
                    return this.ModifiedID;
                case 7:
                    return this.ModifiedDate;
                case 8:
                    return this.ModifiedTime;
                case 9:
                    return this.ActiveYN;
                case 10:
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
            // Assignment goes through each property's setter and its width limit. Numbers outside
            // 0 to 10 are ignored.
            switch (fieldNumber)
            {
                case 0:
                    this.IDType = fieldValue;
                    break;
                case 1:
                    this.ExternalID = fieldValue;
                    break;
                case 2:
                    this.ID = fieldValue;
                    break;
                case 3:
                    this.CreatedID = fieldValue;
                    break;
                case 4:
                    this.CreatedDate = fieldValue;
                    break;
                case 5:
                    this.CreatedTime = fieldValue;
                    break;
                case 6:
                    this.ModifiedID = fieldValue;
                    break;
                case 7:
                    this.ModifiedDate = fieldValue;
                    break;
                case 8:
                    this.ModifiedTime = fieldValue;
                    break;
                case 9:
                    this.ActiveYN = fieldValue;
                    break;
                case 10:
                    this.Filler = fieldValue;
                    break;
            }
        }
        ///	<summary>
        ///	Routine to clear all fields in the object.
        ///	</summary>
        public void tClearRec()
        {
            // Every field receives an empty string and is stored as spaces of full width, or as an
            // empty string with trimming on; in both cases tRecBuffer reads back as 300 spaces.
            for (short i = 0; i <= (tFieldCount - 1); i++)
                tSetFieldValue(i, string.Empty);
        }
        ///	<summary>
        ///	Field Information for Field #0
        ///	Name: IDType
        ///	Starting Position: 0
        ///	Length: 3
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
                    // Compares simple type names only. A null source or a different name clears
                    // this record, and so does any exception raised while the source's record is
                    // read.
                    if ((sourceRecObj.GetType()).Name == (this.GetType()).Name)
                    {
                        // Takes the source's record text through reflection and parses it here, so
                        // the copied values follow this instance's AutoTrimFields setting.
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
        /// Called only when the value already fits the width. With trimming on, " 42 " is stored as
        /// "42"; with it off, "42" at width 7 becomes "42" followed by five spaces.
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
        /// The source string and one-based cursor for the setter of tRecBuffer, and the text being
        /// built by its getter. A cursor of -1 means no more fields can be read.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// tRecBuffer supplies no length, so the -1 default applies and the padded text is added
        /// unchanged.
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
        /// The cursor is one-based, hence the -1 in each Substring; after the cursor becomes -1,
        /// calls return empty strings without reading the record.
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
                        // If fewer than fieldLength characters remain, Substring throws and the
                        // catch gives an empty field and ends parsing.
                        explodedField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A full 300-character input leaves the cursor at 301 after Filler, which
                        // ends parsing here.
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
            // Text shorter than smallestLength is padded with spaces to that length, and the
            // Substring keeps it exactly that long. Anything longer, or any text when
            // smallestLength is not positive, is returned unchanged.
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
