/*
 * Maps one fixed-width text record into twenty string properties and back again. Nineteen fixed
 * fields add up to 241 characters, and VarPortion takes whatever follows. Assigning tRecBuffer
 * cuts the string with a moving cursor and sends each piece through its property setter. Reading
 * tRecBuffer walks the same field order, pads each value to its width and joins them. Setters cut
 * values to width and then trim or pad them according to AutoTrimFields, so the stored values
 * depend on that flag.
 */
using System;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Callers can reach a field either through its named property or through the numbered methods
    /// (tGetFieldValue, tSetFieldValue). Both routes end in the same property setters, so the width
    /// and trim rules apply either way.
    /// </summary>
    [Serializable]
    public class Mlogncic : IDisposable, IZalveroCommonObject
    {
        #region MLOGNCIC Object Variables
        /// <summary>
        /// Width of the fixed part: 4+1+10+8+6+2+3+1+15+7+15+15+5+20+20+1+1+7+100 = 241. This is
        /// also where tFieldStartPosition puts VarPortion, and the tRecBuffer getter passes it to
        /// GetRecord as the minimum length.
        /// </summary>
        private short _fixedRecordLength = 241;
        /// <summary>
        /// Fields are numbered 0 to 19, and the tRecBuffer loops run to tFieldCount - 1. Adding a
        /// field means raising this value and extending every switch below.
        /// </summary>
        private int _fieldCount = 20;

        /// <summary>
        /// Set by Dispose and read by nothing else, so the object keeps working after disposal.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Each field has a name constant, a number constant and a backing string. The numbers are
        /// also the order in which tRecBuffer reads and writes, so they must follow the layout, and
        /// every switch below must agree on them.
        /// </summary>
        private const string TFIELDNAME_AUTOINCID = "AutoIncID";
        private const short TFIELDNBR_AUTOINCID = 0;
        /// <summary>
        /// Backing values start as unpadded empty strings; the tRecBuffer getter pads them, so an
        /// untouched object still yields a full-width record.
        /// </summary>
        private string _autoIncID = string.Empty;

        private const string TFIELDNAME_PRIORITY = "Priority";
        private const short TFIELDNBR_PRIORITY = 1;
        private string _priority = string.Empty;

        private const string TFIELDNAME_MSGSERVERID = "MsgServerID";
        private const short TFIELDNBR_MSGSERVERID = 2;
        private string _msgServerID = string.Empty;

        private const string TFIELDNAME_MSGLOGDATE = "MsgLogDate";
        private const short TFIELDNBR_MSGLOGDATE = 3;
        private string _msgLogDate = string.Empty;

        private const string TFIELDNAME_MSGLOGTIME = "MsgLogTime";
        private const short TFIELDNBR_MSGLOGTIME = 4;
        private string _msgLogTime = string.Empty;

        private const string TFIELDNAME_INSTANCE = "Instance";
        private const short TFIELDNBR_INSTANCE = 5;
        private string _instance = string.Empty;

        private const string TFIELDNAME_SEQ = "Seq";
        private const short TFIELDNBR_SEQ = 6;
        private string _seq = string.Empty;

        private const string TFIELDNAME_CONNECTIONTYPE = "ConnectionType";
        private const short TFIELDNBR_CONNECTIONTYPE = 7;
        private string _connectionType = string.Empty;

        private const string TFIELDNAME_DEVICEIDFROM = "DeviceIDFrom";
        private const short TFIELDNBR_DEVICEIDFROM = 8;
        private string _deviceIDFrom = string.Empty;

        private const string TFIELDNAME_PERSONNELID = "PersonnelID";
        private const short TFIELDNBR_PERSONNELID = 9;
        private string _personnelID = string.Empty;

        private const string TFIELDNAME_DEVICEIDTO = "DeviceIDTo";
        private const short TFIELDNBR_DEVICEIDTO = 10;
        private string _deviceIDTo = string.Empty;

        private const string TFIELDNAME_IPADDRESS = "IPAddress";
        private const short TFIELDNBR_IPADDRESS = 11;
        private string _iPAddress = string.Empty;

        private const string TFIELDNAME_MESSAGETYPE = "MessageType";
        private const short TFIELDNBR_MESSAGETYPE = 12;
        private string _messageType = string.Empty;

        private const string TFIELDNAME_ROUTINGAGENCYFROM = "RoutingAgencyFrom";
        private const short TFIELDNBR_ROUTINGAGENCYFROM = 13;
        private string _routingAgencyFrom = string.Empty;

        private const string TFIELDNAME_ROUTINGAGENCYTO = "RoutingAgencyTo";
        private const short TFIELDNBR_ROUTINGAGENCYTO = 14;
        private string _routingAgencyTo = string.Empty;

        private const string TFIELDNAME_MSGDIRECTIONSR = "MsgDirectionSR";
        private const short TFIELDNBR_MSGDIRECTIONSR = 15;
        private string _msgDirectionSR = string.Empty;

        private const string TFIELDNAME_MSGERRORYN = "MsgErrorYN";
        private const short TFIELDNBR_MSGERRORYN = 16;
        private string _msgErrorYN = string.Empty;

        private const string TFIELDNAME_UNITID = "UnitID";
        private const short TFIELDNBR_UNITID = 17;
        private string _unitID = string.Empty;

        private const string TFIELDNAME_FILLER = "Filler";
        private const short TFIELDNBR_FILLER = 18;
        private string _filler = string.Empty;

        /// <summary>
        /// VarPortion is the only field handled without a width: it is appended as is and parsed as
        /// everything after offset 241.
        /// </summary>
        private const string TFIELDNAME_VARPORTION = "VarPortion";
        private const short TFIELDNBR_VARPORTION = 19;
        private string _varPortion = string.Empty;

        /// <summary>
        /// Defaults to false, so setters pad short values with trailing spaces until trimming is
        /// turned on.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// String being parsed by the tRecBuffer setter; set by PrepGetField and read by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character GetField takes. -1 means the record is used up or
        /// a read failed, and after that every GetField call returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Text being built by the tRecBuffer getter: PrepAddToRecord resets it, AddToRecord grows
        /// it and GetRecord finishes it. These three scratch fields are shared by every get and set
        /// of tRecBuffer on the instance, so one build or parse must finish before the next starts.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region MLOGNCIC Object Constructor and Dispose
        public Mlogncic() // constructor
        {
        }

        /// <summary>
        /// Only marks the object disposed and suppresses finalization; the class holds no resources
        /// to release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            //clears object from the GC queue for finalization
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        #region MLOGNCIC Object Properties

        /// <summary>
        /// Chooses whether setters trim or pad values that fit their width; changing it also
        /// reformats every value already stored.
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
                // Writes the record out and parses it back, so every value passes through its
                // setter again under the new flag. With trimming turned on, a stored Seq of "7  "
                // goes out as "7  " and comes back as "7". VarPortion survives, except that a null
                // one returns as an empty string. The flag must be assigned first, or the re-parse
                // would use the old mode.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// The width of the fixed part, which is also the shortest string the tRecBuffer getter
        /// returns.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// The whole record as one string. Both directions go by tFieldLength in field-number order
        /// and never by tFieldStartPosition, so widths and numbering alone define the layout.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // AddToRecord only appends, so the builder must be cleared or the previous result
                // would be extended.
                PrepAddToRecord();
                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != TFIELDNAME_VARPORTION)
                    {
                        // Each value already fits its width because the setters cut it, so padding
                        // makes every segment exactly tFieldLength long. With AutoTrimFields on,
                        // an empty Priority becomes one space here.
                        AddToRecord(tGetFieldValue(fieldCounter).PadRight(tFieldLength(fieldCounter)), -1);
                    }
                    else if (tFieldName(fieldCounter) == TFIELDNAME_VARPORTION)
                    {
                        // VarPortion is appended with no padding and no limit; a null VarPortion
                        // adds nothing, because string concatenation treats null as empty.
                        AddToRecord(tGetFieldValue(fieldCounter), -1);
                    }
                }

                // The padded fixed segments already supply 241 characters, so the result is 241
                // characters plus VarPortion.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // A null string is accepted here and makes the first GetField fail, which leaves
                // every field empty.
                PrepGetField(value);
                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != TFIELDNAME_VARPORTION)
                    {
                        // Takes the next tFieldLength characters and assigns them through the
                        // setter, which trims or pads them. AutoIncID gets characters 1 to 4, and
                        // the cursor moves to 5 for Priority. Once the cursor is -1, the remaining
                        // fields receive an empty string, which the setter pads to blanks unless
                        // trimming is on.
                        tSetFieldValue(fieldCounter, GetField(tFieldLength(fieldCounter)));
                    }
                    else if (tFieldName(fieldCounter) == TFIELDNAME_VARPORTION)
                    {
                        // Passing -1 asks GetField for the remainder. A 241-character record
                        // leaves the cursor at -1 after Filler, so VarPortion is empty; a
                        // 250-character record gives VarPortion its last 9 characters.
                        tSetFieldValue(fieldCounter, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Four characters at offset 0. Every fixed-width property below follows the same rule: a
        /// longer value is cut to the width, and any other value goes through GetAutoTrimmedField.
        /// "ABCDEF" stores "ABCD". "AB" stores "AB  " with trimming off and "AB" with trimming on.
        /// A null value throws at value.Length.
        /// </summary>
        public string AutoIncID
        {
            get
            {
                return _autoIncID;
            }
            set
            {
                // A cut value skips the trim-or-pad step, so with trimming on, the five-character
                // "AB   " is stored as "AB  " and keeps its spaces.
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

        /// <summary>
        /// One character at offset 4.
        /// </summary>
        public string Priority
        {
            get
            {
                return _priority;
            }
            set
            {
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

        /// <summary>
        /// Ten characters at offset 5.
        /// </summary>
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

        /// <summary>
        /// Eight characters at offset 15; kept as plain text, with no date parsing or checking.
        /// </summary>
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

        /// <summary>
        /// Six characters at offset 23; plain text, like MsgLogDate.
        /// </summary>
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

        /// <summary>
        /// Two characters at offset 29.
        /// </summary>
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

        /// <summary>
        /// Three characters at offset 31; kept as text, so "7" is padded to "7  " rather than
        /// zero-filled.
        /// </summary>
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

        /// <summary>
        /// One character at offset 34.
        /// </summary>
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

        /// <summary>
        /// Fifteen characters at offset 35.
        /// </summary>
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

        /// <summary>
        /// Seven characters at offset 50.
        /// </summary>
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

        /// <summary>
        /// Fifteen characters at offset 57.
        /// </summary>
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

        /// <summary>
        /// Fifteen characters at offset 72; plain text, with no format check.
        /// </summary>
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

        /// <summary>
        /// Five characters at offset 87.
        /// </summary>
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

        /// <summary>
        /// Twenty characters at offset 92.
        /// </summary>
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

        /// <summary>
        /// Twenty characters at offset 112.
        /// </summary>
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

        /// <summary>
        /// One character at offset 132; any character is accepted.
        /// </summary>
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

        /// <summary>
        /// One character at offset 133; any character is accepted.
        /// </summary>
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

        /// <summary>
        /// Seven characters at offset 134.
        /// </summary>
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
        /// One hundred characters at offset 141, round-tripped like any other fixed field.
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
        /// No cut, trim or pad is applied, and null is accepted.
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
        #endregion

        #region MLOGNCIC Object Methods

        ///<summary>
        ///<para>COBOL Definition</para>
        ///<para></para>
        ///<para>01 MLOGNCIC.</para>
        ///<para>     03  AUTOINCID                       PIC X(04).</para>
        ///<para>     03  PRIORITY                        PIC X(01).</para>
        ///<para>     03  MSGSERVERID                     PIC X(10).</para>
        ///<para>     03  MSGLOGDATE                      PIC X(08).</para>
        ///<para>     03  MSGLOGTIME                      PIC X(06).</para>
        ///<para>     03  INSTANCE                        PIC X(02).</para>
        ///<para>     03  SEQ                             PIC X(03).</para>
        ///<para>     03  CONNECTIONTYPE                  PIC X(01).</para>
        ///<para>     03  DEVICEIDFROM                    PIC X(15).</para>
        ///<para>     03  PERSONNELID                     PIC X(07).</para>
        ///<para>     03  DEVICEIDTO                      PIC X(15).</para>
        ///<para>     03  IPADDRESS                       PIC X(15).</para>
        ///<para>     03  MESSAGETYPE                     PIC X(05).</para>
        ///<para>     03  ROUTINGAGENCYFROM               PIC X(20).</para>
        ///<para>     03  ROUTINGAGENCYTO                 PIC X(20).</para>
        ///<para>     03  MSGDIRECTIONSR                  PIC X(01).</para>
        ///<para>     03  MSGERRORYN                      PIC X(01).</para>
        ///<para>     03  UNITID                          PIC X(07).</para>
        ///<para>     03  FILLER                          PIC X(100).</para>
        ///<para>     03  VARPORTION                      PIC X(16143).</para>
        ///</summary>

        public string tFieldName(short fieldNumber)
        {
            // Numbers outside 0 to 19 give an empty string. The tRecBuffer loops compare the
            // returned name with VarPortion to pick the field that gets the unbounded read.
            switch (fieldNumber)
            {
                case TFIELDNBR_AUTOINCID:
                    {
                        return TFIELDNAME_AUTOINCID;
                    }
                case TFIELDNBR_PRIORITY:
                    {
                        return TFIELDNAME_PRIORITY;
                    }
                case TFIELDNBR_MSGSERVERID:
                    {
                        return TFIELDNAME_MSGSERVERID;
                    }
                case TFIELDNBR_MSGLOGDATE:
                    {
                        return TFIELDNAME_MSGLOGDATE;
                    }
                case TFIELDNBR_MSGLOGTIME:
                    {
                        return TFIELDNAME_MSGLOGTIME;
                    }
                case TFIELDNBR_INSTANCE:
                    {
                        return TFIELDNAME_INSTANCE;
                    }
                case TFIELDNBR_SEQ:
                    {
                        return TFIELDNAME_SEQ;
                    }
                case TFIELDNBR_CONNECTIONTYPE:
                    {
                        return TFIELDNAME_CONNECTIONTYPE;
                    }
                case TFIELDNBR_DEVICEIDFROM:
                    {
                        return TFIELDNAME_DEVICEIDFROM;
                    }
                case TFIELDNBR_PERSONNELID:
                    {
                        return TFIELDNAME_PERSONNELID;
                    }
                case TFIELDNBR_DEVICEIDTO:
                    {
                        return TFIELDNAME_DEVICEIDTO;
                    }
                case TFIELDNBR_IPADDRESS:
                    {
                        return TFIELDNAME_IPADDRESS;
                    }
                case TFIELDNBR_MESSAGETYPE:
                    {
                        return TFIELDNAME_MESSAGETYPE;
                    }
                case TFIELDNBR_ROUTINGAGENCYFROM:
                    {
                        return TFIELDNAME_ROUTINGAGENCYFROM;
                    }
                case TFIELDNBR_ROUTINGAGENCYTO:
                    {
                        return TFIELDNAME_ROUTINGAGENCYTO;
                    }
                case TFIELDNBR_MSGDIRECTIONSR:
                    {
                        return TFIELDNAME_MSGDIRECTIONSR;
                    }
                case TFIELDNBR_MSGERRORYN:
                    {
                        return TFIELDNAME_MSGERRORYN;
                    }
                case TFIELDNBR_UNITID:
                    {
                        return TFIELDNAME_UNITID;
                    }
                case TFIELDNBR_FILLER:
                    {
                        return TFIELDNAME_FILLER;
                    }
                case TFIELDNBR_VARPORTION:
                    {
                        return TFIELDNAME_VARPORTION;
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Matches names exactly and case-sensitively, so "autoincid", or a name with surrounding
        /// spaces, returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case TFIELDNAME_AUTOINCID:
                    {
                        return TFIELDNBR_AUTOINCID;
                    }
                case TFIELDNAME_PRIORITY:
                    {
                        return TFIELDNBR_PRIORITY;
                    }
                case TFIELDNAME_MSGSERVERID:
                    {
                        return TFIELDNBR_MSGSERVERID;
                    }
                case TFIELDNAME_MSGLOGDATE:
                    {
                        return TFIELDNBR_MSGLOGDATE;
                    }
                case TFIELDNAME_MSGLOGTIME:
                    {
                        return TFIELDNBR_MSGLOGTIME;
                    }
                case TFIELDNAME_INSTANCE:
                    {
                        return TFIELDNBR_INSTANCE;
                    }
                case TFIELDNAME_SEQ:
                    {
                        return TFIELDNBR_SEQ;
                    }
                case TFIELDNAME_CONNECTIONTYPE:
                    {
                        return TFIELDNBR_CONNECTIONTYPE;
                    }
                case TFIELDNAME_DEVICEIDFROM:
                    {
                        return TFIELDNBR_DEVICEIDFROM;
                    }
                case TFIELDNAME_PERSONNELID:
                    {
                        return TFIELDNBR_PERSONNELID;
                    }
                case TFIELDNAME_DEVICEIDTO:
                    {
                        return TFIELDNBR_DEVICEIDTO;
                    }
                case TFIELDNAME_IPADDRESS:
                    {
                        return TFIELDNBR_IPADDRESS;
                    }
                case TFIELDNAME_MESSAGETYPE:
                    {
                        return TFIELDNBR_MESSAGETYPE;
                    }
                case TFIELDNAME_ROUTINGAGENCYFROM:
                    {
                        return TFIELDNBR_ROUTINGAGENCYFROM;
                    }
                case TFIELDNAME_ROUTINGAGENCYTO:
                    {
                        return TFIELDNBR_ROUTINGAGENCYTO;
                    }
                case TFIELDNAME_MSGDIRECTIONSR:
                    {
                        return TFIELDNBR_MSGDIRECTIONSR;
                    }
                case TFIELDNAME_MSGERRORYN:
                    {
                        return TFIELDNBR_MSGERRORYN;
                    }
                case TFIELDNAME_UNITID:
                    {
                        return TFIELDNBR_UNITID;
                    }
                case TFIELDNAME_FILLER:
                    {
                        return TFIELDNBR_FILLER;
                    }
                case TFIELDNAME_VARPORTION:
                    {
                        return TFIELDNBR_VARPORTION;
                    }
                default:
                    {
                        return -1;
                    }
            }
        }

        /// <summary>
        /// Zero-based offsets, each one the previous offset plus the previous width. tRecBuffer
        /// reads sequentially by tFieldLength and does not consult this table, so the two tables
        /// must be kept in step by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case TFIELDNBR_AUTOINCID:
                    {
                        return 0;
                    }
                case TFIELDNBR_PRIORITY:
                    {
                        return 4;
                    }
                case TFIELDNBR_MSGSERVERID:
                    {
                        return 5;
                    }
                case TFIELDNBR_MSGLOGDATE:
                    {
                        return 15;
                    }
                case TFIELDNBR_MSGLOGTIME:
                    {
                        return 23;
                    }
                case TFIELDNBR_INSTANCE:
                    {
                        return 29;
                    }
                case TFIELDNBR_SEQ:
                    {
                        return 31;
                    }
                case TFIELDNBR_CONNECTIONTYPE:
                    {
                        return 34;
                    }
                case TFIELDNBR_DEVICEIDFROM:
                    {
                        return 35;
                    }
                case TFIELDNBR_PERSONNELID:
                    {
                        return 50;
                    }
                case TFIELDNBR_DEVICEIDTO:
                    {
                        return 57;
                    }
                case TFIELDNBR_IPADDRESS:
                    {
                        return 72;
                    }
                case TFIELDNBR_MESSAGETYPE:
                    {
                        return 87;
                    }
                case TFIELDNBR_ROUTINGAGENCYFROM:
                    {
                        return 92;
                    }
                case TFIELDNBR_ROUTINGAGENCYTO:
                    {
                        return 112;
                    }
                case TFIELDNBR_MSGDIRECTIONSR:
                    {
                        return 132;
                    }
                case TFIELDNBR_MSGERRORYN:
                    {
                        return 133;
                    }
                case TFIELDNBR_UNITID:
                    {
                        return 134;
                    }
                case TFIELDNBR_FILLER:
                    {
                        return 141;
                    }
                case TFIELDNBR_VARPORTION:
                    {
                        return 241;
                    }
                default:
                    {
                        // An unknown number gives 0, the same as AutoIncID, so this result alone
                        // cannot tell them apart.
                        return 0;
                    }
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case TFIELDNBR_AUTOINCID:
                    {
                        return 4;
                    }
                case TFIELDNBR_PRIORITY:
                    {
                        return 1;
                    }
                case TFIELDNBR_MSGSERVERID:
                    {
                        return 10;
                    }
                case TFIELDNBR_MSGLOGDATE:
                    {
                        return 8;
                    }
                case TFIELDNBR_MSGLOGTIME:
                    {
                        return 6;
                    }
                case TFIELDNBR_INSTANCE:
                    {
                        return 2;
                    }
                case TFIELDNBR_SEQ:
                    {
                        return 3;
                    }
                case TFIELDNBR_CONNECTIONTYPE:
                    {
                        return 1;
                    }
                case TFIELDNBR_DEVICEIDFROM:
                    {
                        return 15;
                    }
                case TFIELDNBR_PERSONNELID:
                    {
                        return 7;
                    }
                case TFIELDNBR_DEVICEIDTO:
                    {
                        return 15;
                    }
                case TFIELDNBR_IPADDRESS:
                    {
                        return 15;
                    }
                case TFIELDNBR_MESSAGETYPE:
                    {
                        return 5;
                    }
                case TFIELDNBR_ROUTINGAGENCYFROM:
                    {
                        return 20;
                    }
                case TFIELDNBR_ROUTINGAGENCYTO:
                    {
                        return 20;
                    }
                case TFIELDNBR_MSGDIRECTIONSR:
                    {
                        return 1;
                    }
                case TFIELDNBR_MSGERRORYN:
                    {
                        return 1;
                    }
                case TFIELDNBR_UNITID:
                    {
                        return 7;
                    }
                case TFIELDNBR_FILLER:
                    {
                        return 100;
                    }
                case TFIELDNBR_VARPORTION:
                    {
                        // 241 + 16143 = 16384 characters in all. The tRecBuffer loops never pass
                        // this width, so VarPortion is neither limited to it nor padded to it.
                        return 16143;
                    }
                default:
                    {
                        // Passed to GetField, a 0 would read the whole remainder as VarPortion
                        // does, since only positive lengths take a fixed count.
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Returns the stored value, already cut and trimmed or padded by its setter; unknown
        /// numbers give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case TFIELDNBR_AUTOINCID:
                    {
                        return AutoIncID;
                    }
                case TFIELDNBR_PRIORITY:
                    {
                        return Priority;
                    }
                case TFIELDNBR_MSGSERVERID:
                    {
                        return MsgServerID;
                    }
                case TFIELDNBR_MSGLOGDATE:
                    {
                        return MsgLogDate;
                    }
                case TFIELDNBR_MSGLOGTIME:
                    {
                        return MsgLogTime;
                    }
                case TFIELDNBR_INSTANCE:
                    {
                        return Instance;
                    }
                case TFIELDNBR_SEQ:
                    {
                        return Seq;
                    }
                case TFIELDNBR_CONNECTIONTYPE:
                    {
                        return ConnectionType;
                    }
                case TFIELDNBR_DEVICEIDFROM:
                    {
                        return DeviceIDFrom;
                    }
                case TFIELDNBR_PERSONNELID:
                    {
                        return PersonnelID;
                    }
                case TFIELDNBR_DEVICEIDTO:
                    {
                        return DeviceIDTo;
                    }
                case TFIELDNBR_IPADDRESS:
                    {
                        return IPAddress;
                    }
                case TFIELDNBR_MESSAGETYPE:
                    {
                        return MessageType;
                    }
                case TFIELDNBR_ROUTINGAGENCYFROM:
                    {
                        return RoutingAgencyFrom;
                    }
                case TFIELDNBR_ROUTINGAGENCYTO:
                    {
                        return RoutingAgencyTo;
                    }
                case TFIELDNBR_MSGDIRECTIONSR:
                    {
                        return MsgDirectionSR;
                    }
                case TFIELDNBR_MSGERRORYN:
                    {
                        return MsgErrorYN;
                    }
                case TFIELDNBR_UNITID:
                    {
                        return UnitID;
                    }
                case TFIELDNBR_FILLER:
                    {
                        return Filler;
                    }
                case TFIELDNBR_VARPORTION:
                    {
                        return VarPortion;
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Goes through the property setters, so numbered access follows the same width and trim
        /// rules as named access. An unknown number is ignored, and a null value throws for every
        /// field except VarPortion.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case TFIELDNBR_AUTOINCID:
                    {
                        AutoIncID = fieldValue;
                        break;
                    }
                case TFIELDNBR_PRIORITY:
                    {
                        Priority = fieldValue;
                        break;
                    }
                case TFIELDNBR_MSGSERVERID:
                    {
                        MsgServerID = fieldValue;
                        break;
                    }
                case TFIELDNBR_MSGLOGDATE:
                    {
                        MsgLogDate = fieldValue;
                        break;
                    }
                case TFIELDNBR_MSGLOGTIME:
                    {
                        MsgLogTime = fieldValue;
                        break;
                    }
                case TFIELDNBR_INSTANCE:
                    {
                        Instance = fieldValue;
                        break;
                    }
                case TFIELDNBR_SEQ:
                    {
                        Seq = fieldValue;
                        break;
                    }
                case TFIELDNBR_CONNECTIONTYPE:
                    {
                        ConnectionType = fieldValue;
                        break;
                    }
                case TFIELDNBR_DEVICEIDFROM:
                    {
                        DeviceIDFrom = fieldValue;
                        break;
                    }
                case TFIELDNBR_PERSONNELID:
                    {
                        PersonnelID = fieldValue;
                        break;
                    }
                case TFIELDNBR_DEVICEIDTO:
                    {
                        DeviceIDTo = fieldValue;
                        break;
                    }
                case TFIELDNBR_IPADDRESS:
                    {
                        IPAddress = fieldValue;
                        break;
                    }
                case TFIELDNBR_MESSAGETYPE:
                    {
                        MessageType = fieldValue;
                        break;
                    }
                case TFIELDNBR_ROUTINGAGENCYFROM:
                    {
                        RoutingAgencyFrom = fieldValue;
                        break;
                    }
                case TFIELDNBR_ROUTINGAGENCYTO:
                    {
                        RoutingAgencyTo = fieldValue;
                        break;
                    }
                case TFIELDNBR_MSGDIRECTIONSR:
                    {
                        MsgDirectionSR = fieldValue;
                        break;
                    }
                case TFIELDNBR_MSGERRORYN:
                    {
                        MsgErrorYN = fieldValue;
                        break;
                    }
                case TFIELDNBR_UNITID:
                    {
                        UnitID = fieldValue;
                        break;
                    }
                case TFIELDNBR_FILLER:
                    {
                        Filler = fieldValue;
                        break;
                    }
                case TFIELDNBR_VARPORTION:
                    {
                        VarPortion = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Fixed fields become full-width blanks with trimming off and empty strings with it on;
        /// VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldCounter = 0; fieldCounter <= tFieldCount; fieldCounter++)
            {
                tSetFieldValue(fieldCounter, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer string and parsing that into this one. A
        /// null source, a source of another type, or any exception all end the same way: this
        /// record is parsed from an empty string, and every field ends up blank.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type names, so a class with the same name in
                    // another namespace also passes this test.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Uses this type's PropertyInfo on the source, so a different class that
                        // only shares the name makes GetValue throw, and the catch clears this
                        // record. The values are then re-trimmed or re-padded under this record's
                        // own AutoTrimFields.
                        tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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
        /// Setters call this only when the value is no longer than the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim removes spaces at both ends, so "  7" for Seq is stored as "7" and loses
                // its leading spaces.
                return fieldValue.Trim();
            }
            else
            {
                // PadRight only lengthens, so an empty value for a five-character field becomes
                // five spaces, and a five-character value is left as is.
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Pads the piece only when given a positive length. The tRecBuffer getter always passes -1
        /// and pads beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>
        /// Sets the cursor to the first character as a 1-based position; GetField subtracts 1
        /// before calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. A zero or negative
        /// length returns the whole remainder instead.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnString = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when the field would run past the end, so a field is
                        // taken whole or not at all. In a 240-character record, Filler needs 100
                        // characters from index 141 but only 99 remain.
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                        _nextStartField += fieldLength;
                        // After Filler on a 241-character record the cursor is 242, which is
                        // greater than 241, so the record is marked used up.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything to the end, then closes the cursor so later reads
                        // return empty.
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null or short record lands here. With the cursor at -1, the failing field and
                // every field after it come back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnString;
        }

        /// <summary>
        /// Returns the built text padded with spaces to smallestLength when it is shorter. Text of
        /// that length or longer comes back unchanged, so VarPortion is never cut to its declared
        /// width.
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
        #endregion
    }
}
