/*
 * Holds one 100-character fixed-width text record as nine string properties, each limited to its
 * own width. The getter of tRecBuffer joins all the values, each padded to the width from
 * tFieldLength. Its setter reads a string from left to right and passes each slice to the matching
 * property through tSetFieldValue. The numbered lookup methods (name, index, start, length, get
 * and set value) let those loops treat every field the same way. The builder and the parse cursor
 * are instance fields shared by the Prep*, AddToRecord, GetField and GetRecord helpers, so each
 * Prep call must run before its loop. AutoTrimFields decides whether stored values keep their
 * padding, and changing it parses the whole record again.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The widths 20+1+20+1+8+4+7+20+19 add up to exactly the 100 in _fixedRecordLength, so the
    /// getter of tRecBuffer always builds 100 characters. [Serializable] carries every instance
    /// field with the object, including the scratch buffers and the parse cursor.
    /// </summary>
    [Serializable]
    public class XARegion : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// The first Dispose call sets this flag; later calls find it already set and change
        /// nothing.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// False by default, so the setters pad short values with spaces to full width until
        /// AutoTrimFields is turned on.
        /// </summary>
        private bool _autoTrimFields;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag has to be stored before the round trip below. The getter rebuilds the
                // full record from the current values, and the setter parses it again, which sends
                // every field back through its property setter under the new flag. With trimming
                // on, an XARegionID of "AB" plus 18 spaces becomes "AB"; turning it off pads the
                // value back to 20. Trim also removes leading spaces.
                _autoTrimFields = value;
                //  Refresh data in properties to possibly change trailing spaces handling.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
 
        ///	<summary>
        ///	Field Count: 9
        ///	</summary>
        private short _fixedRecordLength = 100;
        /// <summary>
        /// Nine fields, numbered 0 to 8 in every switch below; the loops in tRecBuffer and
        /// tClearRec run from 0 to this count minus one.
        /// </summary>
        private int _fieldCount = 9;

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        ///	<summary>
        ///	Total Length: 100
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
            // The record is rebuilt from the current property values on every read; nothing is
            // cached, so a change made through a property shows at once.
            get
            {
                string fieldValue = string.Empty;
                // Resets the shared builder so that text from an earlier read is not left in front
                // of this record.
                PrepAddToRecord();
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    // A field named VarPortion would be appended without padding. None of the nine
                    // names here matches, so every field takes the padded branch.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // PadRight only lengthens a string, and the setters never store more than
                        // the field's width, so each piece is exactly tFieldLength(i) long; an
                        // ModifiedTime of "93" becomes "93" plus two spaces at offsets 50 to 53.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i));
                    }
                }
                // At this point the text is already 100 characters, so GetRecord returns it
                // unchanged.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Sets the one-based cursor to the first character before any field is sliced.
                PrepGetField(value);
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each call takes the next tFieldLength(i) characters, so the offsets come
                        // only from the running sum of widths. With a 50-character input, fields 0
                        // to 4 are filled (ModifiedDate is characters 43 to 50), the cursor passes
                        // the end, and fields 5 to 8 get empty strings. With 45 characters,
                        // ModifiedDate cannot take all 8, so it and every later field are set
                        // empty. An empty input clears every field.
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
        private string _xARegionID = string.Empty;
        public string XARegionID
        {
            get { return _xARegionID; }
            set
            {
                // A value longer than 20 keeps its first 20 characters and is not trimmed, even
                // with AutoTrimFields on; shorter values go through GetAutoTrimmedField. The value
                // must not be null, since its Length is read first.
                if (value.Length > 20)
                {
                    _xARegionID = value.Substring(0, 20);
                }
                else
                {
                    _xARegionID = GetAutoTrimmedField(value, 20);
                }
            }
        }
        private string _xANodeType = string.Empty;
        public string XANodeType
        {
            get { return _xANodeType; }
            set
            {
                // Only one character is kept, so "YES" is stored as "Y". An empty string becomes
                // one space, or stays empty when AutoTrimFields is on.
                if (value.Length > 1)
                {
                    _xANodeType = value.Substring(0, 1);
                }
                else
                {
                    _xANodeType = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _xANodeID = string.Empty;
        public string XANodeID
        {
            get { return _xANodeID; }
            set
            {
                if (value.Length > 20)
                {
                    _xANodeID = value.Substring(0, 20);
                }
                else
                {
                    _xANodeID = GetAutoTrimmedField(value, 20);
                }
            }
        }
        private string _activeAI = string.Empty;
        public string ActiveAI
        {
            get { return _activeAI; }
            set
            {
                if (value.Length > 1)
                {
                    _activeAI = value.Substring(0, 1);
                }
                else
                {
                    _activeAI = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _modifiedDate = string.Empty;
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                // At most 8 characters are kept: a 10-character value keeps its first 8 and drops
                // the last two silently.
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
        private string _origDefID = string.Empty;
        public string OrigDefID
        {
            get { return _origDefID; }
            set
            {
                if (value.Length > 20)
                {
                    _origDefID = value.Substring(0, 20);
                }
                else
                {
                    _origDefID = GetAutoTrimmedField(value, 20);
                }
            }
        }
        private string _filler = string.Empty;
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Filler takes the 19 characters from offset 81, which brings the record to its
                // full 100.
                if (value.Length > 19)
                {
                    _filler = value.Substring(0, 19);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 19);
                }
            }
        }
        #endregion

        public XARegion()
        {
        }
        /// <summary>
        /// No resources are released; the call only sets _disposed through Dispose(bool).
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
        ///	Name: XARegionID 
        ///	Starting Position: 0 
        ///	Length: 20
        ///	</summary>
        ///	<remarks>
        ///	Routine to get the name of a specific field in the object.
        ///	</remarks>
        public string tFieldName(short fieldNumber)
        {
            // The order of these cases sets the order of the fields in tRecBuffer. Any number
            // outside 0 to 8 gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "XARegionID";
                case 1:
                    return "XANodeType";
                case 2:
                    return "XANodeID";
                case 3:
                    return "ActiveAI";
                case 4:
                    return "ModifiedDate";
                case 5:
                    return "ModifiedTime";
                case 6:
                    return "ModifiedID";
                case 7:
                    return "OrigDefID";
                case 8:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            // The reverse of tFieldName. The match is exact and case-sensitive, and any other
            // name, null included, falls to the default of -1.
            switch (fieldName)
            {
                case "XARegionID":
                    return 0;
                case "XANodeType":
                    return 1;
                case "XANodeID":
                    return 2;
                case "ActiveAI":
                    return 3;
                case "ModifiedDate":
                    return 4;
                case "ModifiedTime":
                    return 5;
                case "ModifiedID":
                    return 6;
                case "OrigDefID":
                    return 7;
                case "Filler":
                    return 8;
                default:
                    return -1;
            }
        }

        ///	<summary>
        ///	Field Information for Field #0 
        ///	Name: XARegionID 
        ///	Starting Position: 0 
        ///	Length: 20
        ///	</summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each equal to the sum of the earlier widths; for example field 4
            // starts at 20+1+20+1 = 42. Parsing never reads this table, so it has to be kept in
            // step with tFieldLength by hand. Unknown numbers give 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 21;
                case 3:
                    return 41;
                case 4:
                    return 42;
                case 5:
                    return 50;
                case 6:
                    return 54;
                case 7:
                    return 61;
                case 8:
                    return 81;
                default:
                    return 0;
            }
        }

        ///	<summary>
        ///	Field Information for Field #0 
        ///	Name: XARegionID 
        ///	Starting Position: 0 
        ///	Length: 20
        ///	</summary>
        public short tFieldLength(short fieldNumber)
        {
            // These widths set the slicing and padding in tRecBuffer; the property setters repeat
            // the same limits in their own code. Unknown numbers give 0.
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 1;
                case 2:
                    return 20;
                case 3:
                    return 1;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 7;
                case 7:
                    return 20;
                case 8:
                    return 19;
                default:
                    return 0;
            }
        }

        ///	<summary>
        ///	Field Information for Field #0
        ///	Name: XARegionID
        ///	Starting Position: 0
        ///	Length: 20
        ///	</summary>
        ///	<remarks>
        ///	Routine to get the value of a specific field in the object.
        ///	</remarks>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the value as stored, padded or trimmed according to AutoTrimFields when it
            // was set. Unknown numbers give an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return this.XARegionID;
                case 1:
                    return this.XANodeType;
                case 2:
                    return this.XANodeID;
                case 3:
                    return this.ActiveAI;
                case 4:
                    return this.ModifiedDate;
                case 5:
                    return this.ModifiedTime;
                case 6:
                    return this.ModifiedID;
                case 7:
                    return this.OrigDefID;
                case 8:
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
            // Goes through the property setters, so the same cutting, padding and trimming apply.
            // Numbers outside 0 to 8 are ignored without error.
            switch (fieldNumber)
            {
                case 0:
                    this.XARegionID = fieldValue;
                    break;
                case 1:
                    this.XANodeType = fieldValue;
                    break;
                case 2:
                    this.XANodeID = fieldValue;
                    break;
                case 3:
                    this.ActiveAI = fieldValue;
                    break;
                case 4:
                    this.ModifiedDate = fieldValue;
                    break;
                case 5:
                    this.ModifiedTime = fieldValue;
                    break;
                case 6:
                    this.ModifiedID = fieldValue;
                    break;
                case 7:
                    this.OrigDefID = fieldValue;
                    break;
                case 8:
                    this.Filler = fieldValue;
                    break;
            }
        }
        ///	<summary>
        ///	Routine to clear all fields in the object.
        ///	</summary>
        public void tClearRec()
        {
            // Every field is set to an empty string. The setters store full-width spaces, or an
            // empty string when AutoTrimFields is on; in both cases tRecBuffer then reads as 100
            // spaces.
            for (short i = 0; i <= (tFieldCount - 1); i++)
                tSetFieldValue(i, string.Empty);
        }
        ///	<summary>
        ///	Field Information for Field #0
        ///	Name: XARegionID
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
                    // Only the simple type names are compared, without the namespace. Any
                    // exception from the reflective read lands in the catch, which clears this
                    // record. A null source or one with a different name clears it too.
                    if ((sourceRecObj.GetType()).Name == (this.GetType()).Name)
                    {
                        // The source's tRecBuffer is read through this type's property and then
                        // parsed here, so the copy passes through this instance's setters and
                        // follows its own AutoTrimFields setting.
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
        /// Only called with values no longer than fieldLength. With trimming on, " A " is stored as
        /// "A"; with it off, "A" for width 7 becomes "A" followed by six spaces.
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
        /// _recordToSplit and _nextStartField hold the parse state for the setter of tRecBuffer,
        /// and _recordToBuild holds what the getter is building. A cursor of -1 means parsing has
        /// stopped.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// tRecBuffer passes no length, so the -1 default applies and the text is appended as it
        /// is; the caller has already padded it.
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
        /// The cursor is one-based, which is why each Substring subtracts 1. Once the cursor is -1,
        /// every further call returns an empty string and leaves the record alone.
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
                        // A slice that would run past the end throws. The catch turns that into an
                        // empty field and stops the cursor.
                        explodedField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Landing one past the last character, such as 101 after a full
                        // 100-character record, also stops the cursor.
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
            // Shorter text is padded with spaces up to smallestLength, and the Substring after
            // PadRight keeps exactly that length. Text at or over smallestLength, or any text when
            // smallestLength is not positive, is returned without cutting.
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
