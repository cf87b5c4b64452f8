/*
 * Holds one fixed-width text record of twelve string fields and converts it to and from a single
 * 257-character line. Each field property caps its value at the field's width and, depending on
 * AutoTrimFields, stores it either trimmed or right-padded with spaces. Reading tRecBuffer walks
 * the fields in ordinal order, pads each to tFieldLength and joins them. Writing tRecBuffer cuts
 * the line back into fields from left to right, using a cursor kept in instance state. The ordinal
 * lookup methods let callers handle the record generically, and both tClone and AutoTrimFields
 * work by a round trip through tRecBuffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Binary serialization driven by this attribute covers every instance field, including the
    /// scratch state used for splitting and building lines and the trim flag, not only the twelve
    /// record fields.
    /// </summary>
    [Serializable]
    public class DVSA9 : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Equals the sum of the twelve widths in tFieldLength (36+20+11+2+50+8+4+7+8+4+7+100 =
        /// 257), so a line built from fields that respect their widths comes out at exactly this
        /// length.
        /// </summary>
        private Int16 _fixedRecordLength = 257; //'Most smallest a record can be
        /// <summary>
        /// tClearRec and tRecBuffer loop over ordinals 0 through this value minus one, so it must
        /// match the number of cases in the ordinal switches.
        /// </summary>
        private int _fieldCount = 12; //'How many fields there are

        /// <summary>
        /// Only the private Dispose overload sets this, and no member reads it to refuse work, so
        /// the object stays usable after disposal.
        /// </summary>
        private bool _disposed = false;   //'Detects redundant calls

        /// <summary>
        /// Read by GetAutoTrimmedField each time a field property is set within its width. Changing
        /// it through AutoTrimFields reconverts the values already stored.
        /// </summary>
        private bool _autoTrimFields = false;   //'Indicates if fields should be automatically trimmed
        /// <summary>
        /// The line being parsed by GetField, set by PrepGetField at the start of each tRecBuffer
        /// assignment.
        /// </summary>
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// One-based position of the next character GetField reads. A value of -1 means the line is
        /// exhausted or a read failed, after which GetField returns empty strings.
        /// </summary>
        private Int16 _nextStartField = 0;
        /// <summary>
        /// Accumulates the line while the tRecBuffer getter runs. PrepAddToRecord empties it so
        /// that each read starts from nothing.
        /// </summary>
        private string _recordToBuild = string.Empty;


        #region Public Utility Members

        //'Record fields
        //'=========================================
        private string _dVSAVerbalThreatID = string.Empty;
        /// <summary>
        /// Backing values for the twelve record fields. Each setter keeps them no longer than the
        /// field's width; with AutoTrimFields off, they are exactly that width.
        /// </summary>
        private string _dVSANumber = string.Empty;
        private string _suspectSSN = string.Empty;
        private string _recipientType = string.Empty;
        private string _threatContent = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        #endregion


        #region Constructors and Destructors

        //'Standard constructor
        public DVSA9()
        {
        }

        /// <summary>
        /// The private overload ignores its argument, so calling this more than once just leaves
        /// the flag set.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            //'This object will be cleaned up by the Dispose method.
            //'Therefore, you should call GC.SupressFinalize to
            //'take this object off the finalization queue
            //'and prevent finalization code for this object
            //'from executing a second time.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            //'Check to see if Dispose has already been called.
            if (!(_disposed))
            {
                //'Note disposing has been done.
                _disposed = true;
            }
        }
        #endregion


        #region Public Utility Functions

        //'Get the name of a field
        public string tFieldName(Int16 fieldNumber)
        {
            // Ordinals run from 0 to 11 in record order. Any other number yields an empty name,
            // which tFieldByName maps back to -1.
            switch (fieldNumber)
            {
                case 0: 
                    return "DVSAVerbalThreatID";
                case 1: 
                    return "DVSANumber";
                case 2: 
                    return "SuspectSSN";
                case 3: 
                    return "RecipientType";
                case 4: 
                    return "ThreatContent";
                case 5: 
                    return "CreatedDate";
                case 6: 
                    return "CreatedTime";
                case 7: 
                    return "CreatedID";
                case 8: 
                    return "ModifiedDate";
                case 9: 
                    return "ModifiedTime";
                case 10: 
                    return "ModifiedID";
                case 11: 
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        //'Gets the field by name
        public Int16 tFieldByName(string fieldName)
        {
            // Uses an exact, case-sensitive match on the names tFieldName returns, giving the
            // inverse mapping; for example, "SuspectSSN" gives 2 and "suspectssn" gives -1.
            switch (fieldName)
            {
                case "DVSAVerbalThreatID": 
                    return 0;
                case "DVSANumber": 
                    return 1;
                case "SuspectSSN": 
                    return 2;
                case "RecipientType": 
                    return 3;
                case "ThreatContent": 
                    return 4;
                case "CreatedDate": 
                    return 5;
                case "CreatedTime": 
                    return 6;
                case "CreatedID": 
                    return 7;
                case "ModifiedDate": 
                    return 8;
                case "ModifiedTime": 
                    return 9;
                case "ModifiedID": 
                    return 10;
                case "Filler": 
                    return 11;
                default:
                    return -1;
            }
        }
        //'Gets a field start position in the linear record
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Positions are zero-based. Each start is the previous start plus the previous width,
            // e.g. field 2 starts at 36 + 20 = 56. The buffer code does not call this method,
            // because GetField advances its own cursor, so these values must be kept in step with
            // tFieldLength by hand. An unknown ordinal returns 0, the same as field 0.
            switch (fieldNumber)
            {
                case 0: 
                    return 0;
                case 1: 
                    return 36;
                case 2: 
                    return 56;
                case 3: 
                    return 67;
                case 4: 
                    return 69;
                case 5: 
                    return 119;
                case 6: 
                    return 127;
                case 7: 
                    return 131;
                case 8: 
                    return 138;
                case 9: 
                    return 146;
                case 10: 
                    return 150;
                case 11: 
                    return 157;
                default:
                    return 0;
            }
        }

        //'Gets the corresponding field length in the linear record
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // These widths are used for padding in the tRecBuffer getter and for slicing in its
            // setter, and they equal the caps in the field properties. An unknown ordinal yields
            // 0.
            switch (fieldNumber)
            {
                case 0: 
                    return 36;
                case 1: 
                    return 20;
                case 2: 
                    return 11;
                case 3: 
                    return 2;
                case 4: 
                    return 50;
                case 5: 
                    return 8;
                case 6: 
                    return 4;
                case 7: 
                    return 7;
                case 8: 
                    return 8;
                case 9: 
                    return 4;
                case 10: 
                    return 7;
                case 11: 
                    return 100;
                default:
                    return 0;
            }
        }
        //'Gets a field by ordinal number
        public string tGetFieldValue(Int16 fieldNumber)
        {
            // Maps ordinals to properties so that tRecBuffer and callers can loop over fields.
            // Unknown ordinals read as an empty string.
            switch (fieldNumber)
            {
                case 0: 
                    return this.DVSAVerbalThreatID;
                case 1: 
                    return this.DVSANumber;
                case 2: 
                    return this.SuspectSSN;
                case 3: 
                    return this.RecipientType;
                case 4: 
                    return this.ThreatContent;
                case 5: 
                    return this.CreatedDate;
                case 6: 
                    return this.CreatedTime;
                case 7: 
                    return this.CreatedID;
                case 8: 
                    return this.ModifiedDate;
                case 9: 
                    return this.ModifiedTime;
                case 10: 
                    return this.ModifiedID;
                case 11: 
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        //'Sets a field by ordinal number
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Goes through the property setters, so the width cap and the trim-or-pad rule apply.
            // An unknown ordinal is ignored without error, and a null value fails with a
            // NullReferenceException at the setter's Length check.
            switch (fieldNumber)
            {
                case 0: 
                    this.DVSAVerbalThreatID = fieldValue;
                    break;
                case 1: 
                    this.DVSANumber = fieldValue;
                    break;
                case 2: 
                    this.SuspectSSN = fieldValue;
                    break;
                case 3: 
                    this.RecipientType = fieldValue;
                    break;
                case 4: 
                    this.ThreatContent = fieldValue;
                    break;
                case 5: 
                    this.CreatedDate = fieldValue;
                    break;
                case 6: 
                    this.CreatedTime = fieldValue;
                    break;
                case 7: 
                    this.CreatedID = fieldValue;
                    break;
                case 8: 
                    this.ModifiedDate = fieldValue;
                    break;
                case 9: 
                    this.ModifiedTime = fieldValue;
                    break;
                case 10: 
                    this.ModifiedID = fieldValue;
                    break;
                case 11: 
                    this.Filler = fieldValue;
                    break;
            }
        }

        //'Clears the record
        public void tClearRec()
        {
            // Empty strings pass through the setters, so with AutoTrimFields off each field
            // becomes spaces of its width, and with it on each field becomes empty.
            for (Int16 i = 0; i <= tFieldCount - 1; i++) { tSetFieldValue(i, string.Empty); }
        }

        //'This function will update all fields with the corresponding f
        //'field values of the input object
        public void tClone(object sourceRecObj)
        {
            // Copies by reading the source's tRecBuffer and assigning it here, so the fields are
            // reparsed under this instance's AutoTrimFields setting, not the source's.
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type name. The property is looked up on this
                    // instance's type, so a different type with the same name makes GetValue
                    // throw, and the catch below clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty line makes the first GetField read fail, so every
                        // field is cleared, or blank-padded when AutoTrimFields is off.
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
        #endregion


        #region Public Properties

        //'Indicates if fields should be automatically trimmed
        //'When setting fields with this option enabled, manipulate the
        //'fields to set as if they were in a string buffer (Microsoft
        //'Visual Basic 6 fixed length string).
        //'If this is enabled, any leading/trailing will be automatically
        //'trimmed, and excess length will be truncated.
        //'If this is disabled, fields will be padded/truncated as necesary.
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is set before the round trip below so that the reparse applies the new
                // mode.
                _autoTrimFields = value;
                // Rebuilding and reparsing the line reapplies the rule to every stored field.
                // Turning trimming on strips the padding, so "AB" padded to 20 becomes "AB".
                // Turning it off pads each value back to its width.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        //'Returns the number of fields
        public int tFieldCount { get { return _fieldCount; } }

        //'Returns the smallest record length value possible for this record
        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }
        //'Record buffer property
        public string tRecBuffer
        {
            get
            {
                string buffer = string.Empty;
                // Discards the line built by any earlier read.
                this.PrepAddToRecord();
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    // None of the twelve names is VarPortion, so every field takes this branch and
                    // is padded to its width. AddToRecord gets -1 and appends the padded text
                    // unchanged.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        buffer = tGetFieldValue(i);
                        AddToRecord(buffer.PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        buffer = tGetFieldValue(i);
                        this.AddToRecord(buffer, -1);
                    }
                }
                // Pads the joined text to 257 if it is shorter. Since each piece is padded to its
                // width and no stored value exceeds that width, the result is exactly 257
                // characters.
                buffer = this.GetRecord(this.tFixedRecLen);
                return buffer;
            }
            set
            {
                // Resets the cursor to position 1 for the new line. Fields must be read in ordinal
                // order, because GetField takes each slice from where the previous one ended.
                this.PrepGetField(value);
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // For example, a 100-character line fills fields 0 to 3, which end at
                        // index 68. Field 4 then needs indexes 69 to 118, so Substring throws,
                        // GetField returns empty, and fields 4 to 11 are cleared. A longer line
                        // keeps only its first 257 characters, and a null line clears every field.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }

        //'Properties
        //'=======================================
        //'String × Length (36)
        public string DVSAVerbalThreatID
        {
            get
            {
                return _dVSAVerbalThreatID;
            }
            set
            {
                // A longer value is cut to 36 characters without trimming even when AutoTrimFields
                // is on, so its leading spaces survive. A shorter or equal value goes through
                // GetAutoTrimmedField. A null value throws here. The other field setters follow
                // the same rule with their own widths.
                if (value.Length > 36)
                {
                    _dVSAVerbalThreatID = value.Substring(0, 36);
                }
                else
                {
                    _dVSAVerbalThreatID = GetAutoTrimmedField(value, 36);
                }
            }
        }
        //'String × Length (20)
        public string DVSANumber
        {
            get
            {
                return _dVSANumber;
            }
            set
            {
                if (value.Length > 20)
                {
                    _dVSANumber = value.Substring(0, 20);
                }
                else
                {
                    _dVSANumber = GetAutoTrimmedField(value, 20);
                }
            }
        }
        //'String × Length (11)
        public string SuspectSSN
        {
            get
            {
                return _suspectSSN;
            }
            set
            {
                if (value.Length > 11)
                {
                    // The 11-character cap matches tFieldLength(2), so this field occupies indexes
                    // 56 to 66 of the line.
                    _suspectSSN = value.Substring(0, 11);
                }
                else
                {
                    _suspectSSN = GetAutoTrimmedField(value, 11);
                }
            }
        }
        //'String × Length (2)
        public string RecipientType
        {
            get
            {
                return _recipientType;
            }
            set
            {
                if (value.Length > 2)
                {
                    // At two characters this is the narrowest field; a value such as "ABC" is
                    // stored as "AB".
                    _recipientType = value.Substring(0, 2);
                }
                else
                {
                    _recipientType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        //'String × Length (50)
        public string ThreatContent
        {
            get
            {
                return _threatContent;
            }
            set
            {
                if (value.Length > 50)
                {
                    // Truncation keeps the first 50 characters, which are exactly what the line
                    // holds at indexes 69 to 118.
                    _threatContent = value.Substring(0, 50);
                }
                else
                {
                    _threatContent = GetAutoTrimmedField(value, 50);
                }
            }
        }
        //'String × Length (8)
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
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
        //'String × Length (4)
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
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
        //'String × Length (7)
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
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
        //'String × Length (8)
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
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
        //'String × Length (4)
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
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
        //'String × Length (7)
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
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
        //'String × Length (100)
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 100)
                {
                    // This is the widest field and the last one in the line, starting at index 157
                    // and ending at 256.
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }
        #endregion


        #region Private Utility Functions

        //'Returns an automatically trimmed string
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            // Trimming may leave a value shorter than its width, and the tRecBuffer getter pads it
            // back. PadRight never shortens, which is why callers truncate long values first. For
            // example, " 42" with width 4 gives "42" when trimming is on and " 42 " when it is
            // off.
            if (_autoTrimFields) { return fieldValue.Trim(); } 
            else { return fieldValue.PadRight(fieldLength); }
        }

        //'Prepare for adding to a record
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        //'Adds to a record
        private void AddToRecord(string field, Int16 fieldLength)
        {
            // A positive length pads the text before appending it; zero or -1 appends it
            // unchanged.
            if (fieldLength > 0) { _recordToBuild += field.PadRight(fieldLength); } 
            else { _recordToBuild += field; }
        }

        //'Prepares the record to split
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based, so GetField subtracts one before calling Substring.
            _nextStartField = 1;
        }
        
        //'Gets a field
        //'  Pass a value of -1 for fields of variable length.
        private string GetField(Int16 fieldLength)
        {
            string returnValue = string.Empty;
            try
            {
                // Once the cursor is -1, every further call returns an empty string without
                // touching the line.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // If a read ends exactly at the line's end, the cursor is marked exhausted
                        // so that later fields come back empty without an exception. For example,
                        // the last field of a 257-character line moves the cursor to 258.
                        if (_nextStartField > _recordToSplit.Length) { _nextStartField = -1; }
                    }
                    else
                    {
                        // A non-positive length takes everything that remains in the line.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the slice runs past the end or the line is null. The
                // failing field and all later ones come back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnValue;
        }

        //'Gets a record with a minimum size
        private string GetRecord(Int16 smallestLength)
        {
            string returnValue = string.Empty;
            // Only lengthens: a line at or above smallestLength is returned exactly as built.
            if (_recordToBuild.Length < smallestLength)
            {
                // PadRight brings the text to exactly smallestLength, so the Substring keeps all
                // of the padded text.
                if (smallestLength > 0) { returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); }
                else { returnValue = _recordToBuild; }
            }
            else { returnValue = _recordToBuild; }
            return returnValue;
        }
        #endregion
    }
}
