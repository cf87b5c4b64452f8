/*
 * Converts a 32-character text record to six fixed-width string properties and back, with no
 * variable tail. Switches keyed by field number give each field's name, start, width and value.
 * tRecBuffer loops over them: reading pads and joins the values, and assigning slices the string
 * with a moving cursor. Each slice passes through the property setters, which cut it to width and
 * then pad or trim it according to AutoTrimFields. Changing that flag or cloning runs every stored
 * value through the setters again.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MSGEMSReportRequestString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// 7 + 20 + 2 + 1 + 1 + 1 = 32. Every field is fixed width, so the tRecBuffer getter
        /// returns exactly this many characters.
        /// </summary>
        private short _fixedRecordLength = 32;
        /// <summary>
        /// No VarPortion is counted here, so loops run over fields 0 to 5.
        /// </summary>
        private int _fieldCount = 6;

            #region IDisposable Support

        private bool _disposed;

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

        #endregion

        /// <summary>
        /// None of the six names is "VarPortion", so tRecBuffer treats every field as fixed width
        /// in both directions.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "errID";
                case 1:
                    return "errCaseNumber";
                case 2:
                    return "errCaseType";
                case 3:
                    return "errViewMode";
                case 4:
                    return "errNightModeYN";
                case 5:
                    return "errCurrentPatientYN";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match; unknown names give -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "errID":
                    return 0;
                case "errCaseNumber":
                    return 1;
                case "errCaseType":
                    return 2;
                case "errViewMode":
                    return 3;
                case "errNightModeYN":
                    return 4;
                case "errCurrentPatientYN":
                    return 5;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Offsets run 0, 7, 27, 29, 30, 31, each the previous start plus the previous width;
        /// unknown numbers also give 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 27;
                case 3:
                    return 29;
                case 4:
                    return 30;
                case 5:
                    return 31;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Each width must match the limit in the matching property setter, or the padded fields no
        /// longer add up to 32 and later offsets shift.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 20;
                case 2:
                    return 2;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 1;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return errID;
                case 1:
                    return errCaseNumber;
                case 2:
                    return errCaseType;
                case 3:
                    return errViewMode;
                case 4:
                    return errNightModeYN;
                case 5:
                    return errCurrentPatientYN;
                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    errID = fieldValue;
                    break;
                case 1:
                    errCaseNumber = fieldValue;
                    break;
                case 2:
                    errCaseType = fieldValue;
                    break;
                case 3:
                    errViewMode = fieldValue;
                    break;
                case 4:
                    errNightModeYN = fieldValue;
                    break;
                case 5:
                    errCurrentPatientYN = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Assigns empty strings through the setters. With AutoTrimFields off this yields spaces of
        /// full width (errCaseNumber becomes 20 spaces); with it on, every field is empty. Either
        /// way, tRecBuffer then reads as 32 spaces after padding.
        /// </summary>
        public void tClearRec()
        {
            for (short z = 0; z <= tFieldCount - 1; z++)
            {
                tSetFieldValue(z, string.Empty);
            }
        }

        /// <summary>
        /// Parses the source's tRecBuffer into this record; a null source, a different short type
        /// name or any exception ends in a cleared record.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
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
                    // An empty buffer makes the first slice throw, which leaves every field empty.
                    tRecBuffer = string.Empty;
                }
            }
            catch (Exception)
            {
                tRecBuffer = string.Empty;
            }
        }

        private bool _autoTrimFields;
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // The round trip applies the new flag again: turning it on trims a stored
                // errCaseType of "B " to "B", and turning it off pads it back.
                tRecBuffer = tRecBuffer; // Refresh our fixed-length string
            }
        }

        /// <summary>
        /// Only reached for values within the width; Trim removes whitespace at both ends.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Cursor and build buffer shared by the helpers; each tRecBuffer read or write resets them
        /// before use.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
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
        /// Reads fieldLength characters from the one-based cursor and advances it. Running past the
        /// end returns empty and spends the cursor, so all later fields are empty too.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string _returnField = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        _returnField = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        // With exactly 32 characters, errCurrentPatientYN is read from position
                        // 32, and the cursor goes to 33, past the end.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        _returnField = _recordToSplit.Substring(_nextStartField - 1, _recordToSplit.Length - _nextStartField + 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return _returnField;
        }

        /// <summary>
        /// Pads a shorter build to smallestLength with spaces and returns any other build as it is.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string _returnRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _returnRecord = _recordToBuild;
                }
            }
            else
            {
                _returnRecord = _recordToBuild;
            }

            return _returnRecord;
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
                string _returnRecord = string.Empty;

                PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each value is padded to its width, so errCaseNumber starts at 7 and
                        // errCurrentPatientYN at 31.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                _returnRecord = GetRecord(tFixedRecLen);

                return _returnRecord;
            }
            set
            {
                PrepGetField(value);

                // Fields are sliced in order, and characters past position 32 in a longer input
                // are never read. A 29-character input fills errID, errCaseNumber and errCaseType;
                // the cursor then passes the end, and the three one-character fields are set to
                // empty.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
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
        /// Setters cut longer values to width without trimming, and pad or trim shorter ones by
        /// AutoTrimFields; a null value throws on value.Length.
        /// </summary>
        private string _errID = string.Empty;

        public string errID
        {
            get { return _errID; }
            set
            {
                if (value.Length > 7)
                {
                    _errID = value.Substring(0, 7);
                }
                else
                {
                    _errID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _errCaseNumber = string.Empty;

        public string errCaseNumber
        {
            get { return _errCaseNumber; }
            set
            {
                if (value.Length > 20)
                {
                    _errCaseNumber = value.Substring(0, 20);
                }
                else
                {
                    _errCaseNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _errCaseType = string.Empty;

        public string errCaseType
        {
            get { return _errCaseType; }
            set
            {
                if (value.Length > 2)
                {
                    _errCaseType = value.Substring(0, 2);
                }
                else
                {
                    _errCaseType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _errViewMode = string.Empty;

        public string errViewMode
        {
            get { return _errViewMode; }
            set
            {
                // "YES" is stored as "Y"; an empty value becomes one space with AutoTrimFields
                // off.
                if (value.Length > 1)
                {
                    _errViewMode = value.Substring(0, 1);
                }
                else
                {
                    _errViewMode = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _errNightModeYN = string.Empty;

        public string errNightModeYN
        {
            get { return _errNightModeYN; }
            set
            {
                if (value.Length > 1)
                {
                    _errNightModeYN = value.Substring(0, 1);
                }
                else
                {
                    _errNightModeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _errCurrentPatientYN = string.Empty;

        /// <summary>
        /// Last field, at offset 31, which ends the 32-character record.
        /// </summary>
        public string errCurrentPatientYN
        {
            get { return _errCurrentPatientYN; }
            set
            {
                if (value.Length > 1)
                {
                    _errCurrentPatientYN = value.Substring(0, 1);
                }
                else
                {
                    _errCurrentPatientYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
    }

}
