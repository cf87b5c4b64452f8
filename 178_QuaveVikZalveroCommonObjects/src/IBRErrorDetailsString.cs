/*
 * Maps a fixed-width text record of 651 characters to nine string properties and back. The switch
 * methods share one index order (0 to 8), and tRecBuffer walks those indices to build a record by
 * padding and concatenating each value, or to split one by reading consecutive slices through a
 * cursor. Property setters cut each value to its field width and then, depending on
 * AutoTrimFields, trim it or pad it with spaces. The scratch fields _recordToSplit,
 * _nextStartField and _recordToBuild are shared by the build and split passes, and each pass
 * resets them before it starts.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Security;
    using System.Security.Permissions;
    
    /// <summary>
    /// Serializable covers every instance field, including the scratch buffers used while building
    /// or splitting a record.
    /// </summary>
    [Serializable()]
    public class IBRErrorDetailsString : IDisposable , IZalveroCommonObject
    {
        //Primitive member variables.
        private bool _disposed;
        /// <summary>
        /// When false (the default), setters pad short values with spaces to the field width; when
        /// true, they strip leading and trailing white space instead. Values longer than the width
        /// are cut either way.
        /// </summary>
        private bool _autoTrimFields;
    
        //Class variables.
        private string _recordToSplit;
        /// <summary>
        /// One-based read position into _recordToSplit used by GetField; PrepGetField sets it to 1,
        /// and -1 marks the record as used up, after which GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the record text while tRecBuffer is read; PrepAddToRecord empties it first
        /// so text from an earlier read does not carry over.
        /// </summary>
        private string _recordToBuild;
        
        //Public properties.
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Reading tRecBuffer and assigning the result back re-parses every field through
                // its setter, so the new trim setting is applied to values already stored. For
                // example, with trimming switched on, a CaseNumber held as "A1" padded to 20
                // characters is read out at width 20 and stored back as "A1".
                tRecBuffer = tRecBuffer;
            }
        }
        
        /// <summary>
        /// Sets how many indices the record loops visit, 0 through tFieldCount-1; it has to equal
        /// the number of indices the switch methods handle, and a smaller count leaves the trailing
        /// fields out of tRecBuffer.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        
        /// <summary>
        /// Width of the whole record; 651 is the sum of the nine widths in tFieldLength
        /// (20+2+3+3+3+100+10+10+500), and GetRecord pads any shorter build up to it.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        public string tRecBuffer
        {
            get
            {
                // Clears _recordToBuild, then appends the fields in index order, so the layout of
                // the output follows the index numbering, not the order of the property
                // declarations.
                PrepAddToRecord();
                short x = 0;
                while (x <= tFieldCount - 1)
                {
                    if (tFieldName(x) != "VarPortion")
                    {
                        // Each value is padded to its width before appending, and -1 tells
                        // AddToRecord to append it as is. Setters keep values no wider than their
                        // field, so each lands at its fixed offset; FieldValue, for instance,
                        // starts at character 31 after 20+2+3+3+3 characters.
                        AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(x), -1);
                    }
            
                    x++;
                }
                // With every field padded the built text is already 651 characters, so GetRecord
                // returns it unchanged; its padding only takes effect when the text comes out
                // shorter.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the read cursor to the start of the incoming text, then hands each field
                // its slice in index order through its property setter, so the trim or pad rule
                // applies to parsed values too.
                PrepGetField(value);
                short x = 0;
                while (x <= tFieldCount - 1)
                {
                    if (tFieldName(x) != "VarPortion")
                    {
                        // GetField consumes exactly the field width from the cursor. A text
                        // shorter than 651 characters leaves later fields empty: for a
                        // 25-character input, CaseNumber gets characters 0-19, SegmentType 20-21,
                        // SegmentSequence 22-24, then the cursor passes the end and the remaining
                        // six fields get empty strings.
                        tSetFieldValue(x, GetField(tFieldLength(x)));
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        tSetFieldValue(x, GetField(-1));
                    }
            
                    x++;
                }
            }
            
        }
        
        //Primitive member variables.
        private short _fixedRecordLength = 651;
        /// <summary>
        /// Nine fields, matching indices 0 to 8 in the switch methods below.
        /// </summary>
        private int _fieldCount = 9;
        /// <summary>
        /// Fields start empty rather than padded; a fresh instance still yields a 651-character
        /// tRecBuffer because the getter pads each value.
        /// </summary>
        private string _caseNumber = "";
        private string _segmentType = "";
        private string _segmentSequence = "";
        private string _fieldType = "";
        private string _fieldSequence = "";
        private string _fieldValue = "";
        private string _segmentKey = "";
        private string _fieldKey = "";
        private string _description = "";
    
        //Public properties.
        public string CaseNumber
        {
            get
            {
                return _caseNumber;
            }
            set
            {
                // Every setter follows one rule: text longer than the width keeps only its first
                // characters, without trimming; otherwise GetAutoTrimmedField trims or pads it. A
                // null value throws at value.Length. Example: a 25-character case number keeps its
                // first 20 characters, while "AB " becomes "AB" with trimming on, or is padded to
                // 20 characters with it off.
                if (value.Length > 20)
                {
                    _caseNumber = value.Substring(0, 20);
                }
                else
                {
                    _caseNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string SegmentType
        {
            get
            {
                return _segmentType;
            }
            set
            {
                if (value.Length > 2)
                {
                    _segmentType = value.Substring(0, 2);
                }
                else
                {
                    _segmentType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string SegmentSequence
        {
            get
            {
                return _segmentSequence;
            }
            set
            {
                if (value.Length > 3)
                {
                    _segmentSequence = value.Substring(0, 3);
                }
                else
                {
                    _segmentSequence = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string FieldType
        {
            get
            {
                return _fieldType;
            }
            set
            {
                if (value.Length > 3)
                {
                    _fieldType = value.Substring(0, 3);
                }
                else
                {
                    _fieldType = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string FieldSequence
        {
            get
            {
                return _fieldSequence;
            }
            set
            {
                if (value.Length > 3)
                {
                    _fieldSequence = value.Substring(0, 3);
                }
                else
                {
                    _fieldSequence = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string FieldValue
        {
            get
            {
                return _fieldValue;
            }
            set
            {
                if (value.Length > 100)
                {
                    _fieldValue = value.Substring(0, 100);
                }
                else
                {
                    _fieldValue = GetAutoTrimmedField(value, 100);
                }
            }
        }
        public string SegmentKey
        {
            get
            {
                return _segmentKey;
            }
            set
            {
                if (value.Length > 10)
                {
                    _segmentKey = value.Substring(0, 10);
                }
                else
                {
                    _segmentKey = GetAutoTrimmedField(value, 10);
                }
            }
        }
        public string FieldKey
        {
            get
            {
                return _fieldKey;
            }
            set
            {
                if (value.Length > 10)
                {
                    _fieldKey = value.Substring(0, 10);
                }
                else
                {
                    _fieldKey = GetAutoTrimmedField(value, 10);
                }
            }
        }
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // Description is the widest field at 500 characters and the last in index order,
                // occupying zero-based characters 151 to 650 of the record.
                if (value.Length > 500)
                {
                    _description = value.Substring(0, 500);
                }
                else
                {
                    _description = GetAutoTrimmedField(value, 500);
                }
            }
        }
    
        //Constructor.
        public IBRErrorDetailsString()
        {
        }
    
        //Closers.
        public void Dispose()
        {
            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Marks the instance as disposed the first time; later calls find the flag set and do
        /// nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        
        #region Public Methods.
        //Locally called functions.
        public string tFieldName(short fieldNumber)
        {
            // Index-to-name table; indices outside 0 to 8 give an empty string. The same index
            // order drives tFieldLength, tFieldStartPosition, tGetFieldValue, tSetFieldValue and
            // the record layout, so these switches change together.
            switch (fieldNumber)
            {
                case 0:
                {
                    return "CaseNumber";
                }
                case 1:
                {
                    return "SegmentType";
                }
                case 2:
                {
                    return "SegmentSequence";
                }
                case 3:
                {
                    return "FieldType";
                }
                case 4:
                {
                    return "FieldSequence";
                }
                case 5:
                {
                    return "FieldValue";
                }
                case 6:
                {
                    return "SegmentKey";
                }
                case 7:
                {
                    return "FieldKey";
                }
                case 8:
                {
                    return "Description";
                }
                default:
                {
                    return String.Empty;
                }
            }
        }
        public short tFieldByName(string fieldName)
        {
            // Reverse of tFieldName; the match is exact and case-sensitive, and an unknown name
            // gives -1.
            switch (fieldName)
            {
                case "CaseNumber":
                {
                    return 0;
                }
                case "SegmentType":
                {
                    return 1;
                }
                case "SegmentSequence":
                {
                    return 2;
                }
                case "FieldType":
                {
                    return 3;
                }
                case "FieldSequence":
                {
                    return 4;
                }
                case "FieldValue":
                {
                    return 5;
                }
                case "SegmentKey":
                {
                    return 6;
                }
                case "FieldKey":
                {
                    return 7;
                }
                case "Description":
                {
                    return 8;
                }
                default:
                {
                    return -1;
                }
            }
        }
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offset of each field, each being the previous offset plus the previous
            // width, e.g. SegmentKey at 131 = 31 + 100. An unknown index gives 0, the same as
            // index 0.
            switch (fieldNumber)
            {
                case 0:
                {
                    return 0;
                }
                case 1:
                {
                    return 20;
                }
                case 2:
                {
                    return 22;
                }
                case 3:
                {
                    return 25;
                }
                case 4:
                {
                    return 28;
                }
                case 5:
                {
                    return 31;
                }
                case 6:
                {
                    return 131;
                }
                case 7:
                {
                    return 141;
                }
                case 8:
                {
                    return 151;
                }
                default:
                {
                    return 0;
                }
            }
        }
        public short tFieldLength(short fieldNumber)
        {
            // Field widths; they add up to the 651 in tFixedRecLen, and the setters cut values to
            // these same numbers. Unknown indices give 0.
            switch (fieldNumber)
            {
                case 0:
                {
                    return 20;
                }
                case 1:
                {
                    return 2;
                }
                case 2:
                {
                    return 3;
                }
                case 3:
                {
                    return 3;
                }
                case 4:
                {
                    return 3;
                }
                case 5:
                {
                    return 100;
                }
                case 6:
                {
                    return 10;
                }
                case 7:
                {
                    return 10;
                }
                case 8:
                {
                    return 500;
                }
                default:
                {
                    return 0;
                }
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored property value as its setter left it, trimmed or padded; an
            // unknown index gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                {
                    return CaseNumber;
                }
                case 1:
                {
                    return SegmentType;
                }
                case 2:
                {
                    return SegmentSequence;
                }
                case 3:
                {
                    return FieldType;
                }
                case 4:
                {
                    return FieldSequence;
                }
                case 5:
                {
                    return FieldValue;
                }
                case 6:
                {
                    return SegmentKey;
                }
                case 7:
                {
                    return FieldKey;
                }
                case 8:
                {
                    return Description;
                }
                default:
                {
                    return String.Empty;
                }
            }
        }
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the public properties so width limits and trimming apply; an index
            // outside 0 to 8 matches no case and the call does nothing.
            switch (fieldNumber)
            {
                case 0:
                {
                    CaseNumber = fieldValue;
                    break;
                }
                case 1:
                {
                    SegmentType = fieldValue;
                    break;
                }
                case 2:
                {
                    SegmentSequence = fieldValue;
                    break;
                }
                case 3:
                {
                    FieldType = fieldValue;
                    break;
                }
                case 4:
                {
                    FieldSequence = fieldValue;
                    break;
                }
                case 5:
                {
                    FieldValue = fieldValue;
                    break;
                }
                case 6:
                {
                    SegmentKey = fieldValue;
                    break;
                }
                case 7:
                {
                    FieldKey = fieldValue;
                    break;
                }
                case 8:
                {
                    Description = fieldValue;
                    break;
                }
            }
        }

        //Class methods.
        public void tClearRec()
        {
            // Sets each field to an empty string through its setter, so with AutoTrimFields off
            // every field ends up as spaces of its full width, and with it on each is empty.
            short x = 0;
            while (x <= tFieldCount - 1)
            {
                tSetFieldValue(x, String.Empty);
                x++;
            }
        }
        public void tClone(Object sourceRecObj)
        {
            // Copies another record by reading its tRecBuffer and parsing it here; every other
            // outcome assigns an empty string, which GetField reads as empty for each field.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only a source whose short type name equals this class's name is copied; any
                    // other object, like null, blanks this record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reading tRecBuffer from the source builds its full 651-character record,
                        // which this instance's setter then splits field by field.
                        tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // Any exception while reading or parsing leaves the record blanked instead of
                // reaching the caller.
                tRecBuffer = String.Empty;
            }
        }
        
        #endregion Public Methods.

        #region Private Methods.
        //Locally called functions.
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // With trimming on, white space is removed from both ends and the width is not
            // applied; with it off, PadRight fills with spaces to the width but leaves longer text
            // alone, which is why the setters cut long values first.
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
            // Must run before a build pass, since AddToRecord only appends.
            _recordToBuild = String.Empty;
        }
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field before appending; zero or negative appends it
            // unchanged, which is how tRecBuffer calls it after padding the value itself.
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
            // The cursor is one-based, so GetField subtracts one before calling Substring.
            _nextStartField = 1;
        }
        private string GetField(short fieldLength)
        {
            string fieldValue = String.Empty;
            try
            {
                // A cursor of -1, set when the end was reached or a read failed, skips reading and
                // returns an empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Takes fieldLength characters from the cursor; with the cursor at 21 and
                        // width 2, this reads zero-based characters 20 and 21 and moves the cursor
                        // to 23.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Once the cursor passes the end, later fields are not read. For exactly
                        // 651 characters, the cursor reaches 652 after Description and is set to
                        // -1 here.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive width reads everything from the cursor to the end and
                        // marks the record as used up.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the slice runs past the end or the text is null; the field
                // then comes back empty and the cursor becomes -1, so every later field is empty
                // too.
                _nextStartField = -1;
                return String.Empty;
            }
            return fieldValue;
        }
        private string GetRecord(short smallestLength)
        {
            string recordValue = String.Empty;
            // Pads a short build with spaces to smallestLength, and the Substring keeps exactly
            // that length. A build that is already as long or longer, or a non-positive length, is
            // returned as is.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    recordValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordValue = _recordToBuild;
                }
            }
            else
            {
                recordValue = _recordToBuild;
            }
            return recordValue;
        }
        
        #endregion Private Methods.

    }
}
