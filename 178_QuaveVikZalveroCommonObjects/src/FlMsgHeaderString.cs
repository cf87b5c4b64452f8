/*
 * Maps a 100-character fixed-width message header to 12 string properties and back. Field numbers
 * 0 to 11 are shared by the name, start and width tables and by the get and set dispatchers, so a
 * field's number, width and property must stay aligned across them. Reading tRecBuffer joins each
 * value padded to its width. Writing tRecBuffer cuts the text at those widths with a 1-based
 * cursor and passes each piece through the property setters, which truncate, pad or trim it.
 * Toggling AutoTrimFields re-parses the current record so stored values follow the new mode.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    /// <summary>
    /// Serialization includes every field, the parse cursor and build buffer among them.
    /// </summary>
    [Serializable]
    public class FlMsgHeaderString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Equals the sum of the 12 widths (9 + 5 + 9 + 1 + 1 + 30 + 10 + 10 + 8 + 8 + 4 + 5 =
        /// 100), so a built record always has exactly this length.
        /// </summary>
        private short _fixedRecordLength;
        /// <summary>
        /// Loops visit field numbers 0 to 11. A higher count without new switch cases would yield
        /// empty names, zero widths and ignored values.
        /// </summary>
        private int _fieldCount;
        /// <summary>
        /// Each value holds at most its field's width after any set, padded or trimmed according to
        /// AutoTrimFields at that time; all start as empty strings.
        /// </summary>
        private string _userSSN;
        private string _deviceNumber;
        private string _mnemonic;
        private string _hitIndicator;
        private string _testIndicator;
        private string _attention;
        private string _correlationId;
        private string _interfaceAgencyField;
        private string _reserved;
        private string _fcicTransmitDate;
        private string _fcicTransmitTime;
        private string _messageNumber;
        private bool _disposed;
        /// <summary>
        /// False by default, so setters store space-padded values.
        /// </summary>
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next unread character in the record being parsed. The value -1
        /// means nothing is left, and later reads return an empty string.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// Values are assigned directly and start unpadded; a new instance still reads back as 100
        /// spaces because the tRecBuffer getter pads each field.
        /// </summary>
        public FlMsgHeaderString()
        {
            _fixedRecordLength = 100;
            _fieldCount = 12;
            _userSSN = string.Empty;
            _deviceNumber = string.Empty;
            _mnemonic = string.Empty;
            _hitIndicator = string.Empty;
            _testIndicator = string.Empty;
            _attention = string.Empty;
            _correlationId = string.Empty;
            _interfaceAgencyField = string.Empty;
            _reserved = string.Empty;
            _fcicTransmitDate = string.Empty;
            _fcicTransmitTime = string.Empty;
            _messageNumber = string.Empty;
        }

        /// <summary>
        /// Only the disposed flag changes, and the instance remains usable.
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

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The getter rebuilds the padded text from current values, then the setter
                // re-parses it under the flag just assigned. Switching trimming on strips every
                // stored value, and switching it off pads them back to width.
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

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "UserSSN";
                case 1:
                    return "DeviceNumber";
                case 2:
                    return "Mnemonic";
                case 3:
                    return "HitIndicator";
                case 4:
                    return "TestIndicator";
                case 5:
                    return "Attention";
                case 6:
                    return "CorrelationId";
                case 7:
                    return "InterfaceAgencyField";
                case 8:
                    return "Reserved";
                case 9:
                    return "FcicTransmitDate";
                case 10:
                    return "FcicTransmitTime";
                case 11:
                    return "MessageNumber";
            }
            return string.Empty;
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "UserSSN":
                    return 0;
                case "DeviceNumber":
                    return 1;
                case "Mnemonic":
                    return 2;
                case "HitIndicator":
                    return 3;
                case "TestIndicator":
                    return 4;
                case "Attention":
                    return 5;
                case "CorrelationId":
                    return 6;
                case "InterfaceAgencyField":
                    return 7;
                case "Reserved":
                    return 8;
                case "FcicTransmitDate":
                    return 9;
                case "FcicTransmitTime":
                    return 10;
                case "MessageNumber":
                    return 11;
            }
            return -1;
        }

        /// <summary>
        /// 0-based offsets, each the previous start plus the previous width (InterfaceAgencyField:
        /// 55 + 10 = 65). Parsing and building use only field order and widths, not this table.
        /// Unknown numbers return 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 9;
                case 2:
                    return 14;
                case 3:
                    return 23;
                case 4:
                    return 24;
                case 5:
                    return 25;
                case 6:
                    return 55;
                case 7:
                    return 65;
                case 8:
                    return 75;
                case 9:
                    return 83;
                case 10:
                    return 91;
                case 11:
                    return 95;
            }
            return 0;
        }

        /// <summary>
        /// A width change shifts every later field, so the start table and the 100 total must
        /// change with it.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 9;
                case 1:
                    return 5;
                case 2:
                    return 9;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 30;
                case 6:
                    return 10;
                case 7:
                    return 10;
                case 8:
                    return 8;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 5;
            }
            return 0;
        }

        public string tRecBuffer
        {
            get
            {
                var str = string.Empty;
                PrepAddToRecord();
                for (short b = 0; b <= tFieldCount - 1; b++)
                {
                    // Padding to width keeps later offsets fixed even for trimmed values; -1 tells
                    // AddToRecord to append the padded text as is.
                    if (tFieldName(b) != "VarPortion")
                        AddToRecord(tGetFieldValue(b).PadRight(tFieldLength(b)), -1);
                    else if (tFieldName(b) == "VarPortion")
                        AddToRecord(tGetFieldValue(b), -1);
                }
                // The widths already total 100, so the result comes back unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value);
                for (short b = 0; b <= tFieldCount - 1; b++)
                {
                    // A record too short for a field leaves that field and every later one empty.
                    // With 30 characters, fields 0 to 4 (ending at character 25) parse, but
                    // Attention needs characters 26 to 55, so it and all later fields come back
                    // empty even though 5 of its characters exist.
                    if (tFieldName(b) != "VarPortion")
                        tSetFieldValue(b, GetField(tFieldLength(b)));
                    else if (tFieldName(b) == "VarPortion")
                        tSetFieldValue(b, GetField(-1));
                }
            }
        }

        public string UserSSN
        {
            get { return _userSSN; }
            set
            {
                // All setters truncate over-width input to its leading characters without
                // trimming. Shorter input is padded to width, or trimmed when AutoTrimFields is
                // on. A null value throws at the Length check.
                if (value.Length > 9)
                    _userSSN = value.Substring(0, 9);
                else
                    _userSSN = GetAutoTrimmedField(value, 9);
            }
        }

        public string DeviceNumber
        {
            get { return _deviceNumber; }
            set
            {
                if (value.Length > 5)
                    _deviceNumber = value.Substring(0, 5);
                else
                    _deviceNumber = GetAutoTrimmedField(value, 5);
            }
        }

        public string Mnemonic
        {
            get { return _mnemonic; }
            set
            {
                // Nine characters at 0-based offsets 14 to 22, directly after DeviceNumber.
                if (value.Length > 9)
                    _mnemonic = value.Substring(0, 9);
                else
                    _mnemonic = GetAutoTrimmedField(value, 9);
            }
        }

        public string HitIndicator
        {
            get { return _hitIndicator; }
            set
            {
                if (value.Length > 1)
                    _hitIndicator = value.Substring(0, 1);
                else
                    _hitIndicator = GetAutoTrimmedField(value, 1);
            }
        }

        public string TestIndicator
        {
            get { return _testIndicator; }
            set
            {
                if (value.Length > 1)
                    _testIndicator = value.Substring(0, 1);
                else
                    _testIndicator = GetAutoTrimmedField(value, 1);
            }
        }

        public string Attention
        {
            get { return _attention; }
            set
            {
                if (value.Length > 30)
                    _attention = value.Substring(0, 30);
                else
                    _attention = GetAutoTrimmedField(value, 30);
            }
        }

        public string CorrelationId
        {
            get { return _correlationId; }
            set
            {
                if (value.Length > 10)
                    _correlationId = value.Substring(0, 10);
                else
                    _correlationId = GetAutoTrimmedField(value, 10);
            }
        }

        public string InterfaceAgencyField
        {
            get { return _interfaceAgencyField; }
            set
            {
                if (value.Length > 10)
                    _interfaceAgencyField = value.Substring(0, 10);
                else
                    _interfaceAgencyField = GetAutoTrimmedField(value, 10);
            }
        }

        public string Reserved
        {
            get { return _reserved; }
            set
            {
                // Eight characters at 0-based offsets 75 to 82, directly before FcicTransmitDate.
                if (value.Length > 8)
                    _reserved = value.Substring(0, 8);
                else
                    _reserved = GetAutoTrimmedField(value, 8);
            }
        }

        public string FcicTransmitDate
        {
            get { return _fcicTransmitDate; }
            set
            {
                if (value.Length > 8)
                    _fcicTransmitDate = value.Substring(0, 8);
                else
                    _fcicTransmitDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string FcicTransmitTime
        {
            get { return _fcicTransmitTime; }
            set
            {
                if (value.Length > 4)
                    _fcicTransmitTime = value.Substring(0, 4);
                else
                    _fcicTransmitTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string MessageNumber
        {
            get { return _messageNumber; }
            set
            {
                if (value.Length > 5)
                    _messageNumber = value.Substring(0, 5);
                else
                    _messageNumber = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Stored values are returned as kept, padded or trimmed; unknown numbers give an empty
        /// string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return UserSSN;
                case 1:
                    return DeviceNumber;
                case 2:
                    return Mnemonic;
                case 3:
                    return HitIndicator;
                case 4:
                    return TestIndicator;
                case 5:
                    return Attention;
                case 6:
                    return CorrelationId;
                case 7:
                    return InterfaceAgencyField;
                case 8:
                    return Reserved;
                case 9:
                    return FcicTransmitDate;
                case 10:
                    return FcicTransmitTime;
                case 11:
                    return MessageNumber;
            }
            return string.Empty;
        }

        /// <summary>
        /// Unknown numbers are ignored, and a null value throws inside the property setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    UserSSN = fieldValue;
                    break;
                case 1:
                    DeviceNumber = fieldValue;
                    break;
                case 2:
                    Mnemonic = fieldValue;
                    break;
                case 3:
                    HitIndicator = fieldValue;
                    break;
                case 4:
                    TestIndicator = fieldValue;
                    break;
                case 5:
                    Attention = fieldValue;
                    break;
                case 6:
                    CorrelationId = fieldValue;
                    break;
                case 7:
                    InterfaceAgencyField = fieldValue;
                    break;
                case 8:
                    Reserved = fieldValue;
                    break;
                case 9:
                    FcicTransmitDate = fieldValue;
                    break;
                case 10:
                    FcicTransmitTime = fieldValue;
                    break;
                case 11:
                    MessageNumber = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Fields become spaces of their width, or empty strings in trimmed mode.
        /// </summary>
        public void tClearRec()
        {
            for (short b = 0; b <= tFieldCount - 1; b++)
                tSetFieldValue(b, string.Empty);
        }

        /// <summary>
        /// Copies through the source's fixed-width text, so values are re-normalised by this
        /// instance's AutoTrimFields.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type name. A null source, another type or any
                    // exception while reading leaves every field blank.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                        tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        tRecBuffer = string.Empty;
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
        /// Called only with values no longer than fieldLength, so padding yields exactly the width;
        /// Trim removes spaces from both ends.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must precede the appends of each build so the previous text is not carried over.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Pads to fieldLength only when it is positive; otherwise the field is appended unchanged.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }

        /// <summary>
        /// GetField treats the cursor as 1-based and subtracts one for Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Takes fieldLength characters, or everything that remains when the length is zero or
        /// less, and advances the cursor. After the cursor reaches -1, every call returns an empty
        /// string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var str = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws if the record is null or too short for the whole field. The catch
                        // then returns an empty string and ends the parse.
                        str = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For a 100-character record this triggers right after MessageNumber (96 +
                        // 5 = 101 > 100).
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        str = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return str;
        }

        /// <summary>
        /// A short record is padded up to smallestLength, and a longer one is returned whole
        /// without being cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var str = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    str = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    str = _recordToBuild;
            }
            else
            {
                str = _recordToBuild;
            }
            return str;
        }
    }
}
