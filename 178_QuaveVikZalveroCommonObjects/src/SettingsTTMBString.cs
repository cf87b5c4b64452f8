/*
 * Holds one settings record as fourteen named string fields and converts it to and from one flat
 * string: 200 fixed-width characters followed by a variable-length tail. The index-keyed switches
 * (name, index by name, start offset, length, get value, set value) all describe the same layout,
 * and tRecBuffer walks them in index order. Its getter joins each field padded to its width; its
 * setter slices an incoming string back into the properties through PrepGetField and GetField,
 * which share a read cursor. Every fixed-width property setter truncates to the field width and
 * then trims or pads according to AutoTrimFields. Cloning copies the source's tRecBuffer string
 * into this object.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The index order in tFieldName, tFieldByName, tFieldStartPosition, tFieldLength,
    /// tGetFieldValue and tSetFieldValue must stay in step, together with _fieldCount and
    /// _fixedRecordLength, because tRecBuffer reads and writes fields purely by index.
    /// </summary>
    [Serializable]
    public class SettingsTTMBString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Equals the sum of the thirteen fixed field lengths (10+46+6+2+6+25+2+1+1+6+25+25+45 =
        /// 200), which is also the start offset of VarPortion.
        /// </summary>
        private short _fixedRecordLength = 200;
        /// <summary>
        /// Counts VarPortion too, so the tRecBuffer loops visit indexes 0 through 13.
        /// </summary>
        private int _fieldCount = 14;

        private bool _disposed = false;

        /// <summary>
        /// Read by GetAutoTrimmedField at the moment a property is assigned, so changing it only
        /// affects later assignments unless the record is re-parsed as the AutoTrimFields setter
        /// does.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Parse state used only while the tRecBuffer setter runs: the string being split and a
        /// 1-based cursor that becomes -1 once the string is used up or a read fails.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Output accumulator filled by AddToRecord during the tRecBuffer getter and returned
        /// through GetRecord.
        /// </summary>
        private string _recordToBuild;

        private string _nextCorrelationID = string.Empty;
        private string _remoteIP = string.Empty;
        private string _remotePort = string.Empty;
        private string _yearsQueryStored = string.Empty;
        private string _localPort = string.Empty;
        private string _deviceID = string.Empty;
        private string _delayTime = string.Empty;
        private string _protocolType = string.Empty;
        private string _useEncryption = string.Empty;
        private string _majorVersion = string.Empty;
        private string _tenantName = string.Empty;
        private string _agencyName = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// The only field whose setter neither truncates, pads nor trims; it holds everything after
        /// the 200 fixed characters.
        /// </summary>
        private string _varPortion = string.Empty;

        public SettingsTTMBString()
            : base()
        {

        }

        /// <summary>
        /// Only sets the _disposed flag; the object holds nothing that needs releasing.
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
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag is stored first so that the re-parse on the next line applies the new
                // mode to every field.
                _autoTrimFields = value;
                this.tRecBuffer = this.tRecBuffer;
            }
        }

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

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "NextCorrelationID";
                case 1:
                    return "RemoteIP";
                case 2:
                    return "RemotePort";
                case 3:
                    return "YearsQueryStored";
                case 4:
                    return "LocalPort";
                case 5:
                    return "DeviceID";
                case 6:
                    return "DelayTime";
                case 7:
                    return "ProtocolType";
                case 8:
                    return "UseEncryption";
                case 9:
                    return "MajorVersion";
                case 10:
                    return "TenantName";
                case 11:
                    return "AgencyName";
                case 12:
                    return "Filler";
                case 13:
                    return "VarPortion";
                default:
                    return string.Empty;
            } //switch (fieldNumber);
        }

        /// <summary>
        /// Inverse of tFieldName; returns -1 for any name not in the layout, and the match is
        /// case-sensitive.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "NextCorrelationID":
                    return 0;
                case "RemoteIP":
                    return 1;
                case "RemotePort":
                    return 2;
                case "YearsQueryStored":
                    return 3;
                case "LocalPort":
                    return 4;
                case "DeviceID":
                    return 5;
                case "DelayTime":
                    return 6;
                case "ProtocolType":
                    return 7;
                case "UseEncryption":
                    return 8;
                case "MajorVersion":
                    return 9;
                case "TenantName":
                    return 10;
                case "AgencyName":
                    return 11;
                case "Filler":
                    return 12;
                case "VarPortion":
                    return 13;
                default:
                    return -1;
            } //switch (fieldName)
        }

        /// <summary>
        /// Zero-based offsets, each the running sum of the preceding lengths, e.g. RemotePort
        /// starts at 10 + 46 = 56. tRecBuffer does not consult these; it reads the fields one after
        /// another.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 56;
                case 3:
                    return 62;
                case 4:
                    return 64;
                case 5:
                    return 70;
                case 6:
                    return 95;
                case 7:
                    return 97;
                case 8:
                    return 98;
                case 9:
                    return 99;
                case 10:
                    return 105;
                case 11:
                    return 130;
                case 12:
                    return 155;
                case 13:
                    return 200;
                default:
                    return 0;
            } //switch (fieldNumber)
        }

        /// <summary>
        /// Widths used both to pad on output and to slice on input; changing one shifts every later
        /// field in the flat string.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 46;
                case 2:
                    return 6;
                case 3:
                    return 2;
                case 4:
                    return 6;
                case 5:
                    return 25;
                case 6:
                    return 2;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 6;
                case 10:
                    return 25;
                case 11:
                    return 25;
                case 12:
                    return 45;
                case 13:
                    // tRecBuffer never uses this value for VarPortion; it reads that field as
                    // whatever remains after the fixed portion.
                    return 16184;
                default:
                    return 0;
            } //switch (fieldNumber)
        }

        public string NextCorrelationID
        {
            get
            {
                return _nextCorrelationID;
            }
            set
            {
                // Longer input is cut to the first 10 characters with no trimming, even when
                // AutoTrimFields is on. A null value throws here, as it does in every fixed-width
                // setter.
                if (value.Length > 10)
                {
                    _nextCorrelationID = value.Substring(0, 10);
                }
                else
                {
                    // Values of 10 characters or fewer are either trimmed or padded to exactly 10
                    // characters, depending on AutoTrimFields.
                    _nextCorrelationID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string RemoteIP
        {
            get
            {
                return _remoteIP;
            }
            set
            {
                if (value.Length > 46)
                {
                    _remoteIP = value.Substring(0, 46);
                }
                else
                {
                    _remoteIP = GetAutoTrimmedField(value, 46);
                }
            }
        }

        public string RemotePort
        {
            get
            {
                return _remotePort;
            }
            set
            {
                if (value.Length > 6)
                {
                    _remotePort = value.Substring(0, 6);
                }
                else
                {
                    _remotePort = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string YearsQueryStored
        {
            get
            {
                return _yearsQueryStored;
            }
            set
            {
                if (value.Length > 2)
                {
                    _yearsQueryStored = value.Substring(0, 2);
                }
                else
                {
                    _yearsQueryStored = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string LocalPort
        {
            get
            {
                return _localPort;
            }
            set
            {
                if (value.Length > 6)
                {
                    _localPort = value.Substring(0, 6);
                }
                else
                {
                    _localPort = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string DeviceID
        {
            get
            {
                return _deviceID;
            }
            set
            {
                if (value.Length > 25)
                {
                    _deviceID = value.Substring(0, 25);
                }
                else
                {
                    _deviceID = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string DelayTime
        {
            get
            {
                return _delayTime;
            }
            set
            {
                if (value.Length > 2)
                {
                    _delayTime = value.Substring(0, 2);
                }
                else
                {
                    _delayTime = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string ProtocolType
        {
            get
            {
                return _protocolType;
            }
            set
            {
                if (value.Length > 1)
                {
                    _protocolType = value.Substring(0, 1);
                }
                else
                {
                    _protocolType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string UseEncryption
        {
            get
            {
                return _useEncryption;
            }
            set
            {
                if (value.Length > 1)
                {
                    _useEncryption = value.Substring(0, 1);
                }
                else
                {
                    _useEncryption = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string MajorVersion
        {
            get
            {
                return _majorVersion;
            }
            set
            {
                if (value.Length > 6)
                {
                    _majorVersion = value.Substring(0, 6);
                }
                else
                {
                    _majorVersion = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string TenantName
        {
            get
            {
                return _tenantName;
            }
            set
            {
                if (value.Length > 25)
                {
                    _tenantName = value.Substring(0, 25);
                }
                else
                {
                    _tenantName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string AgencyName
        {
            get
            {
                return _agencyName;
            }
            set
            {
                if (value.Length > 25)
                {
                    _agencyName = value.Substring(0, 25);
                }
                else
                {
                    _agencyName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 45)
                {
                    _filler = value.Substring(0, 45);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 45);
                }
            }
        }

        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                // Stored as given, so any length (and any leading or trailing spaces) passes
                // through to the end of the flat string.
                _varPortion = value;
            }
        }

        /// <summary>
        /// Reads and writes the whole record as one string; assigning a value replaces every field,
        /// including VarPortion.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // start with an empty buffer string
                string buffer = string.Empty;

                // calling PrepAddToRecord sets the recordToBuild string to String.Empty (clears it out)
                PrepAddToRecord();
                // loop through each field adding the value to the recordToBuild string as we go
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Each fixed field is padded here to its tFieldLength, and its setter has
                    // already cut it to that width, so the fixed portion always comes out at
                    // exactly 200 characters whatever the trim mode.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // need to pad the field value so that the buffer is the correct length to allow AddToRecord to work right
                        AddToRecord((this.tGetFieldValue(i)).PadRight(tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is appended unchanged after the 200 fixed characters, so the
                        // getter returns 200 + VarPortion.Length characters.
                        AddToRecord((this.tGetFieldValue(i)), -1);
                    }
                } // for i = 0 to (me.tFieldCount - 1)
                // now that we've parsed all of the fields into the tRecBuffer... 
                // check to make sure that it is at least the size of the fixed length record (GetRecord)
                // and if needed make the fixed length record and return that
                return (GetRecord(tFixedRecLen));
            }

            // Parsing a string shorter than a field's end leaves that field and every later one
            // empty. For a 60-character string, NextCorrelationID (1-10) and RemoteIP (11-56) are
            // read, RemotePort needs 57-62 and fails, and the rest get empty strings, which their
            // setters pad when AutoTrimFields is off.
            set
            {
                // Resets the cursor to the first character; without this, the GetField calls would
                // continue from wherever an earlier parse stopped.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        this.tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // Takes everything from character 201 on. A string of exactly 200
                        // characters leaves the cursor at -1 after Filler, so VarPortion becomes
                        // empty.
                        this.tSetFieldValue(i, GetField(-1));
                    }
                } // for i = 0 to (me.tFieldCount - 1)
            }
        }

        /// <summary>
        /// Returns the stored value, which is already padded or trimmed by its setter; unknown
        /// indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return NextCorrelationID;
                case 1:
                    return RemoteIP;
                case 2:
                    return RemotePort;
                case 3:
                    return YearsQueryStored;
                case 4:
                    return LocalPort;
                case 5:
                    return DeviceID;
                case 6:
                    return DelayTime;
                case 7:
                    return ProtocolType;
                case 8:
                    return UseEncryption;
                case 9:
                    return MajorVersion;
                case 10:
                    return TenantName;
                case 11:
                    return AgencyName;
                case 12:
                    return Filler;
                case 13:
                    return VarPortion;
                default:
                    return string.Empty;
            } //switch (fieldNumber)
        }

        /// <summary>
        /// Routes through the property setters, so truncation and trim or pad rules apply; unknown
        /// indexes are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    NextCorrelationID = fieldValue;
                    break;
                case 1:
                    RemoteIP = fieldValue;
                    break;
                case 2:
                    RemotePort = fieldValue;
                    break;
                case 3:
                    YearsQueryStored = fieldValue;
                    break;
                case 4:
                    LocalPort = fieldValue;
                    break;
                case 5:
                    DeviceID = fieldValue;
                    break;
                case 6:
                    DelayTime = fieldValue;
                    break;
                case 7:
                    ProtocolType = fieldValue;
                    break;
                case 8:
                    UseEncryption = fieldValue;
                    break;
                case 9:
                    MajorVersion = fieldValue;
                    break;
                case 10:
                    TenantName = fieldValue;
                    break;
                case 11:
                    AgencyName = fieldValue;
                    break;
                case 12:
                    Filler = fieldValue;
                    break;
                case 13:
                    VarPortion = fieldValue;
                    break;
            } //switch (fieldNumber)
        }

        public void tClearRec()
        {
            // The bound is inclusive of tFieldCount, so index 14 is also passed, which matches no
            // case in tSetFieldValue and changes nothing. Each real field is set to empty and then
            // padded or left empty according to AutoTrimFields.
            for (short i = 0; i <= this.tFieldCount; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }

        }

        /// <summary>
        /// Copies by taking the source's flat string and parsing it into this object, so the copy
        /// follows this object's AutoTrimFields setting rather than the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type names are compared, not namespaces; the property is
                    // then read through reflection on the source object.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // since we can access the object that was passed to us, since it's of the same 
                        //	type as our (this's) class just set our tRecBuffer = source's tRecBuffer
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // can't access the object passed, not the same type so we can't do cloning, so
                        //	set the tRecBuffer = String.Empty;
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // the passed object is nothing so we can't access it, so 
                    // set the tRecBuffer = String.Empty
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception during the copy, including one from the reflection call, leaves
                // this object with every field cleared as if an empty string had been parsed.
                this.tRecBuffer = string.Empty;
            }
        }

        //***************************************************
        //*          Private methods                        *
        //***************************************************

        //Normally we would want to trim all fields 
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trimming returns the value without padding, so stored values can be shorter than the
            // field width; tRecBuffer pads them again when building the flat string.
            if (_autoTrimFields)
            {
                return (fieldValue.Trim());
            }
            else
            {
                return (fieldValue.PadRight(fieldLength));
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// tRecBuffer pads each fixed field itself and always passes -1, so the field is appended
        /// unchanged.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                // if we're given a fieldLength value then we know that our field string should be padded to that size
                // so we can just add our field to the record buffer and expect that we will have a value read to add field
                // to after that
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                // if fieldLength = (-1) it means that we have the variable length portion of this 
                // record and we don't want to put
                // any spaces before this field, so we need to add it to the recordToBuild buffer withoughing
                // changing any values
                _recordToBuild = _recordToBuild + field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based so that 0 and -1 can mark the end; GetField converts it back
            // with -1 before calling Substring.
            _nextStartField = 1; //1-based 
        }

        /// <summary>
        /// Reads sequentially from the shared cursor, so the calls must come in field-index order
        /// after PrepGetField. Returns an empty string once the cursor is -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            // method to read the buffer and return a field that is fieldLength long
            // returns a string of our value read from our record buffer
            String field = String.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain, which the catch
                        // below turns into an empty field and an ended cursor. For example, with
                        // 100 characters and the cursor at 99, a 6-character read fails.
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Marks the end when the cursor passes the last character, e.g. a
                        // 200-character string after Filler moves it to 201.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // With a non-positive length the rest of the string is returned, even if
                        // it is empty, and no further reads are possible.
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = (-1);
                    }
                }
            }
            catch
            {
                // Any failure, including a null record, stops the parse so every later GetField
                // call returns an empty string.
                _nextStartField = -1;
                return string.Empty;
            }

            return field;
        }

        /// <summary>
        /// Pads a record shorter than smallestLength with spaces up to that length; a longer record
        /// is returned whole, so VarPortion is never cut off.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string buffer = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {  // build the buffer to be at least the size of the flat file, we add the flat length on
                // the end just so that there are spaces and we will have no trouble adding the varportion
                // on the end if there is one
                if (smallestLength > 0)
                {
                    // PadRight brings the string to exactly smallestLength here, since this branch
                    // is only taken when it was shorter.
                    buffer = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    buffer = _recordToBuild;
                }
            }
            else
            {
                buffer = _recordToBuild;
            }

            return buffer;
        }
    }
}
