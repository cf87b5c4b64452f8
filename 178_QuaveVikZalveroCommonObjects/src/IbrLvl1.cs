/*
 * Holds one fixed-width record of 102 characters split into 11 text fields, converting between the
 * whole line and the separate values. Fields are numbered 0 to 10, and the number-based methods
 * map each number to its name, width, start column and property, so callers can loop over the
 * fields without knowing them. Assigning tRecBuffer slices a line field by field with a moving
 * cursor and passes each slice to the matching property setter. Reading tRecBuffer pads each
 * stored value back to its width and joins them in field order. AutoTrimFields decides whether
 * setters store values trimmed or right-padded, and changing it re-runs the current buffer through
 * the setters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class IbrLvl1 : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// When true, setters store values with whitespace removed from both ends; when false they
        /// store them right-padded to the field width. The tRecBuffer getter pads them back to
        /// width either way.
        /// </summary>
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// One-based read cursor into _recordToSplit. A value of -1 means the end was passed or a
        /// slice failed, and every later GetField call then returns an empty string.
        /// </summary>
        private Int16 _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// Equals the sum of the field widths, 9+12+11+1+8+2+4+4+1+1+49 = 102.
        /// </summary>
        private Int16 _fixedRecordLength = 102;
        /// <summary>
        /// Must match the number of cases in the field-number switches, because the loops run from
        /// 0 to tFieldCount - 1.
        /// </summary>
        private Int32 _fieldCount = 11;
        private string _oRINumber = String.Empty;
        private string _incidentNumber = String.Empty;
        private string _incidentDateHour = String.Empty;
        private string _clearedExceptionally = String.Empty;
        private string _exceptionalClearDate = String.Empty;
        private string _tapeMonth = String.Empty;
        private string _tapeYear = String.Empty;
        private string _cityIndicator = String.Empty;
        private string _reportIndicator = String.Empty;
        private string _cargotheftYN = String.Empty;
        private string _filler = String.Empty;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // Reading and then writing tRecBuffer re-runs every setter under the new flag.
                // Switching to true trims each stored value, leading spaces included, and
                // switching to false pads each one back to its width. The flag has to be set
                // before this round trip for it to take effect.
                _autoTrimFields = value;
                tRecBuffer = tRecBuffer;
            }
        }

        public IbrLvl1()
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

        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }

        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Uses the same numbering as tFieldLength, tGetFieldValue and tSetFieldValue, so all four
        /// switches must stay aligned. Numbers outside 0 to 10 give an empty string.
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
                    return "IncidentDateHour";
                case 3:
                    return "ClearedExceptionally";
                case 4:
                    return "ExceptionalClearDate";
                case 5:
                    return "TapeMonth";
                case 6:
                    return "TapeYear";
                case 7:
                    return "CityIndicator";
                case 8:
                    return "ReportIndicator";
                case 9:
                    return "CargotheftYN";
                case 10:
                    return "Filler";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive. An unknown or null name returns -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ORINumber":
                    return 0;
                case "IncidentNumber":
                    return 1;
                case "IncidentDateHour":
                    return 2;
                case "ClearedExceptionally":
                    return 3;
                case "ExceptionalClearDate":
                    return 4;
                case "TapeMonth":
                    return 5;
                case "TapeYear":
                    return 6;
                case "CityIndicator":
                    return 7;
                case "ReportIndicator":
                    return 8;
                case "CargotheftYN":
                    return 9;
                case "Filler":
                    return 10;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gives the zero-based column where each field starts, which is the sum of the widths
        /// before it: field 4 starts at 33 because fields 0 to 3 take 9+12+11+1. An unknown number
        /// returns 0, the same as field 0. Parsing and building do not call this method; they
        /// derive positions from field order and widths.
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
                    return 32;
                case 4:
                    return 33;
                case 5:
                    return 41;
                case 6:
                    return 43;
                case 7:
                    return 47;
                case 8:
                    return 51;
                case 9:
                    return 52;
                case 10:
                    return 53;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths drive both the slicing in the tRecBuffer setter and the padding in its
        /// getter. Unknown numbers return 0.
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
                    return 11;
                case 3:
                    return 1;
                case 4:
                    return 8;
                case 5:
                    return 2;
                case 6:
                    return 4;
                case 7:
                    return 4;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 49;
                default:
                    return 0;
            }
        }

        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();

                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    // None of this class's field names is VarPortion, so every field takes this
                    // branch. The value is padded to its width and appended, and the -1 tells
                    // AddToRecord not to pad it again.
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Each stored value is at most its field width, so the joined line is exactly 102
                // characters.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Puts the cursor back at the first character. The loop then consumes the line
                // strictly in field order.
                PrepGetField(value);
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice passes through the property setter, which truncates, trims or
                        // pads it. If the line is too short, the first field that does not fit
                        // whole is blanked, and so is every later field. For example, a
                        // 30-character line fills ORINumber and IncidentNumber, but
                        // IncidentDateHour needs columns 21 to 31, so it and all later fields come
                        // out blank. A null or empty line blanks every field.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return ORINumber;
                case 1:
                    return IncidentNumber;
                case 2:
                    return IncidentDateHour;
                case 3:
                    return ClearedExceptionally;
                case 4:
                    return ExceptionalClearDate;
                case 5:
                    return TapeMonth;
                case 6:
                    return TapeYear;
                case 7:
                    return CityIndicator;
                case 8:
                    return ReportIndicator;
                case 9:
                    return CargotheftYN;
                case 10:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes the value through the property setter so truncation and trimming apply. An
        /// unknown number is ignored, and a null value throws at the setter's Length check.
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
                    IncidentDateHour = fieldValue;
                    break;
                case 3:
                    ClearedExceptionally = fieldValue;
                    break;
                case 4:
                    ExceptionalClearDate = fieldValue;
                    break;
                case 5:
                    TapeMonth = fieldValue;
                    break;
                case 6:
                    TapeYear = fieldValue;
                    break;
                case 7:
                    CityIndicator = fieldValue;
                    break;
                case 8:
                    ReportIndicator = fieldValue;
                    break;
                case 9:
                    CargotheftYN = fieldValue;
                    break;
                case 10:
                    Filler = fieldValue;
                    break;
            }
        }

        public string ORINumber
        {
            get { return _oRINumber; }
            set
            {
                // A value longer than 9 is cut to its first 9 characters and skips
                // GetAutoTrimmedField, so it is not trimmed even when AutoTrimFields is on.
                // Shorter values are trimmed or padded to 9. Every setter below follows this rule
                // with its own width.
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

        public string IncidentDateHour
        {
            get { return _incidentDateHour; }
            set
            {
                if (value.Length > 11)
                {
                    _incidentDateHour = value.Substring(0, 11);
                }
                else
                {
                    _incidentDateHour = GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string ClearedExceptionally
        {
            get { return _clearedExceptionally; }
            set
            {
                if (value.Length > 1)
                {
                    _clearedExceptionally = value.Substring(0, 1);
                }
                else
                {
                    _clearedExceptionally = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ExceptionalClearDate
        {
            get { return _exceptionalClearDate; }
            set
            {
                if (value.Length > 8)
                {
                    _exceptionalClearDate = value.Substring(0, 8);
                }
                else
                {
                    _exceptionalClearDate = GetAutoTrimmedField(value, 8);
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

        public string ReportIndicator
        {
            get { return _reportIndicator; }
            set
            {
                if (value.Length > 1)
                {
                    _reportIndicator = value.Substring(0, 1);
                }
                else
                {
                    _reportIndicator = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string CargotheftYN
        {
            get { return _cargotheftYN; }
            set
            {
                if (value.Length > 1)
                {
                    _cargotheftYN = value.Substring(0, 1);
                }
                else
                {
                    _cargotheftYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 49)
                {
                    _filler = value.Substring(0, 49);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 49);
                }
            }
        }

        public void tClearRec()
        {
            // With AutoTrimFields off the fields end up as full-width spaces; with it on they end
            // up as empty strings.
            for (Int16 i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// A null source, a type mismatch or any exception clears this record. Assigning an empty
        /// line makes GetField fail on the first slice and blanks every field.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace. On a match the
                    // source's line is read through reflection and parsed here, so the values are
                    // re-processed under this object's AutoTrimFields rather than the source's.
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
                tRecBuffer = string.Empty;
            }
        }


        /// <summary>
        /// Only called with values no longer than fieldLength, so padding yields exactly
        /// fieldLength characters. Trim works on both ends, so "  12 " becomes "12".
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
        /// A positive fieldLength pads the field to that width first. Zero or a negative value
        /// appends the field unchanged, which is how the getter calls this method after padding the
        /// value itself.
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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. A non-positive length
        /// returns the rest of the line from the cursor.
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
                        // Substring is zero-based, hence the -1. After ORINumber the cursor is 10,
                        // so IncidentNumber is Substring(9, 12) and the cursor moves to 22.
                        tReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (Int16)(_nextStartField + fieldLength);
                        // After the last field of a 102-character line the cursor is 103, which
                        // exceeds the length and is set to -1. Text beyond column 102 in a longer
                        // line is never read.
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
                // A slice running past the end, or a null line, lands here. The partial text is
                // discarded rather than returned.
                _nextStartField = -1;
                return String.Empty;
            }

            return tReturn;
        }

        /// <summary>
        /// Pads the built line to smallestLength when it is shorter; PadRight followed by Substring
        /// keeps exactly smallestLength characters. A line of that length or longer, or a
        /// non-positive smallestLength, is returned as built.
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
