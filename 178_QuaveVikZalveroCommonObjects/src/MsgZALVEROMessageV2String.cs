using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary> A MsgZALVEROMessageV2String. </summary>
    [Serializable]
    public class MsgZALVEROMessageV2String : IDisposable, IZalveroCommonObject
    {
        #region Properties

        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// Header width, the sum of the 22 fixed field lengths (5 + 2 + 6 + ... + 50). It is also
        /// where VarPortion starts. If a field width changes, this value, tFieldStartPosition,
        /// tFieldLength and that field's setter cap must all change together.
        /// </summary>
        private readonly short _fixedRecordLength = 326;
        /// <summary>
        /// This count includes VarPortion. The pack and parse loops run field numbers 0 through 22
        /// from it.
        /// </summary>
        private readonly int _fieldCount = 23;

        private string _mhMSGVersion = string.Empty;
        private string _mhPriority = string.Empty;
        private string _mhMsgType = string.Empty;
        private string _mhDeliveryFlag = string.Empty;
        private string _mhAdditionalHeaders = string.Empty;
        private string _mhMsgBodyLength = string.Empty;
        private string _mhZALVERORoutingAgencyFrom = string.Empty;
        private string _mhIPConnectTypeLM = string.Empty;
        private string _mhDeviceIDFrom = string.Empty;
        private string _mhIPAddressFrom = string.Empty;
        private string _mhStateORIFrom = string.Empty;
        private string _mhMsgID = string.Empty;
        private string _mhMsgRefID = string.Empty;
        private string _mhZALVERORoutingAgencyTo = string.Empty;
        private string _mhDeviceIDTo = string.Empty;
        private string _mhUnitID = string.Empty;
        private string _mhAdditionalHub = string.Empty;
        private string _mhLogOnID = string.Empty;
        private string _mhIPv6AddressFrom = string.Empty;
        private string _mhIP6DeviceIDFrom = string.Empty;
        private string _mhIP6DeviceIDTo = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;

        /// <summary>
        /// Parse state: _nextStartField is a 1-based position into _recordToSplit. It is -1 once
        /// the record is used up or a read has failed.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Holds the record being packed between PrepAddToRecord and GetRecord. Two packs running
        /// at once on one instance would share this field.
        /// </summary>
        private string _recordToBuild;

        /// <summary> Gets or sets automatically trim fields. </summary>
        /// <value> True to automatic trim fields. </value>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            {
                // The flag must be stored before the reparse below, because the reparse sends
                // every header field back through its setter, which trims or pads according to
                // this flag. Trim also drops leading spaces, so turning trimming on and then off
                // does not restore a value that began with spaces.
                _autoTrimFields = value;
                // Have to reset all fields so their lengths are set properly.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary> Gets the number of t fields. </summary>
        /// <value> The number of t fields. </value>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary> Gets the length of the t fixed record. </summary>
        /// <value> The length of the t fixed record. </value>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary> Gets or sets a buffer for record data. </summary>
        /// <value> The t record buffer. </value>
        public string tRecBuffer
        {
            get
            {
                // Packs the fields in number order, each padded to its own width, then appends
                // VarPortion as stored. The setters already cap each value at its width, so the
                // header is exactly 326 characters with or without trimming.
                PrepAddToRecord();
                for (short j = 0; j <= this.tFieldCount - 1; j++)
                {
                    // VarPortion field can contain SPACES and NULLS as part of the
                    // data so don't pad that to fixed length
                    if (this.tFieldName(j) != "VarPortion")
                        this.AddToRecord(this.tGetFieldValue(j).PadRight(this.tFieldLength(j)), -1);
                    else if (this.tFieldName(j) == "VarPortion")
                        this.AddToRecord(this.tGetFieldValue(j), -1);
                }
                // Pads only when the result is shorter than 326. A header with a body is returned
                // whole.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Parses in the same field order, starting at position 1. If value is shorter than
                // the header, the field that runs past its end and every field after it are set
                // empty, which their setters then pad unless trimming is on. A null value ends the
                // same way.
                this.PrepGetField(value);
                // A record of exactly 326 characters leaves VarPortion empty. With 330 characters,
                // VarPortion gets the last 4.
                for (short j = 0; j <= this.tFieldCount - 1; j++)
                {
                    // VarPortion field can contain SPACES and NULLS as part of the
                    // data so don't trim it
                    if (this.tFieldName(j) != "VarPortion")
                        this.tSetFieldValue(j, this.GetField(this.tFieldLength(j)));
                    else if (this.tFieldName(j) == "VarPortion")
                        this.tSetFieldValue(j, this.GetField(-1));
                }
            }
        }

        /// <summary> Gets or sets the message header: MSG VERSION. 5 bytes. </summary>
        /// <value> The m h msg version. </value>
        public string mhMSGVersion
        {
            get { return _mhMSGVersion; }
            set 
            {
                // A value longer than 5 is cut to its first 5 characters without trimming, even
                // when AutoTrimFields is on. A shorter or equal value is trimmed or padded. A null
                // value throws here. Every header setter follows this rule with its own width.
                if (value.Length > 5)
                    _mhMSGVersion = value.Substring(0, 5);
                else
                    _mhMSGVersion = this.GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary> Gets or sets the message header: PRIORITY. 2 bytes. </summary>
        /// <value> The m h priority. </value>
        public string mhPriority
        {
            get { return _mhPriority; }
            set 
            {
                if (value.Length > 2)
                    _mhPriority = value.Substring(0, 2);
                else
                    _mhPriority = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary> Gets or sets the message header: MESSAGE TYPE. 6 bytes. </summary>
        /// <value> The type of the m h message. </value>
        public string mhMsgType
        {
            get { return _mhMsgType; }
            set 
            {
                // With trimming on, "  ABCDEFG" (9 characters) is cut to "  ABCD", keeping its
                // leading spaces, while "  ABC" becomes "ABC".
                if (value.Length > 6)
                    _mhMsgType = value.Substring(0, 6);
                else
                    _mhMsgType = this.GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary> Gets or sets the message header: DELIVERY FLAGS. 2 bytes. </summary>
        /// <value> The m h delivery flag. </value>
        public string mhDeliveryFlag
        {
            get { return _mhDeliveryFlag; }
            set 
            {
                if (value.Length > 2)
                    _mhDeliveryFlag = value.Substring(0, 2);
                else
                    _mhDeliveryFlag = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary> Gets or sets the message header: ADDITIONAL HEADER LENGTH. 2 bytes. </summary>
        /// <value> The m h additional headers. </value>
        public string mhAdditionalHeaders
        {
            get { return _mhAdditionalHeaders; }
            set 
            {
                if (value.Length > 2)
                    _mhAdditionalHeaders = value.Substring(0, 2);
                else
                    _mhAdditionalHeaders = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary> Gets or sets the message header: MESSAGE BODY LENGTH. 8 bytes. </summary>
        /// <value> Length of the m h msg body. </value>
        public string mhMsgBodyLength
        {
            get { return _mhMsgBodyLength; }
            set 
            {
                if (value.Length > 8)
                    _mhMsgBodyLength = value.Substring(0, 8);
                else
                    _mhMsgBodyLength = this.GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary> Gets or sets from agency identifier. </summary>
        /// <value> from agency identifier. </value>
        public string mhZALVERORoutingAgencyFrom
        {
            get { return _mhZALVERORoutingAgencyFrom; }
            set 
            {
                // A 24-character value keeps its first 20 characters as they are.
                if (value.Length > 20)
                    _mhZALVERORoutingAgencyFrom = value.Substring(0, 20);
                else
                    _mhZALVERORoutingAgencyFrom = this.GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary> Gets or sets the message header: IP CONNECT TYPE. 1 byte. </summary>
        /// <value> The type of the m h ip connect. </value>
        public string mhIPConnectTypeLM
        {
            get { return _mhIPConnectTypeLM; }
            set 
            {
                if (value.Length > 1)
                    _mhIPConnectTypeLM = value.Substring(0, 1);
                else
                    _mhIPConnectTypeLM = this.GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary> Gets or sets the message header: DEVICE ID ZALVERO. 15 bytes. </summary>
        /// <value> from device identifier. </value>
        public string mhDeviceIDFrom
        {
            get { return _mhDeviceIDFrom; }
            set 
            {
                if (value.Length > 15)
                    _mhDeviceIDFrom = value.Substring(0, 15);
                else
                    _mhDeviceIDFrom = this.GetAutoTrimmedField(value, 15);
            }
        }

        /// <summary> Gets or sets the message header: IP4 ADDRESS ZALVERO. 15 bytes. </summary>
        /// <value> from ip address. </value>
        public string mhIPAddressFrom
        {
            get { return _mhIPAddressFrom; }
            set 
            {
                if (value.Length > 15)
                    _mhIPAddressFrom = value.Substring(0, 15);
                else
                    _mhIPAddressFrom = this.GetAutoTrimmedField(value, 15);
            }
        }

        /// <summary> Gets or sets the message header: NICK NAME ZALVERO. 20 bytes. </summary>
        /// <value> The m h state ori from. </value>
        public string mhStateORIFrom
        {
            get { return _mhStateORIFrom; }
            set 
            {
                if (value.Length > 20)
                    _mhStateORIFrom = value.Substring(0, 20);
                else
                    _mhStateORIFrom = this.GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary> Gets or sets the message header: MSG ID. 6 bytes. </summary>
        /// <value> The m h message identifier. </value>
        public string mhMsgID
        {
            get { return _mhMsgID; }
            set 
            {
                if (value.Length > 6)
                    _mhMsgID = value.Substring(0, 6);
                else
                    _mhMsgID = this.GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary> Gets or sets the message header: MSG REF. 6 bytes. </summary>
        /// <value> The m h message reference. </value>
        public string mhMsgRefID
        {
            get { return _mhMsgRefID; }
            set 
            {
                if (value.Length > 6)
                    _mhMsgRefID = value.Substring(0, 6);
                else
                    _mhMsgRefID = this.GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary> Gets or sets to agency identifier. </summary>
        /// <value> to agency identifier. </value>
        public string mhZALVERORoutingAgencyTo
        {
            get { return _mhZALVERORoutingAgencyTo; }
            set 
            {
                if (value.Length > 20)
                    _mhZALVERORoutingAgencyTo = value.Substring(0, 20);
                else
                    _mhZALVERORoutingAgencyTo = this.GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary> Gets or sets to device identifier. </summary>
        /// <value> to device identifier. </value>
        public string mhDeviceIDTo
        {
            get { return _mhDeviceIDTo; }
            set 
            {
                if (value.Length > 15)
                    _mhDeviceIDTo = value.Substring(0, 15);
                else
                    _mhDeviceIDTo = this.GetAutoTrimmedField(value, 15);
            }
        }

        /// <summary> Gets or sets the message header: UNIT ID. 7 bytes. </summary>
        /// <value> Identifier for the m h unit. </value>
        public string mhUnitID
        {
            get { return _mhUnitID; }
            set 
            {
                if (value.Length > 7)
                    _mhUnitID = value.Substring(0, 7);
                else
                    _mhUnitID = this.GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary> Gets or sets the message header: ADDITIONAL HUB. 2 bytes. </summary>
        /// <value> The m h additional hub. </value>
        public string mhAdditionalHub
        {
            get { return _mhAdditionalHub; }
            set 
            {
                if (value.Length > 2)
                    _mhAdditionalHub = value.Substring(0, 2);
                else
                    _mhAdditionalHub = this.GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary> Gets or sets the message header: LOGON ID. 7 bytes. </summary>
        /// <value> Identifier for the m h log on. </value>
        public string mhLogOnID
        {
            get { return _mhLogOnID; }
            set 
            {
                if (value.Length > 7)
                    _mhLogOnID = value.Substring(0, 7);
                else
                    _mhLogOnID = this.GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Gets or sets from address IPv6.  39 bytes.
        /// </summary>
        /// <value>
        /// from address IPv6.
        /// </value>
        public string mhIPv6AddressFrom
        {
            get { return _mhIPv6AddressFrom; }
            set
            {
                if (value.Length > 39)
                    _mhIPv6AddressFrom = value.Substring(0, 39);
                else
                    _mhIPv6AddressFrom = this.GetAutoTrimmedField(value, 39);
            }
        }

        /// <summary>
        /// Gets or sets from device IP6.  39 bytes.
        /// </summary>
        /// <value>
        /// The m h IP 6 device ID from.
        /// </value>
        public string mhIP6DeviceIDFrom
        {
            get { return _mhIP6DeviceIDFrom; }
            set
            {
                if (value.Length > 39)
                    _mhIP6DeviceIDFrom = value.Substring(0, 39);
                else
                    _mhIP6DeviceIDFrom = this.GetAutoTrimmedField(value, 39);
            }
        }

        /// <summary>
        /// Gets or sets to device IP6.  39 bytes.
        /// </summary>
        /// <value>
        /// The m h IP 6 device ID to.
        /// </value>
        public string mhIP6DeviceIDTo
        {
            get { return _mhIP6DeviceIDTo; }
            set
            {
                if (value.Length > 39)
                    _mhIP6DeviceIDTo = value.Substring(0, 39);
                else
                    _mhIP6DeviceIDTo = this.GetAutoTrimmedField(value, 39);
            }
        }

        /// <summary> Gets or sets the filler. 50 bytes. </summary>
        /// <value> The filler. </value>
        public string Filler
        {
            get { return _filler; }
            set 
            {
                if (value.Length > 50)
                    _filler = value.Substring(0, 50);
                else
                    _filler = this.GetAutoTrimmedField(value, 50);
            }
        }

        /// <summary> Gets or sets the variable length message body (MESSAGE PORTION). 16058 bytes. </summary>
        /// <value> The variable portion. </value>
        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // No cap or padding: the body is stored as given. The 16058 reported by
                // tFieldLength is not applied here, and a null body packs as nothing. Header plus
                // full body is 326 + 16058 = 16384.
                _varPortion = value;
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public MsgZALVEROMessageV2String()
        {
        }

        #endregion
        #region Methods

        /// <summary>
        /// Releases the unmanaged resources used by this instance and optionally releases the managed resources.
        /// </summary>
        public void Dispose()
        {
            // Only sets the disposed flag. The instance holds nothing but strings and flags, so
            // there is nothing else to release, and repeat calls do nothing further.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary> Gets the name of the t field. </summary>
        /// <param name="fieldNumber"> Number of fields. </param>
        /// <returns> A string. </returns>
        public string tFieldName(short fieldNumber)
        {
            // Field numbers are the packing order. This table, tFieldByName, tFieldStartPosition,
            // tFieldLength, tGetFieldValue and tSetFieldValue must stay in step. An out-of-range
            // number gives an empty name.
            switch (fieldNumber)
            {
                case 0:
                    return "mhMSGVersion";
                case 1:
                    return "mhPriority";
                case 2:
                    return "mhMsgType";
                case 3:
                    return "mhDeliveryFlag";
                case 4:
                    return "mhAdditionalHeaders";
                case 5:
                    return "mhMsgBodyLength";
                case 6:
                    return "mhZALVERORoutingAgencyFrom";
                case 7:
                    return "mhIPConnectTypeLM";
                case 8:
                    return "mhDeviceIDFrom";
                case 9:
                    return "mhIPAddressFrom";
                case 10:
                    return "mhStateORIFrom";
                case 11:
                    return "mhMsgID";
                case 12:
                    return "mhMsgRefID";
                case 13:
                    return "mhZALVERORoutingAgencyTo";
                case 14:
                    return "mhDeviceIDTo";
                case 15:
                    return "mhUnitID";
                case 16:
                    return "mhAdditionalHub";
                case 17:
                    return "mhLogOnID";
                case 18:
                    return "mhIPv6AddressFrom";
                case 19:
                    return "mhIP6DeviceIDFrom";
                case 20:
                    return "mhIP6DeviceIDTo";
                case 21:
                    return "Filler";
                case 22:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary> Gets the name of the t field by. </summary>
        /// <param name="fieldName"> Name of the field to look up. </param>
        /// <returns> A short as a number. </returns>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive. An unknown name gives -1, which the
            // number-based lookups treat as out of range: empty name and value, zero length, and a
            // set that does nothing.
            switch (fieldName)
            {
                case "mhMSGVersion":
                    return 0;
                case "mhPriority":
                    return 1;
                case "mhMsgType":
                    return 2;
                case "mhDeliveryFlag":
                    return 3;
                case "mhAdditionalHeaders":
                    return 4;
                case "mhMsgBodyLength":
                    return 5;
                case "mhZALVERORoutingAgencyFrom":
                    return 6;
                case "mhIPConnectTypeLM":
                    return 7;
                case "mhDeviceIDFrom":
                    return 8;
                case "mhIPAddressFrom":
                    return 9;
                case "mhStateORIFrom":
                    return 10;
                case "mhMsgID":
                    return 11;
                case "mhMsgRefID":
                    return 12;
                case "mhZALVERORoutingAgencyTo":
                    return 13;
                case "mhDeviceIDTo":
                    return 14;
                case "mhUnitID":
                    return 15;
                case "mhAdditionalHub":
                    return 16;
                case "mhLogOnID":
                    return 17;
                case "mhIPv6AddressFrom":
                    return 18;
                case "mhIP6DeviceIDFrom":
                    return 19;
                case "mhIP6DeviceIDTo":
                    return 20;
                case "Filler":
                    return 21;
                case "VarPortion":
                    return 22;
                default:
                    return -1;
            }
        }

        /// <summary> Gets the t field start position. </summary>
        /// <param name="fieldNumber"> Number of fields. </param>
        /// <returns> A short as a number. </returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // These are 0-based offsets, each being the previous start plus the previous width;
            // for example, mhZALVERORoutingAgencyFrom starts at 17 + 8 = 25. Packing and parsing do
            // not read this table, since they go by field order and tFieldLength. An out-of-range
            // number returns 0, the same as field 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 5;
                case 2:
                    return 7;
                case 3:
                    return 13;
                case 4:
                    return 15;
                case 5:
                    return 17;
                case 6:
                    return 25;
                case 7:
                    return 45;
                case 8:
                    return 46;
                case 9:
                    return 61;
                case 10:
                    return 76;
                case 11:
                    return 96;
                case 12:
                    return 102;
                case 13:
                    return 108;
                case 14:
                    return 128;
                case 15:
                    return 143;
                case 16:
                    return 150;
                case 17:
                    return 152;
                case 18:
                    return 159;
                case 19:
                    return 198;
                case 20:
                    return 237;
                case 21:
                    return 276;
                case 22:
                    // The body starts right after the header, at tFixedRecLen.
                    return 326;
                default:
                    return 0;
            }
        }

        /// <summary> Gets the length of the t field. </summary>
        /// <param name="fieldNumber"> Number of fields. </param>
        /// <returns> A short as a number. </returns>
        public short tFieldLength(short fieldNumber)
        {
            // Widths used by packing and parsing. They must match the caps in the property
            // setters. An out-of-range number gives 0.
            switch (fieldNumber)
            {
                case 0:
                    return 5;
                case 1:
                    return 2;
                case 2:
                    return 6;
                case 3:
                    return 2;
                case 4:
                    return 2;
                case 5:
                    return 8;
                case 6:
                    return 20;
                case 7:
                    return 1;
                case 8:
                    return 15;
                case 9:
                    return 15;
                case 10:
                    return 20;
                case 11:
                    return 6;
                case 12:
                    return 6;
                case 13:
                    return 20;
                case 14:
                    return 15;
                case 15:
                    return 7;
                case 16:
                    return 2;
                case 17:
                    return 7;
                case 18:
                    return 39;
                case 19:
                    return 39;
                case 20:
                    return 39;
                case 21:
                    return 50;
                case 22:
                    // Only reported here. Packing and parsing take VarPortion whole, whatever its
                    // length.
                    return 16058;
                default:
                    return 0;
            }
        }

        /// <summary> Gets the t field value. </summary>
        /// <param name="fieldNumber"> Number of fields. </param>
        /// <returns> A string. </returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which is padded to its width only when AutoTrimFields is
            // off.
            switch (fieldNumber)
            {
                case 0:
                    return mhMSGVersion;
                case 1:
                    return mhPriority;
                case 2:
                    return mhMsgType;
                case 3:
                    return mhDeliveryFlag;
                case 4:
                    return mhAdditionalHeaders;
                case 5:
                    return mhMsgBodyLength;
                case 6:
                    return mhZALVERORoutingAgencyFrom;
                case 7:
                    return mhIPConnectTypeLM;
                case 8:
                    return mhDeviceIDFrom;
                case 9:
                    return mhIPAddressFrom;
                case 10:
                    return mhStateORIFrom;
                case 11:
                    return mhMsgID;
                case 12:
                    return mhMsgRefID;
                case 13:
                    return mhZALVERORoutingAgencyTo;
                case 14:
                    return mhDeviceIDTo;
                case 15:
                    return mhUnitID;
                case 16:
                    return mhAdditionalHub;
                case 17:
                    return mhLogOnID;
                case 18:
                    return mhIPv6AddressFrom;
                case 19:
                    return mhIP6DeviceIDFrom;
                case 20:
                    return mhIP6DeviceIDTo;
                case 21:
                    return Filler;
                case 22:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary> Sets a fields value. </summary>
        /// <param name="fieldNumber"> Number of fields. </param>
        /// <param name="fieldValue">  The field value. </param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the property setters, so values are capped, trimmed or padded. An
            // unknown number is ignored.
            switch (fieldNumber)
            {
                case 0:
                    mhMSGVersion = fieldValue;
                    break;
                case 1:
                    mhPriority = fieldValue;
                    break;
                case 2:
                    mhMsgType = fieldValue;
                    break;
                case 3:
                    mhDeliveryFlag = fieldValue;
                    break;
                case 4:
                    mhAdditionalHeaders = fieldValue;
                    break;
                case 5:
                    mhMsgBodyLength = fieldValue;
                    break;
                case 6:
                    mhZALVERORoutingAgencyFrom = fieldValue;
                    break;
                case 7:
                    mhIPConnectTypeLM = fieldValue;
                    break;
                case 8:
                    mhDeviceIDFrom = fieldValue;
                    break;
                case 9:
                    mhIPAddressFrom = fieldValue;
                    break;
                case 10:
                    mhStateORIFrom = fieldValue;
                    break;
                case 11:
                    mhMsgID = fieldValue;
                    break;
                case 12:
                    mhMsgRefID = fieldValue;
                    break;
                case 13:
                    mhZALVERORoutingAgencyTo = fieldValue;
                    break;
                case 14:
                    mhDeviceIDTo = fieldValue;
                    break;
                case 15:
                    mhUnitID = fieldValue;
                    break;
                case 16:
                    mhAdditionalHub = fieldValue;
                    break;
                case 17:
                    mhLogOnID = fieldValue;
                    break;
                case 18:
                    mhIPv6AddressFrom = fieldValue;
                    break;
                case 19:
                    mhIP6DeviceIDFrom = fieldValue;
                    break;
                case 20:
                    mhIP6DeviceIDTo = fieldValue;
                    break;
                case 21:
                    Filler = fieldValue;
                    break;
                case 22:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary> Clears this record to empty/blank/zero. </summary>
        public void tClearRec()
        {
            // Each field goes through its setter, so with AutoTrimFields off the header fields
            // become spaces of their width rather than empty strings. VarPortion becomes empty.
            for (short i = 0; i <= this.tFieldCount; i++)
                this.tSetFieldValue(i, string.Empty);
        }

        /// <summary> Clones the given record object into this one. </summary>
        /// <param name="sourceRecObj"> Source object to copy. </param>
        public void tClone(object sourceRecObj)
        {
            // Compares type names only, not namespaces. The source is packed through its
            // tRecBuffer and parsed here, so its values pass through this instance's setters under
            // this instance's AutoTrimFields, not the source's.
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        this.tRecBuffer =
                            (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        this.tRecBuffer = string.Empty;
                }
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                // A failed read, like a null or non-matching source, parses an empty buffer. That
                // blanks every field instead of keeping the earlier values.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary> Gets the automatic trimmed field. </summary>
        /// <param name="fieldValue">  The field value. </param>
        /// <param name="fieldLength"> Length of the field. </param>
        /// <returns> The auto trimmed field. </returns>
        string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes both leading and trailing whitespace. The padding dropped here is put
            // back when tRecBuffer packs the record.
            if (_autoTrimFields)
                return fieldValue.Trim();

            // A value already at fieldLength is left unchanged. The setters cut longer values
            // before calling this.
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary> Prepare add to record. </summary>
        void PrepAddToRecord()
        {
            // Must run before the AddToRecord calls so that a second pack does not append to the
            // first.
            _recordToBuild = string.Empty;
        }

        /// <summary> Adds a to record to 'fieldLength'. </summary>
        /// <param name="field">       The field. </param>
        /// <param name="fieldLength"> Length of the field. </param>
        void AddToRecord(string field, short fieldLength)
        {
            // Packing always passes -1, so fields are appended exactly as already padded.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary> Prepare to get the field. </summary>
        /// <param name="entireRecord"> The entire record. </param>
        void PrepGetField(string entireRecord)
        {
            // Parsing restarts at position 1 and discards any earlier cursor.
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary> Gets the field. </summary>
        /// <param name="fieldLength"> Length of the get field. </param>
        /// <returns> The field. </returns>
        string GetField(short fieldLength)
        {
            string returnString = string.Empty;

            try
            {
                // Once the cursor is -1, every later call returns empty without reading.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain. The
                        // catch below then returns empty and stops the cursor, so a partial field
                        // is never returned.
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // After field 0 (5 wide) the cursor is 6. It becomes -1 only when no
                        // characters remain, so a body is read only if at least one character
                        // follows the header.
                        _nextStartField = (short) (_nextStartField + fieldLength);
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // Takes the rest of the record, whatever its length.
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return returnString;
        }

        /// <summary> Gets the record. </summary>
        /// <param name="smallestLength"> Minimum length of the smallest. </param>
        /// <returns> The record. </returns>
        string GetRecord(short smallestLength)
        {
            string returnString = string.Empty;

            // Pads only, never cuts: a longer record, or any record when smallestLength is not
            // positive, is returned as built.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    returnString = _recordToBuild;
            }
            else
                returnString = _recordToBuild;

            return returnString;
        }

        #endregion
    }
}
