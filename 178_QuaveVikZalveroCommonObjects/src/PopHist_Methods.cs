/*
 * Supplies the index-based field tables and the low-level string helpers behind the record
 * conversion. The tables map field indexes 0 to 12 to names, 0-based start offsets, widths and
 * property values. They all have to list the fields in the same order, because tRecBuffer builds
 * and splits the record only by walking indexes and widths. PrepAddToRecord, AddToRecord and
 * GetRecord assemble a record in _recordToBuild. PrepGetField has to run before a series of
 * GetField calls, which consume _recordToSplit from left to right through the _nextStartField
 * cursor. tClearRec and tClone reset or copy a record through the same field setters or through
 * tRecBuffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    public partial class PopHist
    {
        #region Publics Methods

        /// <summary>
        /// Only marks the instance as disposed, releases nothing, and calls GC.SuppressFinalize
        /// each time it runs.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Indexes outside 0 to 12 return an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "ForDate";

                case 1:
                    return "JailNum";

                case 2:
                    return "Troop";

                case 3:
                    return "Barracks";

                case 4:
                    return "ArriveTime";

                case 5:
                    return "ReleaseTime";

                case 6:
                    return "Sex";

                case 7:
                    return "AdultYN";

                case 8:
                    return "Race";

                case 9:
                    return "Ethnicity";

                case 10:
                    return "SentencedYN";

                case 11:
                    return "Age";

                case 12:
                    return "Filler";

                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// The inverse of tFieldName. Matching is exact and case-sensitive, and an unknown name
        /// returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ForDate":
                    return 0;

                case "JailNum":
                    return 1;

                case "Troop":
                    return 2;

                case "Barracks":
                    return 3;

                case "ArriveTime":
                    return 4;

                case "ReleaseTime":
                    return 5;

                case "Sex":
                    return 6;

                case "AdultYN":
                    return 7;

                case "Race":
                    return 8;

                case "Ethnicity":
                    return 9;

                case "SentencedYN":
                    return 10;

                case "Age":
                    return 11;

                case "Filler":
                    return 12;

                default:
                    return -1;
            }
        }
        /// <summary>
        /// The 0-based offset of each field equals the sum of the widths before it; for example,
        /// Age (11) starts at 47, one past SentencedYN at 46. An out-of-range index returns 0,
        /// which is also the offset of field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 8;

                case 2:
                    return 28;

                case 3:
                    return 31;

                case 4:
                    return 34;

                case 5:
                    return 38;

                case 6:
                    return 42;

                case 7:
                    return 43;

                case 8:
                    return 44;

                case 9:
                    return 45;

                case 10:
                    return 46;

                case 11:
                    return 47;

                case 12:
                    return 51;

                default:
                    return 0;
            }
        }
        /// <summary>
        /// These widths add up to tFixedRecLen (100). An out-of-range index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 8;

                case 1:
                    return 20;

                case 2:
                    return 3;

                case 3:
                    return 3;

                case 4:
                    return 4;

                case 5:
                    return 4;

                case 6:
                    return 1;

                case 7:
                    return 1;

                case 8:
                    return 1;

                case 9:
                    return 1;

                case 10:
                    return 1;

                case 11:
                    return 4;

                case 12:
                    return 49;

                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the value as stored, already padded or trimmed according to the AutoTrimFields
        /// setting at the time it was set. Unknown indexes return an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return ForDate;

                case 1:
                    return JailNum;

                case 2:
                    return Troop;

                case 3:
                    return Barracks;

                case 4:
                    return ArriveTime;

                case 5:
                    return ReleaseTime;

                case 6:
                    return Sex;

                case 7:
                    return AdultYN;

                case 8:
                    return Race;

                case 9:
                    return Ethnicity;

                case 10:
                    return SentencedYN;

                case 11:
                    return Age;

                case 12:
                    return Filler;

                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// Goes through the property setters so that truncation and trimming apply. Unknown indexes
        /// are ignored, and a null value throws at the setter's Length check.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    ForDate = fieldValue;
                    break;

                case 1:
                    JailNum = fieldValue;
                    break;

                case 2:
                    Troop = fieldValue;
                    break;

                case 3:
                    Barracks = fieldValue;
                    break;

                case 4:
                    ArriveTime = fieldValue;
                    break;

                case 5:
                    ReleaseTime = fieldValue;
                    break;

                case 6:
                    Sex = fieldValue;
                    break;

                case 7:
                    AdultYN = fieldValue;
                    break;

                case 8:
                    Race = fieldValue;
                    break;

                case 9:
                    Ethnicity = fieldValue;
                    break;

                case 10:
                    SentencedYN = fieldValue;
                    break;

                case 11:
                    Age = fieldValue;
                    break;

                case 12:
                    Filler = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Leaves each field as spaces of its width when AutoTrimFields is off, or as an empty
        /// string when it is on.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }
        /// <summary>
        /// Copies another instance by reading its tRecBuffer through reflection and parsing that
        /// string here, so the copy is normalised by this instance's AutoTrimFields setting.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // The match uses the simple type name only, without the namespace.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
                    }
                    else
                    {
                        // Assigning an empty record clears every field: the first GetField slice
                        // fails, so each field receives an empty value.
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
                // Any exception from the type check or the reflection read also leaves the record
                // cleared.
                tRecBuffer = String.Empty;
            }
        }

        #endregion Publics Methods

        #region Privates Methods

        /// <summary>
        /// Example with width 4: "7 " becomes "7   " when trimming is off and "7" when it is on.
        /// Callers cut longer input first, so the result is never wider than the field.
        /// </summary>
        string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Sets the flag the first time; later calls change nothing.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        /// <summary>
        /// Has to run before each series of AddToRecord calls, or the new record would start with
        /// the previous record's text.
        /// </summary>
        void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive length pads the field first. Zero or a negative length appends it unchanged,
        /// which is how the tRecBuffer getter calls it after padding the value itself.
        /// </summary>
        void AddToRecord(string field, short fieldLength)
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
        /// <summary>
        /// The cursor is 1-based, so GetField subtracts 1 when slicing.
        /// </summary>
        void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next slice of fieldLength characters, or the rest of the record when the
        /// length is zero or negative. Once the cursor is negative, each call returns an empty
        /// string.
        /// </summary>
        string GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Example: in a 100-character record, Filler is read from cursor 52, which
                        // then moves to 101, past the end, so the cursor becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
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
                // A slice past the end makes Substring throw. Disabling the cursor makes the later
                // fields read as empty instead of being taken from the wrong positions.
                _nextStartField = -1;
                return String.Empty;
            }

            return field;
        }
        /// <summary>
        /// Pads a shorter record up to smallestLength; for example, 60 built characters become
        /// those 60 plus 40 spaces. A record at or over that length, or a smallestLength of zero or
        /// less, is returned unchanged.
        /// </summary>
        string GetRecord(short smallestLength)
        {
            string tempReturn = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    tempReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tempReturn = _recordToBuild;
                }
            }
            else
            {
                tempReturn = _recordToBuild;
            }

            return tempReturn;
        }

        #endregion Privates Methods
    }
}
