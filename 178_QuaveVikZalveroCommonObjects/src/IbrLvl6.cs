/*
 * Holds one fixed-width text record of nineteen string fields laid end to end in 118 characters,
 * and converts between that record text and the individual properties. Each property setter cuts
 * an over-long value to its field width. A shorter value is right-padded to the width, or trimmed
 * of surrounding whitespace when AutoTrimFields is on. Reading tRecBuffer walks the field indexes
 * 0 to 18, padding each value to its tFieldLength and concatenating it into _recordToBuild.
 * Writing tRecBuffer walks the same indexes, cutting consecutive slices from the text with the
 * cursor in GetField and storing each through tSetFieldValue. The index-based switch members must
 * give each index the same field, name, width and offset, because the buffer code reaches every
 * field only by index.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class IbrLvl6 : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set to true by Dispose(bool) the first time it runs.
        /// </summary>
        private bool _disposed = false;

        #region Counter
        /// <summary>
        /// Minimum length of a built record. 118 is the sum of the nineteen widths:
        /// 9+12+2+12+8+1+1+3+4+1+1+1+1+1+1+2+4+4+50.
        /// </summary>
        private short _fixedRecordLength = 118 + 0;
        /// <summary>
        /// Number of indexes, 0 to 18, that tRecBuffer and tClearRec loop over. It has to match the
        /// cases in every switch member below.
        /// </summary>
        private int _fieldCount = 19;
        #endregion

        #region Fields
        #region ORINumber
        private string _oRINumber = string.Empty;
        public string ORINumber
        {
            get { return _oRINumber; }
            set
            {
                // Values longer than 9 are cut without trimming, whatever AutoTrimFields says. A
                // shorter value goes through GetAutoTrimmedField. A null value throws on
                // value.Length; the same holds for every setter in this class.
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

        #region ArrestNumber
        private string _arrestNumber = string.Empty;
        public string ArrestNumber
        {
            get { return _arrestNumber; }
            set
            {
                // 12 characters, the same width as IncidentNumber, at offsets 23 to 34.
                if (value.Length > 12)
                    _arrestNumber = value.Substring(0, 12);
                else
                    _arrestNumber = GetAutoTrimmedField(value, 12);
            }
        }
        #endregion

        #region ArrestDate
        private string _arrestDate = string.Empty;
        public string ArrestDate
        {
            get { return _arrestDate; }
            set
            {
                // 8 characters at offsets 35 to 42. The width is the only check; the content is
                // not examined.
                if (value.Length > 8)
                    _arrestDate = value.Substring(0, 8);
                else
                    _arrestDate = GetAutoTrimmedField(value, 8);
            }
        }
        #endregion

        #region ArrestType
        private string _arrestType = string.Empty;
        public string ArrestType
        {
            get { return _arrestType; }
            set
            {
                if (value.Length > 1)
                    _arrestType = value.Substring(0, 1);
                else
                    _arrestType = GetAutoTrimmedField(value, 1);
            }
        }
        #endregion

        #region MultipleArresteeSegInd
        private string _multipleArresteeSegInd = string.Empty;
        public string MultipleArresteeSegInd
        {
            get { return _multipleArresteeSegInd; }
            set
            {
                if (value.Length > 1)
                    _multipleArresteeSegInd = value.Substring(0, 1);
                else
                    _multipleArresteeSegInd = GetAutoTrimmedField(value, 1);
            }
        }
        #endregion

        #region UCRArrestOffenseCode
        private string _uCRArrestOffenseCode = string.Empty;
        public string UCRArrestOffenseCode
        {
            get { return _uCRArrestOffenseCode; }
            set
            {
                // Three characters; for example "12345" is stored as "123".
                if (value.Length > 3)
                    _uCRArrestOffenseCode = value.Substring(0, 3);
                else
                    _uCRArrestOffenseCode = GetAutoTrimmedField(value, 3);
            }
        }
        #endregion

        #region ArresteeAge
        private string _arresteeAge = string.Empty;
        public string ArresteeAge
        {
            get { return _arresteeAge; }
            set
            {
                // 4 characters at offsets 48 to 51.
                if (value.Length > 4)
                    _arresteeAge = value.Substring(0, 4);
                else
                    _arresteeAge = GetAutoTrimmedField(value, 4);
            }
        }
        #endregion

        #region ArresteeSex
        private string _arresteeSex = string.Empty;
        public string ArresteeSex
        {
            get { return _arresteeSex; }
            set
            {
                if (value.Length > 1)
                    _arresteeSex = value.Substring(0, 1);
                else
                    _arresteeSex = GetAutoTrimmedField(value, 1);
            }
        }
        #endregion

        #region ArresteeRace
        private string _arresteeRace = string.Empty;
        public string ArresteeRace
        {
            get { return _arresteeRace; }
            set
            {
                if (value.Length > 1)
                    _arresteeRace = value.Substring(0, 1);
                else
                    _arresteeRace = GetAutoTrimmedField(value, 1);
            }
        }
        #endregion

        #region ArresteeEthnicity
        private string _arresteeEthnicity = string.Empty;
        public string ArresteeEthnicity
        {
            get { return _arresteeEthnicity; }
            set
            {
                if (value.Length > 1)
                    _arresteeEthnicity = value.Substring(0, 1);
                else
                    _arresteeEthnicity = GetAutoTrimmedField(value, 1);
            }
        }
        #endregion

        #region ArresteeResidency
        private string _arresteeResidency = string.Empty;
        public string ArresteeResidency
        {
            get { return _arresteeResidency; }
            set
            {
                if (value.Length > 1)
                    _arresteeResidency = value.Substring(0, 1);
                else
                    _arresteeResidency = GetAutoTrimmedField(value, 1);
            }
        }
        #endregion

        #region DispositionArresteeUnder18
        private string _dispositionArresteeUnder18 = string.Empty;
        public string DispositionArresteeUnder18
        {
            get { return _dispositionArresteeUnder18; }
            set
            {
                // One of the six consecutive one-character fields at offsets 52 to 57; each one
                // keeps only the first character of a longer value.
                if (value.Length > 1)
                    _dispositionArresteeUnder18 = value.Substring(0, 1);
                else
                    _dispositionArresteeUnder18 = GetAutoTrimmedField(value, 1);
            }
        }
        #endregion

        #region ClearanceIndicator
        private string _clearanceIndicator = string.Empty;
        public string ClearanceIndicator
        {
            get { return _clearanceIndicator; }
            set
            {
                if (value.Length > 1)
                    _clearanceIndicator = value.Substring(0, 1);
                else
                    _clearanceIndicator = GetAutoTrimmedField(value, 1);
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
                // The last 50 characters of the record, offsets 68 to 117.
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
            // Assigning tRecBuffer to itself builds the record from the current values and parses
            // it straight back, so every field passes through its setter under the new setting.
            // For example, with trimming off, ArrestNumber "A1" is stored as "A1" plus 10 spaces.
            // Turning trimming on re-stores it as "A1", and turning it off pads it back.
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
                // Empties the build buffer so this read does not append to text from an earlier
                // read.
                PrepAddToRecord();
                // Every value is padded to its width here, and -1 tells AddToRecord to append it
                // as is. Because setters cap each value at its width, each field contributes
                // exactly its width.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }
                // The nineteen padded fields already total 118 characters, so GetRecord normally
                // returns the text unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character of the given text. Each field then
                // takes the next tFieldLength characters, in index order.
                PrepGetField(value);
                // Worked example with 50 input characters: the fields through UCRArrestOffenseCode
                // (characters 46-48) are filled. ArresteeAge needs 49-52, so Substring throws, and
                // ArresteeAge and every later field get an empty string, which the setters turn
                // into spaces or empty text. Characters past 118 are ignored.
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
        /// Frees the resources used by the current instance of the <see cref="QuaveVik.Zalvero.Common.Objects.IbrLvl6"/> class.
        /// </summary>
        public void Dispose()
        {
            // Only marks the instance; the field values stay readable afterward.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Frees the resources used by the current instance of the <see cref="QuaveVik.Zalvero.Common.Objects.IbrLvl6"/> class.
        /// </summary>
        /// <param name="disposing">pass true</param>
        private void Dispose(bool disposing)
        {
            // Repeated calls find the flag set and change nothing.
            if (!this._disposed)
            {
                _disposed = true;
            }
        }
        /// <summary>
        /// Index-to-name map for the nineteen fields. Any other index returns an empty string.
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
                    theFieldName = "ArrestNumber";
                    break;
                case 4:
                    theFieldName = "ArrestDate";
                    break;
                case 5:
                    theFieldName = "ArrestType";
                    break;
                case 6:
                    theFieldName = "MultipleArresteeSegInd";
                    break;
                case 7:
                    theFieldName = "UCRArrestOffenseCode";
                    break;
                case 8:
                    theFieldName = "ArresteeAge";
                    break;
                case 9:
                    theFieldName = "ArresteeSex";
                    break;
                case 10:
                    theFieldName = "ArresteeRace";
                    break;
                case 11:
                    theFieldName = "ArresteeEthnicity";
                    break;
                case 12:
                    theFieldName = "ArresteeResidency";
                    break;
                case 13:
                    theFieldName = "DispositionArresteeUnder18";
                    break;
                case 14:
                    theFieldName = "ClearanceIndicator";
                    break;
                case 15:
                    theFieldName = "TapeMonth";
                    break;
                case 16:
                    theFieldName = "TapeYear";
                    break;
                case 17:
                    theFieldName = "CityIndicator";
                    break;
                case 18:
                    theFieldName = "Filler";
                    break;
            }
            return theFieldName;
        }

        /// <summary>
        /// Reverse of tFieldName; the match is exact and case-sensitive. An unknown name returns
        /// -1.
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
                case "ArrestNumber":
                    theFieldNumber = 3;
                    break;
                case "ArrestDate":
                    theFieldNumber = 4;
                    break;
                case "ArrestType":
                    theFieldNumber = 5;
                    break;
                case "MultipleArresteeSegInd":
                    theFieldNumber = 6;
                    break;
                case "UCRArrestOffenseCode":
                    theFieldNumber = 7;
                    break;
                case "ArresteeAge":
                    theFieldNumber = 8;
                    break;
                case "ArresteeSex":
                    theFieldNumber = 9;
                    break;
                case "ArresteeRace":
                    theFieldNumber = 10;
                    break;
                case "ArresteeEthnicity":
                    theFieldNumber = 11;
                    break;
                case "ArresteeResidency":
                    theFieldNumber = 12;
                    break;
                case "DispositionArresteeUnder18":
                    theFieldNumber = 13;
                    break;
                case "ClearanceIndicator":
                    theFieldNumber = 14;
                    break;
                case "TapeMonth":
                    theFieldNumber = 15;
                    break;
                case "TapeYear":
                    theFieldNumber = 16;
                    break;
                case "CityIndicator":
                    theFieldNumber = 17;
                    break;
                case "Filler":
                    theFieldNumber = 18;
                    break;
            }
            return theFieldNumber;
        }

        /// <summary>
        /// Zero-based offsets, each the running sum of the widths before it; for example
        /// ArresteeAge is at 48, which is UCRArrestOffenseCode's 45 plus its width of 3. tRecBuffer
        /// does not read these values and walks by width instead, so any change to tFieldLength
        /// requires these to be recomputed by hand. An unknown index returns 0.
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
                    theFieldStartPosition = 35;
                    break;
                case 5:
                    theFieldStartPosition = 43;
                    break;
                case 6:
                    theFieldStartPosition = 44;
                    break;
                case 7:
                    theFieldStartPosition = 45;
                    break;
                case 8:
                    theFieldStartPosition = 48;
                    break;
                case 9:
                    theFieldStartPosition = 52;
                    break;
                case 10:
                    theFieldStartPosition = 53;
                    break;
                case 11:
                    theFieldStartPosition = 54;
                    break;
                case 12:
                    theFieldStartPosition = 55;
                    break;
                case 13:
                    theFieldStartPosition = 56;
                    break;
                case 14:
                    theFieldStartPosition = 57;
                    break;
                case 15:
                    theFieldStartPosition = 58;
                    break;
                case 16:
                    theFieldStartPosition = 60;
                    break;
                case 17:
                    theFieldStartPosition = 64;
                    break;
                case 18:
                    theFieldStartPosition = 68;
                    break;
            }
            return theFieldStartPosition;
        }

        /// <summary>
        /// Used as the pad width when building and as the slice length when parsing. An unknown
        /// index returns 0, which GetField would treat as "take the rest of the text".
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
                    theFieldLength = 12;
                    break;
                case 4:
                    theFieldLength = 8;
                    break;
                case 5:
                    theFieldLength = 1;
                    break;
                case 6:
                    theFieldLength = 1;
                    break;
                case 7:
                    theFieldLength = 3;
                    break;
                case 8:
                    theFieldLength = 4;
                    break;
                case 9:
                    theFieldLength = 1;
                    break;
                case 10:
                    theFieldLength = 1;
                    break;
                case 11:
                    theFieldLength = 1;
                    break;
                case 12:
                    theFieldLength = 1;
                    break;
                case 13:
                    theFieldLength = 1;
                    break;
                case 14:
                    theFieldLength = 1;
                    break;
                case 15:
                    theFieldLength = 2;
                    break;
                case 16:
                    theFieldLength = 4;
                    break;
                case 17:
                    theFieldLength = 4;
                    break;
                case 18:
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
                    theFieldValue = ArrestNumber; break;
                case 4:
                    theFieldValue = ArrestDate; break;
                case 5:
                    theFieldValue = ArrestType; break;
                case 6:
                    theFieldValue = MultipleArresteeSegInd; break;
                case 7:
                    theFieldValue = UCRArrestOffenseCode; break;
                case 8:
                    theFieldValue = ArresteeAge; break;
                case 9:
                    theFieldValue = ArresteeSex; break;
                case 10:
                    theFieldValue = ArresteeRace; break;
                case 11:
                    theFieldValue = ArresteeEthnicity; break;
                case 12:
                    theFieldValue = ArresteeResidency; break;
                case 13:
                    theFieldValue = DispositionArresteeUnder18; break;
                case 14:
                    theFieldValue = ClearanceIndicator; break;
                case 15:
                    theFieldValue = TapeMonth; break;
                case 16:
                    theFieldValue = TapeYear; break;
                case 17:
                    theFieldValue = CityIndicator; break;
                case 18:
                    theFieldValue = Filler; break;
            }
            return theFieldValue;
        }

        /// <summary>
        /// Assigns through the properties, so each value is truncated, padded or trimmed to its
        /// width. An unknown index changes nothing.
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
                    ArrestNumber = fieldValue; break;
                case 4:
                    ArrestDate = fieldValue; break;
                case 5:
                    ArrestType = fieldValue; break;
                case 6:
                    MultipleArresteeSegInd = fieldValue; break;
                case 7:
                    UCRArrestOffenseCode = fieldValue; break;
                case 8:
                    ArresteeAge = fieldValue; break;
                case 9:
                    ArresteeSex = fieldValue; break;
                case 10:
                    ArresteeRace = fieldValue; break;
                case 11:
                    ArresteeEthnicity = fieldValue; break;
                case 12:
                    ArresteeResidency = fieldValue; break;
                case 13:
                    DispositionArresteeUnder18 = fieldValue; break;
                case 14:
                    ClearanceIndicator = fieldValue; break;
                case 15:
                    TapeMonth = fieldValue; break;
                case 16:
                    TapeYear = fieldValue; break;
                case 17:
                    CityIndicator = fieldValue; break;
                case 18:
                    Filler = fieldValue; break;
            }
        }

        public void tClearRec()
        {
            // Each field is set to an empty string through its setter, leaving spaces to its
            // width, or empty text when AutoTrimFields is on.
            for (short i = 0; i <= tFieldCount - 1; i++)
                tSetFieldValue(i, string.Empty);
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                // Only the short type name is compared. For a match, the source's built record is
                // fetched by reflection and parsed here, so values arrive padded and then follow
                // this instance's trim setting. A null source, or one whose type name differs,
                // clears every field.
                if (sourceRecObj != null && sourceRecObj.GetType().Name == this.GetType().Name)
                    this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                // Any failure also clears the record; for example, GetValue throws when the source
                // is a same-named type from another namespace.
                this.tRecBuffer = string.Empty;
            }
        } 
        #endregion

        #region tMethod Helpers
        /// <summary>
        /// Reached only by values no longer than fieldLength. With trimming on, " 3 " becomes "3";
        /// with it off, " 3 " is padded with spaces to fieldLength.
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
        /// Partly built record text shared by PrepAddToRecord, AddToRecord and GetRecord during one
        /// read of tRecBuffer.
        /// </summary>
        private string _recordToBuild;
        private void PrepAddToRecord()
        { _recordToBuild = string.Empty; }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece first. tRecBuffer passes -1, so pieces arrive
            // already padded.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }
        #endregion

        #region GetRecord
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next unread character in _recordToSplit. -1 marks the text as
        /// used up, so later fields read as empty.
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
                        // Subtracts 1 to turn the 1-based cursor into Substring's zero-based
                        // start.
                        retField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For a 118-character record, the cursor reaches 119 after Filler and is
                        // set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A length of zero or less takes everything from the cursor to the end.
                        retField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when a field runs past the end or the text is null. The partial
                // field is discarded, and the cursor blocks every later field.
                _nextStartField = -1;
                return string.Empty;
            }
            return retField;
        }

        private string GetRecord(short smallestLength)
        {
            string builtRecord = string.Empty;
            // Only a shorter record is changed; a longer one is returned whole.
            if (_recordToBuild.Length < smallestLength)
            {
                // PadRight already gives exactly smallestLength characters, so the Substring
                // removes nothing.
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
