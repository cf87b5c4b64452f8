/*
 * Maps one fixed-width text record of 144 characters onto 11 string fields, E1 to E11, using the
 * same scheme as Olddisp. Parallel switch tables keyed by the indexes 0 to 10 give each field's
 * name, start, width and value. Reading tRecBuffer pads each field to its width and joins the
 * fields. Writing tRecBuffer slices the input with a one-based cursor and passes each slice
 * through the field setters, which truncate, pad or trim it. Changing AutoTrimFields re-parses the
 * current record, so stored values follow the new mode.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The widths 10, 45, 5, 2, 25, 4, 4, 25, 2, 10 and 12 sum to 144, the fixed record length, and
    /// each start offset is the sum of the widths before it. All the tables and _fieldCount must
    /// change together.
    /// </summary>
    [Serializable]
    public class Oldloc : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;

        private bool _autoTrimFields;

        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                _autoTrimFields = value;
                // Reading and then writing the record rebuilds every value under the new flag. For
                // example, E4 stored as "7" with trimming on becomes "7 " once trimming is turned
                // off.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Eleven fields; the record loops run over indexes 0 to 10.
        /// </summary>
        public int tFieldCount => _fieldCount;

        public short tFixedRecLen => _fixedRecordLength;

        public string tRecBuffer
        {
            get
            {
                // Resets the build buffer so that each read starts from an empty string.
                PrepAddToRecord();
                for (short num = 0;
                     num <= tFieldCount - 1;
                     num = (short)(num + 1))
                    if (tFieldName(num) != "VarPortion")
                    {
                        // Each piece is padded to exactly its width, because the setters never
                        // store more than that, so the joined string is 144 characters.
                        AddToRecord(tGetFieldValue(num).PadRight(tFieldLength(num)), -1);
                    }
                    else
                    {
                        // No field here is named VarPortion, so none of the 11 fields takes this
                        // branch.
                        if (tFieldName(num) == "VarPortion")
                            AddToRecord(tGetFieldValue(num), -1);
                    }

                // Pads to at least 144 characters; a full-width join already reaches that length.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value);
                for (short num = 0;
                     num <= tFieldCount - 1;
                     num = (short)(num + 1))
                    if (tFieldName(num) != "VarPortion")
                    {
                        // Cuts the next slice of this field's width. For a 60-character input, E1
                        // to E3 take all 60 characters and the cursor passes the end, so E4 and
                        // every later field are stored blank.
                        tSetFieldValue(num, GetField(tFieldLength(num)));
                    }
                    else
                    {
                        if (tFieldName(num) == "VarPortion")
                            tSetFieldValue(num, GetField(-1));
                    }
            }
        }

        public Oldloc()
        {
        }

        /// <summary>
        /// Marks the object disposed and suppresses finalization; no resources are released, and
        /// later calls do nothing more.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (_disposed)
                return;
            _disposed = true;
        }

        /// <summary>
        /// Index to name, E1 to E11 for 0 to 10; any other index gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            string result;
            switch (fieldNumber)
            {
                case 0:
                    result = "E1";
                    break;
                case 1:
                    result = "E2";
                    break;
                case 2:
                    result = "E3";
                    break;
                case 3:
                    result = "E4";
                    break;
                case 4:
                    result = "E5";
                    break;
                case 5:
                    result = "E6";
                    break;
                case 6:
                    result = "E7";
                    break;
                case 7:
                    result = "E8";
                    break;
                case 8:
                    result = "E9";
                    break;
                case 9:
                    result = "E10";
                    break;
                case 10:
                    result = "E11";
                    break;
                default:
                    result = string.Empty;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Exact, case-sensitive name to index; unknown names return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            short result;
            switch (fieldName)
            {
                case "E1":
                    result = 0;
                    break;
                case "E2":
                    result = 1;
                    break;
                case "E3":
                    result = 2;
                    break;
                case "E4":
                    result = 3;
                    break;
                case "E5":
                    result = 4;
                    break;
                case "E6":
                    result = 5;
                    break;
                case "E7":
                    result = 6;
                    break;
                case "E8":
                    result = 7;
                    break;
                case "E9":
                    result = 8;
                    break;
                case "E10":
                    result = 9;
                    break;
                case "E11":
                    result = 10;
                    break;
                default:
                    result = -1;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Zero-based offsets, each the running sum of the earlier widths: E3 starts at 55 because
        /// E1 and E2 take 10 + 45 characters. An unknown index returns 0, the same as E1.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            short result;
            switch (fieldNumber)
            {
                case 0:
                    result = 0;
                    break;
                case 1:
                    result = 10;
                    break;
                case 2:
                    result = 55;
                    break;
                case 3:
                    result = 60;
                    break;
                case 4:
                    result = 62;
                    break;
                case 5:
                    result = 87;
                    break;
                case 6:
                    result = 91;
                    break;
                case 7:
                    result = 95;
                    break;
                case 8:
                    result = 120;
                    break;
                case 9:
                    result = 122;
                    break;
                case 10:
                    result = 132;
                    break;
                default:
                    result = 0;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Widths used both to pad output and to size input slices; they must match the limits in
        /// the E1 to E11 setters. An unknown index gives 0, which GetField would treat as the rest
        /// of the input.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            short result;
            switch (fieldNumber)
            {
                case 0:
                    result = 10;
                    break;
                case 1:
                    result = 45;
                    break;
                case 2:
                    result = 5;
                    break;
                case 3:
                    result = 2;
                    break;
                case 4:
                    result = 25;
                    break;
                case 5:
                    result = 4;
                    break;
                case 6:
                    result = 4;
                    break;
                case 7:
                    result = 25;
                    break;
                case 8:
                    result = 2;
                    break;
                case 9:
                    result = 10;
                    break;
                case 10:
                    result = 12;
                    break;
                default:
                    result = 0;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns the stored value, which is shorter than its width when trimming is on; an
        /// unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            string result;
            switch (fieldNumber)
            {
                case 0:
                    result = E1;
                    break;
                case 1:
                    result = E2;
                    break;
                case 2:
                    result = E3;
                    break;
                case 3:
                    result = E4;
                    break;
                case 4:
                    result = E5;
                    break;
                case 5:
                    result = E6;
                    break;
                case 6:
                    result = E7;
                    break;
                case 7:
                    result = E8;
                    break;
                case 8:
                    result = E9;
                    break;
                case 9:
                    result = E10;
                    break;
                case 10:
                    result = E11;
                    break;
                default:
                    result = string.Empty;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Goes through the property setters so the width rules apply. Out-of-range indexes are
        /// ignored, and a null value throws in the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    E1 = fieldValue;
                    break;
                case 1:
                    E2 = fieldValue;
                    break;
                case 2:
                    E3 = fieldValue;
                    break;
                case 3:
                    E4 = fieldValue;
                    break;
                case 4:
                    E5 = fieldValue;
                    break;
                case 5:
                    E6 = fieldValue;
                    break;
                case 6:
                    E7 = fieldValue;
                    break;
                case 7:
                    E8 = fieldValue;
                    break;
                case 8:
                    E9 = fieldValue;
                    break;
                case 9:
                    E10 = fieldValue;
                    break;
                case 10:
                    E11 = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Blanks every field: spaces of full width with trimming off, empty strings with it on.
        /// </summary>
        public void tClearRec()
        {
            for (short num = 0;
                 num <= tFieldCount - 1;
                 num = (short)(num + 1))
                tSetFieldValue(num, string.Empty);
        }

        /// <summary>
        /// Copies the record of an object whose type has the same name, reading it by reflection
        /// and parsing it here. A null source, another type or any exception blanks this record
        /// instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares simple type names only, ignoring the namespace.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        var type = GetType();
                        tRecBuffer = (string)type.GetProperty("tRecBuffer")
                                                 .GetValue(sourceRecObj, null);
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
        /// Applies only to values no longer than the width. Trimming strips whitespace from both
        /// ends; padding adds spaces on the right only.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            string result;
            if (_autoTrimFields)
                result = fieldValue.Trim();
            else
                result = fieldValue.PadRight(fieldLength);
            return result;
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive width pads the piece but never shortens it; any other width appends the
            // piece as given.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// The cursor is one-based and -1 once the input is used up. A slice that runs past the end
        /// throws inside Substring and is caught, so a partial field comes out empty. Example: a
        /// 100-character input fills E1 to E7 (95 characters); E8 needs 25 more, so it and every
        /// later field come out blank.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Stepping exactly past the end, as after E11 on a 144-character input,
                        // marks the input used up.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A width of 0 or less takes the whole remaining tail.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null input or a short tail ends here, and the cursor stays exhausted for every
                // later field.
                _nextStartField = -1;
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Pads on the right up to smallestLength; longer output is never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string result;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    result = _recordToBuild;
            }
            else
            {
                result = _recordToBuild;
            }

            return result;
        }

        /// <summary>
        /// One-based read position, or -1 when the input is used up.
        /// </summary>
        private short _nextStartField;

        private string _recordToBuild;

        private string _recordToSplit;

        /// <summary>
        /// Must equal the sum of the widths in tFieldLength.
        /// </summary>
        private short _fixedRecordLength = 144;

        private int _fieldCount = 11;

        /// <summary>
        /// Fields start as empty strings, so a fresh object reads as empty values while tRecBuffer
        /// emits 144 spaces.
        /// </summary>
        private string _e1 = string.Empty;

        private string _e2 = string.Empty;

        private string _e3 = string.Empty;

        private string _e4 = string.Empty;

        private string _e5 = string.Empty;

        private string _e6 = string.Empty;

        private string _e7 = string.Empty;

        private string _e8 = string.Empty;

        private string _e9 = string.Empty;

        private string _e10 = string.Empty;

        private string _e11 = string.Empty;

        /// <summary>
        /// Each setter cuts a longer value to the width (10 here) without trimming, and sends
        /// shorter or equal values through GetAutoTrimmedField. Assigning null throws on Length.
        /// </summary>
        public string E1
        {
            get => _e1;
            set
            {
                if (value.Length > 10)
                    _e1 = value.Substring(0, 10);
                else
                    _e1 = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// E2 is the widest field at 45 characters, occupying offsets 10 to 54.
        /// </summary>
        public string E2
        {
            get => _e2;
            set
            {
                if (value.Length > 45)
                    _e2 = value.Substring(0, 45);
                else
                    _e2 = GetAutoTrimmedField(value, 45);
            }
        }

        public string E3
        {
            get => _e3;
            set
            {
                if (value.Length > 5)
                    _e3 = value.Substring(0, 5);
                else
                    _e3 = GetAutoTrimmedField(value, 5);
            }
        }

        public string E4
        {
            get => _e4;
            set
            {
                if (value.Length > 2)
                    _e4 = value.Substring(0, 2);
                else
                    _e4 = GetAutoTrimmedField(value, 2);
            }
        }

        public string E5
        {
            get => _e5;
            set
            {
                if (value.Length > 25)
                    _e5 = value.Substring(0, 25);
                else
                    _e5 = GetAutoTrimmedField(value, 25);
            }
        }

        public string E6
        {
            get => _e6;
            set
            {
                if (value.Length > 4)
                    _e6 = value.Substring(0, 4);
                else
                    _e6 = GetAutoTrimmedField(value, 4);
            }
        }

        public string E7
        {
            get => _e7;
            set
            {
                if (value.Length > 4)
                    _e7 = value.Substring(0, 4);
                else
                    _e7 = GetAutoTrimmedField(value, 4);
            }
        }

        public string E8
        {
            get => _e8;
            set
            {
                if (value.Length > 25)
                    _e8 = value.Substring(0, 25);
                else
                    _e8 = GetAutoTrimmedField(value, 25);
            }
        }

        public string E9
        {
            get => _e9;
            set
            {
                if (value.Length > 2)
                    _e9 = value.Substring(0, 2);
                else
                    _e9 = GetAutoTrimmedField(value, 2);
            }
        }

        public string E10
        {
            get => _e10;
            set
            {
                if (value.Length > 10)
                    _e10 = value.Substring(0, 10);
                else
                    _e10 = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Last field, 12 characters at offset 132, ending exactly at the 144-character record
        /// length.
        /// </summary>
        public string E11
        {
            get => _e11;
            set
            {
                if (value.Length > 12)
                    _e11 = value.Substring(0, 12);
                else
                    _e11 = GetAutoTrimmedField(value, 12);
            }
        }
    }
}
