/*
 * Maps a 145-character fixed-width message header to 25 string properties and back. Field numbers
 * 0 to 24 are shared by four switch tables (name, 0-based start, width) and by the get and set
 * dispatchers, so a field's number, width and property must line up across all of them. Reading
 * tRecBuffer joins every property padded to its width. Writing tRecBuffer moves a 1-based cursor
 * through the incoming text, cuts one width per field and sends each piece through the property
 * setters, which truncate, pad or trim it. AutoTrimFields chooses between padded and trimmed
 * storage, and changing it re-parses the current record. The cursor and build buffer are instance
 * fields reused by every parse and build.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    /// <summary>
    /// Being serializable, an instance carries all its fields along, including the parse cursor,
    /// the build buffer and the AutoTrimFields flag.
    /// </summary>
    [Serializable]
    public class FlMsgHeader2String : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Total record width, and also the sum of the 25 widths in tFieldLength (9 + 5 + … + 5 =
        /// 145). A built record therefore always comes out at exactly this length.
        /// </summary>
        private short _fixedRecordLength;
        /// <summary>
        /// Bound for every field loop, which visits numbers 0 to 24. A higher count without
        /// matching switch cases would give the extra numbers empty names, zero widths and ignored
        /// values.
        /// </summary>
        private int _fieldCount;
        /// <summary>
        /// Per-field values start as empty strings. After any set, each holds at most its field's
        /// width, either space-padded to that width or trimmed, depending on AutoTrimFields at the
        /// moment it was set.
        /// </summary>
        private string _userSSN;
        private string _deviceNumber;
        private string _hitIndicator;
        private string _testIndicator;
        private string _unkMsgNum;
        private string _unkRem;
        private string _unkMonth;
        private string _unkDay;
        private string _unkHour;
        private string _unkMin;
        private string _unkSecond;
        private string _unkCr;
        private string _unkMsgNum2;
        private string _unkMonth2;
        private string _unkDay2;
        private string _unkHour2;
        private string _unkMinute2;
        private string _unknownData;
        private string _attention;
        private string _correlationId;
        private string _interfaceAgencyField;
        private string _reserved;
        private string _fcicTransmitDate;
        private string _fcicTransmitTime;
        private string _messageNumber;
        /// <summary>
        /// Only Dispose reads or writes this flag.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Defaults to false, so setters store space-padded values until trimming is switched on.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Text being parsed by the tRecBuffer setter, consumed piece by piece by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next unread character in _recordToSplit. The value -1 marks the
        /// record as exhausted, and every later GetField then returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Text accumulated by AddToRecord during a tRecBuffer read; PrepAddToRecord resets it.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// The constructor assigns the fields directly and bypasses the setters, so values start
        /// unpadded. The tRecBuffer getter still pads them, so a new instance yields 145 spaces.
        /// </summary>
        public FlMsgHeader2String()
        {
            _fixedRecordLength = 145;
            _fieldCount = 25;
            _userSSN = string.Empty;
            _deviceNumber = string.Empty;
            _hitIndicator = string.Empty;
            _testIndicator = string.Empty;
            _unkMsgNum = string.Empty;
            _unkRem = string.Empty;
            _unkMonth = string.Empty;
            _unkDay = string.Empty;
            _unkHour = string.Empty;
            _unkMin = string.Empty;
            _unkSecond = string.Empty;
            _unkCr = string.Empty;
            _unkMsgNum2 = string.Empty;
            _unkMonth2 = string.Empty;
            _unkDay2 = string.Empty;
            _unkHour2 = string.Empty;
            _unkMinute2 = string.Empty;
            _unknownData = string.Empty;
            _attention = string.Empty;
            _correlationId = string.Empty;
            _interfaceAgencyField = string.Empty;
            _reserved = string.Empty;
            _fcicTransmitDate = string.Empty;
            _fcicTransmitTime = string.Empty;
            _messageNumber = string.Empty;
        }

        /// <summary>
        /// No resources are held here; disposing only records the flag, and the object stays usable
        /// afterwards.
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
                // Round-trips the record through the new mode. The getter rebuilds 145 padded
                // characters from the current values, and the setter re-parses them with the flag
                // already changed. Turning trimming on turns a stored "AB   " into "AB", and
                // turning it off pads the value back to width. Assigning the flag before this line
                // is what makes the re-parse use the new mode.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Minimum length that GetRecord enforces on the built record.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Case numbers are the field numbers used by all the other tables. Any number outside 0 to
        /// 24 gives an empty name.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "UserSSN";
                case 1:
                    return "DeviceNumber";
                case 2:
                    return "HitIndicator";
                case 3:
                    return "TestIndicator";
                case 4:
                    return "UnkMsgNum";
                case 5:
                    return "UnkRem";
                case 6:
                    return "UnkMonth";
                case 7:
                    return "UnkDay";
                case 8:
                    return "UnkHour";
                case 9:
                    return "UnkMin";
                case 10:
                    return "UnkSecond";
                case 11:
                    return "UnkCr";
                case 12:
                    return "UnkMsgNum2";
                case 13:
                    return "UnkMonth2";
                case 14:
                    return "UnkDay2";
                case 15:
                    return "UnkHour2";
                case 16:
                    return "UnkMinute2";
                case 17:
                    return "UnknownData";
                case 18:
                    return "Attention";
                case 19:
                    return "CorrelationId";
                case 20:
                    return "InterfaceAgencyField";
                case 21:
                    return "Reserved";
                case 22:
                    return "FcicTransmitDate";
                case 23:
                    return "FcicTransmitTime";
                case 24:
                    return "MessageNumber";
            }
            return string.Empty;
        }

        /// <summary>
        /// Inverse of tFieldName. Matching is exact and case-sensitive, and any other name, null
        /// included, returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "UserSSN":
                    return 0;
                case "DeviceNumber":
                    return 1;
                case "HitIndicator":
                    return 2;
                case "TestIndicator":
                    return 3;
                case "UnkMsgNum":
                    return 4;
                case "UnkRem":
                    return 5;
                case "UnkMonth":
                    return 6;
                case "UnkDay":
                    return 7;
                case "UnkHour":
                    return 8;
                case "UnkMin":
                    return 9;
                case "UnkSecond":
                    return 10;
                case "UnkCr":
                    return 11;
                case "UnkMsgNum2":
                    return 12;
                case "UnkMonth2":
                    return 13;
                case "UnkDay2":
                    return 14;
                case "UnkHour2":
                    return 15;
                case "UnkMinute2":
                    return 16;
                case "UnknownData":
                    return 17;
                case "Attention":
                    return 18;
                case "CorrelationId":
                    return 19;
                case "InterfaceAgencyField":
                    return 20;
                case "Reserved":
                    return 21;
                case "FcicTransmitDate":
                    return 22;
                case "FcicTransmitTime":
                    return 23;
                case "MessageNumber":
                    return 24;
            }
            return -1;
        }

        /// <summary>
        /// 0-based offsets, each one the previous start plus the previous width (CorrelationId: 61
        /// + 30 = 91). The parse and build paths never read this table; they depend only on field
        /// order and widths. Numbers outside 0 to 24 return 0, the same as field 0.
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
                    return 15;
                case 4:
                    return 16;
                case 5:
                    return 20;
                case 6:
                    return 22;
                case 7:
                    return 24;
                case 8:
                    return 26;
                case 9:
                    return 28;
                case 10:
                    return 30;
                case 11:
                    return 32;
                case 12:
                    return 38;
                case 13:
                    return 43;
                case 14:
                    return 45;
                case 15:
                    return 48;
                case 16:
                    return 50;
                case 17:
                    return 53;
                case 18:
                    return 61;
                case 19:
                    return 91;
                case 20:
                    return 101;
                case 21:
                    return 111;
                case 22:
                    return 128;
                case 23:
                    return 136;
                case 24:
                    return 140;
            }
            return 0;
        }

        /// <summary>
        /// Widths drive both parsing and building. Changing one shifts every later field, so the
        /// start table and the 145 total would have to change with it.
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
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 4;
                case 5:
                    return 2;
                case 6:
                    return 2;
                case 7:
                    return 2;
                case 8:
                    return 2;
                case 9:
                    return 2;
                case 10:
                    return 2;
                case 11:
                    return 6;
                case 12:
                    return 5;
                case 13:
                    return 2;
                case 14:
                    return 3;
                case 15:
                    return 2;
                case 16:
                    return 3;
                case 17:
                    return 8;
                case 18:
                    return 30;
                case 19:
                    return 10;
                case 20:
                    return 10;
                case 21:
                    return 17;
                case 22:
                    return 8;
                case 23:
                    return 4;
                case 24:
                    return 5;
            }
            return 0;
        }

        public string tRecBuffer
        {
            get
            {
                var str = string.Empty;
                // The record is rebuilt from scratch on every read, with fields appended in number
                // order.
                PrepAddToRecord();
                for (short b = 0; b <= tFieldCount - 1; b++)
                {
                    // Padding each value to its width keeps later offsets fixed even when
                    // AutoTrimFields stored the value shorter. Passing -1 makes AddToRecord append
                    // the already padded text unchanged.
                    if (tFieldName(b) != "VarPortion")
                        AddToRecord(tGetFieldValue(b).PadRight(tFieldLength(b)), -1);
                    else if (tFieldName(b) == "VarPortion")
                        AddToRecord(tGetFieldValue(b), -1);
                }
                // The widths add up to exactly 145, so the built text already has that length and
                // is returned unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // The cursor is reset to position 1 before fields are cut in number order.
                PrepGetField(value);
                for (short b = 0; b <= tFieldCount - 1; b++)
                {
                    // Each piece goes through tSetFieldValue and so through its property setter,
                    // which applies the AutoTrimFields rule. A short record fills only the fields
                    // that fit. With 50 characters, fields 0 to 15 (ending at character 50) parse
                    // and fields 16 to 24 get empty input. Text past 145 characters is ignored,
                    // and a null record leaves every field empty.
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
                // Every field setter follows this rule. Input longer than the width is cut to its
                // leading characters without trimming, even when AutoTrimFields is on. Shorter
                // input goes to GetAutoTrimmedField. With width 9, "1234567890" becomes
                // "123456789", and "123" becomes "123" plus six spaces, or just "123" when
                // trimming. A null value throws at the Length check.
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

        public string UnkMsgNum
        {
            get { return _unkMsgNum; }
            set
            {
                if (value.Length > 4)
                    _unkMsgNum = value.Substring(0, 4);
                else
                    _unkMsgNum = GetAutoTrimmedField(value, 4);
            }
        }

        public string UnkRem
        {
            get { return _unkRem; }
            set
            {
                if (value.Length > 2)
                    _unkRem = value.Substring(0, 2);
                else
                    _unkRem = GetAutoTrimmedField(value, 2);
            }
        }

        public string UnkMonth
        {
            get { return _unkMonth; }
            set
            {
                if (value.Length > 2)
                    _unkMonth = value.Substring(0, 2);
                else
                    _unkMonth = GetAutoTrimmedField(value, 2);
            }
        }

        public string UnkDay
        {
            get { return _unkDay; }
            set
            {
                if (value.Length > 2)
                    _unkDay = value.Substring(0, 2);
                else
                    _unkDay = GetAutoTrimmedField(value, 2);
            }
        }

        public string UnkHour
        {
            get { return _unkHour; }
            set
            {
                if (value.Length > 2)
                    _unkHour = value.Substring(0, 2);
                else
                    _unkHour = GetAutoTrimmedField(value, 2);
            }
        }

        public string UnkMin
        {
            get { return _unkMin; }
            set
            {
                if (value.Length > 2)
                    _unkMin = value.Substring(0, 2);
                else
                    _unkMin = GetAutoTrimmedField(value, 2);
            }
        }

        public string UnkSecond
        {
            get { return _unkSecond; }
            set
            {
                if (value.Length > 2)
                    _unkSecond = value.Substring(0, 2);
                else
                    _unkSecond = GetAutoTrimmedField(value, 2);
            }
        }

        public string UnkCr
        {
            get { return _unkCr; }
            set
            {
                // Six characters wide, occupying 0-based offsets 32 to 37.
                if (value.Length > 6)
                    _unkCr = value.Substring(0, 6);
                else
                    _unkCr = GetAutoTrimmedField(value, 6);
            }
        }

        public string UnkMsgNum2
        {
            get { return _unkMsgNum2; }
            set
            {
                if (value.Length > 5)
                    _unkMsgNum2 = value.Substring(0, 5);
                else
                    _unkMsgNum2 = GetAutoTrimmedField(value, 5);
            }
        }

        public string UnkMonth2
        {
            get { return _unkMonth2; }
            set
            {
                if (value.Length > 2)
                    _unkMonth2 = value.Substring(0, 2);
                else
                    _unkMonth2 = GetAutoTrimmedField(value, 2);
            }
        }

        public string UnkDay2
        {
            get { return _unkDay2; }
            set
            {
                if (value.Length > 3)
                    _unkDay2 = value.Substring(0, 3);
                else
                    _unkDay2 = GetAutoTrimmedField(value, 3);
            }
        }

        public string UnkHour2
        {
            get { return _unkHour2; }
            set
            {
                if (value.Length > 2)
                    _unkHour2 = value.Substring(0, 2);
                else
                    _unkHour2 = GetAutoTrimmedField(value, 2);
            }
        }

        public string UnkMinute2
        {
            get { return _unkMinute2; }
            set
            {
                if (value.Length > 3)
                    _unkMinute2 = value.Substring(0, 3);
                else
                    _unkMinute2 = GetAutoTrimmedField(value, 3);
            }
        }

        public string UnknownData
        {
            get { return _unknownData; }
            set
            {
                if (value.Length > 8)
                    _unknownData = value.Substring(0, 8);
                else
                    _unknownData = GetAutoTrimmedField(value, 8);
            }
        }

        public string Attention
        {
            get { return _attention; }
            set
            {
                // Widest field at 30 characters, occupying 0-based offsets 61 to 90.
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
                // 17 characters at 0-based offsets 111 to 127, directly before FcicTransmitDate.
                if (value.Length > 17)
                    _reserved = value.Substring(0, 17);
                else
                    _reserved = GetAutoTrimmedField(value, 17);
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
                // Last field; its 5 characters end the record at 0-based offset 144.
                if (value.Length > 5)
                    _messageNumber = value.Substring(0, 5);
                else
                    _messageNumber = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Returns stored values as they are, padded or trimmed according to the mode in force when
        /// each was set. Unknown numbers give an empty string.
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
                    return HitIndicator;
                case 3:
                    return TestIndicator;
                case 4:
                    return UnkMsgNum;
                case 5:
                    return UnkRem;
                case 6:
                    return UnkMonth;
                case 7:
                    return UnkDay;
                case 8:
                    return UnkHour;
                case 9:
                    return UnkMin;
                case 10:
                    return UnkSecond;
                case 11:
                    return UnkCr;
                case 12:
                    return UnkMsgNum2;
                case 13:
                    return UnkMonth2;
                case 14:
                    return UnkDay2;
                case 15:
                    return UnkHour2;
                case 16:
                    return UnkMinute2;
                case 17:
                    return UnknownData;
                case 18:
                    return Attention;
                case 19:
                    return CorrelationId;
                case 20:
                    return InterfaceAgencyField;
                case 21:
                    return Reserved;
                case 22:
                    return FcicTransmitDate;
                case 23:
                    return FcicTransmitTime;
                case 24:
                    return MessageNumber;
            }
            return string.Empty;
        }

        /// <summary>
        /// Numbers outside 0 to 24 are ignored without error. A null fieldValue reaches the
        /// property setter, whose Length check throws.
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
                    HitIndicator = fieldValue;
                    break;
                case 3:
                    TestIndicator = fieldValue;
                    break;
                case 4:
                    UnkMsgNum = fieldValue;
                    break;
                case 5:
                    UnkRem = fieldValue;
                    break;
                case 6:
                    UnkMonth = fieldValue;
                    break;
                case 7:
                    UnkDay = fieldValue;
                    break;
                case 8:
                    UnkHour = fieldValue;
                    break;
                case 9:
                    UnkMin = fieldValue;
                    break;
                case 10:
                    UnkSecond = fieldValue;
                    break;
                case 11:
                    UnkCr = fieldValue;
                    break;
                case 12:
                    UnkMsgNum2 = fieldValue;
                    break;
                case 13:
                    UnkMonth2 = fieldValue;
                    break;
                case 14:
                    UnkDay2 = fieldValue;
                    break;
                case 15:
                    UnkHour2 = fieldValue;
                    break;
                case 16:
                    UnkMinute2 = fieldValue;
                    break;
                case 17:
                    UnknownData = fieldValue;
                    break;
                case 18:
                    Attention = fieldValue;
                    break;
                case 19:
                    CorrelationId = fieldValue;
                    break;
                case 20:
                    InterfaceAgencyField = fieldValue;
                    break;
                case 21:
                    Reserved = fieldValue;
                    break;
                case 22:
                    FcicTransmitDate = fieldValue;
                    break;
                case 23:
                    FcicTransmitTime = fieldValue;
                    break;
                case 24:
                    MessageNumber = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Empty strings pass through the setters, so each field becomes spaces of its width, or
        /// stays empty when AutoTrimFields is on.
        /// </summary>
        public void tClearRec()
        {
            for (short b = 0; b <= tFieldCount - 1; b++)
                tSetFieldValue(b, string.Empty);
        }

        /// <summary>
        /// Copies by reading the source as fixed-width text and parsing that text here. Values
        /// therefore end up normalised by this instance's AutoTrimFields rather than copied
        /// verbatim.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared. A null source, a differently named
                    // type, or any exception while reading the source's buffer all leave this
                    // record blank by parsing an empty buffer.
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
        /// Only reached for values no longer than fieldLength, so PadRight always yields exactly
        /// that width. Trim strips both ends, so leading spaces are lost in trimmed mode.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the first AddToRecord of a build; otherwise the text from the previous
        /// read would be prefixed to the new record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece to that width. Zero or a negative value appends it
        /// unchanged, which is how the tRecBuffer getter calls it.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }

        /// <summary>
        /// The cursor is 1-based, and GetField subtracts one when calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them. A length of zero
        /// or less takes everything that remains. Once the cursor is -1, every call returns an
        /// empty string.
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
                        // Throws when fewer than fieldLength characters remain or the record is
                        // null. The catch then marks the record exhausted, so a partly present
                        // field comes back empty rather than cut short; for example, 5 characters
                        // left for a width of 9 gives an empty string.
                        str = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A cursor past the last character means nothing remains. For a
                        // 145-character record this happens right after MessageNumber (141 + 5 =
                        // 146 > 145).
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
        /// Pads a short record up to smallestLength. A record at or above that length is returned
        /// whole and never cut. The Substring after PadRight keeps exactly smallestLength
        /// characters.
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
