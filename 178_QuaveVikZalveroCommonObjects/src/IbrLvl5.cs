/*
 * Holds one fixed-width text record of ten string fields laid end to end in 89 characters, and
 * converts between that record text and the individual properties. Each property setter cuts an
 * over-long value to its field width. A shorter value is right-padded to the width, or trimmed of
 * surrounding whitespace when AutoTrimFields is on. Reading tRecBuffer walks the field indexes 0
 * to 9 through tGetFieldValue and tFieldLength, padding and concatenating each value into
 * _recordToBuild. Writing tRecBuffer walks the same indexes, slicing the text with a 1-based
 * cursor in GetField and handing each slice to tSetFieldValue. The index-based switch members must
 * agree on which index means which field, because the buffer code reaches every field only by
 * index.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class IbrLvl5 : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set to true by Dispose(bool) the first time it runs.
        /// </summary>
        private bool _disposed = false;
        #region Counter
        /// <summary>
        /// Minimum length the built record is padded to. 89 is the sum of the ten field widths
        /// (9+12+2+4+1+1+2+4+4+50), so a record built from the properties already measures exactly
        /// this.
        /// </summary>
        private short _fixedRecordLength = 89 + 0;
        /// <summary>
        /// Drives the index loops in tRecBuffer and tClearRec over indexes 0 to 9, so it must equal
        /// the number of cases in each switch member.
        /// </summary>
        private int _fieldCount = 10;
        #endregion

        #region Fields
        #region ORINumber
        private string _oRINumber = string.Empty;
        public string ORINumber
        {
            get { return _oRINumber; }
            set
            {
                // Only values no longer than the width reach GetAutoTrimmedField, so an over-long
                // value is cut but never trimmed, even with AutoTrimFields on. For example, a
                // 12-character value keeps its first 9 characters, spaces included, while "AB"
                // becomes "AB" plus 7 spaces when trimming is off. A null value throws on
                // value.Length.
                if (value.Length > 9)
                    _oRINumber = value.Substring(0, 9);
                else
                    _oRINumber = GetAutoTrimmedField(value, 9);
            }
        }
        #endregion

        #region IncidentNumber
        private string _incidentNumber = string.Empty;
        public string IncidentNumber
        {
            get { return _incidentNumber; }
            set
            {
                if (value.Length > 12)
                    _incidentNumber = value.Substring(0, 12);
                else
                    _incidentNumber = GetAutoTrimmedField(value, 12);
            }
        }
        #endregion

        #region SequenceNumber
        private string _sequenceNumber = string.Empty;
        public string SequenceNumber
        {
            get { return _sequenceNumber; }
            set
            {
                if (value.Length > 2)
                    _sequenceNumber = value.Substring(0, 2);
                else
                    _sequenceNumber = GetAutoTrimmedField(value, 2);
            }
        }
        #endregion

        #region OffenderAge
        private string _offenderAge = string.Empty;
        public string OffenderAge
        {
            get { return _offenderAge; }
            set
            {
                if (value.Length > 4)
                    _offenderAge = value.Substring(0, 4);
                else
                    _offenderAge = GetAutoTrimmedField(value, 4);
            }
        }
        #endregion

        #region OffenderSex
        private string _offenderSex = string.Empty;
        public string OffenderSex
        {
            get { return _offenderSex; }
            set
            {
                if (value.Length > 1)
                    _offenderSex = value.Substring(0, 1);
                else
                    _offenderSex = GetAutoTrimmedField(value, 1);
            }
        }
        #endregion

        #region OffenderRace
        private string _offenderRace = string.Empty;
        public string OffenderRace
        {
            get { return _offenderRace; }
            set
            {
                if (value.Length > 1)
                    _offenderRace = value.Substring(0, 1);
                else
                    _offenderRace = GetAutoTrimmedField(value, 1);
            }
        }
        #endregion

        #region TapeMonth
        private string _tapeMonth = string.Empty;
        public string TapeMonth
        {
            get { return _tapeMonth; }
            set
            {
                if (value.Length > 2)
                    _tapeMonth = value.Substring(0, 2);
                else
                    _tapeMonth = GetAutoTrimmedField(value, 2);
            }
        }
        #endregion

        #region TapeYear
        private string _tapeYear = string.Empty;
        public string TapeYear
        {
            get { return _tapeYear; }
            set
            {
                if (value.Length > 4)
                    _tapeYear = value.Substring(0, 4);
                else
                    _tapeYear = GetAutoTrimmedField(value, 4);
            }
        }
        #endregion

        #region CityIndicator
        private string _cityIndicator = string.Empty;
        public string CityIndicator
        {
            get { return _cityIndicator; }
            set
            {
                if (value.Length > 4)
                    _cityIndicator = value.Substring(0, 4);
                else
                    _cityIndicator = GetAutoTrimmedField(value, 4);
            }
        }
        #endregion

        #region Filler
        private string _filler = string.Empty;
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Widest field: it takes the last 50 characters of the record, offsets 39 to 88.
                if (value.Length > 50)
                    _filler = value.Substring(0, 50);
                else
                    _filler = GetAutoTrimmedField(value, 50);
            }
        }
        #endregion
        #endregion

        #region AutoTrim
        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Assigning tRecBuffer to itself rebuilds the record from the current values and
            // parses it back, so every stored value passes through its setter again under the new
            // setting. Turning trimming on strips the padding from existing values, and turning it
            // off pads them back to their widths.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; } 
        }
        #endregion

        #region tMethods
        public int tFieldCount { get { return _fieldCount; } }

        public short tFixedRecLen { get { return _fixedRecordLength; } }

        public string tRecBuffer
        {
            get
            {
                // Empties _recordToBuild first; otherwise this read would append to the text left
                // from the previous read.
                PrepAddToRecord();
                // Each value is padded to its width here, then passed with length -1 so
                // AddToRecord appends it unchanged. Setters never store more than the width, so
                // each field adds exactly its width.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }
                // GetRecord only pads a shorter result up to 89 characters. Since all ten fields
                // are already padded, the concatenation normally comes back unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Puts the cursor at position 1 of the new text. Fields are then taken strictly in
                // index order, each using the next tFieldLength characters.
                PrepGetField(value);
                // Worked example with 30 input characters: ORINumber takes 1-9, IncidentNumber
                // 10-21, SequenceNumber 22-23, OffenderAge 24-27, OffenderSex 28 and OffenderRace
                // 29. TapeMonth needs 30-31, so Substring throws, and TapeMonth and every later
                // field are set from an empty string. Any text after character 89 is ignored.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }

        /// <summary>
        /// Frees the resources used by the current instance of the <see cref="QuaveVik.Zalvero.Common.Objects.IbrLvl5"/> class.
        /// </summary>
        public void Dispose()
        {
            // Disposal only marks the instance. The field values stay readable afterward.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Frees the resources used by the current instance of the <see cref="QuaveVik.Zalvero.Common.Objects.IbrLvl5"/> class.
        /// </summary>
        /// <param name="disposing">pass true</param>
        private void Dispose(bool disposing)
        {
            // A second call finds the flag already set and does nothing.
            if (!this._disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps a field index to its property name. Any index outside 0 to 9 returns an empty
        /// string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            string theFieldName = string.Empty;
            switch (fieldNumber)
            {
                case 0:
                    theFieldName = "ORINumber";
                    break;
                case 1:
                    theFieldName = "IncidentNumber";
                    break;
                case 2:
                    theFieldName = "SequenceNumber";
                    break;
                case 3:
                    theFieldName = "OffenderAge";
                    break;
                case 4:
                    theFieldName = "OffenderSex";
                    break;
                case 5:
                    theFieldName = "OffenderRace";
                    break;
                case 6:
                    theFieldName = "TapeMonth";
                    break;
                case 7:
                    theFieldName = "TapeYear";
                    break;
                case 8:
                    theFieldName = "CityIndicator";
                    break;
                case 9:
                    theFieldName = "Filler";
                    break;
            }
            return theFieldName;
        }

        /// <summary>
        /// Reverse of tFieldName. The match is case-sensitive, and an unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            short theFieldNumber = -1;
            switch (fieldName)
            {
                case "ORINumber":
                    theFieldNumber = 0;
                    break;
                case "IncidentNumber":
                    theFieldNumber = 1;
                    break;
                case "SequenceNumber":
                    theFieldNumber = 2;
                    break;
                case "OffenderAge":
                    theFieldNumber = 3;
                    break;
                case "OffenderSex":
                    theFieldNumber = 4;
                    break;
                case "OffenderRace":
                    theFieldNumber = 5;
                    break;
                case "TapeMonth":
                    theFieldNumber = 6;
                    break;
                case "TapeYear":
                    theFieldNumber = 7;
                    break;
                case "CityIndicator":
                    theFieldNumber = 8;
                    break;
                case "Filler":
                    theFieldNumber = 9;
                    break;
            }
            return theFieldNumber;
        }

        /// <summary>
        /// Zero-based offsets, each the running sum of the widths before it; for example TapeYear
        /// sits at 31, which is TapeMonth's 29 plus its width of 2. Building and parsing never read
        /// these offsets and walk by length instead, so a width change requires updating these
        /// values by hand. An unknown index returns 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            short theFieldStartPosition = 0;
            switch (fieldNumber)
            {
                case 0:
                    theFieldStartPosition = 0;
                    break;
                case 1:
                    theFieldStartPosition = 9;
                    break;
                case 2:
                    theFieldStartPosition = 21;
                    break;
                case 3:
                    theFieldStartPosition = 23;
                    break;
                case 4:
                    theFieldStartPosition = 27;
                    break;
                case 5:
                    theFieldStartPosition = 28;
                    break;
                case 6:
                    theFieldStartPosition = 29;
                    break;
                case 7:
                    theFieldStartPosition = 31;
                    break;
                case 8:
                    theFieldStartPosition = 35;
                    break;
                case 9:
                    theFieldStartPosition = 39;
                    break;
            }
            return theFieldStartPosition;
        }

        /// <summary>
        /// Serves as the pad width when the record is built and as the slice length when it is
        /// parsed. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            short theFieldLength = 0;
            switch (fieldNumber)
            {
                case 0:
                    theFieldLength = 9;
                    break;
                case 1:
                    theFieldLength = 12;
                    break;
                case 2:
                    theFieldLength = 2;
                    break;
                case 3:
                    theFieldLength = 4;
                    break;
                case 4:
                    theFieldLength = 1;
                    break;
                case 5:
                    theFieldLength = 1;
                    break;
                case 6:
                    theFieldLength = 2;
                    break;
                case 7:
                    theFieldLength = 4;
                    break;
                case 8:
                    theFieldLength = 4;
                    break;
                case 9:
                    theFieldLength = 50;
                    break;
            }
            return theFieldLength;
        }

        /// <summary>
        /// An unknown index returns an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            string theFieldValue = string.Empty;
            switch (fieldNumber)
            {
                case 0:
                    theFieldValue = ORINumber; break;
                case 1:
                    theFieldValue = IncidentNumber; break;
                case 2:
                    theFieldValue = SequenceNumber; break;
                case 3:
                    theFieldValue = OffenderAge; break;
                case 4:
                    theFieldValue = OffenderSex; break;
                case 5:
                    theFieldValue = OffenderRace; break;
                case 6:
                    theFieldValue = TapeMonth; break;
                case 7:
                    theFieldValue = TapeYear; break;
                case 8:
                    theFieldValue = CityIndicator; break;
                case 9:
                    theFieldValue = Filler; break;
            }
            return theFieldValue;
        }

        /// <summary>
        /// Routes through the property setters, so truncation, padding and trimming all apply. An
        /// unknown index is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    ORINumber = fieldValue; break;
                case 1:
                    IncidentNumber = fieldValue; break;
                case 2:
                    SequenceNumber = fieldValue; break;
                case 3:
                    OffenderAge = fieldValue; break;
                case 4:
                    OffenderSex = fieldValue; break;
                case 5:
                    OffenderRace = fieldValue; break;
                case 6:
                    TapeMonth = fieldValue; break;
                case 7:
                    TapeYear = fieldValue; break;
                case 8:
                    CityIndicator = fieldValue; break;
                case 9:
                    Filler = fieldValue; break;
            }
        }

        public void tClearRec()
        {
            // Clearing goes through the setters, so each field becomes spaces to its width, or an
            // empty string when AutoTrimFields is on.
            for (short i = 0; i <= tFieldCount - 1; i++)
                tSetFieldValue(i, string.Empty);
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                // Compares only the short type names, not the namespaces. The source's record text
                // is read by reflection and parsed here, so the copy re-applies this instance's
                // trim setting. A null source or one with a different type name clears every
                // field. Any exception does the same, for example GetValue rejecting a same-named
                // type from another namespace.
                if (sourceRecObj != null && sourceRecObj.GetType().Name == this.GetType().Name)
                    this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region tMethod_Helpers
        /// <summary>
        /// Trim removes leading and trailing whitespace, so " 7 " is stored as "7". Without
        /// trimming, " 7 " is padded with spaces to fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }
        #endregion

        #region tBuffer_Helper
        #region AddToRecord
        /// <summary>
        /// Carries the partly built record from PrepAddToRecord through the AddToRecord calls to
        /// GetRecord.
        /// </summary>
        private string _recordToBuild;
        private void PrepAddToRecord()
        { _recordToBuild = string.Empty; }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece to that width. tRecBuffer always passes -1 after
            // padding the value itself.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }
        #endregion

        #region GetRecord
        private string _recordToSplit;
        /// <summary>
        /// 1-based cursor into _recordToSplit. A value of -1 means the text is used up, and every
        /// later GetField returns an empty string.
        /// </summary>
        private short _nextStartField;
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string retField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Converts the 1-based cursor to Substring's zero-based index.
                        retField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Parsing an 89-character record leaves the cursor at 90 after Filler,
                        // which passes the end and becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A length of zero or less takes all the remaining text.
                        retField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A field running past the end of the text, or a null text, makes Substring throw.
                // The partial field is dropped rather than returned, and the cursor stops all
                // later fields.
                _nextStartField = -1;
                return string.Empty;
            }
            return retField;
        }

        private string GetRecord(short smallestLength)
        {
            string builtRecord = string.Empty;
            // A record longer than smallestLength is returned at full length; this method only
            // pads.
            if (_recordToBuild.Length < smallestLength)
            {
                // PadRight already yields exactly smallestLength characters, so the Substring cuts
                // nothing.
                if (smallestLength > 0)
                    builtRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    builtRecord = _recordToBuild;
            }
            else
            {
                builtRecord = _recordToBuild;
            }
            return builtRecord;
        }
        #endregion
        #endregion
    }
}
