/*
 * Converts between a 151-character fixed-width record and three string fields: a 50-character
 * HitCode, a one-character ActivatedYN and a 100-character Descriptor, in field-number order.
 * Reading tRecBuffer pads each field to its width and joins them, and assigning it slices the text
 * at widths 50, 1 and 100 and passes each slice through the property setter. The setters cap
 * values at their width, then trim or pad them according to AutoTrimFields, and changing
 * AutoTrimFields re-parses the current record. The numbered lookup methods are the single table
 * that building, parsing, clearing and cloning walk.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// 
    /// Record String for StateHit
    /// 
    /// </summary>
    [Serializable]
    public class StateHitString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// When true, setters keep trimmed values; the built record still pads them to full width.
        /// </summary>
        private bool _autoTrimFields;

        private string _recordToSplit;
        /// <summary>
        /// One-based cursor used while splitting; -1 marks the record as consumed or a failed
        /// slice, after which fields read as empty.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// The three widths give 50 + 1 + 100 = 151, so a record built from padded fields is
        /// exactly this long.
        /// </summary>
        private short _fixedRecordLength = 151;
        private int _fieldCount = 3;

        private string _hitCode = string.Empty;
        private string _activatedYN = string.Empty;
        private string _descriptor = string.Empty;

        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                _autoTrimFields = value;
                // Round-trips the record so every stored value is re-trimmed or re-padded under
                // the new mode; the flag must change before the re-assignment.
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

                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // No field here is named VarPortion, so all three fields are padded to their
                    // widths and appended in order.
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }
                // Pads to 151 only if the joined fields fall short; a longer result would be
                // returned unchanged.
                b = GetRecord(tFixedRecLen);
                return b;
            }

            set
            {
                // Resets the cursor to the first character; the fields must be read in ascending
                // number order because each slice starts where the last one ended.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // A 60-character record fills HitCode from characters 1 to 50 and
                        // ActivatedYN from character 51, but the 100-character Descriptor slice
                        // fails, so Descriptor is set from an empty string. A null record leaves
                        // all three fields empty.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        tSetFieldValue(fieldNumber, GetField(-1));
                    }
                }
            }
        }

        // field 0 - length 50
        public string HitCode
        {
            get => _hitCode;
            set
            {
                // A value longer than 50 characters keeps its first 50 untrimmed. "AB12" becomes
                // "AB12" plus 46 spaces, or stays "AB12" with auto-trim on. A null value fails at
                // value.Length.
                if (value.Length > 50)
                {
                    _hitCode = value.Substring(0, 50);
                }
                else
                {
                    _hitCode = GetAutoTrimmedField(value, 50);
                }
            }
        }

        // field 1 - length 1
        public string ActivatedYN
        {
            get => _activatedYN;
            set
            {
                // A longer value keeps only its first character with no trimming, so "Yes" becomes
                // "Y".
                if (value.Length > 1)
                {
                    _activatedYN = value.Substring(0, 1);
                }
                else
                {
                    _activatedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        // field 2 - length 100
        public string Descriptor
        {
            get => _descriptor;
            set
            {
                // A value is cut at 100 characters, or padded or trimmed to fit the 100-character
                // field.
                if (value.Length > 100)
                {
                    _descriptor = value.Substring(0, 100);
                }
                else
                {
                    _descriptor = GetAutoTrimmedField(value, 100);
                }
            }
        }

        public StateHitString()
        {
        }

        /// <summary>
        /// Marks the instance disposed and suppresses finalization; stored values are left as they
        /// are.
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
        /// Names come from nameof, so they follow property renames; unknown numbers give an empty
        /// string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch ((ZalveroAmsEnumerations.StateHitEnum)fieldNumber)
            {
                case ZalveroAmsEnumerations.StateHitEnum.HitCode:
                    return nameof(HitCode);
                case ZalveroAmsEnumerations.StateHitEnum.ActivatedYN:
                    return nameof(ActivatedYN);
                case ZalveroAmsEnumerations.StateHitEnum.Descriptor:
                    return nameof(Descriptor);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on the property name; unknown or null names return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case nameof(StateHitString.HitCode):
                    return (short)ZalveroAmsEnumerations.StateHitEnum.HitCode;
                case nameof(StateHitString.ActivatedYN):
                    return (short)ZalveroAmsEnumerations.StateHitEnum.ActivatedYN;
                case nameof(StateHitString.Descriptor):
                    return (short)ZalveroAmsEnumerations.StateHitEnum.Descriptor;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets: HitCode at 0, ActivatedYN at 50 after the 50-character code,
        /// Descriptor at 51. tRecBuffer does not read them, so they must be kept in step with
        /// tFieldLength by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch ((ZalveroAmsEnumerations.StateHitEnum)fieldNumber)
            {
                case ZalveroAmsEnumerations.StateHitEnum.HitCode:
                    return 0;
                case ZalveroAmsEnumerations.StateHitEnum.ActivatedYN:
                    return 50;
                case ZalveroAmsEnumerations.StateHitEnum.Descriptor:
                    return 51;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths drive both building and splitting; an unknown number gives 0, which
        /// GetField reads as the rest of the record.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch ((ZalveroAmsEnumerations.StateHitEnum)fieldNumber)
            {
                case ZalveroAmsEnumerations.StateHitEnum.HitCode:
                    return 50;
                case ZalveroAmsEnumerations.StateHitEnum.ActivatedYN:
                    return 1;
                case ZalveroAmsEnumerations.StateHitEnum.Descriptor:
                    return 100;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch ((ZalveroAmsEnumerations.StateHitEnum)fieldNumber)
            {
                case ZalveroAmsEnumerations.StateHitEnum.HitCode:
                    return HitCode;
                case ZalveroAmsEnumerations.StateHitEnum.ActivatedYN:
                    return ActivatedYN;
                case ZalveroAmsEnumerations.StateHitEnum.Descriptor:
                    return Descriptor;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes go through the properties, so capping and trimming apply; numbers without a case
        /// change nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch ((ZalveroAmsEnumerations.StateHitEnum)fieldNumber)
            {
                case ZalveroAmsEnumerations.StateHitEnum.HitCode:
                    HitCode = fieldValue;
                    break;
                case ZalveroAmsEnumerations.StateHitEnum.ActivatedYN:
                    ActivatedYN = fieldValue;
                    break;
                case ZalveroAmsEnumerations.StateHitEnum.Descriptor:
                    Descriptor = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Each field is set from an empty string, which gives full-width blanks without auto-trim;
        /// the built record is then 151 spaces.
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
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Copies through the source's built record, so this instance's
                        // AutoTrimFields decides how the copied values are stored.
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
                // Any exception during the copy clears every field, the same as assigning an empty
                // record.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Used only for values no longer than the width; trimming may leave a shorter value, while
        /// padding always yields exactly fieldLength characters.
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
        /// Pads only for a positive length; the tRecBuffer getter passes -1 after padding each
        /// value itself.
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
            _nextStartField = 1;
        }

        /// <summary>
        /// A positive length takes that many characters, and zero or a negative length takes the
        /// remainder; once the cursor is -1 every call returns an empty string.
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
                        // After the Descriptor of a full record the cursor reaches 1 + 151 = 152,
                        // which is past the end, so it closes.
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
                // A slice running past the end, or a null record, lands here; the partial text is
                // dropped and later fields come back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return b;
        }

        /// <summary>
        /// Short records are padded with spaces to smallestLength; longer ones are returned whole,
        /// never truncated.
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
