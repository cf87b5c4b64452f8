/*
 * Holds one fixed-width text record of eight string fields that together span 1956 characters, and
 * converts between the separate field values and the flat record. Each field setter cuts a value
 * longer than the field's width; otherwise it trims the value or pads it with spaces to that
 * width, depending on AutoTrimFields. Reading tRecBuffer joins the fields in index order, each
 * padded to its width. Writing tRecBuffer moves a cursor through the given string and hands each
 * slice to the matching setter. The index tables tFieldName, tFieldLength, tFieldStartPosition,
 * tGetFieldValue and tSetFieldValue must agree, since tRecBuffer, tClearRec and tClone reach the
 * fields only through them.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class Project : IDisposable, IZalveroCommonObject
    {
        #region Attributes

        private bool _disposed;

        /// <summary>
        /// Sum of every field width: 3+3+200+200+500+200+1+849 = 1956. The tRecBuffer getter pads a
        /// shorter build up to this length.
        /// </summary>
        private short _fixedRecordLength = 1956;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec. It must equal the number of indexes the field
        /// tables answer, 0 to 7.
        /// </summary>
        private int _fieldCount = 8;

        /// <summary>
        /// Each backing field holds its value either padded to the field width or trimmed,
        /// according to AutoTrimFields at the time of the last assignment.
        /// </summary>
        private String _groupID = String.Empty;
        private String _projectType = String.Empty;
        private String _fileName = String.Empty;
        private String _verFileName = String.Empty;
        private String _specialInstructions = String.Empty;
        private String _copyTo = String.Empty;
        private String _startUnCheckedYN = String.Empty;
        private String _filler = String.Empty;

        #endregion

        #region Constructors

        public Project()
        {
        }

        #endregion

        #region Destructors

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only marks the instance as disposed. Every field is a string, so there is nothing else
        /// to release, and the disposing argument is not consulted.
        /// </summary>
        private void Dispose(Boolean disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// When true, setters store values trimmed of surrounding whitespace; when false, the
        /// default, they pad values with spaces to the field width.
        /// </summary>
        private bool _autoTrimFields = false;

        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag must be assigned first, because the round trip through tRecBuffer that
                // follows re-runs each setter, and those setters read the new flag. Example: with
                // trimming turned on, a GroupID stored as "AB " is rebuilt as "AB " and is then
                // stored as "AB".
                _autoTrimFields = value;

                //force a resync on the record buffer with the new field formatting settings,
                //otherwise things go out of wack if you send something to and from the client.
                //You must set fields, then reference tRecBuffer.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        public String tRecBuffer
        {
            get
            {
                PrepAddToRecord();

                // Fields are appended in index order, each padded right to its width, so the next
                // field begins at its tFieldStartPosition. AddToRecord receives -1, so it appends
                // the already padded text unchanged.
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // With every field at or below its width, the build is exactly 1956 characters.
                // GetRecord only pads a shorter build and returns a longer one as it is.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1 of the incoming string. A null string makes
                // every GetField call fail and return empty.
                PrepGetField(value);

                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each field takes the next tFieldLength characters. If the input is too
                        // short for a field, that field and all later ones are set from an empty
                        // string. Example: a 10-character input fills GroupID and ProjectType, and
                        // FileName onward are blanked.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        public String GroupID
        {
            get
            {
                return _groupID;
            }
            set
            {
                // A null value throws here before any assignment. A longer value is cut to 3
                // characters without trimming, even when AutoTrimFields is true; for example, "
                // ABCD" becomes " AB".
                if (value.Length > 3)
                {
                    _groupID = value.Substring(0, 3);
                }
                else
                {
                    // A value of 3 characters or fewer goes through GetAutoTrimmedField, so "A" is
                    // stored as "A" padded to 3 characters, or as "A" when AutoTrimFields is true.
                    _groupID = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public String ProjectType
        {
            get
            {
                return _projectType;
            }
            set
            {
                if (value.Length > 3)
                {
                    _projectType = value.Substring(0, 3);
                }
                else
                {
                    _projectType = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public String FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                // Same rule as GroupID with a width of 200. This cap must not exceed
                // tFieldLength(2), or later fields in the built record shift right.
                if (value.Length > 200)
                {
                    _fileName = value.Substring(0, 200);
                }
                else
                {
                    _fileName = GetAutoTrimmedField(value, 200);
                }
            }
        }

        public String VerFileName
        {
            get
            {
                return _verFileName;
            }
            set
            {
                if (value.Length > 200)
                {
                    _verFileName = value.Substring(0, 200);
                }
                else
                {
                    _verFileName = GetAutoTrimmedField(value, 200);
                }
            }
        }

        public String SpecialInstructions
        {
            get
            {
                return _specialInstructions;
            }
            set
            {
                if (value.Length > 500)
                {
                    _specialInstructions = value.Substring(0, 500);
                }
                else
                {
                    _specialInstructions = GetAutoTrimmedField(value, 500);
                }
            }
        }

        public String CopyTo
        {
            get
            {
                return _copyTo;
            }
            set
            {
                if (value.Length > 200)
                {
                    _copyTo = value.Substring(0, 200);
                }
                else
                {
                    _copyTo = GetAutoTrimmedField(value, 200);
                }
            }
        }

        public String StartUnCheckedYN
        {
            get
            {
                return _startUnCheckedYN;
            }
            set
            {
                // Single-character field: an empty value is stored as one space unless
                // AutoTrimFields is true.
                if (value.Length > 1)
                {
                    _startUnCheckedYN = value.Substring(0, 1);
                }
                else
                {
                    _startUnCheckedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public String Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // A width of 849 fills the record out to 1956 after StartUnCheckedYN, which
                // occupies column 1106.
                if (value.Length > 849)
                {
                    _filler = value.Substring(0, 849);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 849);
                }
            }
        }

        #endregion

        #region Public Functions

        //getters

        public String tFieldName(Int16 fieldNumber)
        {
            // Index-to-name table. An index outside 0 to 7 gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "GroupID";
                case 1:
                    return "ProjectType";
                case 2:
                    return "FileName";
                case 3:
                    return "VerFileName";
                case 4:
                    return "SpecialInstructions";
                case 5:
                    return "CopyTo";
                case 6:
                    return "StartUnCheckedYN";
                case 7:
                    return "Filler";
            }
            return String.Empty;
        }

        /// <summary>
        /// Inverse of tFieldName. The match is case-sensitive, and an unknown name gives -1.
        /// </summary>
        public Int16 tFieldByName(String fieldName)
        {
            switch (fieldName)
            {
                case "GroupID":
                    return 0;
                case "ProjectType":
                    return 1;
                case "FileName":
                    return 2;
                case "VerFileName":
                    return 3;
                case "SpecialInstructions":
                    return 4;
                case "CopyTo":
                    return 5;
                case "StartUnCheckedYN":
                    return 6;
                case "Filler":
                    return 7;
            }
            return -1;
        }

        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based column where each field starts. Each entry is the previous start plus the
            // previous width; for example, VerFileName starts at 6 + 200 = 206. An out-of-range
            // index gives 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 3;
                case 2:
                    return 6;
                case 3:
                    return 206;
                case 4:
                    return 406;
                case 5:
                    return 906;
                case 6:
                    return 1106;
                case 7:
                    return 1107;
            }
            return 0;
        }
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // These widths are used both for padding in the tRecBuffer getter and for slicing in
            // its setter. An out-of-range index gives 0.
            switch (fieldNumber)
            {
                case 0:
                    return 3;
                case 1:
                    return 3;
                case 2:
                    return 200;
                case 3:
                    return 200;
                case 4:
                    return 500;
                case 5:
                    return 200;
                case 6:
                    return 1;
                case 7:
                    return 849;
            }
            return 0;
        }

        public String tGetFieldValue(Int16 fieldNumber)
        {
            // Returns the stored value as set, which may be shorter than the width when
            // AutoTrimFields is true. An out-of-range index gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return GroupID;
                case 1:
                    return ProjectType;
                case 2:
                    return FileName;
                case 3:
                    return VerFileName;
                case 4:
                    return SpecialInstructions;
                case 5:
                    return CopyTo;
                case 6:
                    return StartUnCheckedYN;
                case 7:
                    return Filler;
            }
            return String.Empty;
        }

        //setters

        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            // Routes through the property setters, so the same capping and trim-or-pad rules
            // apply. An out-of-range index is ignored.
            switch (fieldNumber)
            {
                case 0:
                    GroupID = fieldValue;
                    return;
                case 1:
                    ProjectType = fieldValue;
                    return;
                case 2:
                    FileName = fieldValue;
                    return;
                case 3:
                    VerFileName = fieldValue;
                    return;
                case 4:
                    SpecialInstructions = fieldValue;
                    return;
                case 5:
                    CopyTo = fieldValue;
                    return;
                case 6:
                    StartUnCheckedYN = fieldValue;
                    return;
                case 7:
                    Filler = fieldValue;
                    return;
            }
        }

        public void tClearRec()
        {
            // Assigning an empty string leaves each field as spaces of its width, or as an empty
            // string when AutoTrimFields is true.
            for (Int16 i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }

        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by short name only. A same-named type from another
                    // namespace passes this check, but reading this type's tRecBuffer property
                    // from it throws, and the catch below blanks the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Copies through the source's built record, so the clone's values follow
                        // this instance's AutoTrimFields setting, not the source's.
                        tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // A null source, a different type or any failure sets an empty buffer,
                        // which blanks every field.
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
                tRecBuffer = String.Empty;
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Reached only when the value already fits the width. It trims both ends when
        /// AutoTrimFields is set; otherwise it pads on the right to fieldLength.
        /// </summary>
        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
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
        /// Scratch buffer reused by each tRecBuffer read. PrepAddToRecord must run first, or the
        /// new fields are appended to the previous record.
        /// </summary>
        private String _recordToBuild = String.Empty;
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }
        /// <summary>
        /// A positive fieldLength pads the piece first; zero or a negative value appends it
        /// unchanged.
        /// </summary>
        private void AddToRecord(String field, Int16 fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private String _recordToSplit = String.Empty;
        /// <summary>
        /// One-based cursor into _recordToSplit. A value of -1 means the record is used up or a
        /// slice failed, and every later GetField call then returns an empty string.
        /// </summary>
        private Int16 _nextStartField = 0;
        /// <summary>
        /// Must be called before the first GetField of a parse to reset the cursor.
        /// </summary>
        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        private String GetField(Int16 fieldLength)
        {
            String field = String.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Converts the one-based cursor to Substring's zero-based index. If fewer
                        // than fieldLength characters remain, Substring throws and the catch ends
                        // the parse.
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Example: in a 1956-character record, the last field leaves the cursor at
                        // 1957, which is past the end, so the cursor becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive length takes everything left in the record.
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
        /// Pads a short build to smallestLength, and the Substring after PadRight leaves exactly
        /// smallestLength characters. A build that is already at least that long is returned
        /// unchanged, so nothing is truncated.
        /// </summary>
        private String GetRecord(Int16 smallestLength)
        {
            String theRecord = String.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    theRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    theRecord = _recordToBuild.ToString();
                }
            }
            else
            {
                theRecord = _recordToBuild;
            }
            return theRecord;
        }

        #endregion
    }
}
