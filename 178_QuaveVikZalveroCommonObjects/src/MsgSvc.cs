/*
 * Converts a service record between 20 fixed-width text fields and one 790-character string. Four
 * parallel switch tables give each field's number, name, start offset and width. The tRecBuffer
 * getter walks the field numbers in order and reads each property through tGetFieldValue to build
 * the string. Its setter cuts the string into pieces with a one-based cursor and writes each piece
 * through tSetFieldValue. Every property setter truncates or pads its value to the field width,
 * and AutoTrimFields decides whether short values are stored trimmed. tClearRec and tClone both
 * run through those same setters, so the same width rules apply to them.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serializable: the field values, the trim flag, the parse cursor and the build buffer are all
    /// plain strings, integers and booleans, so they are all serialized together.
    /// </summary>
    [Serializable]
    public class MsgSvc : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set once by Dispose(Boolean) and never cleared.
        /// </summary>
        private Boolean _disposed = false;

        /// <summary>
        /// When true, the setters store short values with spaces trimmed from both ends instead of
        /// padded to width. Changing this flag through AutoTrimFields re-stores every field.
        /// </summary>
        private Boolean _autoTrimFields = false;
        /// <summary>
        /// Set by PrepGetField and read only by GetField while the tRecBuffer setter runs.
        /// </summary>
        private String _recordToSplit;                                      // Receives Whole Record
        /// <summary>
        /// Holds 1 after PrepGetField and grows by each field width. It becomes -1 once the record
        /// is used up or a read fails, and from then on GetField returns empty strings.
        /// </summary>
        private Int16 _nextStartField = 0;                                  // tracks field # of file
        /// <summary>
        /// AddToRecord appends to this during the tRecBuffer getter. PrepAddToRecord empties it at
        /// the start of each build, so no text carries over from an earlier call.
        /// </summary>
        private String _recordToBuild;                                      // Temporary string builder

        /// <summary>
        /// Equals the sum of the widths in tFieldLength:
        /// 10+50+10+50+50+50+5+1+1+6+1+10+8+4+10+8+4+50+3+459 = 790. GetRecord pads the output up
        /// to this length.
        /// </summary>
        private Int16 _fixedRecordLength = 790;
        /// <summary>
        /// Both tRecBuffer loops and tClearRec visit fields 0 through this count minus one, so the
        /// count must match the switch tables.
        /// </summary>
        private Int32 _fieldCount = 20;

        #region private fields
        /// <summary>
        /// These start empty rather than padded. Because the tRecBuffer getter pads each field to
        /// its width, a new instance still serializes to 790 spaces.
        /// </summary>
        private String _serviceID = String.Empty;
        private String _displayName = String.Empty;
        private String _protocol = String.Empty;
        private String _accountName = String.Empty;
        private String _accountPassword = String.Empty;
        private String _address = String.Empty;
        private String _port = String.Empty;
        private String _sSLRequiredYN = String.Empty;
        private String _longMessagesYN = String.Empty;
        private String _maximumMsgLength = String.Empty;
        private String _activeYN = String.Empty;
        private String _createdID = String.Empty;
        private String _createdDate = String.Empty;
        private String _createdTime = String.Empty;
        private String _modifiedID = String.Empty;
        private String _modifiedDate = String.Empty;
        private String _modifiedTime = String.Empty;
        private String _accountFromAddress = String.Empty;
        private String _msgPerSession = String.Empty;
        private String _filler = String.Empty;
        #endregion

        #region public fields

        /// <summary>
        /// Reading this has no side effects. Setting it rewrites every stored field.
        /// </summary>
        public Boolean AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // This round-trips every field through its setter under the new mode, so the flag
                // must be assigned before this line. With trimming turned on, ServiceID "AB" plus
                // 8 spaces becomes "AB". With trimming turned off, "AB" is padded back to 10
                // characters.
                tRecBuffer = tRecBuffer;
            }
        }

        //----- Record properties
        public Int32 tFieldCount { get { return _fieldCount; } }
        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// The getter writes the fields into one string and the setter parses a string into the
        /// fields. Both visit the fields in number order, so that order is the record layout.
        /// </summary>
        public String tRecBuffer
        {
            get
            {
                // Empties the shared build buffer so that each read starts from nothing.
                PrepAddToRecord();
                // Fields are appended strictly in number order. No offset is used, so each field's
                // position comes from the widths of the fields before it.
                for (Int16 x = 0; x <= tFieldCount - 1;x++)
                {
                    if (tFieldName(x) != "VarPortion")
                    {
                        // AddToRecord gets -1 and adds no padding, so the padding to the field
                        // width happens here. When AutoTrimFields has shortened the stored values,
                        // this restores full width, so each field still starts at its
                        // tFieldStartPosition offset.
                        AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)),-1);
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(x),-1);
                    }
                }
                // The padded fields already total 790 characters, so GetRecord normally returns
                // the built text as it is.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Points the cursor at the first character of the new value before any field is
                // sliced.
                PrepGetField(value);
                for (Int16 x = 0; x <= tFieldCount - 1;x++)
                {
                    if (tFieldName(x) != "VarPortion")
                    {
                        // GetField takes the next tFieldLength(x) characters, and the property
                        // setter then applies width and trim rules again. Worked example: a
                        // 100-character input fills ServiceID, DisplayName and Protocol (70
                        // characters). AccountName would need characters 70 to 119, so that read
                        // fails. Fields 3 to 19 then receive empty strings and end up as blanks. A
                        // null input fails on the first read and blanks every field.
                        tSetFieldValue(x,GetField(tFieldLength(x)));
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        tSetFieldValue(x,GetField(-1));
                    }
                }
            }
        }

        //----- Field definitions
        public String ServiceID
        {
            get
            {
                return _serviceID;
            }
            // A value longer than 10 characters keeps its first 10 and is stored untrimmed, even
            // with AutoTrimFields on. A shorter value is padded to 10 and then passed through
            // GetAutoTrimmedField. A null value throws at value.Length.
            set
            {
                if (value.Length > 10)
                {
                    _serviceID = value.Substring(0, 10);
                }
                else
                {
                    _serviceID = GetAutoTrimmedField(value.PadRight(10), 10);
                }
            }
        }

        public String DisplayName
        {
            get
            {
                return _displayName;
            }
            // Same rule with width 50: "Mail" becomes "Mail" plus 46 spaces, or just "Mail" when
            // trimming is on.
            set
            {
                if (value.Length > 50)
                {
                    _displayName = value.Substring(0, 50);
                }
                else
                {
                    _displayName = GetAutoTrimmedField(value.PadRight(50), 50);
                }
            }
        }

        public String Protocol
        {
            get
            {
                return _protocol;
            }
            set
            {
                // Width 10. The value is free text, and this setter does not check it against any
                // list.
                if (value.Length > 10)
                {
                    _protocol = value.Substring(0, 10);
                }
                else
                {
                    _protocol = GetAutoTrimmedField(value.PadRight(10), 10);
                }
            }
        }

        public String AccountName
        {
            get
            {
                return _accountName;
            }
            // Width 50 and stored as given, padded or trimmed like the other fields.
            set
            {
                if (value.Length > 50)
                {
                    _accountName = value.Substring(0, 50);
                }
                else
                {
                    _accountName = GetAutoTrimmedField(value.PadRight(50), 50);
                }
            }
        }

        public String AccountPassword
        {
            get
            {
                return _accountPassword;
            }
            // Stored as plain text in the record buffer under the same width-50 rule as the other
            // fields.
            set
            {
                if (value.Length > 50)
                {
                    _accountPassword = value.Substring(0, 50);
                }
                else
                {
                    _accountPassword = GetAutoTrimmedField(value.PadRight(50), 50);
                }
            }
        }

        public String Address
        {
            get
            {
                return _address;
            }
            // Width 50. A longer value loses everything after character 50.
            set
            {
                if (value.Length > 50)
                {
                    _address = value.Substring(0, 50);
                }
                else
                {
                    _address = GetAutoTrimmedField(value.PadRight(50), 50);
                }
            }
        }

        public String Port
        {
            get
            {
                return _port;
            }
            set
            {
                // Kept as text of width 5 with no numeric check. "25" is stored as "25" plus 3
                // spaces.
                if (value.Length > 5)
                {
                    _port = value.Substring(0, 5);
                }
                else
                {
                    _port = GetAutoTrimmedField(value.PadRight(5), 5);
                }
            }
        }

        public String SSLRequiredYN
        {
            get
            {
                return _sSLRequiredYN;
            }
            set
            {
                // One-character flag: only the first character of a longer value is kept. An empty
                // value becomes a single space, or an empty string when trimming is on.
                if (value.Length > 1)
                {
                    _sSLRequiredYN = value.Substring(0, 1);
                }
                else
                {
                    _sSLRequiredYN = GetAutoTrimmedField(value.PadRight(1), 1);
                }
            }
        }

        public String LongMessagesYN
        {
            get
            {
                return _longMessagesYN;
            }
            set
            {
                // Same one-character rule as SSLRequiredYN. The content is not checked.
                if (value.Length > 1)
                {
                    _longMessagesYN = value.Substring(0, 1);
                }
                else
                {
                    _longMessagesYN = GetAutoTrimmedField(value.PadRight(1), 1);
                }
            }
        }

        public String MaximumMsgLength
        {
            get
            {
                return _maximumMsgLength;
            }
            set
            {
                // Width 6, text only. A value such as "1000000" is cut to "100000" and no error is
                // raised.
                if (value.Length > 6)
                {
                    _maximumMsgLength = value.Substring(0, 6);
                }
                else
                {
                    _maximumMsgLength = GetAutoTrimmedField(value.PadRight(6), 6);
                }
            }
        }

        public String ActiveYN
        {
            get
            {
                return _activeYN;
            }
            set
            {
                // One-character flag. Setting it alone changes only this field and offset 233 of
                // tRecBuffer.
                if (value.Length > 1)
                {
                    _activeYN = value.Substring(0, 1);
                }
                else
                {
                    _activeYN = GetAutoTrimmedField(value.PadRight(1), 1);
                }
            }
        }

        public String CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                // Width 10. CreatedID occupies offsets 234 to 243 of the record.
                if (value.Length > 10)
                {
                    _createdID = value.Substring(0, 10);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value.PadRight(10), 10);
                }
            }
        }

        public String CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                // Width 8. The content is not parsed or checked as a date.
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value.PadRight(8), 8);
                }
            }
        }

        public String CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                // Width 4. The content is not parsed or checked as a time.
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value.PadRight(4), 4);
                }
            }
        }

        public String ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                // Width 10. The truncation and padding rules match CreatedID.
                if (value.Length > 10)
                {
                    _modifiedID = value.Substring(0, 10);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value.PadRight(10), 10);
                }
            }
        }

        public String ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                // Width 8. The setter does not check the value.
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value.PadRight(8), 8);
                }
            }
        }

        public String ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                // Width 4. The setter does not check the value.
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value.PadRight(4), 4);
                }
            }
        }

        public String AccountFromAddress
        {
            get
            {
                return _accountFromAddress;
            }
            set
            {
                // Width 50. This field occupies offsets 278 to 327 of the record.
                if (value.Length > 50)
                {
                    _accountFromAddress = value.Substring(0, 50);
                }
                else
                {
                    _accountFromAddress = GetAutoTrimmedField(value.PadRight(50), 50);
                }
            }
        }

        public String MsgPerSession
        {
            get
            {
                return _msgPerSession;
            }
            set
            {
                // Width 3, kept as text: "5" is stored left-aligned as "5" plus 2 spaces, not
                // zero-filled.
                if (value.Length > 3)
                {
                    _msgPerSession = value.Substring(0, 3);
                }
                else
                {
                    _msgPerSession = GetAutoTrimmedField(value.PadRight(3), 3);
                }
            }
        }

        public String Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Width 459. This last field starts at offset 331 and takes the record to exactly
                // 790 characters.
                if (value.Length > 459)
                {
                    _filler = value.Substring(0, 459);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value.PadRight(459), 459);
                }
            }
        }
        #endregion

        /// <summary>
        /// Fields keep their empty-string initial values until a setter, tClearRec or the
        /// tRecBuffer setter fills them.
        /// </summary>
        public MsgSvc()
        {

        }

        #region tFields and tRecord and tRecordset Methods
        /// <summary>
        /// Marks the instance disposed and tells the garbage collector it need not finalize this
        /// object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);

        }

        private void Dispose(Boolean disposing)
        {
            // A second Dispose call finds the flag already set and does nothing.
            if (!this._disposed)
            {
                this._disposed = true;
            }

        }   

        //----- Returns field parameters by field number
        public String tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return "ServiceID";
                case 1:
                    return "DisplayName";
                case 2:
                    return "Protocol";
                case 3:
                    return "AccountName";
                case 4:
                    return "AccountPassword";
                case 5:
                    return "Address";
                case 6:
                    return "Port";
                case 7:
                    return "SSLRequiredYN";
                case 8:
                    return "LongMessagesYN";
                case 9:
                    return "MaximumMsgLength";
                case 10:
                    return "ActiveYN";
                case 11:
                    return "CreatedID";
                case 12:
                    return "CreatedDate";
                case 13:
                    return "CreatedTime";
                case 14:
                    return "ModifiedID";
                case 15:
                    return "ModifiedDate";
                case 16:
                    return "ModifiedTime";
                case 17:
                    return "AccountFromAddress";
                case 18:
                    return "MsgPerSession";
                case 19:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        //----- Returns field number by field name
        public Int16 tFieldByName(String fieldName)
        {
            switch (fieldName) {
                case "ServiceID":
                    return 0;
                case "DisplayName":
                    return 1;
                case "Protocol":
                    return 2;
                case "AccountName":
                    return 3;
                case "AccountPassword":
                    return 4;
                case "Address":
                    return 5;
                case "Port":
                    return 6;
                case "SSLRequiredYN":
                    return 7;
                case "LongMessagesYN":
                    return 8;
                case "MaximumMsgLength":
                    return 9;
                case "ActiveYN":
                    return 10;
                case "CreatedID":
                    return 11;
                case "CreatedDate":
                    return 12;
                case "CreatedTime":
                    return 13;
                case "ModifiedID":
                    return 14;
                case "ModifiedDate":
                    return 15;
                case "ModifiedTime":
                    return 16;
                case "AccountFromAddress":
                    return 17;
                case "MsgPerSession":
                    return 18;
                case "Filler":
                    return 19;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets where each field begins. Each offset is the previous start plus the
        /// previous width, e.g. Port at 220 = Address 170 + 50. Out-of-range numbers return 0. The
        /// tRecBuffer code slices by width alone, so these offsets have to be kept in step with
        /// tFieldLength by hand.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 60;
                case 3:
                    return 70;
                case 4:
                    return 120;
                case 5:
                    return 170;
                case 6:
                    return 220;
                case 7:
                    return 225;
                case 8:
                    return 226;
                case 9:
                    return 227;
                case 10:
                    return 233;
                case 11:
                    return 234;
                case 12:
                    return 244;
                case 13:
                    return 252;
                case 14:
                    return 256;
                case 15:
                    return 266;
                case 16:
                    return 274;
                case 17:
                    return 278;
                case 18:
                    return 328;
                case 19:
                    return 331;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths drive both slicing in the tRecBuffer setter and padding in its getter.
        /// Changing one also means changing the matching property setter, tFieldStartPosition and
        /// _fixedRecordLength. Out-of-range numbers return 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 10;
                case 1:
                    return 50;
                case 2:
                    return 10;
                case 3:
                    return 50;
                case 4:
                    return 50;
                case 5:
                    return 50;
                case 6:
                    return 5;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 6;
                case 10:
                    return 1;
                case 11:
                    return 10;
                case 12:
                    return 8;
                case 13:
                    return 4;
                case 14:
                    return 10;
                case 15:
                    return 8;
                case 16:
                    return 4;
                case 17:
                    return 50;
                case 18:
                    return 3;
                case 19:
                    return 459;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the value as stored, already fitted by its setter. Numbers outside 0 to 19
        /// return an empty string.
        /// </summary>
        public String tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return ServiceID;
                case 1:
                    return DisplayName;
                case 2:
                    return Protocol;
                case 3:
                    return AccountName;
                case 4:
                    return AccountPassword;
                case 5:
                    return Address;
                case 6:
                    return Port;
                case 7:
                    return SSLRequiredYN;
                case 8:
                    return LongMessagesYN;
                case 9:
                    return MaximumMsgLength;
                case 10:
                    return ActiveYN;
                case 11:
                    return CreatedID;
                case 12:
                    return CreatedDate;
                case 13:
                    return CreatedTime;
                case 14:
                    return ModifiedID;
                case 15:
                    return ModifiedDate;
                case 16:
                    return ModifiedTime;
                case 17:
                    return AccountFromAddress;
                case 18:
                    return MsgPerSession;
                case 19:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters so that width and trim rules always apply. Numbers
        /// outside 0 to 19 change nothing.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            switch (fieldNumber) {
                case 0:
                    ServiceID = fieldValue;
                    break;
                case 1:
                    DisplayName = fieldValue;
                    break;
                case 2:
                    Protocol = fieldValue;
                    break;
                case 3:
                    AccountName = fieldValue;
                    break;
                case 4:
                    AccountPassword = fieldValue;
                    break;
                case 5:
                    Address = fieldValue;
                    break;
                case 6:
                    Port = fieldValue;
                    break;
                case 7:
                    SSLRequiredYN = fieldValue;
                    break;
                case 8:
                    LongMessagesYN = fieldValue;
                    break;
                case 9:
                    MaximumMsgLength = fieldValue;
                    break;
                case 10:
                    ActiveYN = fieldValue;
                    break;
                case 11:
                    CreatedID = fieldValue;
                    break;
                case 12:
                    CreatedDate = fieldValue;
                    break;
                case 13:
                    CreatedTime = fieldValue;
                    break;
                case 14:
                    ModifiedID = fieldValue;
                    break;
                case 15:
                    ModifiedDate = fieldValue;
                    break;
                case 16:
                    ModifiedTime = fieldValue;
                    break;
                case 17:
                    AccountFromAddress = fieldValue;
                    break;
                case 18:
                    MsgPerSession = fieldValue;
                    break;
                case 19:
                    Filler = fieldValue;
                    break;
            }
        }

        //----- Clears the record
        public void tClearRec()
        {
            
            // Each field becomes spaces of its full width, or an empty string when AutoTrimFields
            // is on.
            for (Int16 x = 0; x <= tFieldCount - 1; x++) {
                tSetFieldValue(x, string.Empty);
            }
        }

        //----- copies or clears all fields in the record
        public void tClone(Object sourceRecObj)
        {
            // The type check compares simple type names only. A null source, a different type, or
            // any exception while reading the source's buffer clears this record. The clearing
            // works by assigning an empty string, which the parser turns into blank fields.
            try {
                if (sourceRecObj != null) {
                    if (sourceRecObj.GetType().Name == this.GetType().Name) {
                        // Copying goes through the serialized string, so the source's values are
                        // re-fitted under this instance's AutoTrimFields setting.
                        tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        tRecBuffer = String.Empty;
                    }
                } else {
                    tRecBuffer = String.Empty;
                }
            } catch {
                tRecBuffer = String.Empty;
            }        
        }

        #endregion

        #region tRecord functions
        /// <summary>
        /// The value arrives already padded to fieldLength. Trim removes spaces at both ends, so
        /// leading spaces are lost as well. Without trimming, PadRight leaves the value unchanged.
        /// </summary>
        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        //----- resets the build field
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        //----- adds to the record field by field
        private void AddToRecord(String field, Int16 fieldLength)
        {
            // Pads only when the width is positive. tRecBuffer passes -1 because it pads each
            // value before calling.
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);

            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        //----- Prepare to get fields from a record
        private void PrepGetField(String entireRecord)
        {
            // Replaces any earlier record, so only one parse can be in progress per instance.
            _recordToSplit = entireRecord;
            // The cursor is one-based, and GetField subtracts 1 when it slices.
            _nextStartField = 1;
        }

        //----- Return a field from a record
        private String GetField(Int16 fieldLength)
        {
            var functionReturnValue = String.Empty;
            try {
                // A cursor of 0 or -1 means no record is being read, so the field comes back
                // empty.
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // Substring throws when fewer than fieldLength characters remain. The
                        // catch below then returns empty and stops any further reads. Example: at
                        // cursor 71 a 100-character record has only 30 characters left, too few
                        // for a width of 50.
                        functionReturnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // After all 790 characters of a full record are read, the cursor is 791,
                        // which is past the end, so any later calls return empty.
                        if (_nextStartField > _recordToSplit.Length) {
                            // if this was the last field of record, deactivate record splitter
                            _nextStartField = -1;
                        }
                    } else {
                        // if fieldLength = -1 then its last field, so return rest of record and deactivate the record splitter
                        functionReturnValue = _recordToSplit.Substring(_nextStartField - 1);
                        // A width of 0 or less takes whatever remains and ends the parse.
                        _nextStartField = -1;
                    }
                }
            } catch {
                // deactivate the record splitter after a problem
                _nextStartField = -1;
                // The cursor was set to -1 just above, so every later field in this parse also
                // comes back empty.
                return string.Empty;
             
            }
            return functionReturnValue;
        }

        //----- return the resulting record
        private String GetRecord(Int16 smallestLength)
        {
            var functionReturnValue = String.Empty;
            // Pads a build that is too short up to smallestLength. A longer build is returned
            // whole and is not cut.
            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    // The Substring after PadRight keeps exactly smallestLength characters.
                    functionReturnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    functionReturnValue = _recordToBuild;
                }
            } else {
                functionReturnValue = _recordToBuild;
            }
            return functionReturnValue;
        }

        #endregion
    }
}
