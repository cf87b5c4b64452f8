/*
 * Converts between one fixed-width text record and six fields: hqJur, hqStreetName and
 * hqStreetSuf, the two 20-character fields hqLatitude and hqLongitude, and a trailing VarPortion
 * of any length. The tRecBuffer getter joins the fields in number order into _recordToBuild,
 * padding each fixed field to its width. The tRecBuffer setter resets the cursor _nextStartField
 * and reads consecutive slices with GetField, then stores each slice through its property setter.
 * Those setters apply the width limit and the AutoTrimFields rule. tFieldName,
 * tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue all use the same field
 * numbers 0 to 5, and tClone and tClearRec work through them or through the record string.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MSGHydrantQueryString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// Holds the string being split by the tRecBuffer setter; GetField reads from it after
        /// PrepGetField has stored it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// Holds the 1-based read position in _recordToSplit; a value of -1 stops all further
        /// reads, and those reads return an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects the output of the tRecBuffer getter; it is emptied at the start of every build.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Setting this flag rebuilds and re-parses the record, so values already stored are
        /// trimmed or padded again under the new rule.
        /// </summary>
        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                _autoTrimFields = value;
                // Reading and writing the record back runs each field through its setter under the
                // new flag.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Equals the sum of the fixed widths, 3 + 25 + 4 + 20 + 20 = 72, which is where VarPortion
        /// starts.
        /// </summary>
        private short _fixedRecordLength = 72;

        /// <summary>
        /// Includes VarPortion, so the loops cover field numbers 0 to 5.
        /// </summary>
        public int tFieldCount => 6;

        public short tFixedRecLen => _fixedRecordLength;

        public string tRecBuffer
        {
            get
            {
                string recordToSend = string.Empty;

                PrepAddToRecord();
                for (short curFieldNum = 0; curFieldNum <= tFieldCount - 1; curFieldNum++)
                {
                    if (tFieldName(curFieldNum) != "VarPortion")
                    {
                        // Padding restores the full width of fields stored trimmed; a trimmed
                        // hqLatitude of "12.5" is written as "12.5" followed by 16 spaces.
                        AddToRecord(tGetFieldValue(curFieldNum).PadRight(tFieldLength(curFieldNum)), -1);
                    }
                    else if (tFieldName(curFieldNum) == "VarPortion")
                    {
                        // VarPortion goes in unpadded and uncut, so the record can be longer than
                        // 72 characters.
                        AddToRecord(tGetFieldValue(curFieldNum), -1);
                    }
                }

                // Adds padding only if the record is shorter than 72 characters; the fixed fields
                // alone already fill 72, so the text built above is returned as it is.
                recordToSend = GetRecord(tFixedRecLen);
                return recordToSend;
            }

            set
            {
                // Resets the cursor to the first character; fields must then be read in number
                // order, because each read moves the cursor on.
                PrepGetField(value);
                for (short curFieldNum = 0; curFieldNum <= tFieldCount - 1; curFieldNum++)
                {
                    if (tFieldName(curFieldNum) != "VarPortion")
                    {
                        // Each read moves the cursor by the field's width; for example hqLongitude
                        // is read from index 52 after 3 + 25 + 4 + 20 characters.
                        tSetFieldValue(curFieldNum, GetField(tFieldLength(curFieldNum)));
                    }
                    else if (tFieldName(curFieldNum) == "VarPortion")
                    {
                        // Takes everything left after position 72; an 80-character record gives an
                        // 8-character VarPortion, and a record of exactly 72 characters gives an
                        // empty one.
                        tSetFieldValue(curFieldNum, GetField(-1));
                    }
                }
            }
        }

        private string _hqJur = string.Empty;
        public string hqJur
        {
            get => _hqJur;

            set
            {
                // A longer value is cut to 3 characters without trimming; a null value throws.
                if (value.Length > 3)
                {
                    _hqJur = value.Substring(0, 3);
                }
                else
                {
                    _hqJur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        private string _hqStreetName = string.Empty;
        public string hqStreetName
        {
            get => _hqStreetName;

            set
            {
                if (value.Length > 25)
                {
                    _hqStreetName = value.Substring(0, 25);
                }
                else
                {
                    _hqStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        private string _hqStreetSuf = string.Empty;
        public string hqStreetSuf
        {
            get => _hqStreetSuf;

            set
            {
                if (value.Length > 4)
                {
                    _hqStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    _hqStreetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _hqLatitude = string.Empty;
        public string hqLatitude
        {
            get => _hqLatitude;

            set
            {
                // A value over 20 characters keeps only its first 20; shorter values are trimmed
                // or padded to 20, depending on AutoTrimFields.
                if (value.Length > 20)
                {
                    _hqLatitude = value.Substring(0, 20);
                }
                else
                {
                    _hqLatitude = GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _hqLongitude = string.Empty;
        public string hqLongitude
        {
            get => _hqLongitude;

            set
            {
                if (value.Length > 20)
                {
                    _hqLongitude = value.Substring(0, 20);
                }
                else
                {
                    _hqLongitude = GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _varPortion = string.Empty;
        public string VarPortion
        {
            get => _varPortion;
            // Stored exactly as given, with no width limit and no trimming.
            set => _varPortion = value;
        }

        /// <summary>
        /// Sets _disposed and tells the garbage collector that no finalizer needs to run; no field
        /// values are released.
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
        /// Numbers 0 to 5 follow the order of the record; an unknown number gives an empty name.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "hqJur";
                case 1:
                    return "hqStreetName";
                case 2:
                    return "hqStreetSuf";
                case 3:
                    return "hqLatitude";
                case 4:
                    return "hqLongitude";
                case 5:
                    return "VarPortion";
            }

            return string.Empty;
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "hqJur":
                    return 0;
                case "hqStreetName":
                    return 1;
                case "hqStreetSuf":
                    return 2;
                case "hqLatitude":
                    return 3;
                case "hqLongitude":
                    return 4;
                case "VarPortion":
                    return 5;
            }

            return -1;
        }

        /// <summary>
        /// Returns 0-based start offsets; each equals the previous start plus its width, so 32 + 20
        /// = 52 and 52 + 20 = 72. Unknown numbers give 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 3;
                case 2:
                    return 28;
                case 3:
                    return 32;
                case 4:
                    return 52;
                case 5:
                    return 72;
            }

            return 0;
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 3;
                case 1:
                    return 25;
                case 2:
                    return 4;
                case 3:
                    return 20;
                case 4:
                    return 20;
                case 5:
                    // The tRecBuffer getter and setter do not use this width; VarPortion is read
                    // and written without a limit.
                    return 16312;
            }

            return 0;
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return hqJur;
                case 1:
                    return hqStreetName;
                case 2:
                    return hqStreetSuf;
                case 3:
                    return hqLatitude;
                case 4:
                    return hqLongitude;
                case 5:
                    return VarPortion;
            }

            return string.Empty;
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    hqJur = fieldValue;
                    break;
                case 1:
                    hqStreetName = fieldValue;
                    break;
                case 2:
                    hqStreetSuf = fieldValue;
                    break;
                case 3:
                    hqLatitude = fieldValue;
                    break;
                case 4:
                    hqLongitude = fieldValue;
                    break;
                case 5:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sends an empty string through every field setter, so the fixed fields become blanks of
        /// their own width unless AutoTrimFields is on, and VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (short curFieldNum = 0; curFieldNum <= tFieldCount; curFieldNum++)
            {
                tSetFieldValue(curFieldNum, string.Empty);
            }
        }

        /// <summary>
        /// Copies the source's record string into this instance through tRecBuffer. A null source,
        /// a different class, or an exception all clear the fields instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared; a same-named type from another
                    // namespace then fails in reflection and is handled by the catch.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer =
                            (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,
                                null);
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
                // Parsing an empty string fails on the first read, so every field is set from an
                // empty slice.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Trims both ends when AutoTrimFields is on; otherwise pads on the right to the field
        /// width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Pads to fieldLength only when it is positive; this class always passes -1, so fields are
        /// appended exactly as they are given.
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
        /// Returns the next slice and advances the cursor. On "ABC", field 0 gets "ABC" and the
        /// cursor reaches 4, which is past the end, so every later field gets an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnStr = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Marks the record as used up once the cursor passes its last character.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnStr = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null string or a slice running past the end lands here; the cursor is stopped,
                // so this field and the ones after it are empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnStr;
        }

        /// <summary>
        /// Right-pads a record shorter than smallestLength; a longer record is returned in full, so
        /// VarPortion is never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnStr = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnStr = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnStr = _recordToBuild;
                }
            }
            else
            {
                returnStr = _recordToBuild;
            }

            return returnStr;
        }
    }
}
