/*
 * Holds a fixed-layout text header record of twelve fields and converts it to and from one string:
 * eleven fields of fixed width, then a free-length VarPortion. Each field sits in its own string
 * field and is reached by property name or by ordinal through tGetFieldValue and tSetFieldValue.
 * tFieldName and tFieldLength describe the layout by the same ordinals. Reading tRecBuffer pads
 * each fixed field to width and appends VarPortion. Writing tRecBuffer walks a cursor over the
 * input and sends each slice through the property setters, which cut or pad to width.
 * AutoTrimFields, tClone and tClearRec all go through those setters, so the same width rules apply
 * on every path.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    // ReSharper disable once InconsistentNaming
    public class AAMVAheader01String : IDisposable, IZalveroCommonObject
    {
        #region Private variables

        /// <summary>
        /// Width of the fixed part: the sum of the eleven fixed field lengths,
        /// 1+1+1+1+5+6+2+2+2+4+4 = 29. It is also the start of VarPortion. tRecBuffer pads any
        /// shorter output to this length.
        /// </summary>
        private short _fixedRecordLength = 29;
        /// <summary>
        /// Counts VarPortion as well. Loops walk ordinals 0 to 11, and any other ordinal falls to
        /// each switch's default.
        /// </summary>
        private int _fieldCount = 12;
        private bool _disposed;

        /// <summary>
        /// When true, the fixed-field setters trim short values instead of padding them; see
        /// GetAutoTrimmedField.
        /// </summary>
        private bool _autoTrimFields;
        private string _complianceIndicator = String.Empty;
        private string _dataElementSeparator = String.Empty;
        private string _recordSeparator = String.Empty;
        private string _segmentTerminator = String.Empty;
        private string _fileType = String.Empty;
        private string _issuerIdentificationNumber = String.Empty;
        private string _versionNumber = String.Empty;
        private string _numberOfEntries = String.Empty;
        private string _subfileType = String.Empty;
        private string _offsetOfData = String.Empty;
        private string _lengthOfSubfile = String.Empty;
        /// <summary>
        /// Tail after the 29 fixed characters. It has no width limit and its setter stores the
        /// value as given.
        /// </summary>
        private string _varPortion = String.Empty;

        #endregion

        #region Public Constructors

        public AAMVAheader01String()
        {
        }

        #endregion
        #region Overloaded plugin properties and functions

        /// <summary>
        /// Only sets _disposed. Nothing is released, and no other member reads the flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps an ordinal to its name and returns empty for an unknown ordinal. tRecBuffer
        /// compares this result with "VarPortion" to find the free-length field, so these names
        /// must stay in step with tFieldByName and with that comparison.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "ComplianceIndicator";
                case 1:
                    return "DataElementSeparator";
                case 2:
                    return "RecordSeparator";
                case 3:
                    return "SegmentTerminator";
                case 4:
                    return "FileType";
                case 5:
                    return "IssuerIdentificationNumber";
                case 6:
                    return "VersionNumber";
                case 7:
                    return "NumberOfEntries";
                case 8:
                    return "SubfileType";
                case 9:
                    return "OffsetOfData";
                case 10:
                    return "LengthOfSubfile";
                case 11:
                    return "VarPortion";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Gets the field number/ordinal of the named field.
        /// </summary>
        /// <param name="fieldName">Name of the field whose position/ordinal is to be determined.</param>
        /// <returns>Ordinal position of the specifed field name. Returns -1 if the named field is invalid.</returns>
        public short tFieldByName(string fieldName)
        {
            // Exact, case-sensitive match and the inverse of tFieldName; e.g. "OffsetOfData" gives
            // 9. A null name matches no case and also gives -1.
            switch (fieldName)
            {
                case "ComplianceIndicator":
                    return 0;
                case "DataElementSeparator":
                    return 1;
                case "RecordSeparator":
                    return 2;
                case "SegmentTerminator":
                    return 3;
                case "FileType":
                    return 4;
                case "IssuerIdentificationNumber":
                    return 5;
                case "VersionNumber":
                    return 6;
                case "NumberOfEntries":
                    return 7;
                case "SubfileType":
                    return 8;
                case "OffsetOfData":
                    return 9;
                case "LengthOfSubfile":
                    return 10;
                case "VarPortion":
                    return 11;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gets the position within the record at which the specified field begins.
        /// </summary>
        /// <param name="fieldNumber">Ordinal position of the field.</param>
        /// <returns>The position within the record at which the specified field begins.</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start is the previous start plus the previous field's length, counted from
            // zero; e.g. IssuerIdentificationNumber starts at 4 + 5 = 9. An unknown ordinal also
            // returns 0, the same as field 0. tRecBuffer does not call this method and tracks
            // positions with its own cursor instead.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 5:
                    return 9;
                case 6:
                    return 15;
                case 7:
                    return 17;
                case 8:
                    return 19;
                case 9:
                    return 21;
                case 10:
                    return 25;
                case 11:
                    return 29;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Gets the length of the specified field. 
        /// This is especially important for command records where the 
        /// variable portion length is determined by a value in the record.
        /// </summary>
        /// <param name="fieldNumber">Ordinal position of the field.</param>
        /// <returns>The length of the specified field.</returns>
        public short tFieldLength(short fieldNumber)
        {
            // tRecBuffer uses these widths to pad fixed fields on output and to slice them on
            // input. tRecBuffer never reads the VarPortion entry, since it neither pads nor slices
            // that field; 29 + 16355 gives 16384. An unknown ordinal returns 0.
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 5;
                case 5:
                    return 6;
                case 6:
                    return 2;
                case 7:
                    return 2;
                case 8:
                    return 2;
                case 9:
                    return 4;
                case 10:
                    return 4;
                case 11:
                    return 16355;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the public properties, so each value comes back as its setter stored it:
        /// padded to width, or trimmed if AutoTrimFields was on when it was set.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return ComplianceIndicator;
                case 1:
                    return DataElementSeparator;
                case 2:
                    return RecordSeparator;
                case 3:
                    return SegmentTerminator;
                case 4:
                    return FileType;
                case 5:
                    return IssuerIdentificationNumber;
                case 6:
                    return VersionNumber;
                case 7:
                    return NumberOfEntries;
                case 8:
                    return SubfileType;
                case 9:
                    return OffsetOfData;
                case 10:
                    return LengthOfSubfile;
                case 11:
                    return VarPortion;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setters, so each fixed field is cut or padded here. An
        /// ordinal outside 0 to 11 changes nothing. A null value makes a fixed-field setter throw
        /// on value.Length, while VarPortion accepts null.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    ComplianceIndicator = fieldValue;
                    break;

                case 1:
                    DataElementSeparator = fieldValue;
                    break;

                case 2:
                    RecordSeparator = fieldValue;
                    break;

                case 3:
                    SegmentTerminator = fieldValue;
                    break;

                case 4:
                    FileType = fieldValue;
                    break;

                case 5:
                    IssuerIdentificationNumber = fieldValue;
                    break;

                case 6:
                    VersionNumber = fieldValue;
                    break;

                case 7:
                    NumberOfEntries = fieldValue;
                    break;

                case 8:
                    SubfileType = fieldValue;
                    break;

                case 9:
                    OffsetOfData = fieldValue;
                    break;

                case 10:
                    LengthOfSubfile = fieldValue;
                    break;

                case 11:
                    VarPortion = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // Sends String.Empty through the setters. With AutoTrimFields off, each fixed field
            // becomes spaces of its own width (e.g. FileType becomes five spaces); with it on,
            // each fixed field becomes empty.
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }

        /// <summary>
        /// Copies through serialized text: the source's tRecBuffer is read by reflection and parsed
        /// by this object's own setter. So this object's AutoTrimFields, not the source's, decides
        /// how the copied values are stored. Types are compared by simple name only.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source, or a source whose type name differs, is handled by parsing an
                // empty string. That leaves the same state as tClearRec.
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                // Any exception while reading the source also ends in the cleared state and is not
                // passed on.
                tRecBuffer = String.Empty;
            }
        }

        #endregion
        #region Field access properties

        public bool AutoTrimFields
        {
            get { return (_autoTrimFields); }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record through its string form so each stored field runs through
                // its setter again under the new mode. Turning the mode on makes a stored "AB   "
                // become "AB"; turning it off pads such values back to width. VarPortion keeps its
                // text.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// The total quantity of fields in the record object. 
        /// </summary>
        public int tFieldCount
        {
            get { return (_fieldCount); }
        }

        /// <summary>
        /// For generated output and genevent records, this is the fixed, non-variable part of the record (the part not included variable arguments). 
        /// For command records, this is the length of all parts of the record.
        /// </summary>
        public short tFixedRecLen
        {
            get { return (_fixedRecordLength); }
        }

        /// <summary>
        /// Access the entire record as a single string.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer so each read builds a new string from the fields in
                // ordinal order.
                PrepAddToRecord();
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Setters have already cut values to at most their width, and this pads
                        // them up to it. So each fixed field adds exactly its width, and the fixed
                        // part is always 29 characters, even for trimmed or empty values.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), 0);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is appended as stored, with no padding and no cut.
                        AddToRecord(tGetFieldValue(i), 0);
                    }
                }
                // The fixed part already has 29 characters, so GetRecord's minimum length changes
                // nothing here. With every field empty and AutoTrimFields on, the result is 29
                // spaces.
                return (GetRecord(tFixedRecLen));
            }

            set
            {
                // Sets the read cursor to the first character. Slices are taken in ordinal order,
                // so this loop's order defines where each field is read from.
                PrepGetField(value);
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each fixed field takes the next tFieldLength characters and then goes
                        // through its setter. Once the input runs short, GetField returns empty
                        // for that field and every later one.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // Takes everything after the 29th character. A 29-character input leaves
                        // VarPortion empty; a 35-character input gives it 6 characters.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        public string ComplianceIndicator
        {
            get
            {
                return _complianceIndicator;
            }

            set
            {
                // A value longer than the width is cut to its first characters without trimming. A
                // shorter or equal value goes to GetAutoTrimmedField. Every fixed-field setter
                // below follows this rule with its own width, and a null value throws.
                _complianceIndicator = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1);
            }
        }

        public string DataElementSeparator
        {
            get
            {
                return _dataElementSeparator;
            }

            set
            {
                _dataElementSeparator = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1);
            }
        }

        public string RecordSeparator
        {
            get
            {
                return _recordSeparator;
            }

            set
            {
                _recordSeparator = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1);
            }
        }

        public string SegmentTerminator
        {
            get
            {
                return _segmentTerminator;
            }

            set
            {
                _segmentTerminator = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1);
            }
        }

        public string FileType
        {
            get
            {
                return _fileType;
            }

            set
            {
                // e.g. "ABCDEFG" is stored as "ABCDE", while "AB" becomes "AB   ", or "AB" with
                // AutoTrimFields on.
                _fileType = value.Length > 5 ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5);
            }
        }

        public string IssuerIdentificationNumber
        {
            get
            {
                return _issuerIdentificationNumber;
            }

            set
            {
                // With AutoTrimFields on, only values of six characters or fewer are trimmed. A
                // longer value such as " 1234567" is cut to " 12345" and keeps its leading space.
                _issuerIdentificationNumber = value.Length > 6 ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6);
            }
        }

        public string VersionNumber
        {
            get
            {
                return _versionNumber;
            }

            set
            {
                _versionNumber = value.Length > 2 ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2);
            }
        }


        public string NumberOfEntries
        {
            get
            {
                return _numberOfEntries;
            }

            set
            {
                _numberOfEntries = value.Length > 2 ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2);
            }
        }

        public string SubfileType
        {
            get
            {
                return _subfileType;
            }

            set
            {
                _subfileType = value.Length > 2 ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2);
            }
        }


        public string OffsetOfData
        {
            get
            {
                return _offsetOfData;
            }

            set
            {
                _offsetOfData = value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4);
            }
        }

        public string LengthOfSubfile
        {
            get
            {
                return _lengthOfSubfile;
            }

            set
            {
                _lengthOfSubfile = value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4);
            }
        }

        public string VarPortion
        {
            get
            {
                return _varPortion;
            }

            // No width check here, so VarPortion alone decides how far the record extends past 29
            // characters.
            set { _varPortion = value; }
        }

        #endregion
        #region Private helper methods and associated variables

        // ReSharper disable once InconsistentNaming
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Callers pass values no longer than fieldLength, so padding gives exactly that width.
            // Trimming can give a shorter or empty string, which the tRecBuffer getter pads back
            // when building.
            return (_autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength));
        }

        /// <summary>
        /// Scratch buffer for the tRecBuffer getter; PrepAddToRecord must run before the first
        /// AddToRecord.
        /// </summary>
        private string _recordToBuild;
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// The tRecBuffer getter always passes 0, so the text is appended as given and padding is
        /// left to the caller.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }

        /// <summary>
        /// Parsing state. _nextStartField is one-based, so Substring gets it minus one, and -1
        /// means the input is used up. PrepGetField must set it before the first GetField.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1; // Substring() field starts are numbered from 0, so first field is in position 0
        }

        /// <summary>
        /// Returns the next fieldLength characters, or the rest of the input when fieldLength is
        /// zero or negative, and moves the cursor past them. A Substring that runs past the end
        /// throws and is caught, so a partial field is dropped, not shortened. E.g. with a
        /// 7-character input, FileType needs 5 characters from index 4, only 3 remain, and it comes
        /// back empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string field = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A cursor equal to the length still points at the last character, so only
                        // a larger cursor ends the input.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return String.Empty;
            }

            return field;
        }

        /// <summary>
        /// Pads a shorter build to smallestLength with spaces. A longer build is returned whole and
        /// never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string output = String.Empty;
            
            // make sure record is at least the smallest possible length.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    output = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    output = _recordToBuild;
            }
            else
            {
                output = _recordToBuild;
            }

            return output;
        }

        #endregion
    }
}
