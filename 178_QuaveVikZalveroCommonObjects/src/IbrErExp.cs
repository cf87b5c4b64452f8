/*
 * Maps a fixed-width text record of 151 characters to ten string properties and back. Each field
 * has an index from 0 to 9 shared by the switch methods, and tRecBuffer uses that order both to
 * build the record by padding and joining values and to split incoming text into consecutive
 * slices with a one-based cursor. Every value passes through a property setter that cuts it to the
 * field width and then trims or pads it according to AutoTrimFields. The scratch fields
 * _recordToSplit, _nextStartField and _recordToBuild serve both passes, each of which resets them
 * before it starts.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Security;
    using System.Security.Permissions;
    
    /// <summary>
    /// Serializable applies to all instance fields, including the scratch buffers used while
    /// building or splitting.
    /// </summary>
    [Serializable()]
    public class IbrErExp : IDisposable , IZalveroCommonObject
    {
        //Primitive member variables.
        private bool _disposed;
        /// <summary>
        /// Selects the treatment of values that fit the width: false, the default, pads them with
        /// spaces; true trims white space from both ends. Values wider than the field are cut
        /// either way.
        /// </summary>
        private bool _autoTrimFields;
    
        //Class variables.
        private string _recordToSplit;
        /// <summary>
        /// One-based index of the next character GetField reads from _recordToSplit; PrepGetField
        /// resets it to 1, and -1 stops further reads, which then yield empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Working text for a tRecBuffer read; PrepAddToRecord empties it so an earlier read does
        /// not leak into the next.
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
                // Reading tRecBuffer and assigning it back reruns every stored value through its
                // setter, so the new trim mode takes effect on current values. With trimming on,
                // an ExportType stored as "A" plus a space is stored again as "A".
                tRecBuffer = tRecBuffer;
            }
        }
        
        /// <summary>
        /// Limits the record loops to indices 0 through tFieldCount-1; it has to equal the number
        /// of indices the switch methods handle, and a smaller count drops the trailing fields from
        /// the record.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        
        /// <summary>
        /// Width of the whole record; 151 is the sum of the ten widths in tFieldLength
        /// (4+9+12+8+4+2+7+1+4+100), and GetRecord pads a shorter build up to it.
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
                // Empties _recordToBuild, then appends fields in index order; the output layout
                // therefore follows the index numbering, not the property declarations.
                PrepAddToRecord();
                short x = 0;
                while (x <= tFieldCount - 1)
                {
                    if (tFieldName(x) != "VarPortion")
                    {
                        // Padding each value to its width before appending, with -1 so AddToRecord
                        // adds it as is, keeps every field at a fixed offset, because setters
                        // never store more than the width; ExportUserID, for example, begins at
                        // character 39 after 4+9+12+8+4+2.
                        AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(x), -1);
                    }
            
                    x++;
                }
                // With every field padded the text is already 151 characters, so GetRecord passes
                // it through; its padding only comes into play for a shorter build.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Points the cursor at the start of the new text, then gives each field its slice
                // in index order through its setter, so parsed values are cut, trimmed or padded
                // like any other assignment.
                PrepGetField(value);
                short x = 0;
                while (x <= tFieldCount - 1)
                {
                    if (tFieldName(x) != "VarPortion")
                    {
                        // GetField consumes exactly the field width. For a 47-character input, the
                        // fields through ExportUserID read characters 0-45 and ManualExportYN
                        // reads character 46; the cursor then reaches 48, past the end, so ErrorID
                        // and Filler get empty strings.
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
        private short _fixedRecordLength = 151;
        /// <summary>
        /// Ten fields, matching indices 0 to 9 in the switch methods below.
        /// </summary>
        private int _fieldCount = 10;
        /// <summary>
        /// Fields start as empty strings, not padded ones; a fresh instance still gives a
        /// 151-character tRecBuffer because the getter pads each value.
        /// </summary>
        private string _exportID = "";
        private string _oriNumber = "";
        private string _caseNumber = "";
        private string _exportDate = "";
        private string _exportTime = "";
        private string _exportType = "";
        private string _exportUserID = "";
        private string _manualExportYN = "";
        private string _errorID = "";
        private string _filler = "";
    
        //Public properties.
        public string ExportID
        {
            get
            {
                return _exportID;
            }
            set
            {
                // Each setter applies the same rule: text longer than the width keeps only its
                // leading characters, with no trimming; otherwise GetAutoTrimmedField trims or
                // pads it. A null value throws at value.Length. Example: "X98765" becomes "X987",
                // and "X9" becomes "X9" with trimming on or "X9" plus two spaces with it off.
                if (value.Length > 4)
                {
                    _exportID = value.Substring(0, 4);
                }
                else
                {
                    _exportID = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string OriNumber
        {
            get
            {
                return _oriNumber;
            }
            set
            {
                if (value.Length > 9)
                {
                    _oriNumber = value.Substring(0, 9);
                }
                else
                {
                    _oriNumber = GetAutoTrimmedField(value, 9);
                }
            }
        }
        public string CaseNumber
        {
            get
            {
                return _caseNumber;
            }
            set
            {
                if (value.Length > 12)
                {
                    _caseNumber = value.Substring(0, 12);
                }
                else
                {
                    _caseNumber = GetAutoTrimmedField(value, 12);
                }
            }
        }
        public string ExportDate
        {
            get
            {
                return _exportDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _exportDate = value.Substring(0, 8);
                }
                else
                {
                    _exportDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string ExportTime
        {
            get
            {
                return _exportTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _exportTime = value.Substring(0, 4);
                }
                else
                {
                    _exportTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string ExportType
        {
            get
            {
                return _exportType;
            }
            set
            {
                if (value.Length > 2)
                {
                    _exportType = value.Substring(0, 2);
                }
                else
                {
                    _exportType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string ExportUserID
        {
            get
            {
                return _exportUserID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _exportUserID = value.Substring(0, 7);
                }
                else
                {
                    _exportUserID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string ManualExportYN
        {
            get
            {
                return _manualExportYN;
            }
            set
            {
                // ManualExportYN is one character wide; "YES" is stored as "Y", and an empty
                // string becomes one space unless trimming is on.
                if (value.Length > 1)
                {
                    _manualExportYN = value.Substring(0, 1);
                }
                else
                {
                    _manualExportYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string ErrorID
        {
            get
            {
                return _errorID;
            }
            set
            {
                if (value.Length > 4)
                {
                    _errorID = value.Substring(0, 4);
                }
                else
                {
                    _errorID = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Filler is the last and widest field, zero-based characters 51 to 150 of the
                // record.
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
    
        //Constructor.
        public IbrErExp()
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
        /// Marks the instance as disposed the first time; later calls see the flag already set and
        /// do nothing.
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
            // Index-to-name table; indices outside 0 to 9 give an empty string. tFieldLength,
            // tFieldStartPosition, tGetFieldValue, tSetFieldValue and the record layout use the
            // same index order, so these switches change together.
            switch (fieldNumber)
            {
                case 0:
                {
                    return "ExportID";
                }
                case 1:
                {
                    return "OriNumber";
                }
                case 2:
                {
                    return "CaseNumber";
                }
                case 3:
                {
                    return "ExportDate";
                }
                case 4:
                {
                    return "ExportTime";
                }
                case 5:
                {
                    return "ExportType";
                }
                case 6:
                {
                    return "ExportUserID";
                }
                case 7:
                {
                    return "ManualExportYN";
                }
                case 8:
                {
                    return "ErrorID";
                }
                case 9:
                {
                    return "Filler";
                }
                default:
                {
                    return String.Empty;
                }
            }
        }
        public short tFieldByName(string fieldName)
        {
            // Reverse of tFieldName; the name must match exactly, including case, and any other
            // string gives -1.
            switch (fieldName)
            {
                case "ExportID":
                {
                    return 0;
                }
                case "OriNumber":
                {
                    return 1;
                }
                case "CaseNumber":
                {
                    return 2;
                }
                case "ExportDate":
                {
                    return 3;
                }
                case "ExportTime":
                {
                    return 4;
                }
                case "ExportType":
                {
                    return 5;
                }
                case "ExportUserID":
                {
                    return 6;
                }
                case "ManualExportYN":
                {
                    return 7;
                }
                case "ErrorID":
                {
                    return 8;
                }
                case "Filler":
                {
                    return 9;
                }
                default:
                {
                    return -1;
                }
            }
        }
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offset of each field, equal to the previous offset plus the previous
            // width, e.g. ErrorID at 47 = 46 + 1. An unknown index gives 0, the same as ExportID.
            switch (fieldNumber)
            {
                case 0:
                {
                    return 0;
                }
                case 1:
                {
                    return 4;
                }
                case 2:
                {
                    return 13;
                }
                case 3:
                {
                    return 25;
                }
                case 4:
                {
                    return 33;
                }
                case 5:
                {
                    return 37;
                }
                case 6:
                {
                    return 39;
                }
                case 7:
                {
                    return 46;
                }
                case 8:
                {
                    return 47;
                }
                case 9:
                {
                    return 51;
                }
                default:
                {
                    return 0;
                }
            }
        }
        public short tFieldLength(short fieldNumber)
        {
            // Field widths; their total is the 151 in tFixedRecLen, and the setters cut values to
            // these same numbers. An unknown index gives 0.
            switch (fieldNumber)
            {
                case 0:
                {
                    return 4;
                }
                case 1:
                {
                    return 9;
                }
                case 2:
                {
                    return 12;
                }
                case 3:
                {
                    return 8;
                }
                case 4:
                {
                    return 4;
                }
                case 5:
                {
                    return 2;
                }
                case 6:
                {
                    return 7;
                }
                case 7:
                {
                    return 1;
                }
                case 8:
                {
                    return 4;
                }
                case 9:
                {
                    return 100;
                }
                default:
                {
                    return 0;
                }
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the property as its setter stored it, already trimmed or padded; an unknown
            // index gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                {
                    return ExportID;
                }
                case 1:
                {
                    return OriNumber;
                }
                case 2:
                {
                    return CaseNumber;
                }
                case 3:
                {
                    return ExportDate;
                }
                case 4:
                {
                    return ExportTime;
                }
                case 5:
                {
                    return ExportType;
                }
                case 6:
                {
                    return ExportUserID;
                }
                case 7:
                {
                    return ManualExportYN;
                }
                case 8:
                {
                    return ErrorID;
                }
                case 9:
                {
                    return Filler;
                }
                default:
                {
                    return String.Empty;
                }
            }
        }
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Routes each assignment through the public properties so width limits and trimming
            // apply; an index outside 0 to 9 hits no case and is ignored.
            switch (fieldNumber)
            {
                case 0:
                {
                    ExportID = fieldValue;
                    break;
                }
                case 1:
                {
                    OriNumber = fieldValue;
                    break;
                }
                case 2:
                {
                    CaseNumber = fieldValue;
                    break;
                }
                case 3:
                {
                    ExportDate = fieldValue;
                    break;
                }
                case 4:
                {
                    ExportTime = fieldValue;
                    break;
                }
                case 5:
                {
                    ExportType = fieldValue;
                    break;
                }
                case 6:
                {
                    ExportUserID = fieldValue;
                    break;
                }
                case 7:
                {
                    ManualExportYN = fieldValue;
                    break;
                }
                case 8:
                {
                    ErrorID = fieldValue;
                    break;
                }
                case 9:
                {
                    Filler = fieldValue;
                    break;
                }
            }
        }

        //Class methods.
        public void tClearRec()
        {
            // Sets each field to an empty string through its setter; with AutoTrimFields off every
            // field then holds spaces of its full width, and with it on every field is empty.
            short x = 0;
            while (x <= tFieldCount - 1)
            {
                tSetFieldValue(x, String.Empty);
                x++;
            }
        }
        public void tClone(Object sourceRecObj)
        {
            // Copies another record by reading its tRecBuffer and parsing it into this instance;
            // every other path assigns an empty string, which leaves each field empty or
            // space-filled.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only a source whose short type name equals this class's name is copied; null
                    // and other objects blank the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The source's tRecBuffer is fetched by reflection, yielding its full
                        // 151-character text, which this instance's setter then splits.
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
                // Any exception during the copy is swallowed and the record is blanked.
                tRecBuffer = String.Empty;
            }
        }
        
        #endregion Public Methods.

        #region Private Methods.
        //Locally called functions.
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // With trimming on, white space is removed from both ends and the width plays no part;
            // with it off, PadRight fills with spaces up to the width but never shortens, so the
            // setters cut long values before calling this.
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
            // Has to run before a build, since AddToRecord only appends.
            _recordToBuild = String.Empty;
        }
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field before appending; zero or negative appends it as
            // given, the form tRecBuffer uses because it pads values itself.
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
            // One-based, so GetField subtracts one for the zero-based Substring call.
            _nextStartField = 1;
        }
        private string GetField(short fieldLength)
        {
            string fieldValue = String.Empty;
            try
            {
                // A cursor of -1, set after the end or a failed read, skips reading and returns an
                // empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Reads fieldLength characters from the cursor; with the cursor at 40 and
                        // width 7, it takes zero-based characters 39 to 45 and moves the cursor to
                        // 47.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Past the end, the cursor is set to -1 and later fields are not read.
                        // Exactly 151 characters leave the cursor at 152 after Filler, which this
                        // check turns into -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A width of zero or less takes the remaining text from the cursor and
                        // marks the record as used up.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the slice would run past the end or the text is null; the
                // field is returned empty and the cursor set to -1, so each later field is empty
                // too.
                _nextStartField = -1;
                return String.Empty;
            }
            return fieldValue;
        }
        private string GetRecord(short smallestLength)
        {
            string recordValue = String.Empty;
            // A build shorter than smallestLength is padded with spaces, and the Substring keeps
            // exactly that length; a build that is long enough, or a non-positive length, is
            // returned unchanged.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // For example, a 120-character build with smallestLength 151 gains 31 trailing
                    // spaces.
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
