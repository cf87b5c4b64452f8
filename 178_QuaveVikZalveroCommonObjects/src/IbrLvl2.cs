/*
 * Holds one fixed-width record of 94 characters made of 13 text fields and converts between the
 * packed line and the individual values. A field number from 0 to 12 is the shared key: the lookup
 * methods turn it into a name, width, start column, getter or setter. Writing tRecBuffer walks the
 * line with a one-based cursor and sends each slice through its property setter, which truncates,
 * trims or pads it. Reading tRecBuffer rebuilds the line by padding each value to its width in
 * field order. Toggling AutoTrimFields immediately reloads the current line so every stored value
 * follows the new rule.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class IbrLvl2 : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Chooses between trimmed storage (true) and right-padded storage (false) in every setter.
        /// The packed line is padded to full width regardless of this flag.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The line currently being split by the tRecBuffer setter. It is read only through
        /// GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// Holds the position of the next unread character, counted from 1. PrepGetField sets it to
        /// 1, and GetField sets it to -1 once the line is exhausted or a slice cannot be taken,
        /// after which every remaining field reads as empty.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Scratch buffer for the tRecBuffer getter. It is reset by PrepAddToRecord before each
        /// build.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Matches the total of the thirteen widths: 9+12+2+3+1+2+2+2+1+2+4+4+50 = 94.
        /// </summary>
        private Int16 _fixedRecordLength = 94;
        /// <summary>
        /// Loops use 0 to tFieldCount - 1 as field numbers, so this must equal the number of cases
        /// handled by each field switch.
        /// </summary>
        private Int32 _fieldCount = 13;
        private string _oRINumber = String.Empty;
        private string _incidentNumber = String.Empty;
        private string _sequenceNumber = String.Empty;
        private string _uCROffenseCode = String.Empty;
        private string _offenseAttemptComplete = String.Empty;
        private string _biasMotivation = String.Empty;
        private string _locationType = String.Empty;
        private string _numberPremisesEntered = String.Empty;
        private string _entryMethod = String.Empty;
        private string _tapeMonth = String.Empty;
        private string _tapeYear = String.Empty;
        private string _cityIndicator = String.Empty;
        private string _filler = String.Empty;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag must change before the round trip. Reading tRecBuffer yields padded
                // text, and writing it back re-applies each setter under the new flag: turning
                // trimming on strips both ends of every value, and turning it off pads each value
                // back to its width.
                _autoTrimFields = value;
                tRecBuffer = tRecBuffer;
            }
        }

        public IbrLvl2()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Sets _disposed on the first call; repeated calls change nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }

        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Shares its numbering with tFieldByName, tFieldLength, tFieldStartPosition,
        /// tGetFieldValue and tSetFieldValue. Inserting or reordering a field means updating all of
        /// them together with _fieldCount and _fixedRecordLength. Numbers outside 0 to 12 give an
        /// empty string.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "ORINumber";
                case 1:
                    return "IncidentNumber";
                case 2:
                    return "SequenceNumber";
                case 3:
                    return "UCROffenseCode";
                case 4:
                    return "OffenseAttemptComplete";
                case 5:
                    return "BiasMotivation";
                case 6:
                    return "LocationType";
                case 7:
                    return "NumberPremisesEntered";
                case 8:
                    return "EntryMethod";
                case 9:
                    return "TapeMonth";
                case 10:
                    return "TapeYear";
                case 11:
                    return "CityIndicator";
                case 12:
                    return "Filler";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Case-sensitive exact match. Anything else, null included, returns -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ORINumber":
                    return 0;
                case "IncidentNumber":
                    return 1;
                case "SequenceNumber":
                    return 2;
                case "UCROffenseCode":
                    return 3;
                case "OffenseAttemptComplete":
                    return 4;
                case "BiasMotivation":
                    return 5;
                case "LocationType":
                    return 6;
                case "NumberPremisesEntered":
                    return 7;
                case "EntryMethod":
                    return 8;
                case "TapeMonth":
                    return 9;
                case "TapeYear":
                    return 10;
                case "CityIndicator":
                    return 11;
                case "Filler":
                    return 12;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gives each field's zero-based start column as the running total of the preceding widths.
        /// UCROffenseCode starts at 23 because ORINumber, IncidentNumber and SequenceNumber occupy
        /// 9+12+2 columns, and Filler starts at 44, leaving its 50 characters to reach 94. Unknown
        /// numbers return 0, which cannot be told apart from field 0.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 9;
                case 2:
                    return 21;
                case 3:
                    return 23;
                case 4:
                    return 26;
                case 5:
                    return 27;
                case 6:
                    return 29;
                case 7:
                    return 31;
                case 8:
                    return 33;
                case 9:
                    return 34;
                case 10:
                    return 36;
                case 11:
                    return 40;
                case 12:
                    return 44;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The only widths used when splitting and building the line. Unknown numbers return 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 9;
                case 1:
                    return 12;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 1;
                case 5:
                    return 2;
                case 6:
                    return 2;
                case 7:
                    return 2;
                case 8:
                    return 1;
                case 9:
                    return 2;
                case 10:
                    return 4;
                case 11:
                    return 4;
                case 12:
                    return 50;
                default:
                    return 0;
            }
        }

        public string tRecBuffer
        {
            get
            {
                // The line is rebuilt from the stored values on every read.
                PrepAddToRecord();

                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    // Each of the 13 names here differs from VarPortion, so every value is padded
                    // to its width before being appended. The -1 makes AddToRecord append it as
                    // is.
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Because no stored value exceeds its width, the joined text is exactly 94
                // characters. The padding inside GetRecord only matters for a shorter build.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Fields are read in number order from a single cursor, so each slice begins where
                // the previous one ended.
                PrepGetField(value);
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // A short line blanks the first field that does not fit completely, and
                        // every field after it. With a 25-character line, ORINumber and
                        // IncidentNumber fill columns 0 to 20 and SequenceNumber takes columns 21
                        // and 22. UCROffenseCode would need columns 23 to 25, so Substring fails
                        // and UCROffenseCode through Filler are set to empty values, which the
                        // setters then trim or pad.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the value as stored: full width when AutoTrimFields is false, trimmed when it is
        /// true. Unknown numbers return an empty string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return ORINumber;
                case 1:
                    return IncidentNumber;
                case 2:
                    return SequenceNumber;
                case 3:
                    return UCROffenseCode;
                case 4:
                    return OffenseAttemptComplete;
                case 5:
                    return BiasMotivation;
                case 6:
                    return LocationType;
                case 7:
                    return NumberPremisesEntered;
                case 8:
                    return EntryMethod;
                case 9:
                    return TapeMonth;
                case 10:
                    return TapeYear;
                case 11:
                    return CityIndicator;
                case 12:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the property so width limits and trimming apply. Numbers outside 0 to 12
        /// do nothing, and a null value throws when the setter reads Length.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    ORINumber = fieldValue;
                    break;
                case 1:
                    IncidentNumber = fieldValue;
                    break;
                case 2:
                    SequenceNumber = fieldValue;
                    break;
                case 3:
                    UCROffenseCode = fieldValue;
                    break;
                case 4:
                    OffenseAttemptComplete = fieldValue;
                    break;
                case 5:
                    BiasMotivation = fieldValue;
                    break;
                case 6:
                    LocationType = fieldValue;
                    break;
                case 7:
                    NumberPremisesEntered = fieldValue;
                    break;
                case 8:
                    EntryMethod = fieldValue;
                    break;
                case 9:
                    TapeMonth = fieldValue;
                    break;
                case 10:
                    TapeYear = fieldValue;
                    break;
                case 11:
                    CityIndicator = fieldValue;
                    break;
                case 12:
                    Filler = fieldValue;
                    break;
            }
        }

        public string ORINumber
        {
            get { return _oRINumber; }
            set
            {
                // An over-long value keeps only its first 9 characters and bypasses
                // GetAutoTrimmedField, so it keeps inner and trailing spaces even with trimming
                // on. Values of 9 or fewer characters are trimmed or padded to 9.
                if (value.Length > 9)
                {
                    _oRINumber = value.Substring(0, 9);
                }
                else
                {
                    _oRINumber = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public string IncidentNumber
        {
            get { return _incidentNumber; }
            set
            {
                if (value.Length > 12)
                {
                    _incidentNumber = value.Substring(0, 12);
                }
                else
                {
                    _incidentNumber = GetAutoTrimmedField(value, 12);
                }
            }
        }

        public string SequenceNumber
        {
            get { return _sequenceNumber; }
            set
            {
                if (value.Length > 2)
                {
                    _sequenceNumber = value.Substring(0, 2);
                }
                else
                {
                    _sequenceNumber = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string UCROffenseCode
        {
            get { return _uCROffenseCode; }
            set
            {
                // UCROffenseCode is 3 wide: "1234" is stored as "123", while "12" becomes "12 "
                // when padding or "12" when trimming.
                if (value.Length > 3)
                {
                    _uCROffenseCode = value.Substring(0, 3);
                }
                else
                {
                    _uCROffenseCode = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string OffenseAttemptComplete
        {
            get { return _offenseAttemptComplete; }
            set
            {
                if (value.Length > 1)
                {
                    _offenseAttemptComplete = value.Substring(0, 1);
                }
                else
                {
                    _offenseAttemptComplete = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string BiasMotivation
        {
            get { return _biasMotivation; }
            set
            {
                if (value.Length > 2)
                {
                    _biasMotivation = value.Substring(0, 2);
                }
                else
                {
                    _biasMotivation = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string LocationType
        {
            get { return _locationType; }
            set
            {
                if (value.Length > 2)
                {
                    _locationType = value.Substring(0, 2);
                }
                else
                {
                    _locationType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string NumberPremisesEntered
        {
            get { return _numberPremisesEntered; }
            set
            {
                if (value.Length > 2)
                {
                    _numberPremisesEntered = value.Substring(0, 2);
                }
                else
                {
                    _numberPremisesEntered = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string EntryMethod
        {
            get { return _entryMethod; }
            set
            {
                if (value.Length > 1)
                {
                    _entryMethod = value.Substring(0, 1);
                }
                else
                {
                    _entryMethod = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string TapeMonth
        {
            get { return _tapeMonth; }
            set
            {
                if (value.Length > 2)
                {
                    _tapeMonth = value.Substring(0, 2);
                }
                else
                {
                    _tapeMonth = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string TapeYear
        {
            get { return _tapeYear; }
            set
            {
                if (value.Length > 4)
                {
                    _tapeYear = value.Substring(0, 4);
                }
                else
                {
                    _tapeYear = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string CityIndicator
        {
            get { return _cityIndicator; }
            set
            {
                if (value.Length > 4)
                {
                    _cityIndicator = value.Substring(0, 4);
                }
                else
                {
                    _cityIndicator = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                // Filler is the last and widest field at 50 characters and follows the same
                // truncate-or-trim rule.
                if (value.Length > 50)
                {
                    _filler = value.Substring(0, 50);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 50);
                }
            }
        }

        public void tClearRec()
        {
            // Blank values pass through the setters, so each field becomes spaces of its full
            // width, or an empty string when AutoTrimFields is true.
            for (Int16 i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by round-tripping its packed line rather than its fields.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // The comparison uses Type.Name only, without the namespace. The source's
                    // tRecBuffer is read through reflection with this type's property and then
                    // parsed under this object's AutoTrimFields.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any failure, like a null or differently named source, assigns an empty line,
                // which makes GetField fail on the first slice and blanks every field.
                tRecBuffer = string.Empty;
            }
        }


        /// <summary>
        /// Callers pass only values no longer than fieldLength, so the padded result is exactly
        /// fieldLength long. Trimming removes whitespace from both ends.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// Pads to fieldLength only when it is positive. The tRecBuffer getter passes -1 after
        /// padding values itself, so text is appended unchanged.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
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

        /// <summary>
        /// Must run before the first GetField of a parse. The cursor starts at 1, meaning column 0.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Takes fieldLength characters from the cursor and advances it, or the whole remainder
        /// when fieldLength is zero or negative. Returns an empty string once the cursor is -1.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string tReturn = String.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor counts from 1 and Substring from 0. With the cursor at 22,
                        // SequenceNumber is Substring(21, 2) and the cursor becomes 24.
                        tReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (Int16)(_nextStartField + fieldLength);
                        // Reading Filler from a 94-character line leaves the cursor at 95, past
                        // the end, so it becomes -1. A longer line still stops after Filler, and
                        // its extra text is ignored.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        tReturn = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Reached when the slice extends beyond the line or the line is null. Nothing of
                // the incomplete field is kept, and the cursor is stopped so later fields read as
                // empty.
                _nextStartField = -1;
                return String.Empty;
            }

            return tReturn;
        }

        /// <summary>
        /// A build shorter than smallestLength is padded to exactly that length. A build at or
        /// above it, or a smallestLength of zero or less, is returned unchanged.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string tReturn = String.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    tReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tReturn = _recordToBuild;
                }
            }
            else
            {
                tReturn = _recordToBuild;
            }
            return tReturn;
        }
    }
}
