using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Represents an array of fields which, together as a single string, are stored in or extracted from a Query Return table's StrDataPortion field.
    /// </summary>
    [Serializable]
    public class WksSetProQaString:IDisposable, IZalveroCommonObject
    {
        #region Variables
        /// <summary>
        /// The record is the twenty fields below laid end to end, each padded to its width. Build
        /// and split walk the fields in field-number order, so the order and widths in tFieldName,
        /// tFieldLength and the setter caps must stay in step.
        /// </summary>
        private bool _disposed = false;
        private bool _autoTrimFields = false;
        /// <summary>
        /// This is the sum of the field widths: 1+60+5+5+5+2+1+2+40+190+1+1+250+40+5+1+250+40+5+2 =
        /// 906. Every setter caps its value at its width, so a built record is always exactly this
        /// long. Changing a width means changing this constant, the setter cap and the offsets in
        /// tFieldStartPosition together.
        /// </summary>
        private const short _fixedRecordLength = 906;
        /// <summary>
        /// This must match the number of cases in tFieldName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue, since the build, split and clear loops run from 0 to this value minus
        /// one.
        /// </summary>
        private const int _fieldCount = 20;

        /// <summary>
        /// Each value is held padded or trimmed according to AutoTrimFields at the time it was set,
        /// so "80" may read back as "80   ".
        /// </summary>
        private string _proQAEnabled = string.Empty;
        private string _proQAAppPath = string.Empty;
        private string _iPPort = string.Empty;
        private string _errTimeout = string.Empty;
        private string _comTimeout = string.Empty;
        private string _retryAttempts = string.Empty;
        private string _heartBeatYN = string.Empty;
        private string _proQAInterfaceType = string.Empty;
        private string _serverIPAddress = string.Empty;
        private string _proQAAppPath2 = string.Empty;
        private string _medicalEnabledYN = string.Empty;
        private string _fireEnabledYN = string.Empty;
        private string _fireAppPath = string.Empty;
        private string _fireIPAddress = string.Empty;
        private string _fireIPPort = string.Empty;
        private string _policeEnabledYN = string.Empty;
        private string _policeAppPath = string.Empty;
        private string _policeIPAddress = string.Empty;
        private string _policeIPPort = string.Empty;
        private string _questionDisplayType = string.Empty;

        /// <summary>
        /// Build and split keep their progress in these fields rather than in locals, so two
        /// tRecBuffer calls on one instance must not run at the same time.
        /// </summary>
        private string _recordToSplit = string.Empty;
        private string _recordToBuild = string.Empty;
        /// <summary>
        /// This is the one-based position of the next character to read. It is -1 once the record
        /// is used up or a read failed, and after that every GetField returns an empty string.
        /// </summary>
        private short _nextStartField = 0;
        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether or not field values are automatically trimmed of spaces (enabled) agains constantly padding<br/>
        /// fields to their specific lengths.  Only affects this object's tRecBuffer property.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [automatic trim fields]; otherwise, <c>false</c>.
        /// </value>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag has to be stored before the round trip below; otherwise the re-split
                // would reapply the old mode.
                _autoTrimFields = value;
                // The record is rebuilt from the current values and split back, so every field
                // passes through its setter again under the new mode. With the flag turned on, an
                // IPPort of "80   " becomes "80"; turned off, "80" becomes "80   ".
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Gets the number of fields which are stored within this object.
        /// </summary>
        /// <value>The t field count.</value>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }
        /// <summary>
        /// Gets the default fixed record length used to ensure this object's tRecBuffer property will always return, at a minimum,<br/>
        /// this value's number of characters.  When there are more populated fields than this length, the populated record is built<br/>
        /// and returned regardless of whether it is longer than this value.
        /// </summary>
        /// <value>The length of the t fixed rec.</value>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }
        /// <summary>
        /// Gets or sets a string for the purpose of splitting or building this object's record, based on each defined field lenth.
        /// </summary>
        /// <value>The t rec buffer.</value>
        public string tRecBuffer
        {
            get
            {
                // Building has to start from an empty buffer, because AddToRecord only appends.
                PrepAddToRecord();
                for (short fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
                {
                    if (tFieldName(fieldNum) != "VarPortion")
                    {
                        // Fields are already padded when AutoTrimFields is off; this PadRight
                        // restores the width of trimmed values, so the record comes out the same
                        // in both modes. No value exceeds its width, so no field spills into the
                        // next.
                        AddToRecord(tGetFieldValue(fieldNum).PadRight(tFieldLength(fieldNum)), -1);
                    }
                    else
                        if (tFieldName(fieldNum) == "VarPortion")
                        {
                            AddToRecord(tGetFieldValue(fieldNum), -1);
                        }
                }

                // This pads to 906 only when the record is shorter, which cannot happen while
                // every field keeps its width.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // This resets the read cursor to the first character and drops any position left
                // by an earlier split.
                PrepGetField(value);
                for (short fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
                {
                    if (tFieldName(fieldNum) != "VarPortion")
                    {
                        // A record that ends inside a field leaves that field and every later
                        // field empty. A 100-character record fills fields 0 to 7 (81 characters)
                        // and empties ServerIPAddress onward, because that field needs characters
                        // up to 121. Characters past 906 are ignored. Setting null or an empty
                        // string empties every field the same way, and an emptied field then holds
                        // spaces to its width when AutoTrimFields is off.
                        tSetFieldValue(fieldNum, GetField(tFieldLength(fieldNum)));
                    }
                    else
                        if (tFieldName(fieldNum) == "VarPortion")
                        {
                            tSetFieldValue(fieldNum, GetField(-1));
                        }
                }
            }
        }

        /// <summary>
        /// Gets or sets a field that controls whether the ProQA interface is enabled (Y) or not (N).
        /// </summary>
        public string ProQAEnabled
        {
            get { return _proQAEnabled; }
            set
            {
                // A value longer than the width is cut to it without trimming, even with
                // AutoTrimFields on. Shorter values are trimmed or padded according to
                // AutoTrimFields. A null value throws NullReferenceException at the Length check,
                // so stored fields are never null.
                if (value.Length > 1)
                {
                    _proQAEnabled = value.Substring(0, 1);
                }
                else
                {
                    _proQAEnabled = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that specifies the Fully Qualified Drive, Directory, And File Name for System Controles Dispatch Software to use<br/>
        /// when it needs to execute an IP based ProQA COMMANDS.  This file could just be to produce a symbol below that does nothing or it could<br/>
        /// restart the ProQA service if it detects an error condition of some type.
        /// </summary>
        public string ProQAAppPath
        {
            get { return _proQAAppPath; }
            set
            {
                if (value.Length > 60)
                {
                    _proQAAppPath = value.Substring(0, 60);
                }
                else
                {
                    _proQAAppPath = GetAutoTrimmedField(value, 60);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that specifies the IP Port number that System Controles Dispatch Software has been assigned by ProQA to communicate with.
        /// </summary>
        public string IPPort
        {
            get { return _iPPort; }
            set
            {
                // Five characters hold any port number up to 65535.
                if (value.Length > 5)
                {
                    _iPPort = value.Substring(0, 5);
                }
                else
                {
                    _iPPort = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that specifies the number of times that System Controles Dispatch Software should wait to receive an ErrorIndicator Command Response<br/>
        /// or Heartbeat Command Response, or configuration specific Special Command Response, before attempting to try and restart communications with ProQA.
        /// </summary>
        public string ErrTimeout
        {
            get { return _errTimeout; }
            set
            {
                if (value.Length > 5)
                {
                    _errTimeout = value.Substring(0, 5);
                }
                else
                {
                    _errTimeout = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Gets or sets a field that specifies the number of seconds/milliseconds that System Controles Dispatch Software should allow to pass<br/>
        /// when waiting for a Command Response message from ProQA before warning that the seconds/milliseconds expired.  Should be<br/>
        /// seconds when used with the ProQA Command Interface and milliseconds when used with the Special Command Application Programming Interface.
        ///</summary>
        public string ComTimeout
        {
            get { return _comTimeout; }
            set
            {
                // The timeout is capped at five characters whatever unit is used, so the largest
                // value that fits is 99999.
                if (value.Length > 5)
                {
                    _comTimeout = value.Substring(0, 5);
                }
                else
                {
                    _comTimeout = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that specifies the number of times that this software should attempt to contact ProQA through some type of interface after discovering communications has been lost.
        /// </summary>
        public string RetryAttempts
        {
            get { return _retryAttempts; }
            set
            {
                // Two characters allow at most 99 attempts.
                if (value.Length > 2)
                {
                    _retryAttempts = value.Substring(0, 2);
                }
                else
                {
                    _retryAttempts = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that specifies if the Client HeartBeat feature is to be turned on (Y) or off (N).
        /// </summary>
        public string HeartBeatYN
        {
            get { return _heartBeatYN; }
            set
            {
                if (value.Length > 1)
                {
                    _heartBeatYN = value.Substring(0, 1);
                }
                else
                {
                    _heartBeatYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that specifies which technique is to be used between System Controles Dispatch Software and ProQA to communicate with one another.<br/>
        /// This may include calling a 32-bit API DLL command or sending a record to an IP Port through some type of driver.
        /// </summary>
        public string ProQAInterfaceType
        {
            get { return _proQAInterfaceType; }
            set
            {
                if (value.Length > 2)
                {
                    _proQAInterfaceType = value.Substring(0, 2);
                }
                else
                {
                    _proQAInterfaceType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that specifies the IP Address or DNS Name of the machine that the ProQA Driver Server being used is installed upon.
        ///</summary>
        public string ServerIPAddress
        {
            get { return _serverIPAddress; }
            set
            {
                if (value.Length > 40)
                {
                    _serverIPAddress = value.Substring(0, 40);
                }
                else
                {
                    _serverIPAddress = GetAutoTrimmedField(value, 40);
                }
            }
        }

        /// <summary>
        /// Gets or sets a field that specifies the Fully Qualified Drive, Directory, And File Name for System Controles Dispatch Software to use when it needs<br/>
        /// to execute an IP based ProQA COMMAND PART 2.  This file could just be to produce a symbol below that does nothing or it could restart the ProQA<br/>
        /// service if it detects an error condition of some type.
        ///</summary>
        public string ProQAAppPath2
        {
            get { return _proQAAppPath2; }
            set
            {
                if (value.Length > 190)
                {
                    _proQAAppPath2 = value.Substring(0, 190);
                }
                else
                {
                    _proQAAppPath2 = GetAutoTrimmedField(value, 190);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that controls whether to enable or disable the medical service capabilities the classes within this project provide for.
        /// </summary>
        public string MedicalEnabledYN
        {
            get { return _medicalEnabledYN; }
            set
            {
                if (value.Length > 1)
                {
                    _medicalEnabledYN = value.Substring(0, 1);
                }
                else
                {
                    _medicalEnabledYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that controls whether to enable or disable the fire service capabilities the classes within this project provide for.
        /// </summary>
        public string FireEnabledYN
        {
            get { return _fireEnabledYN; }
            set
            {
                if (value.Length > 1)
                {
                    _fireEnabledYN = value.Substring(0, 1);
                }
                else
                {
                    _fireEnabledYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that specifies the Fully Qualified Drive, Directory, And File Name for System Controles Dispatch Software to use<br/>
        /// when it needs to execute an IP based ProQA COMMAND PART 3.  This file could just be to produce a sound below that does nothing or it could<br/>
        /// restart the ProQA service if it detects an error condition of some type.
        ///</summary>
        public string FireAppPath
        {
            get { return _fireAppPath; }
            set
            {
                if (value.Length > 250)
                {
                    _fireAppPath = value.Substring(0, 250);
                }
                else
                {
                    _fireAppPath = GetAutoTrimmedField(value, 250);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that specifies the IP Address or DNS Name of the machine that the ProQA Driver Server being used is<br/>
        /// installed upon while working with a FIRE QUESTIONNAIRE.
        ///</summary>
        public string FireIPAddress
        {
            get { return _fireIPAddress; }
            set
            {
                if (value.Length > 40)
                {
                    _fireIPAddress = value.Substring(0, 40);
                }
                else
                {
                    _fireIPAddress = GetAutoTrimmedField(value, 40);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that specifies the IP Port number that System ControlesDispatch Software has been assigned by ProQA<br/>
        /// to communicate with while working with a FIRE QUESTIONNAIRE.
        /// </summary>
        public string FireIPPort
        {
            get { return _fireIPPort; }
            set
            {
                if (value.Length > 5)
                {
                    _fireIPPort = value.Substring(0, 5);
                }
                else
                {
                    _fireIPPort = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that controls whether to enable or disable the police service capabilities the classes<br/>
        /// within this project provide for.
        /// </summary>
        public string PoliceEnabledYN
        {
            get { return _policeEnabledYN; }
            set
            {
                if (value.Length > 1)
                {
                    _policeEnabledYN = value.Substring(0, 1);
                }
                else
                {
                    _policeEnabledYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that specifies the Fully Qualified Drive, Directory, And File Name for System Controles Dispatch Software to use<br/>
        /// when it needs to execute an IP based ProQA COMMAND PART 4.  This file could just be to produce a beep below that does nothing or it<br/>
        /// could restart the ProQA service if it detects an error condition of some type.
        /// </summary>
        public string PoliceAppPath
        {
            get { return _policeAppPath; }
            set
            {
                if (value.Length > 250)
                {
                    _policeAppPath = value.Substring(0, 250);
                }
                else
                {
                    _policeAppPath = GetAutoTrimmedField(value, 250);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that specifies the IP Address or DNS Name of the machine that the ProQA Driver Server being used is<br/>
        /// installed upon while working with a POLICE QUESTIONNAIRE.
        /// </summary>
        public string PoliceIPAddress
        {
            get { return _policeIPAddress; }
            set
            {
                if (value.Length > 40)
                {
                    _policeIPAddress = value.Substring(0, 40);
                }
                else
                {
                    _policeIPAddress = GetAutoTrimmedField(value, 40);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that specifies the IP Port number that System Controles Dispatch Software has been assigned<br/>
        /// by ProQA to communicate with while working with a POLICE QUESTIONNAIRE.
        /// </summary>
        public string PoliceIPPort
        {
            get { return _policeIPPort; }
            set
            {
                if (value.Length > 5)
                {
                    _policeIPPort = value.Substring(0, 5);
                }
                else
                {
                    _policeIPPort = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field that specifies what mode should be the default set for how the CAD unit should display the text associated<br/>
        /// with the Incoming ProQA Questions to the End User of the application.
        /// </summary>
        public string QuestionDisplayType
        {
            get { return _questionDisplayType; }
            set
            {
                if (value.Length > 2)
                {
                    _questionDisplayType = value.Substring(0, 2);
                }
                else
                {
                    _questionDisplayType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion
        #region Constructors And Destructors
        /// <summary>
        /// Fields start as empty strings, not padded. A tRecBuffer read still pads them in the
        /// output.
        /// </summary>
        public WksSetProQaString()
        {
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Frees resources allocated for any windows-based managed components within this object.
        /// </summary>
        public void Dispose()
        {
            // This only marks the object; nothing is released and no member checks the flag, so
            // the object keeps working afterwards.
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Returns the name of the specified internally stored field based on the passed field number.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // Field numbers are zero-based, 0 to 19; any other number gives an empty name.
            switch (fieldNumber)
            {
                case 0:
                    return "ProQAEnabled";
                case 1:
                    return "ProQAAppPath";
                case 2:
                    return "IPPort";
                case 3:
                    return "ErrTimeout";
                case 4:
                    return "ComTimeout";
                case 5:
                    return "RetryAttempts";
                case 6:
                    return "HeartBeatYN";
                case 7:
                    return "ProQAInterfaceType";
                case 8:
                    return "ServerIPAddress";
                case 9:
                    return "ProQAAppPath2";
                case 10:
                    return "MedicalEnabledYN";
                case 11:
                    return "FireEnabledYN";
                case 12:
                    return "FireAppPath";
                case 13:
                    return "FireIPAddress";
                case 14:
                    return "FireIPPort";
                case 15:
                    return "PoliceEnabledYN";
                case 16:
                    return "PoliceAppPath";
                case 17:
                    return "PoliceIPAddress";
                case 18:
                    return "PoliceIPPort";
                case 19:
                    return "QuestionDisplayType";
                default:
                    return string.Empty;
            }
        }
 
        /// <summary>
        /// Returns the number of the specified internally stored field name based on the passed field name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive; an unknown or null name gives -1.
            switch (fieldName)
            {
                case "ProQAEnabled":
                    return 0;
                case "ProQAAppPath":
                    return 1;
                case "IPPort":
                    return 2;
                case "ErrTimeout":
                    return 3;
                case "ComTimeout":
                    return 4;
                case "RetryAttempts":
                    return 5;
                case "HeartBeatYN":
                    return 6;
                case "ProQAInterfaceType":
                    return 7;
                case "ServerIPAddress":
                    return 8;
                case "ProQAAppPath2":
                    return 9;
                case "MedicalEnabledYN":
                    return 10;
                case "FireEnabledYN":
                    return 11;
                case "FireAppPath":
                    return 12;
                case "FireIPAddress":
                    return 13;
                case "FireIPPort":
                    return 14;
                case "PoliceEnabledYN":
                    return 15;
                case "PoliceAppPath":
                    return 16;
                case "PoliceIPAddress":
                    return 17;
                case "PoliceIPPort":
                    return 18;
                case "QuestionDisplayType":
                    return 19;
                default:
                    return -1;
            }
        }
 
        /// <summary>
        /// Returns the position of the specified internally stored field based on the passed field number, within this record.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // These are zero-based character offsets, each the previous offset plus the previous
            // width: IPPort is at 61 = 1 + 60. Build and split walk the widths in order and never
            // read these values, so they must be updated by hand when a width changes. An unknown
            // number gives 0, the same as field 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 61;
                case 3:
                    return 66;
                case 4:
                    return 71;
                case 5:
                    return 76;
                case 6:
                    return 78;
                case 7:
                    return 79;
                case 8:
                    return 81;
                case 9:
                    return 121;
                case 10:
                    return 311;
                case 11:
                    return 312;
                case 12:
                    return 313;
                case 13:
                    return 563;
                case 14:
                    return 603;
                case 15:
                    return 608;
                case 16:
                    return 609;
                case 17:
                    return 859;
                case 18:
                    return 899;
                case 19:
                    return 904;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the fixed length of the specified internally stored field based on the passed field number, within this record.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // The widths sum to tFixedRecLen (906); an unknown number gives 0.
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 60;
                case 2:
                    return 5;
                case 3:
                    return 5;
                case 4:
                    return 5;
                case 5:
                    return 2;
                case 6:
                    return 1;
                case 7:
                    return 2;
                case 8:
                    return 40;
                case 9:
                    return 190;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 250;
                case 13:
                    return 40;
                case 14:
                    return 5;
                case 15:
                    return 1;
                case 16:
                    return 250;
                case 17:
                    return 40;
                case 18:
                    return 5;
                case 19:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the String value of the specified internally stored field based on the passed field number.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return ProQAEnabled;
                case 1:
                    return ProQAAppPath;
                case 2:
                    return IPPort;
                case 3:
                    return ErrTimeout;
                case 4:
                    return ComTimeout;
                case 5:
                    return RetryAttempts;
                case 6:
                    return HeartBeatYN;
                case 7:
                    return ProQAInterfaceType;
                case 8:
                    return ServerIPAddress;
                case 9:
                    return ProQAAppPath2;
                case 10:
                    return MedicalEnabledYN;
                case 11:
                    return FireEnabledYN;
                case 12:
                    return FireAppPath;
                case 13:
                    return FireIPAddress;
                case 14:
                    return FireIPPort;
                case 15:
                    return PoliceEnabledYN;
                case 16:
                    return PoliceAppPath;
                case 17:
                    return PoliceIPAddress;
                case 18:
                    return PoliceIPPort;
                case 19:
                    return QuestionDisplayType;
                default:
                    return string.Empty;
            }
        }
 
        /// <summary>
        /// Sets the String value of the specified internally stored field based on the passed field number and passed field value.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Values go through the property setters, so the same cap, trim and padding apply. An
            // unknown number is ignored, and a null value throws.
            switch (fieldNumber)
            {
                case 0:
                    ProQAEnabled = fieldValue;
                    break;
                case 1:
                    ProQAAppPath = fieldValue;
                    break;
                case 2:
                    IPPort = fieldValue;
                    break;
                case 3:
                    ErrTimeout = fieldValue;
                    break;
                case 4:
                    ComTimeout = fieldValue;
                    break;
                case 5:
                    RetryAttempts = fieldValue;
                    break;
                case 6:
                    HeartBeatYN = fieldValue;
                    break;
                case 7:
                    ProQAInterfaceType = fieldValue;
                    break;
                case 8:
                    ServerIPAddress = fieldValue;
                    break;
                case 9:
                    ProQAAppPath2 = fieldValue;
                    break;
                case 10:
                    MedicalEnabledYN = fieldValue;
                    break;
                case 11:
                    FireEnabledYN = fieldValue;
                    break;
                case 12:
                    FireAppPath = fieldValue;
                    break;
                case 13:
                    FireIPAddress = fieldValue;
                    break;
                case 14:
                    FireIPPort = fieldValue;
                    break;
                case 15:
                    PoliceEnabledYN = fieldValue;
                    break;
                case 16:
                    PoliceAppPath = fieldValue;
                    break;
                case 17:
                    PoliceIPAddress = fieldValue;
                    break;
                case 18:
                    PoliceIPPort = fieldValue;
                    break;
                case 19:
                    QuestionDisplayType = fieldValue;
                    break;
            }
        }
 
        /// <summary>
        /// Clears the pre-existing value of all of this record's fields by assigning empty string values to('').
        /// </summary>
        public void tClearRec()
        {
            // Each field goes through its setter, so with AutoTrimFields off a cleared field holds
            // spaces to its width, not an empty string: IPPort becomes five spaces.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

 
        /// <summary>
        /// Copies the source object's specified record values into this object's corresponding fields, if the record's typenames match.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source, or one of another type, empties this record by splitting an empty
                // string.
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The source record is always built to full width, so the source's
                        // AutoTrimFields does not change what is copied; this object's own setting
                        // decides the stored form. The property is looked up on this type, so a
                        // source of another type with the same short name throws here and ends in
                        // the catch.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                // Any failure leaves this record emptied instead of passing the exception to the
                // caller.
                tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region Private Methods


        /// <summary>
        /// Helps determine whether to automatically generate fields of the required length by padding them, or whether to let them naturally build by only padding<br/>
        /// them only with what they contain.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes white space at both ends, so " Y" is stored as "Y". PadRight only adds
            // spaces on the right and never shortens, which is why the setters cut over-long
            // values first.
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive width pads the piece to that width, and zero or a negative width appends it
        /// unchanged. A piece longer than the width is never cut.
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
        /// The cursor is one-based, so 1 means the first character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// This returns the next fieldLength characters, or the rest of the record when fieldLength
        /// is zero or negative.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string textReturned = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain, so a
                        // partial trailing field is never returned; the catch below turns that
                        // into an empty string.
                        textReturned = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A cursor that lands just past the end marks the record as used up, so
                        // later fields come back empty without an exception. After the last
                        // 2-character field the cursor is 907, which is greater than 906.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Taking the rest ends the split; nothing can be read after it.
                        textReturned = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed read, including one on a null record, ends the split, and every
                // following field comes back as an empty string.
                _nextStartField = -1;
                return string.Empty;
            }
            return textReturned;
        }

        /// <summary>
        /// A short record is padded to smallestLength. A record at or over that length, or a zero
        /// or negative smallestLength, is returned unchanged, so a minimum is enforced but never a
        /// maximum.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string textReturned = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    textReturned = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    textReturned = _recordToBuild;
                }
            }
            else
            {
                textReturned = _recordToBuild;
            }
            return textReturned;
        }
        /// <summary>
        /// Frees resources allocated for any windows-based managed components within this object.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }

        }


        #endregion
    }
}
