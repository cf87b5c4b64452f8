/*
 * Maps a fixed-width text record of 51 characters to seven string fields and back, so callers can
 * work with the whole record or with single fields. Reading tRecBuffer walks the field numbers in
 * order, pads each value to its width and joins the results. Assigning tRecBuffer cuts the text
 * into consecutive slices of those widths and passes each slice through the matching property
 * setter. The setters cap every value at its width, then trim it or pad it depending on
 * AutoTrimFields. The numbered lookups for name, length, start, get and set form one table that
 * building, parsing, tClearRec and tClone all walk, and a number with no case falls to each
 * switch's default.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// 
    /// Record String for StateHitDefinition
    /// 
    /// </summary>
    [Serializable]
    public class StateHitDefinitionString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// When true, setters store values trimmed instead of padded; the tRecBuffer getter still
        /// pads them back to full width, so the built record keeps its layout either way.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Text being split by the tRecBuffer setter, held between PrepGetField and the successive
        /// GetField calls.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read cursor into _recordToSplit; -1 means the record is used up or a slice
        /// failed, and every later GetField returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the tRecBuffer getter, reset by PrepAddToRecord and extended by
        /// AddToRecord.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Minimum length of a built record: six one-character fields plus the 45-character Filler,
        /// 6 + 45 = 51, which matches the sum of the tFieldLength values.
        /// </summary>
        private short _fixedRecordLength = 51;
        /// <summary>
        /// The tRecBuffer and tClearRec loops visit field numbers 0 through 6, so this count must
        /// agree with the cases in the lookup switches.
        /// </summary>
        private int _fieldCount = 7;

        /// <summary>
        /// Backing values start empty rather than padded, so a new instance's record gets its
        /// blanks from the padding in the tRecBuffer getter.
        /// </summary>
        private string _enableStateHitYN = string.Empty;
        private string _fullName = string.Empty;
        private string _sex = string.Empty;
        private string _race = string.Empty;
        private string _fullDOB = string.Empty;
        private string _dOBMMYYYY = string.Empty;
        private string _filler = string.Empty;

        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                _autoTrimFields = value;
                // Reading and then re-assigning the record pushes every current value back through
                // its setter under the new mode. For example, a Filler stored as "NOTE" plus 41
                // spaces becomes "NOTE" when trimming is switched on. The flag is set first so
                // that the setter sees the new mode.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount => _fieldCount;

        public short tFixedRecLen => _fixedRecordLength;

        public string tRecBuffer
        {
            get
            {
                string b = string.Empty;

                // Clears the shared accumulator, so each read builds a fresh record instead of
                // appending to the previous one.
                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // No field of this record is named VarPortion, so every field takes this
                    // branch; the other branch would append a value without padding.
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Padding keeps later fields at their offsets even when AutoTrimFields has
                        // stored a shorter value. Setters never store more than the width, so each
                        // slice is exactly its length. Passing -1 stops AddToRecord from padding
                        // again.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }
                // With all seven fields padded, the joined text is already 51 characters, so
                // GetRecord adds padding only if the widths and tFixedRecLen disagree.
                b = GetRecord(tFixedRecLen);
                return b;
            }

            set
            {
                // Resets the cursor to position 1. Fields must be read in ascending number order,
                // because each GetField continues where the previous one ended.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Each slice passes through the property setter, so it is trimmed or kept
                        // padded according to AutoTrimFields. A short record leaves the field that
                        // crosses its end, and every field after it, empty. For example, a
                        // 10-character record fills the six one-character fields from characters 1
                        // to 6, and Filler's 45-character slice fails.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        tSetFieldValue(fieldNumber, GetField(-1));
                    }
                }
            }
        }

        // field 0 - length 1
        public string EnableStateHitYN
        {
            get => _enableStateHitYN;
            set
            {
                // A longer value is cut to its first character without trimming, even in auto-trim
                // mode, so " Y" becomes a single space. Shorter values go through
                // GetAutoTrimmedField. A null value fails at value.Length.
                if (value.Length > 1)
                {
                    _enableStateHitYN = value.Substring(0, 1);
                }
                else
                {
                    _enableStateHitYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        // field 1 - length 1
        public string FullName
        {
            get => _fullName;
            set
            {
                if (value.Length > 1)
                {
                    _fullName = value.Substring(0, 1);
                }
                else
                {
                    _fullName = GetAutoTrimmedField(value, 1);
                }
            }
        }

        // field 2 - length 1
        public string Sex
        {
            get => _sex;
            set
            {
                if (value.Length > 1)
                {
                    _sex = value.Substring(0, 1);
                }
                else
                {
                    _sex = GetAutoTrimmedField(value, 1);
                }
            }
        }

        // field 3 - length 1
        public string Race
        {
            get => _race;
            set
            {
                if (value.Length > 1)
                {
                    _race = value.Substring(0, 1);
                }
                else
                {
                    _race = GetAutoTrimmedField(value, 1);
                }
            }
        }

        // field 4 - length 1
        public string FullDOB
        {
            get => _fullDOB;
            set
            {
                if (value.Length > 1)
                {
                    _fullDOB = value.Substring(0, 1);
                }
                else
                {
                    _fullDOB = GetAutoTrimmedField(value, 1);
                }
            }
        }

        // field 5 - length 1
        public string DOBMMYYYY
        {
            get => _dOBMMYYYY;
            set
            {
                if (value.Length > 1)
                {
                    _dOBMMYYYY = value.Substring(0, 1);
                }
                else
                {
                    _dOBMMYYYY = GetAutoTrimmedField(value, 1);
                }
            }
        }

        // field 6 - length 45
        public string Filler
        {
            get => _filler;
            set
            {
                // A 50-character value keeps its first 45 characters. A 3-character value is
                // padded to 45, or only trimmed when auto-trim is on.
                if (value.Length > 45)
                {
                    _filler = value.Substring(0, 45);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 45);
                }
            }
        }

        public StateHitDefinitionString()
        {
        }

        /// <summary>
        /// Sets the disposed flag through Dispose(bool) and suppresses finalization; no field
        /// values are cleared.
        /// </summary>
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

        /// <summary>
        /// Uses nameof, so renaming a property keeps this table in step. A number without a case
        /// returns an empty string, which the tRecBuffer loops treat as a fixed field of length 0.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch ((ZalveroAmsEnumerations.StateHitDefinitionEnum)fieldNumber)
            {
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.EnableStateHitYN:
                    return nameof(EnableStateHitYN);
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.FullName:
                    return nameof(FullName);
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.Sex:
                    return nameof(Sex);
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.Race:
                    return nameof(Race);
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.FullDOB:
                    return nameof(FullDOB);
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.DOBMMYYYY:
                    return nameof(DOBMMYYYY);
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.Filler:
                    return nameof(Filler);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName, using an exact, case-sensitive match on the property name;
        /// unknown or null names return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case nameof(StateHitDefinitionString.EnableStateHitYN):
                    return (short)ZalveroAmsEnumerations.StateHitDefinitionEnum.EnableStateHitYN;
                case nameof(StateHitDefinitionString.FullName):
                    return (short)ZalveroAmsEnumerations.StateHitDefinitionEnum.FullName;
                case nameof(StateHitDefinitionString.Sex):
                    return (short)ZalveroAmsEnumerations.StateHitDefinitionEnum.Sex;
                case nameof(StateHitDefinitionString.Race):
                    return (short)ZalveroAmsEnumerations.StateHitDefinitionEnum.Race;
                case nameof(StateHitDefinitionString.FullDOB):
                    return (short)ZalveroAmsEnumerations.StateHitDefinitionEnum.FullDOB;
                case nameof(StateHitDefinitionString.DOBMMYYYY):
                    return (short)ZalveroAmsEnumerations.StateHitDefinitionEnum.DOBMMYYYY;
                case nameof(StateHitDefinitionString.Filler):
                    return (short)ZalveroAmsEnumerations.StateHitDefinitionEnum.Filler;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets equal to the running sum of the preceding widths, so Filler starts at
        /// 6 after six one-character fields. tRecBuffer does not read these offsets, so they must
        /// be updated by hand when a width in tFieldLength changes.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch ((ZalveroAmsEnumerations.StateHitDefinitionEnum)fieldNumber)
            {
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.EnableStateHitYN:
                    return 0;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.FullName:
                    return 1;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.Sex:
                    return 2;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.Race:
                    return 3;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.FullDOB:
                    return 4;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.DOBMMYYYY:
                    return 5;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.Filler:
                    return 6;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths drive both building and splitting, and they sum to 51. Unknown numbers give
        /// 0, which GetField treats as a request for the rest of the record.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch ((ZalveroAmsEnumerations.StateHitDefinitionEnum)fieldNumber)
            {
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.EnableStateHitYN:
                    return 1;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.FullName:
                    return 1;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.Sex:
                    return 1;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.Race:
                    return 1;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.FullDOB:
                    return 1;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.DOBMMYYYY:
                    return 1;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.Filler:
                    return 45;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the value as it was stored, padded or trimmed according to the mode in effect
        /// when it was set.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch ((ZalveroAmsEnumerations.StateHitDefinitionEnum)fieldNumber)
            {
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.EnableStateHitYN:
                    return EnableStateHitYN;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.FullName:
                    return FullName;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.Sex:
                    return Sex;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.Race:
                    return Race;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.FullDOB:
                    return FullDOB;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.DOBMMYYYY:
                    return DOBMMYYYY;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.Filler:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writing through the properties applies width capping and trimming to every write;
        /// numbers without a case change nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch ((ZalveroAmsEnumerations.StateHitDefinitionEnum)fieldNumber)
            {
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.EnableStateHitYN:
                    EnableStateHitYN = fieldValue;
                    break;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.FullName:
                    FullName = fieldValue;
                    break;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.Sex:
                    Sex = fieldValue;
                    break;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.Race:
                    Race = fieldValue;
                    break;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.FullDOB:
                    FullDOB = fieldValue;
                    break;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.DOBMMYYYY:
                    DOBMMYYYY = fieldValue;
                    break;
                case ZalveroAmsEnumerations.StateHitDefinitionEnum.Filler:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Each field receives an empty string, so it becomes blanks of full width, or stays empty
        /// with auto-trim on; either way tRecBuffer then reads as 51 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
            {
                tSetFieldValue(fieldNumber, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source, or one with a different type name, clears this record instead of
                // leaving the old values in place.
                if (sourceRecObj != null)
                {
                    // Compares only the simple type name, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Copies the source's built record through reflection and parses it here,
                        // so values are trimmed or padded by this instance's AutoTrimFields rather
                        // than the source's.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                // Any exception, including one from the reflective read, leaves every field
                // cleared, the same result as assigning an empty record.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Only receives values no longer than the width. With auto-trim on, leading and trailing
        /// white space is removed and the result may be shorter than the width; otherwise an empty
        /// string for width 1 becomes " ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Pads to fieldLength only when it is positive; the tRecBuffer getter always passes -1
        /// because it pads each value before the call.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Position 1 is the first character; GetField subtracts one to get the Substring
            // index.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and advances the cursor. A positive length takes exactly that
        /// many characters, while zero or a negative length takes everything that is left.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string b = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        b = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // After all 51 characters are consumed the cursor is 52, which is past the
                        // end, so it is closed.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        b = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the slice runs past the end or the record is null. The
                // partial tail is dropped rather than returned, and the closed cursor makes every
                // later field empty too.
                _nextStartField = -1;
                return string.Empty;
            }
            return b;
        }

        /// <summary>
        /// Pads a short record with spaces up to smallestLength, and returns a record at or above
        /// that length whole, never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string b = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    b = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    b = _recordToBuild;
                }
            }
            else
            {
                b = _recordToBuild;
            }
            return b;
        }
    }
}
