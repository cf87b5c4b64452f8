/*
 * Stores a record with the same field layout and helper routines as MLogSYSA: nineteen fixed-width
 * text fields followed by an open-ended VarPortion, addressable by property or by index 0 to 19.
 * Setting tRecBuffer splits a string into the fields with a 1-based cursor. Getting it joins the
 * fields back, padded to their widths. Width caps and the AutoTrimFields pad-or-trim rule live in
 * the property setters, and every parse, clear and clone goes through them.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MlogXA : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Only Dispose(bool) writes this flag; the object holds nothing but strings and flags, so
        /// disposal frees nothing else.
        /// </summary>
        private bool _disposed;

        private bool _autoTrimFields = false;
        /// <summary>
        /// false stores short values padded with spaces to their width, and true stores them
        /// trimmed. Either way the record string comes out identical, because the tRecBuffer getter
        /// pads each fixed field again.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Rebuilds the record and parses it straight back, so every current value is
                // re-stored under the new trim mode. For example, Instance held as "A " turns into
                // "A" when trimming is enabled.
                tRecBuffer = tRecBuffer;
            }
        }


        /// <summary>
        /// The conversion helpers share this state: the setter of tRecBuffer uses the input string
        /// and its 1-based cursor, and the getter uses the string under construction. A new
        /// conversion on the same object overwrites all three.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// The getter emits fields 0 to 18 padded to their widths, then VarPortion unpadded. The
        /// setter consumes the same widths in the same order. Changing one switch table without the
        /// others shifts every later field.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // VarPortion is the only open-ended field; every other field occupies exactly
                    // tFieldLength characters. AddToRecord receives -1 because padding has already
                    // been applied here.
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // GetRecord ensures at least 241 characters. Text in VarPortion extends the record
                // beyond that without being cut.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Loads the input and places the cursor on the first character. The loop below
                // must read fields in index order for the offsets to line up.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each cut field is stored through its property setter, so AutoTrimFields
                        // decides between padding and trimming. Once the input runs out mid-field,
                        // that field and all following ones are given an empty string.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // -1 asks for the remainder of the string. If the record stops exactly at
                        // 241 characters, the cursor is already -1 and VarPortion is set to empty.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// The same rule applies to every fixed field. Longer input keeps its leading characters
        /// untrimmed, and input that fits is padded or trimmed. With trimming off, "12" becomes "12
        /// ". A null value throws NullReferenceException when Length is read.
        /// </summary>
        public string AutoIncID
        {
            get
            {
                return _autoIncID;
            }
            set
            {
                if (value.Length > 4)
                {
                    _autoIncID = value.Substring(0, 4);
                }
                else
                {
                    _autoIncID = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string Priority
        {
            get
            {
                return _priority;
            }
            set
            {
                // A one-character field: "HIGH" is kept as "H", and with trimming on " " is stored
                // as an empty string.
                if (value.Length > 1)
                {
                    _priority = value.Substring(0, 1);
                }
                else
                {
                    _priority = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string MsgServerID
        {
            get
            {
                return _msgServerID;
            }
            set
            {
                if (value.Length > 10)
                {
                    _msgServerID = value.Substring(0, 10);
                }
                else
                {
                    _msgServerID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string MsgLogDate
        {
            get
            {
                return _msgLogDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _msgLogDate = value.Substring(0, 8);
                }
                else
                {
                    _msgLogDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string MsgLogTime
        {
            get
            {
                return _msgLogTime;
            }
            set
            {
                if (value.Length > 6)
                {
                    _msgLogTime = value.Substring(0, 6);
                }
                else
                {
                    _msgLogTime = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string Instance
        {
            get
            {
                return _instance;
            }
            set
            {
                if (value.Length > 2)
                {
                    _instance = value.Substring(0, 2);
                }
                else
                {
                    _instance = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string Seq
        {
            get
            {
                return _seq;
            }
            set
            {
                if (value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string ConnectionType
        {
            get
            {
                return _connectionType;
            }
            set
            {
                if (value.Length > 1)
                {
                    _connectionType = value.Substring(0, 1);
                }
                else
                {
                    _connectionType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string DeviceIDFrom
        {
            get
            {
                return _deviceIDFrom;
            }
            set
            {
                if (value.Length > 15)
                {
                    _deviceIDFrom = value.Substring(0, 15);
                }
                else
                {
                    _deviceIDFrom = GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string PersonnelID
        {
            get
            {
                return _personnelID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _personnelID = value.Substring(0, 7);
                }
                else
                {
                    _personnelID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string DeviceIDTo
        {
            get
            {
                return _deviceIDTo;
            }
            set
            {
                if (value.Length > 15)
                {
                    _deviceIDTo = value.Substring(0, 15);
                }
                else
                {
                    _deviceIDTo = GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string IPAddress
        {
            get
            {
                return _iPAddress;
            }
            set
            {
                if (value.Length > 15)
                {
                    _iPAddress = value.Substring(0, 15);
                }
                else
                {
                    _iPAddress = GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string MessageType
        {
            get
            {
                return _messageType;
            }
            set
            {
                if (value.Length > 5)
                {
                    _messageType = value.Substring(0, 5);
                }
                else
                {
                    _messageType = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string RoutingAgencyFrom
        {
            get
            {
                return _routingAgencyFrom;
            }
            set
            {
                if (value.Length > 20)
                {
                    _routingAgencyFrom = value.Substring(0, 20);
                }
                else
                {
                    _routingAgencyFrom = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string RoutingAgencyTo
        {
            get
            {
                return _routingAgencyTo;
            }
            set
            {
                if (value.Length > 20)
                {
                    _routingAgencyTo = value.Substring(0, 20);
                }
                else
                {
                    _routingAgencyTo = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string MsgDirectionSR
        {
            get
            {
                return _msgDirectionSR;
            }
            set
            {
                if (value.Length > 1)
                {
                    _msgDirectionSR = value.Substring(0, 1);
                }
                else
                {
                    _msgDirectionSR = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string MsgErrorYN
        {
            get
            {
                return _msgErrorYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _msgErrorYN = value.Substring(0, 1);
                }
                else
                {
                    _msgErrorYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string UnitID
        {
            get
            {
                return _unitID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _unitID = value.Substring(0, 7);
                }
                else
                {
                    _unitID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Spans offsets 141 to 240, so its end coincides with the fixed record length.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }

        /// <summary>
        /// Stored exactly as assigned, with no cap, padding or trimming.
        /// </summary>
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                _varPortion = value;
            }
        }

        /// <summary>
        /// Total of the widths of fields 0 to 18, which is also where VarPortion starts. It serves
        /// as the minimum length GetRecord enforces.
        /// </summary>
        private short _fixedRecordLength = 241;
        /// <summary>
        /// Bounds the conversion loops to indices 0 to 19; it must agree with the switch tables.
        /// </summary>
        private int _fieldCount = 20;
        /// <summary>
        /// Fields start as empty strings. A fresh object still produces 241 spaces from tRecBuffer
        /// because the getter pads them.
        /// </summary>
        private string _autoIncID = string.Empty;
        private string _priority = string.Empty;
        private string _msgServerID = string.Empty;
        private string _msgLogDate = string.Empty;
        private string _msgLogTime = string.Empty;
        private string _instance = string.Empty;
        private string _seq = string.Empty;
        private string _connectionType = string.Empty;
        private string _deviceIDFrom = string.Empty;
        private string _personnelID = string.Empty;
        private string _deviceIDTo = string.Empty;
        private string _iPAddress = string.Empty;
        private string _messageType = string.Empty;
        private string _routingAgencyFrom = string.Empty;
        private string _routingAgencyTo = string.Empty;
        private string _msgDirectionSR = string.Empty;
        private string _msgErrorYN = string.Empty;
        private string _unitID = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;

        public MlogXA()
        {

        }

        /// <summary>
        /// Sets the disposed flag once and suppresses finalization; further calls have no effect.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag check makes repeated calls harmless; the disposing argument does not change
        /// what happens.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // Indicate that the instance has been disposed.
                _disposed = true;
            }
        }

        /// <summary>
        /// The index-to-name table the conversion loops use to recognise "VarPortion". Indices
        /// outside 0 to 19 return an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "AutoIncID";
                case 1:
                    return "Priority";
                case 2:
                    return "MsgServerID";
                case 3:
                    return "MsgLogDate";
                case 4:
                    return "MsgLogTime";
                case 5:
                    return "Instance";
                case 6:
                    return "Seq";
                case 7:
                    return "ConnectionType";
                case 8:
                    return "DeviceIDFrom";
                case 9:
                    return "PersonnelID";
                case 10:
                    return "DeviceIDTo";
                case 11:
                    return "IPAddress";
                case 12:
                    return "MessageType";
                case 13:
                    return "RoutingAgencyFrom";
                case 14:
                    return "RoutingAgencyTo";
                case 15:
                    return "MsgDirectionSR";
                case 16:
                    return "MsgErrorYN";
                case 17:
                    return "UnitID";
                case 18:
                    return "Filler";
                case 19:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Case-sensitive lookup from property name to index, -1 for an unknown name. It must
        /// mirror tFieldName entry for entry.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AutoIncID":
                    return 0;
                case "Priority":
                    return 1;
                case "MsgServerID":
                    return 2;
                case "MsgLogDate":
                    return 3;
                case "MsgLogTime":
                    return 4;
                case "Instance":
                    return 5;
                case "Seq":
                    return 6;
                case "ConnectionType":
                    return 7;
                case "DeviceIDFrom":
                    return 8;
                case "PersonnelID":
                    return 9;
                case "DeviceIDTo":
                    return 10;
                case "IPAddress":
                    return 11;
                case "MessageType":
                    return 12;
                case "RoutingAgencyFrom":
                    return 13;
                case "RoutingAgencyTo":
                    return 14;
                case "MsgDirectionSR":
                    return 15;
                case "MsgErrorYN":
                    return 16;
                case "UnitID":
                    return 17;
                case "Filler":
                    return 18;
                case "VarPortion":
                    return 19;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the sum of all earlier widths; for example DeviceIDTo at 57 =
        /// PersonnelID start 50 + width 7. An unknown index yields 0, indistinguishable from
        /// AutoIncID. The tRecBuffer conversions do not read this table.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {

                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 5;
                case 3:
                    return 15;
                case 4:
                    return 23;
                case 5:
                    return 29;
                case 6:
                    return 31;
                case 7:
                    return 34;
                case 8:
                    return 35;
                case 9:
                    return 50;
                case 10:
                    return 57;
                case 11:
                    return 72;
                case 12:
                    return 87;
                case 13:
                    return 92;
                case 14:
                    return 112;
                case 15:
                    return 132;
                case 16:
                    return 133;
                case 17:
                    return 134;
                case 18:
                    return 141;
                case 19:
                    return 241;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Field widths used for both padding and cutting, which must match the setter caps.
        /// tRecBuffer ignores the VarPortion entry. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 1;
                case 2:
                    return 10;
                case 3:
                    return 8;
                case 4:
                    return 6;
                case 5:
                    return 2;
                case 6:
                    return 3;
                case 7:
                    return 1;
                case 8:
                    return 15;
                case 9:
                    return 7;
                case 10:
                    return 15;
                case 11:
                    return 15;
                case 12:
                    return 5;
                case 13:
                    return 20;
                case 14:
                    return 20;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 7;
                case 18:
                    return 100;
                case 19:
                    return 16143;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns each stored value as held, already capped and padded or trimmed. Unknown indices
        /// give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.AutoIncID;
                case 1:
                    return this.Priority;
                case 2:
                    return this.MsgServerID;
                case 3:
                    return this.MsgLogDate;
                case 4:
                    return this.MsgLogTime;
                case 5:
                    return this.Instance;
                case 6:
                    return this.Seq;
                case 7:
                    return this.ConnectionType;
                case 8:
                    return this.DeviceIDFrom;
                case 9:
                    return this.PersonnelID;
                case 10:
                    return this.DeviceIDTo;
                case 11:
                    return this.IPAddress;
                case 12:
                    return this.MessageType;
                case 13:
                    return this.RoutingAgencyFrom;
                case 14:
                    return this.RoutingAgencyTo;
                case 15:
                    return this.MsgDirectionSR;
                case 16:
                    return this.MsgErrorYN;
                case 17:
                    return this.UnitID;
                case 18:
                    return this.Filler;
                case 19:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }

        }
        /// <summary>
        /// Assigns through the properties so that width caps and the trim rule apply. Unknown
        /// indices are ignored. Null throws in any fixed-field setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.AutoIncID = fieldValue;
                    break;
                case 1:
                    this.Priority = fieldValue;
                    break;
                case 2:
                    this.MsgServerID = fieldValue;
                    break;
                case 3:
                    this.MsgLogDate = fieldValue;
                    break;
                case 4:
                    this.MsgLogTime = fieldValue;
                    break;
                case 5:
                    this.Instance = fieldValue;
                    break;
                case 6:
                    this.Seq = fieldValue;
                    break;
                case 7:
                    this.ConnectionType = fieldValue;
                    break;
                case 8:
                    this.DeviceIDFrom = fieldValue;
                    break;
                case 9:
                    this.PersonnelID = fieldValue;
                    break;
                case 10:
                    this.DeviceIDTo = fieldValue;
                    break;
                case 11:
                    this.IPAddress = fieldValue;
                    break;
                case 12:
                    this.MessageType = fieldValue;
                    break;
                case 13:
                    this.RoutingAgencyFrom = fieldValue;
                    break;
                case 14:
                    this.RoutingAgencyTo = fieldValue;
                    break;
                case 15:
                    this.MsgDirectionSR = fieldValue;
                    break;
                case 16:
                    this.MsgErrorYN = fieldValue;
                    break;
                case 17:
                    this.UnitID = fieldValue;
                    break;
                case 18:
                    this.Filler = fieldValue;
                    break;
                case 19:
                    this.VarPortion = fieldValue;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Blanks every field through the setters: spaces of full width when trimming is off, empty
        /// strings when it is on. Index 20, reached because the bound is inclusive, matches no
        /// case.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }
        /// <summary>
        /// Copies by reading the source's record string and parsing it here, so the result follows
        /// this object's trim mode. A null source, a type with a different simple name, or an
        /// exception all leave the fields blank, as if parsed from an empty string.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Matches on the simple name only. A failure in the reflection call that
                    // follows falls into the catch.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Uses reflection because the argument is typed object, then reparses the
                        // returned string through this object's setter.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Only called for values that fit the width. It returns the trimmed text when trimming is
        /// on, otherwise the text padded with trailing spaces to the width; with width 3, "7" gives
        /// "7  ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields == true)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Clears the output buffer so the previous tRecBuffer read does not prefix the new one.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads without ever shortening; zero or a negative length appends the
        /// field unchanged. The callers here always pass -1.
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

        /// <summary>
        /// The cursor is 1-based, so 1 means the first character; GetField subtracts one for
        /// Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Each call consumes one field and moves the cursor. After the cursor becomes -1, every
        /// call returns an empty string instead of reading.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnString = string.Empty;

            try
            {
                if (_nextStartField >= 1)
                {
                    if (fieldLength > 0)
                    {
                        // If the remaining text is shorter than fieldLength, or the record is
                        // null, this throws and the catch yields an empty field rather than a
                        // partial one.
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // With a 241-character record, the cursor reaches 242 after Filler, which
                        // exceeds the length and ends reading.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1; // signal that there are no more fields
                        }
                    }
                    else
                    {
                        // Returns everything after the fixed part, from zero-based offset 241 when
                        // all earlier fields were present.
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1; // signal that there are no more fields
                    }
                }
            }
            catch
            {
                // On any exception the current field becomes empty and later reads stop.
                _nextStartField = -1; // signal that there are no more fields
                return string.Empty;
            }
            return returnString;
        }

        /// <summary>
        /// Shorter output is padded with spaces to exactly smallestLength. Output that is already
        /// long enough is returned as built, so VarPortion is never truncated.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnString = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnString = _recordToBuild;
                }
            }
            else
            {
                returnString = _recordToBuild;
            }

            return returnString;
        }

    }
}
