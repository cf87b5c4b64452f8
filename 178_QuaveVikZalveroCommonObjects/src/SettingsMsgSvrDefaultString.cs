using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// This object mimics record structure of SettingsObject, but uses built in string fields rather the VB6 
    /// Per character fixed length fields.
    /// </summary>
    [Serializable]
    public class SettingsMsgSvrDefaultString : IDisposable, IZalveroCommonObject
    {
         /// <summary>
         /// Dispose only sets this flag, and the class declares no finalizer, so there is nothing
         /// to release.
         /// </summary>
         private bool _disposed;

        /// <summary>
        /// Defaults to false, so by default a short value assigned through a property is padded
        /// with spaces to its field width instead of trimmed.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Denotes whether fields are trimmed or padded when assigned values.
        /// <para>True removes leading and trailing whitespace, while false pads empty space to the end of the string.</para>
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag must be set before the record round-trips, because the parse side
                // passes every field back through its setter under the new mode. For example,
                // turning trimming on changes a port of "80  " to "80", and turning it off changes
                // "80" back to "80  ". VarPortion has no trim or pad, so it comes back unchanged.
                _autoTrimFields = value;
                //Reassign the record buffer so the current fields take on the new setting.
                tRecBuffer = tRecBuffer;
            }
        } 

        #region -- Fields --

        #region -- Fields Common to v2.x and 3.x --

        /// <summary>
        /// All fields start as empty strings, not padded, whatever AutoTrimFields says. tRecBuffer
        /// still pads them to width when it builds the record.
        /// </summary>
        private String _mobileUserIPAddress = String.Empty;
        private String _mobileUserPort = String.Empty;
        private String _lanUserIPAddress = String.Empty;
        private String _lanUserPort = String.Empty;
        private String _moduleIPAddress = String.Empty;
        private String _modulePort = String.Empty;
        private String _otherMsgServersConnectYN = String.Empty;
        private String _serverIPAddress = String.Empty;
        private String _serverPortNumber = String.Empty;
        private String _connectToAnotherServerYN = String.Empty;
        private String _connectToIPAddress = String.Empty;
        private String _connectToPortNumber = String.Empty;
        private String _msgSvrDesc = String.Empty;
        private String _modifiedDateLast = String.Empty;
        private String _modifiedTimeLast = String.Empty;
        private String _modifiedIDLast = String.Empty;

        #endregion

        #region -- Fields added in v3.x

        private String _mobileUserIPServerAddress = String.Empty;
        private String _mobileUserIPServerPort = String.Empty;
        private String _hubYN = String.Empty;
        private String _mobileUserIPv6Address = String.Empty;
        private String _mobileUserIPv6Port = String.Empty;
        private String _lanUserIPv6Address = String.Empty;
        private String _lanUserIPv6Port = String.Empty;
        private String _useModuleIPv6YN = String.Empty;
        private String _moduleIPv6Address = String.Empty;
        private String _moduleIPv6Port = String.Empty;
        private String _serverIPv6Address = String.Empty;
        private String _serverIPv6Port = String.Empty;
        private String _useConnectToIPv6YN = String.Empty;
        private String _connectToIPv6Address = String.Empty;
        private String _connectToIPv6Port = String.Empty;
        private String _mobileUserIPv6ServerAddress = String.Empty;
        private String _mobileUserIPv6ServerPort = String.Empty;
        private String _varPortion = String.Empty;

        #endregion

        #endregion

        #region -- Properties -- 

        #region -- Internal Support Rec Buf Properties --

        /// <summary>
        /// 432 is the sum of the widths of fields 0 to 32, and it equals tFieldStartPosition(33),
        /// where VarPortion begins. If any fixed width changes, this must change with it.
        /// </summary>
        private short _fixedRecordLength = 432;
        /// <summary>
        /// The count includes VarPortion at index 33. The tRecBuffer loops run from 0 to 33, and
        /// every switch below uses the same numbering.
        /// </summary>
        private int _fieldCount = 34;

        /// <summary>
        /// Get accesor for the length of the fixed portion of the record.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Gets the number of fields in the record.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// These three members carry state between the calls made inside one tRecBuffer get or set.
        /// One instance must not build or split a record on two threads at once.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// This is a 1-based position in _recordToSplit; GetField subtracts 1 before calling
        /// Substring. A value of 0 or less means input is exhausted, and every later read returns
        /// an empty string.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;


        /// <summary>
        /// Returns the record buffer as a string, padded to fixed length
        /// Assigns the string representation of the record to the object
        /// </summary>
        public String tRecBuffer
        {
            // Builds the fixed 432-character portion in field order, then appends VarPortion as it
            // is. The result is 432 plus the length of VarPortion.
            get
            {

                //Clear any contents
                PrepAddToRecord();

                //Add each field to the string in turn. The variable portion is naturally handled as the last 1 in the set.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Padding each fixed field to its table width keeps every later field at its
                    // start position. With AutoTrimFields on, the stored values are shorter than
                    // their widths and would otherwise shift the rest of the record. PadRight
                    // never shortens a string, so a stored value wider than its table width would
                    // push every later field to the right.
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }

                //Fix  up length and assign as the return value.
                return GetRecord(tFixedRecLen); 

            }
            // Splits a record in exactly the order and widths the getter writes it. Both loops,
            // tFieldLength and the setter caps must agree.
            set 
            {
               
                //Define the source string and start position.
                PrepGetField(value);

                //Start loading values. Grab fields until we've done the last one, but compensate for the 'VarPortion' case.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // VarPortion is found by its name string, so renaming case 33 in tFieldName
                    // would make it be read as a fixed 15952-character field.
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));
                }

            }
        }

        #endregion

        /// <summary>
        ///  IPv4 address mobile users connect to.
        /// </summary>
        public String MobileUserIPAddress
        {
            get { return _mobileUserIPAddress; }
            // This pattern holds for every fixed-width setter below. A value longer than the width
            // keeps its first characters and is not trimmed, even with AutoTrimFields on:
            // "ABCDEFGHIJKLMNOPQ" becomes "ABCDEFGHIJKLMNO". A value of the width or shorter is
            // trimmed or space-padded to the width. A null value throws NullReferenceException on
            // value.Length.
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 15)
                    _mobileUserIPAddress = value.Substring(0, 15);
                else
                    _mobileUserIPAddress = GetAutoTrimmedField(value, 15);
            }
        }

        /// <summary>
        /// Port mobile users connect to.
        /// </summary>
        public String MobileUserPort
        {
            get { return _mobileUserPort; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 4)
                    _mobileUserPort = value.Substring(0, 4);
                else
                    _mobileUserPort = GetAutoTrimmedField(value, 4);
            }
        }

        ///<summary>
        ///IPv4 address LAN users connect to.
        /// </summary>
        public String LanUserIPAddress
        {
            get { return _lanUserIPAddress; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 15)
                    _lanUserIPAddress = value.Substring(0, 15);
                else
                    _lanUserIPAddress = GetAutoTrimmedField(value, 15);
            }
        }

        /// <summary>
        /// Port LAN users connect to.
        ///  </summary>
        public String LanUserPort
        {
            get { return _lanUserPort; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 4)
                    _lanUserPort = value.Substring(0, 4);
                else
                    _lanUserPort = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Address of the server modules connection.
        /// </summary>
        public String ModuleIPAddress
        {
            get { return _moduleIPAddress; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 15)
                    _moduleIPAddress = value.Substring(0, 15);
                else
                    _moduleIPAddress = GetAutoTrimmedField(value, 15);
            }
        }

        /// <summary>
        /// Port of the server modules connection.
        /// </summary>
        public String ModulePort
        {
            get { return _modulePort; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 4)
                    _modulePort = value.Substring(0, 4);
                else
                    _modulePort = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Y/N flag for connections with other message servers.
        /// </summary>
        public String OtherMsgServersConnectYN
        {
            get { return _otherMsgServersConnectYN; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 1)
                    _otherMsgServersConnectYN = value.Substring(0, 1);
                else
                    _otherMsgServersConnectYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// IPv4 address of this message server.
        /// </summary>
        public String ServerIPAddress
        {
            get { return _serverIPAddress; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 15)
                    _serverIPAddress = value.Substring(0, 15);
                else
                    _serverIPAddress = GetAutoTrimmedField(value, 15);
            }
        }

        /// <summary>
        /// Port for ServerIPAddress.
        /// </summary>
        public String ServerPortNumber
        {
            get { return _serverPortNumber; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 4)
                    _serverPortNumber = value.Substring(0, 4);
                else
                    _serverPortNumber = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Y/N flag for connecting to another server.
        /// </summary>
        public String ConnectToAnotherServerYN
        {
            get { return _connectToAnotherServerYN; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 1)
                    _connectToAnotherServerYN = value.Substring(0, 1);
                else
                    _connectToAnotherServerYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// IPv4 address of the other server to connect to.
        ///COLUMN: ConnectToIPAddress
        /// </summary>
        public String ConnectToIPAddress
        {
            get { return _connectToIPAddress; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 15)
                    _connectToIPAddress = value.Substring(0, 15);
                else
                    _connectToIPAddress = GetAutoTrimmedField(value, 15);
            }
        }

        /// <summary>
        /// Port of the other server to connect to.
        /// COLUMN: ConnectToPortNumber
        /// </summary>
        public String ConnectToPortNumber
        {
            get { return _connectToPortNumber; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 4)
                    _connectToPortNumber = value.Substring(0, 4);
                else
                    _connectToPortNumber = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// description of message server this record is for
        /// </summary>
        public String MsgSvrDesc
        {
            get { return _msgSvrDesc; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 30)
                    _msgSvrDesc = value.Substring(0, 30);
                else
                    _msgSvrDesc = GetAutoTrimmedField(value, 30);
            }
        }

        /// <summary>
        /// date that last change occurred in the format yyyymmdd.
        ///COLUMN: ModifiedDateLast
        /// </summary>
        public String ModifiedDateLast
        {
            get { return _modifiedDateLast; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 8)
                    _modifiedDateLast = value.Substring(0, 8);
                else
                    _modifiedDateLast = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// time modified in format hhmm.
        ///COLUMN: ModifiedTimeLast
        /// </summary>
        public String ModifiedTimeLast
        {
            get { return _modifiedTimeLast; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 4)
                    _modifiedTimeLast = value.Substring(0, 4);
                else
                    _modifiedTimeLast = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// User id of the user that last modified this record.
        ///COLUMN: ModifiedIDLast
        /// </summary>
        public String ModifiedIDLast
        {
            get { return _modifiedIDLast; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 7)
                    _modifiedIDLast = value.Substring(0, 7);
                else
                    _modifiedIDLast = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// IPv4 address of the message server for mobile users.
        /// </summary>
        public String MobileUserIPServerAddress
        {
            get { return _mobileUserIPServerAddress; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 15)
                    _mobileUserIPServerAddress = value.Substring(0, 15);
                else
                    _mobileUserIPServerAddress = GetAutoTrimmedField(value, 15);
            }
        }

        /// <summary>
        /// Port of mobile user message server
        /// </summary>
        public String MobileUserIPServerPort
        {
            get { return _mobileUserIPServerPort; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 4)
                    _mobileUserIPServerPort = value.Substring(0, 4);
                else
                    _mobileUserIPServerPort = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Hub Y/N field
        /// </summary>
        public String HubYN
        {
            get { return _hubYN; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 1)
                    _hubYN = value.Substring(0, 1);
                else
                    _hubYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// IPv6 address mobile users connect to.
        /// </summary>
        public String MobileUserIPv6Address
        {
            get { return _mobileUserIPv6Address; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 39)
                    _mobileUserIPv6Address = value.Substring(0, 39);
                else
                    _mobileUserIPv6Address = GetAutoTrimmedField(value, 39);
            }
        }

        /// <summary>
        /// IPv6 port for mobile users.
        /// </summary>
        public String MobileUserIPv6Port
        {
            get { return _mobileUserIPv6Port; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 5)
                    _mobileUserIPv6Port = value.Substring(0, 5);
                else
                    _mobileUserIPv6Port = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// IPv6 address LAN users connect to.
        /// </summary>
        public String LanUserIPv6Address
        {
            get { return _lanUserIPv6Address; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 39)
                    _lanUserIPv6Address = value.Substring(0, 39);
                else
                    _lanUserIPv6Address = GetAutoTrimmedField(value, 39);
            }
        }

        /// <summary>
        /// IPv6 port for LAN users.
        /// </summary>
        public String LanUserIPv6Port
        {
            get { return _lanUserIPv6Port; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 5)
                    _lanUserIPv6Port = value.Substring(0, 5);
                else
                    _lanUserIPv6Port = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// USE Module IP v6 settings
        /// </summary>
        public String UseModuleIPv6YN
        {
            get { return _useModuleIPv6YN; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 1)
                    _useModuleIPv6YN = value.Substring(0, 1);
                else
                    _useModuleIPv6YN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// IPv6 Address for Module
        /// </summary>
        public String ModuleIPv6Address
        {
            get { return _moduleIPv6Address; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 39)
                    _moduleIPv6Address = value.Substring(0, 39);
                else
                    _moduleIPv6Address = GetAutoTrimmedField(value, 39);
            }
        }

        /// <summary>
        /// IPv6 Port for Module
        /// </summary>
        public String ModuleIPv6Port
        {
            get { return _moduleIPv6Port; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 5)
                    _moduleIPv6Port = value.Substring(0, 5);
                else
                    _moduleIPv6Port = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// IPv6 address for this server
        /// </summary>
        public String ServerIPv6Address
        {
            get { return _serverIPv6Address; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 39)
                    _serverIPv6Address = value.Substring(0, 39);
                else
                    _serverIPv6Address = GetAutoTrimmedField(value, 39);
            }
        }

        /// <summary>
        /// IPv6 port for this server
        /// </summary>
        public String ServerIPv6Port
        {
            get { return _serverIPv6Port; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 5)
                    _serverIPv6Port = value.Substring(0, 5);
                else
                    _serverIPv6Port = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Y/N flag for using IPv6 when connecting to another server.
        /// </summary>
        public String UseConnectToIPv6YN
        {
            get { return _useConnectToIPv6YN; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 1)
                    _useConnectToIPv6YN = value.Substring(0, 1);
                else
                    _useConnectToIPv6YN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// IPv6 address of the other server to connect to.
        /// </summary>
        public String ConnectToIPv6Address
        {
            get { return _connectToIPv6Address; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 39)
                    _connectToIPv6Address = value.Substring(0, 39);
                else
                    _connectToIPv6Address = GetAutoTrimmedField(value, 39);
            }
        }

        /// <summary>
        /// IPv6 port of the other server to connect to.
        /// </summary>
        public String ConnectToIPv6Port
        {
            get { return _connectToIPv6Port; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 5)
                    _connectToIPv6Port = value.Substring(0, 5);
                else
                    _connectToIPv6Port = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// IPv6 address of the message server for mobile users.
        /// </summary>
        public String MobileUserIPv6ServerAddress
        {
            get { return _mobileUserIPv6ServerAddress; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 39)
                    _mobileUserIPv6ServerAddress = value.Substring(0, 39);
                else
                    _mobileUserIPv6ServerAddress = GetAutoTrimmedField(value, 39);
            }
        }

        /// <summary>
        /// IPv6 port of the message server for mobile users.
        /// </summary>
        public String MobileUserIPv6ServerPort
        {
            get { return _mobileUserIPv6ServerPort; }
            set
            {
                //Handle TruncatedString case.
                if (value.Length > 5)
                    _mobileUserIPv6ServerPort = value.Substring(0, 5);
                else
                    _mobileUserIPv6ServerPort = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Variable length portion at the end of the record.
        /// </summary>
        public String VarPortion
        {
            get { return _varPortion; }
            // This setter has no width cap and no trim or pad, so AutoTrimFields does not apply
            // here and a record's tail round-trips unchanged.
            set { _varPortion = value; }
        }

        #endregion

        #region -- Properties Functions --

        /// <summary>
        /// Returns a fields name based on field number.
        /// </summary>
        /// <param name="fieldNumber">
        /// Represents a field.
        /// <para>If this reference does not match with an actual field, returns empty string, doesn't raise an error.</para>
        /// </param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            // The numbering here must match tFieldByName, tFieldStartPosition, tFieldLength,
            // tGetFieldValue and tSetFieldValue. tRecBuffer compares this result with "VarPortion"
            // to decide which field gets no padding.
            switch (fieldNumber)
            {
                case 0:
                    return "MobileUserIPAddress";
                case 1:
                    return "MobileUserPort";
                case 2:
                    return "LanUserIPAddress";
                case 3:
                    return "LanUserPort";
                case 4:
                    return "ModuleIPAddress";
                case 5:
                    return "ModulePort";
                case 6:
                    return "OtherMsgServersConnectYN";
                case 7:
                    return "ServerIPAddress";
                case 8:
                    return "ServerPortNumber";
                case 9:
                    return "ConnectToAnotherServerYN";
                case 10:
                    return "ConnectToIPAddress";
                case 11:
                    return "ConnectToPortNumber";
                case 12:
                    return "MsgSvrDesc";
                case 13:
                    return "ModifiedDateLast";
                case 14:
                    return "ModifiedTimeLast";
                case 15:
                    return "ModifiedIDLast";
                case 16:
                    return "MobileUserIPServerAddress";
                case 17:
                    return "MobileUserIPServerPort";
                case 18:
                    return "HubYN";
                case 19:
                    return "MobileUserIPv6Address";
                case 20:
                    return "MobileUserIPv6Port";
                case 21:
                    return "LanUserIPv6Address";
                case 22:
                    return "LanUserIPv6Port";
                case 23:
                    return "UseModuleIPv6YN";
                case 24:
                    return "ModuleIPv6Address";
                case 25:
                    return "ModuleIPv6Port";
                case 26:
                    return "ServerIPv6Address";
                case 27:
                    return "ServerIPv6Port";
                case 28:
                    return "UseConnectToIPv6YN";
                case 29:
                    return "ConnectToIPv6Address";
                case 30:
                    return "ConnectToIPv6Port";
                case 31:
                    return "MobileUserIPv6ServerAddress";
                case 32:
                    return "MobileUserIPv6ServerPort";
                case 33:
                    return "VarPortion";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Returns a fields index based on name.
        /// </summary>
        /// <param name="fieldName">
        /// If the name doesn't match a field, -1 is returned.
        /// </param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            // The inverse of tFieldName. A C# string switch compares ordinally, so the match is
            // case-sensitive: "hubyn" returns -1.
            switch (fieldName)
            {
                case "MobileUserIPAddress": return 0;
                case "MobileUserPort": return 1;
                case "LanUserIPAddress": return 2;
                case "LanUserPort": return 3;
                case "ModuleIPAddress": return 4;
                case "ModulePort": return 5;
                case "OtherMsgServersConnectYN": return 6;
                case "ServerIPAddress": return 7;
                case "ServerPortNumber": return 8;
                case "ConnectToAnotherServerYN": return 9;
                case "ConnectToIPAddress": return 10;
                case "ConnectToPortNumber": return 11;
                case "MsgSvrDesc": return 12;
                case "ModifiedDateLast": return 13;
                case "ModifiedTimeLast": return 14;
                case "ModifiedIDLast": return 15;
                case "MobileUserIPServerAddress": return 16;
                case "MobileUserIPServerPort": return 17;
                case "HubYN": return 18;
                case "MobileUserIPv6Address": return 19;
                case "MobileUserIPv6Port": return 20;
                case "LanUserIPv6Address": return 21;
                case "LanUserIPv6Port": return 22;
                case "UseModuleIPv6YN": return 23;
                case "ModuleIPv6Address": return 24;
                case "ModuleIPv6Port": return 25;
                case "ServerIPv6Address": return 26;
                case "ServerIPv6Port": return 27;
                case "UseConnectToIPv6YN": return 28;
                case "ConnectToIPv6Address": return 29;
                case "ConnectToIPv6Port": return 30;
                case "MobileUserIPv6ServerAddress": return 31;
                case "MobileUserIPv6ServerPort": return 32;
                case "VarPortion": return 33;
                default: return -1;
            }
        }

        /// <summary>
        /// Returns a fields starting (0 based) position based on its field number
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start is the previous start plus the previous width. Field 1 starts at 0 + 15 =
            // 15, and field 2 at 15 + 4 = 19. tRecBuffer reads and writes fields in sequence using
            // widths alone, so this table has to be kept in step by hand when a width changes. An
            // unknown number returns 0, the same as field 0.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 15;
                case 2: return 19;
                case 3: return 34;
                case 4: return 38;
                case 5: return 53;
                case 6: return 57;
                case 7: return 58;
                case 8: return 73;
                case 9: return 77;
                case 10: return 78;
                case 11: return 93;
                case 12: return 97;
                case 13: return 127;
                case 14: return 135;
                case 15: return 139;
                case 16: return 146;
                case 17: return 161;
                case 18: return 165;
                case 19: return 166;
                case 20: return 205;
                case 21: return 210;
                case 22: return 249;
                case 23: return 254;
                case 24: return 255;
                case 25: return 294;
                case 26: return 299;
                case 27: return 338;
                case 28: return 343;
                case 29: return 344;
                case 30: return 383;
                case 31: return 388;
                case 32: return 427;
                case 33: return 432;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns a fields length based on its field number
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber)
        {
            // Each width must equal the cap in the matching property setter. If a setter allows
            // more characters than its width here, the value is not cut when the record is built,
            // and every later field moves.
            switch (fieldNumber)
            {
                case 0: return 15;
                case 1: return 4;
                case 2: return 15;
                case 3: return 4;
                case 4: return 15;
                case 5: return 4;
                case 6: return 1;
                case 7: return 15;
                case 8: return 4;
                case 9: return 1;
                case 10: return 15;
                case 11: return 4;
                case 12: return 30;
                case 13: return 8;
                case 14: return 4;
                case 15: return 7;
                case 16: return 15;
                case 17: return 4;
                case 18: return 1;
                case 19: return 39;
                case 20: return 5;
                case 21: return 39;
                case 22: return 5;
                case 23: return 1;
                case 24: return 39;
                case 25: return 5;
                case 26: return 39;
                case 27: return 5;
                case 28: return 1;
                case 29: return 39;
                case 30: return 5;
                case 31: return 39;
                case 32: return 5;
                // tRecBuffer passes -1 for VarPortion on both read and write, so this width is not
                // applied when the record is built or split.
                case 33: return 15952;
                default: return 0;
            }
        }

        #region -- Properties Set/Get Functions --

        /// <summary>
        /// Returns a field value by number.
        /// Index bias: 0 left bound.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {

            // Returns the stored value as the setter left it: padded to width, or trimmed when
            // AutoTrimFields was on at assignment. An unknown number returns an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return MobileUserIPAddress;
                case 1:
                    return MobileUserPort;
                case 2:
                    return LanUserIPAddress;
                case 3:
                    return LanUserPort;
                case 4:
                    return ModuleIPAddress;
                case 5:
                    return ModulePort;
                case 6:
                    return OtherMsgServersConnectYN;
                case 7:
                    return ServerIPAddress;
                case 8:
                    return ServerPortNumber;
                case 9:
                    return ConnectToAnotherServerYN;
                case 10:
                    return ConnectToIPAddress;
                case 11:
                    return ConnectToPortNumber;
                case 12:
                    return MsgSvrDesc;
                case 13:
                    return ModifiedDateLast;
                case 14:
                    return ModifiedTimeLast;
                case 15:
                    return ModifiedIDLast;
                case 16:
                    return MobileUserIPServerAddress;
                case 17:
                    return MobileUserIPServerPort;
                case 18:
                    return HubYN;
                case 19:
                    return MobileUserIPv6Address;
                case 20:
                    return MobileUserIPv6Port;
                case 21:
                    return LanUserIPv6Address;
                case 22:
                    return LanUserIPv6Port;
                case 23:
                    return UseModuleIPv6YN;
                case 24:
                    return ModuleIPv6Address;
                case 25:
                    return ModuleIPv6Port;
                case 26:
                    return ServerIPv6Address;
                case 27:
                    return ServerIPv6Port;
                case 28:
                    return UseConnectToIPv6YN;
                case 29:
                    return ConnectToIPv6Address;
                case 30:
                    return ConnectToIPv6Port;
                case 31:
                    return MobileUserIPv6ServerAddress;
                case 32:
                    return MobileUserIPv6ServerPort;
                case 33:
                    return VarPortion;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Assigns a field value as a string, by  field number.
        /// Accesses the records fields in order, so no binding to field names.
        /// Index bias: 0 left bound.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, String fieldValue)
        {

            // Assigns through the properties, so the width caps and trim or pad rules apply. A
            // null value throws for every field except VarPortion, and a number outside 0 to 33 is
            // ignored.
            switch (fieldNumber)
            {
                case 0:
                    MobileUserIPAddress = fieldValue;
                    break;
                case 1:
                    MobileUserPort = fieldValue;
                    break;
                case 2:
                    LanUserIPAddress = fieldValue;
                    break;
                case 3:
                    LanUserPort = fieldValue;
                    break;
                case 4:
                    ModuleIPAddress = fieldValue;
                    break;
                case 5:
                    ModulePort = fieldValue;
                    break;
                case 6:
                    OtherMsgServersConnectYN = fieldValue;
                    break;
                case 7:
                    ServerIPAddress = fieldValue;
                    break;
                case 8:
                    ServerPortNumber = fieldValue;
                    break;
                case 9:
                    ConnectToAnotherServerYN = fieldValue;
                    break;
                case 10:
                    ConnectToIPAddress = fieldValue;
                    break;
                case 11:
                    ConnectToPortNumber = fieldValue;
                    break;
                case 12:
                    MsgSvrDesc = fieldValue;
                    break;
                case 13:
                    ModifiedDateLast = fieldValue;
                    break;
                case 14:
                    ModifiedTimeLast = fieldValue;
                    break;
                case 15:
                    ModifiedIDLast = fieldValue;
                    break;
                case 16:
                    MobileUserIPServerAddress = fieldValue;
                    break;
                case 17:
                    MobileUserIPServerPort = fieldValue;
                    break;
                case 18:
                    HubYN = fieldValue;
                    break;
                case 19:
                    MobileUserIPv6Address = fieldValue;
                    break;
                case 20:
                    MobileUserIPv6Port = fieldValue;
                    break;
                case 21:
                    LanUserIPv6Address = fieldValue;
                    break;
                case 22:
                    LanUserIPv6Port = fieldValue;
                    break;
                case 23:
                    UseModuleIPv6YN = fieldValue;
                    break;
                case 24:
                    ModuleIPv6Address = fieldValue;
                    break;
                case 25:
                    ModuleIPv6Port = fieldValue;
                    break;
                case 26:
                    ServerIPv6Address = fieldValue;
                    break;
                case 27:
                    ServerIPv6Port = fieldValue;
                    break;
                case 28:
                    UseConnectToIPv6YN = fieldValue;
                    break;
                case 29:
                    ConnectToIPv6Address = fieldValue;
                    break;
                case 30:
                    ConnectToIPv6Port = fieldValue;
                    break;
                case 31:
                    MobileUserIPv6ServerAddress = fieldValue;
                    break;
                case 32:
                    MobileUserIPv6ServerPort = fieldValue;
                    break;
                case 33:
                    VarPortion = fieldValue;
                    break;
                default:
                    break;
            }

        }

        #endregion

        #region -- Clearing Functions -- 
        /// <summary>
        /// Clears all values from the record.
        /// </summary>
        public void tClearRec()
        {

            // With AutoTrimFields off, a cleared fixed field holds spaces to its width rather than
            // an empty string. VarPortion becomes empty. An index past 33 reaches the default case
            // and changes nothing.
            for (short i = 0; i <= tFieldCount; i++)
                tSetFieldValue(i, String.Empty);

        }
        #endregion

        #region -- Cloning Functions

        /// <summary>
        /// Clones all values from the given record object.
        /// </summary>
        /// <param name="sourceRecObj"></param>
        public void tClone(Object sourceRecObj)
        {

            // Copies by round-tripping the source's tRecBuffer. The source's values are rebuilt
            // padded, then pass through this object's setters, so this object's AutoTrimFields
            // decides the result, not the source's.
            try
            {
                // A null source, a type whose simple name differs (a derived class included), or
                // any exception raised while reading the source, all leave this record loaded from
                // an empty buffer. That gives every field an empty value, space-padded to its
                // width unless AutoTrimFields is on.
                if (sourceRecObj != null)
                {
                    //Copy the record buffer from a source of the same type name.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        tRecBuffer = (String)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        tRecBuffer = String.Empty;
                }
                else
                  tRecBuffer = String.Empty;
            }

            catch { tRecBuffer = String.Empty; }
        }


        #endregion

        #endregion

        #region -- Utility Functions 

        /// <summary>
        /// Applies the auto trim/pad value.
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            //If set for autotrim return trimmed string
            if (_autoTrimFields)
                return fieldValue.Trim();
            //Otherwise pad to max length.
            else
                return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Resets the record building process.
        /// </summary>
        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord of each build, because _recordToBuild is kept
            // on the instance between builds.
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// Abstracts adding fields to the building string. This is how we fix up the record's length when its accessed as a record buffer.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        private void AddToRecord(String field, short fieldLength)
        {
            // A width of zero or less appends the field as it is. tRecBuffer always passes -1 and
            // pads fixed fields itself beforehand.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// Abstracts setting up the process of fetching a field from a string of a known length (not nessarily fixed) and its current position
        /// </summary>
        /// <param name="entireRecord"></param>
        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;
            // Starts at 1 because positions here are 1-based.
            _nextStartField = 1;
        }

        /// <summary>
        /// Abstracts fetching each succssive field, with default handling the variable field.
        /// </summary>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetField(short fieldLength)
        {
            //Vars.
            string retVal = string.Empty;
            //Attempt to get the field if we're good to go.
            try
            {
                //Only read while there is input left.
                if (_nextStartField > 0)
                {
                    //Length declared.
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain, so a
                        // field that is only partly present is dropped whole by the catch, not cut
                        // short.
                        retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Reaching exactly the end of the input sets -1, so VarPortion and any
                        // later fields come back empty. A 432-character record yields an empty
                        // VarPortion.
                        _nextStartField += fieldLength;
                        //Handle cases where become non-fixed length.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    //No length declared.
                    else
                    {
                        // Takes everything left, of any length, and marks the input as used up.
                        retVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }

            }
            //Handle reading past the end of the record.
            catch
            {
                // From here on, this field and every later one read as empty. For example, a
                // 300-character record fills fields 0 to 25, which end at position 299, while
                // field 26 needs 39 more characters, so fields 26 to 33 are left empty. An empty
                // or null buffer lands here on the first field, which clears the whole record.
                _nextStartField = -1;
                return string.Empty;
            }
            //...and return
            return retVal;
        }

        /// <summary>
        /// Returns the built record, padded to the minimum length when it is shorter.
        /// </summary>
        /// <param name="smallestLength">The minimum length of the record.</param>
        /// <returns></returns>
        private string GetRecord(short smallestLength)
        {
            //Vars
            String retVal = String.Empty;

            //Process
            if (_recordToBuild.Length < smallestLength)
            {
                // This pads a short build to the minimum: 400 characters become 432, with trailing
                // spaces. A build already at least that long, VarPortion included, is returned
                // whole and never cut.
                if (smallestLength > 0)
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    retVal = _recordToBuild;

            }
            else
                retVal = _recordToBuild;

            //Return
            return retVal;
        }

        #endregion

        #region -- IDisposable override

        /// <summary>
        /// Part of the IDisposable contract. It only marks this instance disposed, and
        /// SuppressFinalize has no effect here because no finalizer is declared.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // A repeated Dispose call does nothing further.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion
     }
}
