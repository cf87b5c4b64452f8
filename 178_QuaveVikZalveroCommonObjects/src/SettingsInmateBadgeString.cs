/*
 * Holds a three-field record and converts it to and from one fixed-width string of 101 characters:
 * a 1-character PrintClassYN followed by two 50-character comments. Reading tRecBuffer pads each
 * field to its width and joins the fields in order through PrepAddToRecord, AddToRecord and
 * GetRecord. Assigning tRecBuffer moves a 1-based cursor through the input with PrepGetField and
 * GetField, passing each slice to a property setter. Setters cut values to the width and pad or
 * trim them according to AutoTrimFields, and changing that flag re-parses the current record.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class SettingsInmateBadgeString : IDisposable, IZalveroCommonObject
    {
        //--------------------------------------------------------------------
        #region Instance Members

        private const short _fixedRecordLength = 101;
        /// <summary>
        /// The index switches below cover fields 0–2, and the loops in tRecBuffer and tClearRec run
        /// from 0 through this count minus one. _fixedRecordLength is 1 + 50 + 50 = 101.
        /// </summary>
        private const int _fieldCount = 3;

        private bool _disposed;
        /// <summary>
        /// When true, setters store values trimmed at both ends; when false, they store values
        /// right-padded to the full field width.
        /// </summary>
        private bool _autoTrimFields;

        private string _printClassYN = String.Empty;
        private string _comment1 = String.Empty;
        private string _comment2 = String.Empty;

        /// <summary>
        /// Parsing state shared by PrepGetField and GetField: the record being split and the
        /// 1-based position where the next field starts, with -1 meaning the input is used up.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;

        /// <summary>
        /// Accumulator that PrepAddToRecord empties, AddToRecord appends to and GetRecord reads, so
        /// each read of tRecBuffer rebuilds it from scratch.
        /// </summary>
        private string _recordToBuild;

        #endregion

        //--------------------------------------------------------------------
        #region Constructors and Destructors

        public SettingsInmateBadgeString()
        {
        }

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

        #endregion

        //--------------------------------------------------------------------
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether to automatically trim fields.
        /// </summary>
        /// <value><c>true</c> to automatically trim fields; otherwise, <c>false</c>.</value>
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }

            set
            {
                this._autoTrimFields = value;
                // The flag is stored before this round trip so that all three setters run again
                // under the new setting. Example: Comment1 holds "Hi" with the flag true;
                // switching to false pads it to 50 characters.
                this.tRecBuffer = this.tRecBuffer;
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

        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short fieldNum = 0; fieldNum <= (this.tFieldCount - 1); fieldNum++)
                {
                    if (this.tFieldName(fieldNum) != "VarPortion")
                    {
                        // Stored values are never longer than their widths, so padding gives
                        // slices of 1, 50 and 50 characters and a joined record of 101.
                        AddToRecord(this.tGetFieldValue(fieldNum).PadRight(this.tFieldLength(fieldNum)), -1);
                    }
                    else if (this.tFieldName(fieldNum) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(fieldNum), -1);
                    }
                }

                return GetRecord(this.tFixedRecLen);
            }

            set
            {
                // A 51-character input fills PrintClassYN and Comment1, and Comment2 gets an empty
                // string. With 60 characters, Substring(51, 50) fails, so the nine characters
                // after Comment1 are dropped.
                PrepGetField(value);
                for (short fieldNum = 0; fieldNum <= (this.tFieldCount - 1); fieldNum++)
                {
                    if (this.tFieldName(fieldNum) != "VarPortion")
                    {
                        this.tSetFieldValue(fieldNum, GetField(this.tFieldLength(fieldNum)));
                    }
                    else if (this.tFieldName(fieldNum) == "VarPortion")
                    {
                        this.tSetFieldValue(fieldNum, GetField(-1));
                    }
                }
            }
        }

        public string PrintClassYN
        {
            get
            {
                return this._printClassYN;
            }

            set
            {
                // "Yes" is stored as "Y", without trimming. An empty value becomes a single space
                // unless AutoTrimFields is true, and a null value throws at the Length check.
                if (value.Length > 1)
                {
                    this._printClassYN = value.Substring(0, 1);
                }
                else
                {
                    this._printClassYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Comment1
        {
            get
            {
                return this._comment1;
            }

            set
            {
                // Longer values keep their first 50 characters untrimmed; shorter ones are padded
                // to 50 or trimmed according to AutoTrimFields.
                if (value.Length > 50)
                {
                    this._comment1 = value.Substring(0, 50);
                }
                else
                {
                    this._comment1 = this.GetAutoTrimmedField(value, 50);
                }
            }
        }

        public string Comment2
        {
            get
            {
                return this._comment2;
            }

            set
            {
                // Same rule as Comment1, at offset 51 in the record.
                if (value.Length > 50)
                {
                    this._comment2 = value.Substring(0, 50);
                }
                else
                {
                    this._comment2 = this.GetAutoTrimmedField(value, 50);
                }
            }
        }

        #endregion

        //--------------------------------------------------------------------
        #region Methods

        public string tFieldName(short fieldNumber)
        {
            string retVal;

            // Numbers outside 0–2 give an empty name; tFieldLength and tFieldStartPosition then
            // return 0, and tSetFieldValue does nothing.
            switch (fieldNumber)
            {
                case 0:
                    retVal = "PrintClassYN";
                    break;
                case 1:
                    retVal = "Comment1";
                    break;
                case 2:
                    retVal = "Comment2";
                    break;
                default:
                    retVal = String.Empty;
                    break;
            }

            return retVal;
        }

        public short tFieldByName(string fieldName)
        {
            short retVal;

            // Matching is case-sensitive, and any other name, including null, returns -1.
            switch (fieldName)
            {
                case "PrintClassYN":
                    retVal = 0;
                    break;
                case "Comment1":
                    retVal = 1;
                    break;
                case "Comment2":
                    retVal = 2;
                    break;
                default:
                    retVal = -1;
                    break;
            }

            return retVal;
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            short retVal;

            // Zero-based offsets equal to the running sum of earlier widths: 0, 0 + 1, and 1 + 50.
            // tRecBuffer steps through tFieldLength instead of reading these.
            switch (fieldNumber)
            {
                case 0:
                    retVal = 0;
                    break;
                case 1:
                    retVal = 1;
                    break;
                case 2:
                    retVal = 51;
                    break;
                default:
                    retVal = 0;
                    break;
            }

            return retVal;
        }

        public short tFieldLength(short fieldNumber)
        {
            short retVal;

            // Each width must equal the cap in the matching setter, and the three must add up to
            // 101.
            switch (fieldNumber)
            {
                case 0:
                    retVal = 1;
                    break;
                case 1:
                    retVal = 50;
                    break;
                case 2:
                    retVal = 50;
                    break;
                default:
                    retVal = 0;
                    break;
            }

            return retVal;
        }

        public string tGetFieldValue(short fieldNumber)
        {
            string retVal;

            switch (fieldNumber)
            {
                case 0:
                    retVal = this.PrintClassYN;
                    break;
                case 1:
                    retVal = this.Comment1;
                    break;
                case 2:
                    retVal = this.Comment2;
                    break;
                default:
                    retVal = String.Empty;
                    break;
            }

            return retVal;
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Values pass through the property setters, so they are cut, padded or trimmed as in a
            // direct assignment.
            switch (fieldNumber)
            {
                case 0:
                    this.PrintClassYN = fieldValue;
                    break;
                case 1:
                    this.Comment1 = fieldValue;
                    break;
                case 2:
                    this.Comment2 = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // After clearing, each field holds spaces for its full width, or an empty string when
            // AutoTrimFields is true.
            for (short fieldNum = 0; fieldNum <= (this.tFieldCount - 1); fieldNum++)
            {
                this.tSetFieldValue(fieldNum, String.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    // Types are compared by simple name only. The copied buffer is parsed under
                    // this instance's AutoTrimFields.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // A null source, a type with a different name, or any exception from the
                // reflective read all reset every field by parsing an empty string.
                this.tRecBuffer = String.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields == true)
            {
                // Only values within the width arrive here. Trim also removes leading spaces,
                // while PadRight fills shorter values up to the width.
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            this._recordToBuild = String.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer passes -1 because its values are already padded, so they are appended
            // unchanged.
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor is 1-based, which is why GetField subtracts 1 before each Substring.
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string currField = String.Empty;

            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // For a 101-character record, the cursor moves from 1 to 2 after
                        // PrintClassYN and to 52 after Comment1. After Comment2 it moves to 102,
                        // past the end.
                        currField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        currField = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Running past the end or a null record lands here. Any partial characters are
                // discarded, and later fields get empty strings.
                this._nextStartField = -1;
                return String.Empty;
            }

            return currField;
        }

        private string GetRecord(short smallestLength)
        {
            string retVal = String.Empty;

            if ((this._recordToBuild.Length < smallestLength))
            {
                if (smallestLength > 0)
                {
                    // Only records shorter than smallestLength are padded; longer ones are
                    // returned uncut.
                    retVal = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = this._recordToBuild;
                }
            }
            else
            {
                retVal = this._recordToBuild;
            }

            return retVal;
        }

        #endregion
    }
}
