/*
 * Maps one fixed-width text record into eighteen string properties and back. Seventeen fixed
 * fields totalling 236 characters come first, and VarPortion takes the rest; the layout is
 * Mlogncic's without Instance and Seq. Assigning tRecBuffer cuts the string with a moving cursor
 * and sends each piece through its property setter. Reading tRecBuffer pads each fixed value to
 * its width and joins the values with VarPortion. Setters cut over-long values and otherwise trim
 * or pad them according to AutoTrimFields, and changing that flag reformats the stored values.
 */
using System;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Named properties and the numbered methods both end in the same setters, so width and trim
    /// rules hold whichever route a caller uses.
    /// </summary>
    [Serializable]
    public class Mlogsys : IDisposable, IZalveroCommonObject
    {
        #region MLOGSYS Object Variables
        /// <summary>
        /// Width of the fixed part: 4+1+10+8+6+1+15+7+15+15+5+20+20+1+1+7+100 = 236. This is also
        /// VarPortion's start offset and the minimum length the tRecBuffer getter returns.
        /// </summary>
        private short _fixedRecordLength = 236;
        /// <summary>
        /// Fields are numbered 0 to 17. The tRecBuffer loops run to tFieldCount - 1, so a new field
        /// needs this raised and every switch extended.
        /// </summary>
        private int _fieldCount = 18;

        /// <summary>
        /// Set by Dispose and read by nothing else; the object stays usable afterwards.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Each field has a name constant, a number constant and a backing string. The numbers fix
        /// the order in which tRecBuffer reads and writes, so they must follow the layout.
        /// </summary>
        private const string TFIELDNAME_AUTOINCID = "AutoIncID";
        private const short TFIELDNBR_AUTOINCID = 0;
        /// <summary>
        /// Starts unpadded; the tRecBuffer getter still emits a full 236-character fixed part for
        /// an untouched object.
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

        private const string TFIELDNAME_CONNECTIONTYPE = "ConnectionType";
        private const short TFIELDNBR_CONNECTIONTYPE = 5;
        private string _connectionType = string.Empty;

        private const string TFIELDNAME_DEVICEIDFROM = "DeviceIDFrom";
        private const short TFIELDNBR_DEVICEIDFROM = 6;
        private string _deviceIDFrom = string.Empty;

        private const string TFIELDNAME_PERSONNELID = "PersonnelID";
        private const short TFIELDNBR_PERSONNELID = 7;
        private string _personnelID = string.Empty;

        private const string TFIELDNAME_DEVICEIDTO = "DeviceIDTo";
        private const short TFIELDNBR_DEVICEIDTO = 8;
        private string _deviceIDTo = string.Empty;

        private const string TFIELDNAME_IPADDRESS = "IPAddress";
        private const short TFIELDNBR_IPADDRESS = 9;
        private string _iPAddress = string.Empty;

        private const string TFIELDNAME_MESSAGETYPE = "MessageType";
        private const short TFIELDNBR_MESSAGETYPE = 10;
        private string _messageType = string.Empty;

        private const string TFIELDNAME_ROUTINGAGENCYFROM = "RoutingAgencyFrom";
        private const short TFIELDNBR_ROUTINGAGENCYFROM = 11;
        private string _routingAgencyFrom = string.Empty;

        private const string TFIELDNAME_ROUTINGAGENCYTO = "RoutingAgencyTo";
        private const short TFIELDNBR_ROUTINGAGENCYTO = 12;
        private string _routingAgencyTo = string.Empty;

        private const string TFIELDNAME_MSGDIRECTIONSR = "MsgDirectionSR";
        private const short TFIELDNBR_MSGDIRECTIONSR = 13;
        private string _msgDirectionSR = string.Empty;

        private const string TFIELDNAME_MSGERRORYN = "MsgErrorYN";
        private const short TFIELDNBR_MSGERRORYN = 14;
        private string _msgErrorYN = string.Empty;

        private const string TFIELDNAME_UNITID = "UnitID";
        private const short TFIELDNBR_UNITID = 15;
        private string _unitID = string.Empty;

        private const string TFIELDNAME_FILLER = "Filler";
        private const short TFIELDNBR_FILLER = 16;
        private string _filler = string.Empty;

        /// <summary>
        /// The one field read and written without a width: appended as is, and parsed as everything
        /// after offset 236.
        /// </summary>
        private const string TFIELDNAME_VARPORTION = "VarPortion";
        private const short TFIELDNBR_VARPORTION = 17;
        private string _varPortion = string.Empty;

        /// <summary>
        /// False by default, so setters pad short values to full width.
        /// </summary>
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character to read; -1 means the record is used up or a read
        /// failed, and every later GetField returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Together with _recordToSplit and _nextStartField, this is scratch state shared by every
        /// tRecBuffer get and set on the instance, so one build or parse must finish before another
        /// starts.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region MLOGSYS Object Constructor and Dispose
        public Mlogsys() // constructor
        {
        }

        /// <summary>
        /// Only marks the object disposed and suppresses finalization; there is nothing to release.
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

        #region MLOGSYS Object Properties

        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Writes the record out and parses it back so every stored value passes through
                // its setter under the new flag. With trimming turned on, a MessageType of "AB   "
                // comes back as "AB". A null VarPortion returns as an empty string. The flag must
                // be set first, or the re-parse would use the old mode.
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

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Both directions go by tFieldLength in field-number order, never by tFieldStartPosition.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // The builder only appends, so it must be cleared before each build.
                PrepAddToRecord();
                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != TFIELDNAME_VARPORTION)
                    {
                        // Setters keep every value within its width, so padding makes each segment
                        // exactly its width. An empty ConnectionType becomes one space.
                        AddToRecord(tGetFieldValue(fieldCounter).PadRight(tFieldLength(fieldCounter)), -1);
                    }
                    else if (tFieldName(fieldCounter) == TFIELDNAME_VARPORTION)
                    {
                        // Appended unpadded and unlimited; a null VarPortion adds nothing.
                        AddToRecord(tGetFieldValue(fieldCounter), -1);
                    }
                }

                // The fixed segments already give 236 characters, so the result is 236 characters
                // plus VarPortion.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // A null string makes the first GetField fail, and every field is left empty.
                PrepGetField(value);
                for (short fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != TFIELDNAME_VARPORTION)
                    {
                        // Each slice is assigned through its setter, so it is trimmed or padded
                        // under AutoTrimFields. After a failed or final read, later fields get an
                        // empty string, which the setter pads to blanks unless trimming is on.
                        tSetFieldValue(fieldCounter, GetField(tFieldLength(fieldCounter)));
                    }
                    else if (tFieldName(fieldCounter) == TFIELDNAME_VARPORTION)
                    {
                        // -1 asks for the remainder. A 236-character record leaves VarPortion
                        // empty; a 240-character record gives it the last 4 characters.
                        tSetFieldValue(fieldCounter, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Four characters at offset 0. Like every fixed-width setter here, a longer value is cut
        /// and otherwise trimmed or padded: "ABCDEF" stores "ABCD", and "AB" stores "AB  " with
        /// trimming off. A null value throws at value.Length.
        /// </summary>
        public string AutoIncID
        {
            get
            {
                return _autoIncID;
            }
            set
            {
                // A cut value bypasses trimming, so with trimming on, the five-character "AB   "
                // is stored as "AB  ".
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
        /// Eight characters at offset 15, kept as plain text without date checks.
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
        /// Six characters at offset 23, kept as plain text.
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
        /// One character at offset 29, right after MsgLogTime in this layout.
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
        /// Fifteen characters at offset 30.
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
        /// Seven characters at offset 45.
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
        /// Fifteen characters at offset 52.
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
        /// Fifteen characters at offset 67; plain text, with no format check.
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
        /// Five characters at offset 82.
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
        /// Twenty characters at offset 87.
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
        /// Twenty characters at offset 107.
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
        /// One character at offset 127.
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
        /// One character at offset 128; any character is accepted.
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
        /// Seven characters at offset 129.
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
        /// One hundred characters at offset 136.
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
        /// No width rule at all, and null is accepted.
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

        #region MLOGSYS Object Methods

        ///<summary>
        ///<para>COBOL Definition</para>
        ///<para></para>
        ///<para>01 MLOGSYS.</para>
        ///<para>     03  AUTOINCID                       PIC X(04).</para>
        ///<para>     03  PRIORITY                        PIC X(01).</para>
        ///<para>     03  MSGSERVERID                     PIC X(10).</para>
        ///<para>     03  MSGLOGDATE                      PIC X(08).</para>
        ///<para>     03  MSGLOGTIME                      PIC X(06).</para>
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
        ///<para>     03  VARPORTION                      PIC X(16148).</para>
        ///</summary>

        public string tFieldName(short fieldNumber)
        {
            // Numbers outside 0 to 17 give an empty string; the tRecBuffer loops compare the name
            // with VarPortion to choose the unbounded read.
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
        /// Exact, case-sensitive match; an unknown name, including "Instance" or "Seq", returns -1.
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

        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each the previous offset plus the previous width. tRecBuffer
            // never reads them, so they must be kept in step with tFieldLength by hand.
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
                case TFIELDNBR_CONNECTIONTYPE:
                    {
                        return 29;
                    }
                case TFIELDNBR_DEVICEIDFROM:
                    {
                        return 30;
                    }
                case TFIELDNBR_PERSONNELID:
                    {
                        return 45;
                    }
                case TFIELDNBR_DEVICEIDTO:
                    {
                        return 52;
                    }
                case TFIELDNBR_IPADDRESS:
                    {
                        return 67;
                    }
                case TFIELDNBR_MESSAGETYPE:
                    {
                        return 82;
                    }
                case TFIELDNBR_ROUTINGAGENCYFROM:
                    {
                        return 87;
                    }
                case TFIELDNBR_ROUTINGAGENCYTO:
                    {
                        return 107;
                    }
                case TFIELDNBR_MSGDIRECTIONSR:
                    {
                        return 127;
                    }
                case TFIELDNBR_MSGERRORYN:
                    {
                        return 128;
                    }
                case TFIELDNBR_UNITID:
                    {
                        return 129;
                    }
                case TFIELDNBR_FILLER:
                    {
                        return 136;
                    }
                case TFIELDNBR_VARPORTION:
                    {
                        return 236;
                    }
                default:
                    {
                        // An unknown number gives 0, the same as AutoIncID.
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
                        // 236 + 16148 = 16384 characters in all. The tRecBuffer loops never apply
                        // this width to VarPortion.
                        return 16148;
                    }
                default:
                    {
                        // GetField treats 0 like -1 and would return the remainder.
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Returns the stored value as the setter left it; unknown numbers give an empty string.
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
        /// Routes through the property setters, so the width and trim rules apply. An unknown
        /// number is ignored, and null throws for every field except VarPortion.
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

        public void tClearRec()
        {
            // Fixed fields end up as full-width blanks, or as empty strings when trimming is on;
            // VarPortion becomes empty.
            for (short fieldCounter = 0; fieldCounter <= tFieldCount; fieldCounter++)
            {
                tSetFieldValue(fieldCounter, string.Empty);
            }
        }

        /// <summary>
        /// Parses another record's tRecBuffer into this one. A null source, a source of another
        /// type, or any exception leaves this record parsed from an empty string, with every field
        /// blank.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only simple type names are compared, so a same-named class from another
                    // namespace passes.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // GetValue uses this type's PropertyInfo, so a merely same-named source
                        // throws and falls to the catch. The copied values are re-formatted under
                        // this record's own AutoTrimFields.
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
        /// Setters reach this only for values no longer than the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trims both ends, so leading spaces are lost as well.
                return fieldValue.Trim();
            }
            else
            {
                // PadRight only lengthens; "" for a 7-character UnitID becomes seven spaces.
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Pads only for a positive length; the tRecBuffer getter passes -1 and pads beforehand.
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
        /// The cursor is 1-based; GetField subtracts 1 for Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, or the whole remainder
        /// when the length is not positive.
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
                        // A field running past the end makes Substring throw, so a field is taken
                        // whole or not at all. In a 235-character record, Filler needs 100
                        // characters from index 136 but only 99 remain.
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                        _nextStartField += fieldLength;
                        // After Filler on a 236-character record the cursor is 237, which is
                        // greater than 236, so it becomes -1 and VarPortion reads nothing.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the rest of the string and closes the cursor.
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null or short record ends here; the failing field and every field after it
                // come back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnString;
        }

        /// <summary>
        /// Pads the built text with spaces to smallestLength when it is shorter, and returns longer
        /// text unchanged, so VarPortion is never cut to its declared width.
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
