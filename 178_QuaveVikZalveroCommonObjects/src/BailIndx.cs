/*
 * Holds a four-field bail index record and converts it to and from a 78-character fixed-width
 * line, using the same scheme as Bail. The tRecBuffer getter pads each field to its width and
 * joins them in index order through a shared build buffer. The setter slices the text back in that
 * order with a 1-based cursor and passes each slice to the matching property setter. Setters cut
 * values to width, then pad or trim them according to AutoTrimFields, and tClone copies another
 * instance by re-parsing its record text.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The widths 4, 4, 20 and 50 add up to the 78 in _fixedRecordLength. Each offset in
    /// tFieldStartPosition is the sum of the widths before it.
    /// </summary>
    [Serializable]
    public class BailIndx : System.IDisposable, IZalveroCommonObject
    {

        #region Private Fields

        private bool _disposed = false;
        private bool _autoTrimFields = false;
        /// <summary>
        /// Parse state shared by PrepGetField and GetField: the text being split and a 1-based
        /// cursor, set to -1 once reading has ended or failed.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Build buffer reset by PrepAddToRecord, extended by AddToRecord and finished by
        /// GetRecord.
        /// </summary>
        private string _recordToBuild;
        private short _fixedRecordLength = 78;
        //number of fields in the record
        private int _fieldCount = 4;
        private string _bailIndexID = string.Empty;
        private string _bailRecordIndexID = string.Empty;
        private string _caseNumberIndex = string.Empty;
        private string _filler = string.Empty;

        #endregion

        #region Public Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is set before the round trip so the re-parse uses the new mode.
                _autoTrimFields = value;
                // Rebuilding and re-splitting the record runs every field through its setter
                // again, trimming or re-padding the values already stored.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                // Clears the previous build, which the instance field would otherwise keep.
                this.PrepAddToRecord();
                for (short counter = 0; counter <= this.tFieldCount - 1; counter++)
                {
                    // None of the four names is VarPortion, so each value is padded to its width
                    // before it is appended.
                    if (tFieldName(counter) != "VarPortion")
                        this.AddToRecord(tGetFieldValue(counter).PadRight(tFieldLength(counter)), -1);
                    else if (tFieldName(counter) == "VarPortion")
                        this.AddToRecord(tGetFieldValue(counter), -1);
                }
                // Four full-width fields give exactly 78 characters; GetRecord pads only a shorter
                // build and never cuts a longer one.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Restarts reading at the first character of the new text.
                this.PrepGetField(value);
                for (short counter = 0; counter <= this.tFieldCount - 1; counter++)
                {
                    // For a 30-character record, fields 0 to 2 fill positions 0 to 27, but Filler
                    // needs positions 28 to 77, so that read fails. Filler then comes out empty,
                    // and characters 28 and 29 are dropped.
                    if (tFieldName(counter) != "VarPortion")
                        this.tSetFieldValue(counter, this.GetField(tFieldLength(counter)));
                    else if (tFieldName(counter) == "VarPortion")
                        this.tSetFieldValue(counter, this.GetField(-1));
                }
            }
        }
        //Property: BailIndexID
        public string BailIndexID
        {
            get { return _bailIndexID; }
            set
            {
                // Longer values are cut to 4 characters without trimming; shorter ones go through
                // GetAutoTrimmedField. A null value throws on value.Length.
                if (value.Length > 4)
                    _bailIndexID = value.Substring(0, 4);
                else
                    _bailIndexID = GetAutoTrimmedField(value, 4);
            }
        }
        //Property: BailRecordIndexID
        public string BailRecordIndexID
        {
            get { return _bailRecordIndexID; }
            set
            {
                if (value.Length > 4)
                    _bailRecordIndexID = value.Substring(0, 4);
                else
                    _bailRecordIndexID = GetAutoTrimmedField(value, 4);
            }
        }
        //Property: CaseNumberIndex
        public string CaseNumberIndex
        {
            get { return _caseNumberIndex; }
            set
            {
                if (value.Length > 20)
                    _caseNumberIndex = value.Substring(0, 20);
                else
                    _caseNumberIndex = GetAutoTrimmedField(value, 20);
            }
        }
        //Property: Filler
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Last field, at offset 28; 28 + 50 gives the 78-character record length.
                if (value.Length > 50)
                    _filler = value.Substring(0, 50);
                else
                    _filler = GetAutoTrimmedField(value, 50);
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Fields start empty, so a fresh instance builds a record of 78 spaces.
        /// </summary>
        public BailIndx() { }

        #endregion

        #region Dispose

        public void Dispose()
        {
            // Only marks the instance disposed and asks the runtime to skip finalization.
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

        #region Public Interface

        #region Field Methods

        public string tFieldName(short fieldNumber)
        {
            // Index order here fixes the order of fields in the record; an index outside 0 to 3
            // gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "BailIndexID";
                case 1:
                    return "BailRecordIndexID";
                case 2:
                    return "CaseNumberIndex";
                case 3:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            // Names must match exactly, including case; an unknown name gives -1.
            switch (fieldName)
            {
                case "BailIndexID":
                    return 0;
                case "BailRecordIndexID":
                    return 1;
                case "CaseNumberIndex":
                    return 2;
                case "Filler":
                    return 3;
                default:
                    return -1;
            }
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            // CaseNumberIndex starts at 8 after two 4-character fields, and Filler at 28 = 8 + 20;
            // an unknown index returns 0, like field 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 8;
                case 3:
                    return 28;
                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            // An unknown index returns 0.
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 4;
                case 2:
                    return 20;
                case 3:
                    return 50;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.BailIndexID;
                case 1:
                    return this.BailRecordIndexID;
                case 2:
                    return this.CaseNumberIndex;
                case 3:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Goes through the property setters so width and trim rules apply; unknown indexes are
            // ignored.
            switch (fieldNumber)
            {
                case 0:
                    this.BailIndexID = fieldValue;
                    break;
                case 1:
                    this.BailRecordIndexID = fieldValue;
                    break;
                case 2:
                    this.CaseNumberIndex = fieldValue;
                    break;
                case 3:
                    this.Filler = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // Empty strings become space-filled values of full width unless trimming is on.
            for (short counter = 0; counter <= tFieldCount - 1; counter++)
                this.tSetFieldValue(counter, string.Empty);
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only simple type names are compared; a failed reflection read falls to the
                    // catch, which clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Re-parsing the source's text applies this instance's AutoTrimFields mode
                        // to the copied values.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                        this.tRecBuffer = string.Empty;
                }
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                // An empty record makes the first read fail, so every field ends up empty.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Only reached for values no longer than the width: trimmed when the flag is on,
            // otherwise right-padded with spaces.
            if (_autoTrimFields)
                return fieldValue.Trim();

            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer passes -1, so pieces it has already padded are appended unchanged.
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based, hence the -1 in each Substring in GetField.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string retVal = string.Empty;
            try
            {
                // Once the cursor is -1, every remaining read returns an empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when the remaining text is shorter than fieldLength or is null;
                        // the catch returns an empty field and closes the cursor.
                        retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // After all 78 characters the cursor is 79, past the end, so it is closed
                        // at -1.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        retVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return retVal;
        }

        private string GetRecord(short smallestLength)
        {
            string retVal = string.Empty;

            // Pads a short build up to smallestLength; an equal or longer build is returned
            // unchanged.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    retVal = _recordToBuild;
            }
            else
            {
                retVal = _recordToBuild;
            }

            return retVal;
        }

        #endregion
    }
}
