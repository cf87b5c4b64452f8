/*
 * Converts between one fixed-width text record and eight fields: hqJur, hqStreetName, hqStreetSuf,
 * hqLatitude, hqLongitude, the 2-character fields hqStreetPreDir and hqStreetPostDir, and a
 * trailing VarPortion of any length. Reading tRecBuffer appends each fixed field, padded to its
 * width, to _recordToBuild in number order and then appends VarPortion. Writing tRecBuffer resets
 * _nextStartField and lets GetField cut consecutive slices, which go to the property setters. The
 * setters limit each value to its width and trim or pad it according to AutoTrimFields. The
 * by-number methods tFieldName, tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue
 * and tSetFieldValue share the numbering 0 to 7, and tClone copies another instance's record
 * string.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MSGHydrantQueryV2String : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// Holds the string being split while the tRecBuffer setter runs; it is kept between
        /// GetField calls.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// Holds the 1-based position of the next character to read; -1 means the record is used up
        /// or a read failed, and later reads return an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the record while the tRecBuffer getter builds it; PrepAddToRecord empties
        /// it.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Turning this flag on or off re-parses the current record at once, so stored values are
        /// trimmed or padded under the new setting.
        /// </summary>
        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                _autoTrimFields = value;
                // The round trip through the getter and setter is what applies the new rule to
                // values already held.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Equals the sum of the fixed widths, 3 + 25 + 4 + 20 + 20 + 2 + 2 = 76, which is also
        /// where VarPortion starts.
        /// </summary>
        private short _fixedRecordLength = 76;

        /// <summary>
        /// Counts VarPortion too, so the loops run over field numbers 0 to 7.
        /// </summary>
        public int tFieldCount => 8;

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
                        // Setters keep each fixed field no wider than its width, so padding here
                        // makes it exactly that width, even when trimming has shortened it.
                        AddToRecord(tGetFieldValue(curFieldNum).PadRight(tFieldLength(curFieldNum)), -1);
                    }
                    else if (tFieldName(curFieldNum) == "VarPortion")
                    {
                        // VarPortion is appended as stored, with no padding or limit.
                        AddToRecord(tGetFieldValue(curFieldNum), -1);
                    }
                }

                // The fixed fields already fill 76 characters, so the text built above comes back
                // unchanged, together with any VarPortion.
                recordToSend = GetRecord(tFixedRecLen);
                return recordToSend;
            }

            set
            {
                // Puts the cursor back at the first character; the loop must read fields in number
                // order, because each read moves it on.
                PrepGetField(value);
                for (short curFieldNum = 0; curFieldNum <= tFieldCount - 1; curFieldNum++)
                {
                    if (tFieldName(curFieldNum) != "VarPortion")
                    {
                        // Slices follow one another by width; hqStreetPreDir is read from index 72
                        // and hqStreetPostDir from index 74.
                        tSetFieldValue(curFieldNum, GetField(tFieldLength(curFieldNum)));
                    }
                    else if (tFieldName(curFieldNum) == "VarPortion")
                    {
                        // Reads the rest of the record: a 76-character input leaves VarPortion
                        // empty, and a 90-character input gives it 14 characters.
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
                // A value longer than the width is cut without trimming: "ABCD" becomes "ABC".
                // Setting null throws.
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

        private string _hqStreetPreDir = string.Empty;
        public string hqStreetPreDir
        {
            get => _hqStreetPreDir;

            set
            {
                // A value longer than 2 characters keeps its first 2; a shorter one becomes a
                // 2-character padded string, or a trimmed one if AutoTrimFields is on.
                if (value.Length > 2)
                {
                    _hqStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _hqStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _hqStreetPostDir = string.Empty;
        public string hqStreetPostDir
        {
            get => _hqStreetPostDir;

            set
            {
                if (value.Length > 2)
                {
                    _hqStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _hqStreetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _varPortion = string.Empty;
        public string VarPortion
        {
            get => _varPortion;
            // Stored exactly as given, with no width, trimming or padding.
            set => _varPortion = value;
        }

        /// <summary>
        /// Marks the instance disposed and suppresses finalization; the field values stay as they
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
        /// Numbers 0 to 7 follow the record order, with VarPortion last; other numbers give an
        /// empty string.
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
                    return "hqStreetPreDir";
                case 6:
                    return "hqStreetPostDir";
                case 7:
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
                case "hqStreetPreDir":
                    return 5;
                case "hqStreetPostDir":
                    return 6;
                case "VarPortion":
                    return 7;
            }

            return -1;
        }

        /// <summary>
        /// Offsets are 0-based and each one is the previous offset plus the previous width: 52 + 20
        /// = 72, 72 + 2 = 74, 74 + 2 = 76. An unknown number gives 0.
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
                case 6:
                    return 74;
                case 7:
                    return 76;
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
                    return 2;
                case 6:
                    return 2;
                case 7:
                    // The tRecBuffer getter and setter do not use this width; VarPortion is read
                    // as the rest of the string and written at its full length.
                    return 16308;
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
                    return hqStreetPreDir;
                case 6:
                    return hqStreetPostDir;
                case 7:
                    return VarPortion;
            }

            return string.Empty;
        }

        /// <summary>
        /// Assignments go through the property setters, so width limits and trimming apply; an
        /// unknown number changes nothing.
        /// </summary>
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
                    hqStreetPreDir = fieldValue;
                    break;
                case 6:
                    hqStreetPostDir = fieldValue;
                    break;
                case 7:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Each field is set to an empty string through its setter: fixed fields become blanks of
        /// their width unless AutoTrimFields is on, and VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (short curFieldNum = 0; curFieldNum <= tFieldCount; curFieldNum++)
            {
                tSetFieldValue(curFieldNum, string.Empty);
            }
        }

        /// <summary>
        /// Copies by reading the source's tRecBuffer through reflection and parsing it here; a null
        /// source, a different class, or a thrown exception clears every field.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only simple type names; a same-named type from another namespace
                    // makes GetValue throw, and the catch below handles that.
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
                // Parsing an empty string fails on the first read, so all fields are set from
                // empty slices.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Trims both ends when AutoTrimFields is set; otherwise pads on the right to fieldLength.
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
        /// Pads only when given a positive length; the getter above always passes -1, so each field
        /// goes in exactly as it is given.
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
        /// Returns the next slice and advances the cursor. With a 75-character input,
        /// hqStreetPreDir reads index 72 to 73, then hqStreetPostDir needs index 74 to 75 and
        /// throws; the catch makes that field and VarPortion empty.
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
                        // Once the cursor moves past the last character, later calls stop reading
                        // and return an empty string.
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
                // A null record or a slice past the end stops the cursor here, so this and every
                // later field come back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnStr;
        }

        /// <summary>
        /// Pads only when the record is shorter than smallestLength; a longer record is kept in
        /// full, so text past position 76 survives.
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
