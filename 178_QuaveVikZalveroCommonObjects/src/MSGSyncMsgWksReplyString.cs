/*
 * Holds a reply record made of a 15-character workstation ID, a one-character success field and a
 * variable-length tail, and converts it to and from one flat string through tRecBuffer. Both
 * directions walk the fields by number, using the lookup methods for each field's name, width and
 * value. Building uses _recordToBuild: PrepAddToRecord clears it, AddToRecord appends to it and
 * GetRecord returns it. Splitting uses _recordToSplit with the _nextStartField cursor:
 * PrepGetField sets them, and GetField then reads one field per call. Stored values are cut or
 * padded by the property setters according to AutoTrimFields.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    [Serializable]
    public class MSGSyncMsgWksReplyString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// The combined width of the two fixed fields (15 + 1), used as the minimum length of a
        /// built record.
        /// </summary>
        private short _fixedRecordLength = 16;
        private int _fieldCount = 3;
        /// <summary>
        /// When true, fixed-width setters trim values that fit instead of padding them to full
        /// width.
        /// </summary>
        private bool _autoTrimFields;
        private string _mwrWorkstationID = string.Empty;
        private string _mwrSuccessYN = string.Empty;
        private string _varPortion = string.Empty;
        private string _recordToSplit;
        /// <summary>
        /// 1-based position in _recordToSplit of the next field to read. It is -1 once the record
        /// is used up or a read fails, and from then on GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        public MSGSyncMsgWksReplyString()
        {
        }

        #region Interface Implementation

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only flags the object; it holds no resources to release.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the current values through the buffer so they are stored again under
                // the new mode. For example, "WS1" held as "WS1" plus 12 spaces becomes "WS1" when
                // trimming is turned on.
                tRecBuffer = tRecBuffer;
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
                PrepAddToRecord();
                for (short iFieldNumber = 0; iFieldNumber <= tFieldCount - 1; iFieldNumber ++)
                {
                    switch (tFieldName(iFieldNumber))
                    {
                        case "VarPortion":
                            AddToRecord(tGetFieldValue(iFieldNumber), -1);
                            break;

                        default:
                            // Fixed fields are padded to their width here even if stored trimmed.
                            // VarPortion is appended as is, so the buffer is 16 characters plus
                            // the tail.
                            AddToRecord(tGetFieldValue(iFieldNumber).PadRight(tFieldLength(iFieldNumber)), -1);
                            break;
                    }
                }
                // Pads only a record shorter than 16 characters.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value);
                for (short iFieldNumber = 0; iFieldNumber <= tFieldCount - 1; iFieldNumber ++)
                {
                    switch (tFieldName(iFieldNumber))
                    {
                        case "VarPortion":
                            tSetFieldValue(iFieldNumber, GetField(-1));
                            break;

                        default:
                            // A 10-character buffer cannot supply field 0, so every field ends up
                            // empty. A 15-character buffer fills field 0, and the later fields get
                            // empty strings. A 16-character buffer fills both fixed fields and
                            // leaves VarPortion empty.
                            tSetFieldValue(iFieldNumber, GetField(tFieldLength(iFieldNumber)));
                            break;
                    }
                }
            }
        }

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "mwrWorkstationID";
                case 1:
                    return "mwrSuccessYN";
                case 2:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "mwrWorkstationID":
                    return 0;
                case "mwrSuccessYN":
                    return 1;
                case "VarPortion":
                    return 2;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// 0-based offsets, each the sum of the earlier widths: 0, 0 + 15 and 15 + 1. Unknown field
        /// numbers give 0 here and in tFieldLength.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 15;
                case 2:
                    return 16;
                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 15;
                case 1:
                    return 1;
                case 2:
                    // 16 + 16368 = 16384, but the buffer code neither pads nor cuts VarPortion to
                    // this width.
                    return 16368;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return mwrWorkstationID;
                case 1:
                    return mwrSuccessYN;
                case 2:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    mwrWorkstationID = fieldValue;
                    break;

                case 1:
                    mwrSuccessYN = fieldValue;
                    break;

                case 2:
                    VarPortion = fieldValue;
                    break;

            }
        }
        public void tClearRec()
        {
            // With AutoTrimFields off, the fixed fields end up as blanks of their full width, e.g.
            // 15 spaces for the workstation ID.
            for (short iFieldNumber = 0; iFieldNumber <= tFieldCount; iFieldNumber ++)
            {
                tSetFieldValue(iFieldNumber, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, and the source's buffer is read by
                    // reflection. Any exception falls through to the empty-buffer case.
                    tRecBuffer = sourceRecObj.GetType().Name == GetType().Name
                                     ? (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)
                                     : string.Empty;
                }
                else
                {
                    // Parsing an empty string gives every field an empty value, or blank-padded
                    // fixed fields when AutoTrimFields is off.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        public string mwrWorkstationID
        {
            get { return _mwrWorkstationID; }
            set
            {
                // A longer value is cut to its first 15 characters without trimming. A value that
                // fits is trimmed or padded to 15.
                _mwrWorkstationID = value.Length > 15 ? value.Substring(0, 15) : GetAutoTrimmedField(value, 15);
            }
        }

        public string mwrSuccessYN
        {
            get { return _mwrSuccessYN; }
            set
            {
                _mwrSuccessYN = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1);
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // Stored unchanged, with no width limit.
                _varPortion = value;
            }
        }


        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Only reached for values no longer than fieldLength, so PadRight gives exactly that
            // width.
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer always passes -1 and pads fixed fields itself.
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

        private string GetField(short fieldLength)
        {
            var resultField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain. The
                        // catch turns that into an empty result and stops all further reads.
                        resultField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reading up to the end marks the record as used up, so the following
                        // fields get empty strings instead of an exception.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        resultField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return resultField;
        }

        private string GetRecord(short smallestLength)
        {
            var resultRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                // Pads a short record out to exactly smallestLength characters.
                resultRecord = smallestLength > 0 ? _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength) : _recordToBuild;
            }
            else
            {
                resultRecord = _recordToBuild;
            }
            return resultRecord;
        }
    }
}
