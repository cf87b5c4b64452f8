/*
 * Holds a two-field record and converts it to and from one fixed-width string of 205 characters: a
 * 3-character GangAssessmentThreshold followed by a 202-character Filler. Reading tRecBuffer pads
 * each field to its width and joins the fields in order through PrepAddToRecord, AddToRecord and
 * GetRecord. Assigning tRecBuffer moves a 1-based cursor through the input with PrepGetField and
 * GetField, then passes each slice to a property setter. Those setters cut each value to its width
 * and then pad or trim it according to AutoTrimFields, so changing that flag re-parses the current
 * record. The index-based t-methods let callers reach fields by number or name.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class SettingsGangString : IDisposable, IZalveroCommonObject
    {
        //--------------------------------------------------------------------
        #region Instance Members

        private const short _fixedRecordLength = 205;
        /// <summary>
        /// The index switches below cover fields 0 and 1, and the loops in tRecBuffer and tClearRec
        /// run from 0 through this count minus one. _fixedRecordLength is the sum of the widths: 3
        /// + 202 = 205.
        /// </summary>
        private const int _fieldCount = 2;

        private bool _disposed;
        /// <summary>
        /// When true, setters store values trimmed at both ends; when false, they store values
        /// right-padded to the full field width.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Backing fields start empty and are afterwards assigned only in their setters, so a
        /// stored value is never longer than its field width.
        /// </summary>
        private string _gangAssessmentThreshold = String.Empty;
        private string _filler = String.Empty;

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

        public SettingsGangString()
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
                // The flag is stored first so that this round trip runs every setter again under
                // the new setting. Example: Filler holds "x" with the flag true; switching to
                // false makes the getter pad it to 202 characters, and the setter keeps "x" plus
                // 201 spaces.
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
                        // Each stored value is already no longer than its width, so padding to
                        // tFieldLength makes every slice exactly that wide and the joined record
                        // 205 characters long.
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
                // Short or null input does not throw here, because GetField catches the failure
                // and returns empty strings. With a 100-character input the threshold gets
                // characters 0–2, Substring(3, 202) fails, and Filler is set from an empty string,
                // so the other 97 characters are dropped.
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

        public string GangAssessmentThreshold
        {
            get
            {
                return this._gangAssessmentThreshold;
            }

            set
            {
                // Longer values are cut to their first 3 characters without trimming, even when
                // AutoTrimFields is true, so " 12345" becomes " 12". A null value throws at the
                // Length check.
                if (value.Length > 3)
                {
                    this._gangAssessmentThreshold = value.Substring(0, 3);
                }
                else
                {
                    this._gangAssessmentThreshold = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string Filler
        {
            get
            {
                return this._filler;
            }

            set
            {
                // Same rule with width 202: longer input keeps its first 202 characters, and
                // shorter input is padded or trimmed by GetAutoTrimmedField.
                if (value.Length > 202)
                {
                    this._filler = value.Substring(0, 202);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 202);
                }
            }
        }

        #endregion

        //--------------------------------------------------------------------
        #region Methods

        public string tFieldName(short fieldNumber)
        {
            string retVal;

            // An unknown number gives an empty name. The other index lookups fall back in the same
            // way: lengths and offsets become 0, values become empty, and tSetFieldValue does
            // nothing.
            switch (fieldNumber)
            {
                case 0:
                    retVal = "GangAssessmentThreshold";
                    break;
                case 1:
                    retVal = "Filler";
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
                case "GangAssessmentThreshold":
                    retVal = 0;
                    break;
                case "Filler":
                    retVal = 1;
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

            // Zero-based offsets equal to the running sum of the earlier widths (0, then 3).
            // tRecBuffer does not read them; it gets positions by stepping through tFieldLength in
            // order.
            switch (fieldNumber)
            {
                case 0:
                    retVal = 0;
                    break;
                case 1:
                    retVal = 3;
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

            switch (fieldNumber)
            {
                case 0:
                    retVal = 3;
                    break;
                case 1:
                    retVal = 202;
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
                    retVal = this.GangAssessmentThreshold;
                    break;
                case 1:
                    retVal = this.Filler;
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
                    this.GangAssessmentThreshold = fieldValue;
                    break;
                case 1:
                    this.Filler = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            for (short fieldNum = 0; fieldNum <= (this.tFieldCount - 1); fieldNum++)
            {
                // After clearing, each field holds spaces for its full width, or an empty string
                // when AutoTrimFields is true.
                this.tSetFieldValue(fieldNum, String.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    // Types are compared by simple name only. The source's buffer is parsed under
                    // this instance's AutoTrimFields, not the source's.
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
                // reflective read all reset this record by parsing an empty string.
                this.tRecBuffer = String.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Only values within the width arrive here. Trim also removes leading spaces, while
            // PadRight fills shorter values up to the width.
            if (this._autoTrimFields == true)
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
                        // For a 205-character record, GetField(3) takes characters 0–2 and moves
                        // the cursor to 4. GetField(202) takes characters 3–204 and moves it to
                        // 206, past the end.
                        currField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the record in one piece.
                        currField = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Running past the end or a null record lands here. Any partial characters are
                // discarded, and every later call in the same parse also returns empty.
                this._nextStartField = -1;
                return String.Empty;
            }

            return currField;
        }

        private string GetRecord(short smallestLength)
        {
            string retVal = String.Empty;

            // Only records shorter than smallestLength are padded to it; longer ones are returned
            // uncut. Since the widths add up to 205, the record built here already has that
            // length.
            if ((this._recordToBuild.Length < smallestLength))
            {
                if (smallestLength > 0)
                {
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
