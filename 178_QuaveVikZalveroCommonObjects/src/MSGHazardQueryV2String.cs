/*
 * Converts between one fixed-width text record and its parts: four fields of set width (hqJur,
 * hqStreetName, hqStreetSuf, hqStreetNum), followed by a free-length VarPortion. Reading
 * tRecBuffer builds the record in field-number order in _recordToBuild, padding each fixed field
 * to its width and appending VarPortion as is. Assigning tRecBuffer splits the string with
 * GetField, which moves the shared cursor _nextStartField forward, and passes each slice to the
 * matching property setter. Those setters cut values to their width and either trim or pad them,
 * depending on AutoTrimFields. The numbered lookup methods describe the same layout by index, and
 * tClone copies another instance through its record string.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MSGHazardQueryV2String : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// Holds the string being split by the tRecBuffer setter, so GetField can read it between
        /// calls; PrepGetField must set it first.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// Holds the 1-based position of the next character GetField will read, where 1 is the
        /// first character; -1 means the record is used up or a read failed, and every later
        /// GetField call then returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects the record while the tRecBuffer getter builds it; PrepAddToRecord empties it
        /// before each build.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Changing this flag re-parses the current record, so stored values follow the new rule at
        /// once: with trimming switched on, an hqJur of "AB " becomes "AB", and with it switched
        /// off, "AB" becomes "AB ".
        /// </summary>
        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                _autoTrimFields = value;
                // Reading and writing the record back sends every field through its setter again
                // under the new flag value.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Equals the sum of the fixed widths, 3 + 25 + 4 + 6 = 38, which is also the start
        /// position of VarPortion.
        /// </summary>
        private short _fixedRecordLength = 38;

        /// <summary>
        /// Counts VarPortion as well as the four fixed fields, so the loops below run over numbers
        /// 0 to 4.
        /// </summary>
        public int tFieldCount => 5;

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
                        // The setters keep each fixed field no longer than its width, so padding
                        // here makes it exactly that width, even when AutoTrimFields has stored it
                        // trimmed.
                        AddToRecord(tGetFieldValue(curFieldNum).PadRight(tFieldLength(curFieldNum)), -1);
                    }
                    else if (tFieldName(curFieldNum) == "VarPortion")
                    {
                        // VarPortion is added at its full length and is not padded or cut.
                        AddToRecord(tGetFieldValue(curFieldNum), -1);
                    }
                }

                // The fixed part alone is already 38 characters, so GetRecord returns the record
                // unchanged, including any VarPortion text past position 38.
                recordToSend = GetRecord(tFixedRecLen);
                return recordToSend;
            }

            set
            {
                // Reset the cursor to the start of the new string before the loop reads fields in
                // order.
                PrepGetField(value);
                for (short curFieldNum = 0; curFieldNum <= tFieldCount - 1; curFieldNum++)
                {
                    if (tFieldName(curFieldNum) != "VarPortion")
                    {
                        // The cursor moves by each width in turn, so field 1 is read from index 3
                        // and field 3 from index 32, matching tFieldStartPosition.
                        tSetFieldValue(curFieldNum, GetField(tFieldLength(curFieldNum)));
                    }
                    else if (tFieldName(curFieldNum) == "VarPortion")
                    {
                        // A negative length makes GetField return everything left: a 40-character
                        // record gives a 2-character VarPortion, while a record of exactly 38
                        // characters has already used up the cursor and gives an empty one.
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
                // A longer value is cut and is not trimmed, even with AutoTrimFields on: "ABCD" is
                // stored as "ABC". A null value throws here.
                if (value.Length > 3)
                {
                    _hqJur = value.Substring(0, 3);
                }
                else
                {
                    // A shorter value is trimmed or padded: " A" becomes "A" with trimming, or " A
                    // " without it.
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

        private string _hqStreetNum = string.Empty;
        public string hqStreetNum
        {
            get => _hqStreetNum;

            set
            {
                if (value.Length > 6)
                {
                    _hqStreetNum = value.Substring(0, 6);
                }
                else
                {
                    _hqStreetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        private string _varPortion = string.Empty;
        public string VarPortion
        {
            get => _varPortion;
            // Accepts any length, with no cut, trim or pad; a null value is kept and adds nothing
            // when the record is built.
            set => _varPortion = value;
        }

        /// <summary>
        /// Disposing only sets _disposed; no field is cleared.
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
        /// Field numbers follow record order, 0 to 4; any other number gives an empty name.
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
                    return "hqStreetNum";
                case 4:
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
                case "hqStreetNum":
                    return 3;
                case "VarPortion":
                    return 4;
            }

            return -1;
        }

        /// <summary>
        /// Returns 0-based offsets; each offset is the previous offset plus the previous width (3 +
        /// 25 = 28, 28 + 4 = 32, 32 + 6 = 38). An unknown number returns 0.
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
                    return 38;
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
                    return 6;
                case 4:
                    // The tRecBuffer getter and setter do not use this width, because VarPortion
                    // is written and read without a length limit.
                    return 16346;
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
                    return hqStreetNum;
                case 4:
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
                    hqStreetNum = fieldValue;
                    break;
                case 4:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Each field receives an empty string through its setter, so the fixed fields end up as
        /// blanks of their own width unless AutoTrimFields is on.
        /// </summary>
        public void tClearRec()
        {
            for (short curFieldNum = 0; curFieldNum <= tFieldCount; curFieldNum++)
            {
                tSetFieldValue(curFieldNum, string.Empty);
            }
        }

        /// <summary>
        /// Copies by moving the source's record string through tRecBuffer. A null source, a source
        /// of another type, or a failed read all leave every field blank.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared; a different type with the same name
                    // fails in GetValue and is handled by the catch below.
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
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// With trimming on, spaces are removed from both ends; otherwise the value is right-padded
        /// to the field width.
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
        /// A positive length pads the field first; every call in this class passes -1, so fields
        /// are appended exactly as they are given.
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
        /// Returns the next slice and advances the cursor. Reading past the end of the string
        /// throws, and the catch returns an empty string and marks the cursor used up: on "ABC",
        /// field 0 reads "ABC", the cursor moves to 4, and every later field is empty.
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
                        // Once the cursor passes the last character, the record is treated as
                        // finished, so later fields read as empty without throwing.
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
                // A null or too-short record ends the parse here; each remaining field then gets
                // an empty string through its setter.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnStr;
        }

        /// <summary>
        /// Pads a shorter record to smallestLength but never shortens a longer one, so trailing
        /// VarPortion text is always kept.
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
