/*
 * Holds one 68-character fixed-width record of five text fields and converts between that record
 * string and separate properties. A field index from 0 to 4 keys the name, width, offset, getter
 * and setter lookups, and tRecBuffer walks those indices in order both to build a record and to
 * split one. Building pads each field to its width. Splitting reads each width in turn from a
 * 1-based cursor and passes the slice to the property setter, which cuts long values and trims or
 * pads short ones according to AutoTrimFields. No field here is named VarPortion, so characters
 * past position 68 are ignored when parsing.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    [Serializable]
    public class ImportExportString : IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// Set by Dispose and read by nothing else.
        /// </summary>
        private bool _disposed;

        private bool _autoTrimFields;
        public bool AutoTrimFields
        {
            get
            {
                return (_autoTrimFields);
            }
            set
            {
                _autoTrimFields = value;
                // Rebuilds the record and parses it back so every field is stored again under the
                // new mode. For example, WatchFolder "in", padded to 50 characters, becomes "in"
                // once trimming is turned on.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Sum of the widths 8+8+1+1+50 = 68; a built record is padded to at least this length.
        /// </summary>
        private short _fixedRecordLength = 68;

        /// <summary>
        /// Both tRecBuffer loops and tClearRec visit indices 0 to 4, which must match the switch
        /// cases below.
        /// </summary>
        private int _fieldCount = 5;
        public int tFieldCount
        {
            get
            {
                return (_fieldCount);
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return (_fixedRecordLength);
            }
        }

        public string tRecBuffer
        {
            get
            {
                string entireRecord = String.Empty;
                short fieldNumber;
                PrepAddToRecord();
                for (fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != ("VarPortion"))
                    {
                        // Since the setters cut longer values, each padded field has exactly its
                        // width and the record is 68 characters, with StartTime in characters 1 to
                        // 8 and WatchFolder in 19 to 68.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == ("VarPortion"))
                    {
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }
                return (GetRecord(tFixedRecLen));
            }

            set
            {
                short fieldNumber;
                // Rewinds the cursor, because each field is read where the previous one stopped.
                PrepGetField(value);
                for (fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != ("VarPortion"))
                    {
                        // A 20-character input fills the first four fields (8+8+1+1 = 18
                        // characters); WatchFolder's 50-character read then runs past the end, and
                        // WatchFolder receives an empty string.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == ("VarPortion"))
                    {
                        tSetFieldValue(fieldNumber, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Input being parsed by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based read position; -1 once the input is used up or a read failed.
        /// </summary>
        private short _nextStartField;
        private string _startTime = string.Empty;
        public string StartTime
        {
            get
            {
                return (_startTime);
            }
            set
            {
                // Over 8 characters the value is cut to 8 without trimming; shorter values go
                // through GetAutoTrimmedField. A null value throws when Length is read.
                if (value.Length > 8)
                {
                    _startTime = value.Substring(0, 8);
                }
                else
                {
                    _startTime = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _endTime = string.Empty;
        public string EndTime
        {
            get
            {
                return (_endTime);
            }
            set
            {
                if (value.Length > 8)
                {
                    _endTime = value.Substring(0, 8);
                }
                else
                {
                    _endTime = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _logMessagesYN = string.Empty;
        public string LogMessagesYN
        {
            get
            {
                return (_logMessagesYN);
            }
            set
            {
                // Only the first character is kept, and any character is accepted. An empty string
                // becomes one space when trimming is off, or stays empty when it is on.
                if (value.Length > 1)
                {
                    _logMessagesYN = value.Substring(0, 1);
                }
                else
                {
                    _logMessagesYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _includeSubFoldersYN = string.Empty;
        public string IncludeSubFoldersYN
        {
            get
            {
                return (_includeSubFoldersYN);
            }
            set
            {
                // Same one-character rule as LogMessagesYN.
                if (value.Length > 1)
                {
                    _includeSubFoldersYN = value.Substring(0, 1);
                }
                else
                {
                    _includeSubFoldersYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _watchFolder = string.Empty;
        public string WatchFolder
        {
            get
            {
                return (_watchFolder);
            }
            set
            {
                // Text beyond 50 characters is dropped from both the property and any record built
                // from it.
                if (value.Length > 50)
                {
                    _watchFolder = value.Substring(0, 50);
                }
                else
                {
                    _watchFolder = GetAutoTrimmedField(value, 50);
                }
            }
        }

        /// <summary>
        /// Built by AddToRecord during a tRecBuffer read.
        /// </summary>
        private string _recordToBuild;

        public ImportExportString()
        {
            // do nothing...for now
        }

        /// <summary>
        /// Only marks the object as disposed; later calls still work.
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
            }
            this._disposed = true;
        }

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                return ("StartTime");
                case 1:
                return ("EndTime");
                case 2:
                return ("LogMessagesYN");
                case 3:
                return ("IncludeSubFoldersYN");
                case 4:
                return ("WatchFolder");
                default:
                // Indices other than 0 to 4 give an empty string.
                return (String.Empty);
            }
        }

        /// <summary>
        /// Names are matched case-sensitively; unknown names give -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case ("StartTime"):
                return (0);
                case ("EndTime"):
                return (1);
                case ("LogMessagesYN"):
                return (2);
                case ("IncludeSubFoldersYN"):
                return (3);
                case ("WatchFolder"):
                return (4);
                default:
                return (-1);
            }
        }

        /// <summary>
        /// Offsets are cumulative widths, e.g. WatchFolder at 8+8+1+1 = 18. tRecBuffer places
        /// fields by width alone, so keep these in step with tFieldLength.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                return (0);
                case 1:
                return (8);
                case 2:
                return (16);
                case 3:
                return (17);
                case 4:
                return (18);
                default:
                return (0);
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                return (8);
                case 1:
                return (8);
                case 2:
                return (1);
                case 3:
                return (1);
                case 4:
                return (50);
                default:
                // Unknown indices give 0.
                return (0);
            }
        }

        /// <summary>
        /// Returns the stored value, padded or trimmed as it was when set.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                return (StartTime);
                case 1:
                return (EndTime);
                case 2:
                return (LogMessagesYN);
                case 3:
                return (IncludeSubFoldersYN);
                case 4:
                return (WatchFolder);
                default:
                return (String.Empty);
            }
        }

        /// <summary>
        /// Valid indices go through the property setters so the width and trim rules apply; other
        /// indices are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                StartTime = fieldValue;
                break;
                case 1:
                EndTime = fieldValue;
                break;
                case 2:
                LogMessagesYN = fieldValue;
                break;
                case 3:
                IncludeSubFoldersYN = fieldValue;
                break;
                case 4:
                WatchFolder = fieldValue;
                break;
            }
        }

        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; ++i)
            {
                // Each setter receives an empty string, so fields become blanks of their width
                // with trimming off, or empty strings with trimming on.
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record through its serialized string, so the values are re-stored under
        /// this object's AutoTrimFields.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares short type names only; a different type with the same short name
                    // makes GetValue throw, and the catch clears this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        tRecBuffer = String.Empty;
                }
                else
                {
                    // A null source clears all five fields.
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // Any failure while copying leaves every field cleared.
                tRecBuffer = String.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trimming removes surrounding whitespace; otherwise the value is right-padded with
            // spaces to the width.
            return (_autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength));
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// tRecBuffer passes -1 after padding the value itself, so the piece is appended as given.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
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
            // Must be called before the first GetField of a parse.
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and advances the cursor by its length; once the cursor is -1, it
        /// returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnString = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // With a 68-character input the cursor reaches 69 after WatchFolder and is
                        // set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // An input that ends inside a field, or a null input, makes the read fail; the
                // cursor is marked spent so later fields come back empty.
                _nextStartField = -1;
                return (String.Empty);
            }
            return (returnString);
        }

        /// <summary>
        /// Pads the built string with spaces up to smallestLength and never shortens it.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string s = String.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    s = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    s = _recordToBuild;
                }
            }
            else
            {
                s = _recordToBuild;
            }
            return (s);
        }
    }
}
