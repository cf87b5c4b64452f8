using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class SettingTsvrString : IDisposable, IZalveroCommonObject
    {
        #region Internal Members

        private bool _autoTrimFields;
        private short _fixedRecordLength = 114;
        private int _fieldCount = 24;

        private string _tsvrRemoteIP = String.Empty;
        private string _tsvrRemotePort = String.Empty;
        private string _tsvrUserName = String.Empty;
        private string _tsvrUserPswd = String.Empty;
        private string _tsvrProtocols = String.Empty;
        private string _tsvrUserNotify = String.Empty;
        private string _tsvrActivityAll = String.Empty;
        private string _tsvrWrkStatIP = String.Empty;
        private string _tsvrDeptAgencyId = String.Empty;
        private string _tsvrAllowOtherAgencies = String.Empty;
        private string _mobileCloseCall = String.Empty;
        private string _mOBILEDISPCALL = String.Empty;
        private string _mobileDispToAnotherCall = String.Empty;
        private string _tsvrMultiThreaded = String.Empty;
        private string _tsvrHeartBeatRequest = String.Empty;
        private string _tsvrHeartBeatTime = String.Empty;
        private string _tsvrCallParty = String.Empty;
        private string _mobileUpdateCall = String.Empty;
        private string _mobileCreateCall = String.Empty;
        private string _tsvrMaxActiveMsg = String.Empty;
        private string _tsvrSetRelatedKey = String.Empty;
        private string _tsvrCallListWorkAround = String.Empty;
        private string _tsvrSendDispCallOnLogon = String.Empty;
        private string _tsvrSendClearStatus = String.Empty;

        #endregion

        #region IDisposable Support

        private bool _disposed; //Flag to detect redundant calls to Dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion IDisposable Support
        #region Public Members

        #region public properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                this.tRecBuffer = this.tRecBuffer;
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

        public string tRecBuffer
        {
            get
            {
                string entireRecord = String.Empty;

                this.PrepAddToRecord();
                for (short X = 0; X <= this.tFieldCount - 1; X++)
                {
                    if (this.tFieldName(X) != "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(X).PadRight(this.tFieldLength(X)), -1);
                    }
                    else if (this.tFieldName(X) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(X), -1);
                    }
                }

                entireRecord = this.GetRecord(this.tFixedRecLen);
                return entireRecord;
            }
            set
            {
                this.PrepGetField(value);
                for (short X = 0; X <= this.tFieldCount - 1; X++)
                {
                    if (this.tFieldName(X) != "VarPortion")
                    {
                        this.tSetFieldValue(X, this.GetField(this.tFieldLength(X)));
                    }
                    else if (this.tFieldName(X) == "VarPortion")
                    {
                        this.tSetFieldValue(X, this.GetField(-1));
                    }
                }
            }
        }

        public string TsvrRemoteIP
        {
            get { return _tsvrRemoteIP; }
            set
            {
                if (value.Length > 15)
                {
                    _tsvrRemoteIP = value.Substring(0, 15);
                }
                else
                {
                    _tsvrRemoteIP = GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string TsvrRemotePort
        {
            get { return _tsvrRemotePort; }
            set
            {
                if (value.Length > 4)
                {
                    _tsvrRemotePort = value.Substring(0, 4);
                }
                else
                {
                    _tsvrRemotePort = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string TsvrUserName
        {
            get { return _tsvrUserName; }
            set
            {
                if (value.Length > 15)
                {
                    _tsvrUserName = value.Substring(0, 15);
                }
                else
                {
                    _tsvrUserName = GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string TsvrUserPswd
        {
            get { return _tsvrUserPswd; }
            set
            {
                if (value.Length > 15)
                {
                    _tsvrUserPswd = value.Substring(0, 15);
                }
                else
                {
                    _tsvrUserPswd = GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string TsvrProtocols
        {
            get { return _tsvrProtocols; }
            set
            {
                if (value.Length > 15)
                {
                    _tsvrProtocols = value.Substring(0, 15);
                }
                else
                {
                    _tsvrProtocols = GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string TsvrUserNotify
        {
            get { return _tsvrUserNotify; }
            set
            {
                if (value.Length > 2)
                {
                    _tsvrUserNotify = value.Substring(0, 2);
                }
                else
                {
                    _tsvrUserNotify = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string TsvrActivityAll
        {
            get { return _tsvrActivityAll; }
            set
            {
                if (value.Length > 1)
                {
                    _tsvrActivityAll = value.Substring(0, 1);
                }
                else
                {
                    _tsvrActivityAll = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string TsvrWrkStatIP
        {
            get { return _tsvrWrkStatIP; }
            set
            {
                if (value.Length > 15)
                {
                    _tsvrWrkStatIP = value.Substring(0, 15);
                }
                else
                {
                    _tsvrWrkStatIP = GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string TsvrDeptAgencyId
        {
            get { return _tsvrDeptAgencyId; }
            set
            {
                if (value.Length > 10)
                {
                    _tsvrDeptAgencyId = value.Substring(0, 10);
                }
                else
                {
                    _tsvrDeptAgencyId = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string TsvrAllowOtherAgencies
        {
            get { return _tsvrAllowOtherAgencies; }
            set
            {
                if (value.Length > 1)
                {
                    _tsvrAllowOtherAgencies = value.Substring(0, 1);
                }
                else
                {
                    _tsvrAllowOtherAgencies = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string MobileCloseCall
        {
            get { return _mobileCloseCall; }
            set
            {
                if (value.Length > 1)
                {
                    _mobileCloseCall = value.Substring(0, 1);
                }
                else
                {
                    _mobileCloseCall = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string MOBILEDISPCALL
        {
            get { return _mOBILEDISPCALL; }
            set
            {
                if (value.Length > 1)
                {
                    _mOBILEDISPCALL = value.Substring(0, 1);
                }
                else
                {
                    _mOBILEDISPCALL = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string MobileDispToAnotherCall
        {
            get { return _mobileDispToAnotherCall; }
            set
            {
                if (value.Length > 1)
                {
                    _mobileDispToAnotherCall = value.Substring(0, 1);
                }
                else
                {
                    _mobileDispToAnotherCall = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string TsvrMultiThreaded
        {
            get { return _tsvrMultiThreaded; }
            set
            {
                if (value.Length > 1)
                {
                    _tsvrMultiThreaded = value.Substring(0, 1);
                }
                else
                {
                    _tsvrMultiThreaded = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string TsvrHeartBeatRequest
        {
            get { return _tsvrHeartBeatRequest; }
            set
            {
                if (value.Length > 1)
                {
                    _tsvrHeartBeatRequest = value.Substring(0, 1);
                }
                else
                {
                    _tsvrHeartBeatRequest = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string TsvrHeartBeatTime
        {
            get { return _tsvrHeartBeatTime; }
            set
            {
                if (value.Length > 4)
                {
                    _tsvrHeartBeatTime = value.Substring(0, 4);
                }
                else
                {
                    _tsvrHeartBeatTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string TsvrCallParty
        {
            get { return _tsvrCallParty; }
            set
            {
                if (value.Length > 1)
                {
                    _tsvrCallParty = value.Substring(0, 1);
                }
                else
                {
                    _tsvrCallParty = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string MobileUpdateCall
        {
            get { return _mobileUpdateCall; }
            set
            {
                if (value.Length > 1)
                {
                    _mobileUpdateCall = value.Substring(0, 1);
                }
                else
                {
                    _mobileUpdateCall = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string MobileCreateCall
        {
            get { return _mobileCreateCall; }
            set
            {
                if (value.Length > 1)
                {
                    _mobileCreateCall = value.Substring(0, 1);
                }
                else
                {
                    _mobileCreateCall = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string TsvrMaxActiveMsg
        {
            get { return _tsvrMaxActiveMsg; }
            set
            {
                if (value.Length > 5)
                {
                    _tsvrMaxActiveMsg = value.Substring(0, 5);
                }
                else
                {
                    _tsvrMaxActiveMsg = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string TsvrSetRelatedKey
        {
            get { return _tsvrSetRelatedKey; }
            set
            {
                if (value.Length > 1)
                {
                    _tsvrSetRelatedKey = value.Substring(0, 1);
                }
                else
                {
                    _tsvrSetRelatedKey = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string TsvrCallListWorkAround
        {
            get { return _tsvrCallListWorkAround; }
            set
            {
                if (value.Length > 1)
                {
                    _tsvrCallListWorkAround = value.Substring(0, 1);
                }
                else
                {
                    _tsvrCallListWorkAround = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string TsvrSendDispCallOnLogon
        {
            get { return _tsvrSendDispCallOnLogon; }
            set
            {
                if (value.Length > 1)
                {
                    _tsvrSendDispCallOnLogon = value.Substring(0, 1);
                }
                else
                {
                    _tsvrSendDispCallOnLogon = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string TsvrSendClearStatus
        {
            get { return _tsvrSendClearStatus; }
            set
            {
                if (value.Length > 1)
                {
                    _tsvrSendClearStatus = value.Substring(0, 1);
                }
                else
                {
                    _tsvrSendClearStatus = GetAutoTrimmedField(value, 1);
                }
            }
        }

        #endregion

        #region Public Methods

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "TsvrRemoteIP";
                    }
                case 1:
                    {
                        return "TsvrRemotePort";
                    }
                case 2:
                    {
                        return "TsvrUserName";
                    }
                case 3:
                    {
                        return "TsvrUserPswd";
                    }
                case 4:
                    {
                        return "TsvrProtocols";
                    }
                case 5:
                    {
                        return "TsvrUserNotify";
                    }
                case 6:
                    {
                        return "TsvrActivityAll";
                    }
                case 7:
                    {
                        return "TsvrWrkStatIP";
                    }
                case 8:
                    {
                        return "TsvrDeptAgencyId";
                    }
                case 9:
                    {
                        return "TsvrAllowOtherAgencies";
                    }
                case 10:
                    {
                        return "MobileCloseCall";
                    }
                case 11:
                    {
                        return "MOBILEDISPCALL";
                    }
                case 12:
                    {
                        return "MobileDispToAnotherCall";
                    }
                case 13:
                    {
                        return "TsvrMultiThreaded";
                    }
                case 14:
                    {
                        return "TsvrHeartBeatRequest";
                    }
                case 15:
                    {
                        return "TsvrHeartBeatTime";
                    }
                case 16:
                    {
                        return "TsvrCallParty";
                    }
                case 17:
                    {
                        return "MobileUpdateCall";
                    }
                case 18:
                    {
                        return "MobileCreateCall";
                    }
                case 19:
                    {
                        return "TsvrMaxActiveMsg";
                    }
                case 20:
                    {
                        return "TsvrSetRelatedKey";
                    }
                case 21:
                    {
                        return "TsvrCallListWorkAround";
                    }
                case 22:
                    {
                        return "TsvrSendDispCallOnLogon";
                    }
                case 23:
                    {
                        return "TsvrSendClearStatus";
                    }
                default:
                    {
                        return String.Empty;
                    }
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "TsvrRemoteIP":
                    {
                        return 0;
                    }
                case "TsvrRemotePort":
                    {
                        return 1;
                    }
                case "TsvrUserName":
                    {
                        return 2;
                    }
                case "TsvrUserPswd":
                    {
                        return 3;
                    }
                case "TsvrProtocols":
                    {
                        return 4;
                    }
                case "TsvrUserNotify":
                    {
                        return 5;
                    }
                case "TsvrActivityAll":
                    {
                        return 6;
                    }
                case "TsvrWrkStatIP":
                    {
                        return 7;
                    }
                case "TsvrDeptAgencyId":
                    {
                        return 8;
                    }
                case "TsvrAllowOtherAgencies":
                    {
                        return 9;
                    }
                case "MobileCloseCall":
                    {
                        return 10;
                    }
                case "MOBILEDISPCALL":
                    {
                        return 11;
                    }
                case "MobileDispToAnotherCall":
                    {
                        return 12;
                    }
                case "TsvrMultiThreaded":
                    {
                        return 13;
                    }
                case "TsvrHeartBeatRequest":
                    {
                        return 14;
                    }
                case "TsvrHeartBeatTime":
                    {
                        return 15;
                    }
                case "TsvrCallParty":
                    {
                        return 16;
                    }
                case "MobileUpdateCall":
                    {
                        return 17;
                    }
                case "MobileCreateCall":
                    {
                        return 18;
                    }
                case "TsvrMaxActiveMsg":
                    {
                        return 19;
                    }
                case "TsvrSetRelatedKey":
                    {
                        return 20;
                    }
                case "TsvrCallListWorkAround":
                    {
                        return 21;
                    }
                case "TsvrSendDispCallOnLogon":
                    {
                        return 22;
                    }
                case "TsvrSendClearStatus":
                    {
                        return 23;
                    }
                default:
                    {
                        return -1;
                    }
            }
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0;
                    }
                case 1:
                    {
                        return 15;
                    }
                case 2:
                    {
                        return 19;
                    }
                case 3:
                    {
                        return 34;
                    }
                case 4:
                    {
                        return 49;
                    }
                case 5:
                    {
                        return 64;
                    }
                case 6:
                    {
                        return 66;
                    }
                case 7:
                    {
                        return 67;
                    }
                case 8:
                    {
                        return 82;
                    }
                case 9:
                    {
                        return 92;
                    }
                case 10:
                    {
                        return 93;
                    }
                case 11:
                    {
                        return 94;
                    }
                case 12:
                    {
                        return 95;
                    }
                case 13:
                    {
                        return 96;
                    }
                case 14:
                    {
                        return 97;
                    }
                case 15:
                    {
                        return 98;
                    }
                case 16:
                    {
                        return 102;
                    }
                case 17:
                    {
                        return 103;
                    }
                case 18:
                    {
                        return 104;
                    }
                case 19:
                    {
                        return 105;
                    }
                case 20:
                    {
                        return 110;
                    }
                case 21:
                    {
                        return 111;
                    }
                case 22:
                    {
                        return 112;
                    }
                case 23:
                    {
                        return 113;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 15;
                    }
                case 1:
                    {
                        return 4;
                    }
                case 2:
                    {
                        return 15;
                    }
                case 3:
                    {
                        return 15;
                    }
                case 4:
                    {
                        return 15;
                    }
                case 5:
                    {
                        return 2;
                    }
                case 6:
                    {
                        return 1;
                    }
                case 7:
                    {
                        return 15;
                    }
                case 8:
                    {
                        return 10;
                    }
                case 9:
                    {
                        return 1;
                    }
                case 10:
                    {
                        return 1;
                    }
                case 11:
                    {
                        return 1;
                    }
                case 12:
                    {
                        return 1;
                    }
                case 13:
                    {
                        return 1;
                    }
                case 14:
                    {
                        return 1;
                    }
                case 15:
                    {
                        return 4;
                    }
                case 16:
                    {
                        return 1;
                    }
                case 17:
                    {
                        return 1;
                    }
                case 18:
                    {
                        return 1;
                    }
                case 19:
                    {
                        return 5;
                    }
                case 20:
                    {
                        return 1;
                    }
                case 21:
                    {
                        return 1;
                    }
                case 22:
                    {
                        return 1;
                    }
                case 23:
                    {
                        return 1;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return this.TsvrRemoteIP;
                    }
                case 1:
                    {
                        return this.TsvrRemotePort;
                    }
                case 2:
                    {
                        return this.TsvrUserName;
                    }
                case 3:
                    {
                        return this.TsvrUserPswd;
                    }
                case 4:
                    {
                        return this.TsvrProtocols;
                    }
                case 5:
                    {
                        return this.TsvrUserNotify;
                    }
                case 6:
                    {
                        return this.TsvrActivityAll;
                    }
                case 7:
                    {
                        return this.TsvrWrkStatIP;
                    }
                case 8:
                    {
                        return this.TsvrDeptAgencyId;
                    }
                case 9:
                    {
                        return this.TsvrAllowOtherAgencies;
                    }
                case 10:
                    {
                        return this.MobileCloseCall;
                    }
                case 11:
                    {
                        return this.MOBILEDISPCALL;
                    }
                case 12:
                    {
                        return this.MobileDispToAnotherCall;
                    }
                case 13:
                    {
                        return this.TsvrMultiThreaded;
                    }
                case 14:
                    {
                        return this.TsvrHeartBeatRequest;
                    }
                case 15:
                    {
                        return this.TsvrHeartBeatTime;
                    }
                case 16:
                    {
                        return this.TsvrCallParty;
                    }
                case 17:
                    {
                        return this.MobileUpdateCall;
                    }
                case 18:
                    {
                        return this.MobileCreateCall;
                    }
                case 19:
                    {
                        return this.TsvrMaxActiveMsg;
                    }
                case 20:
                    {
                        return this.TsvrSetRelatedKey;
                    }
                case 21:
                    {
                        return this.TsvrCallListWorkAround;
                    }
                case 22:
                    {
                        return this.TsvrSendDispCallOnLogon;
                    }
                case 23:
                    {
                        return this.TsvrSendClearStatus;
                    }
                default:
                    {
                        return String.Empty;
                    }
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        this.TsvrRemoteIP = fieldValue;
                        break;
                    }
                case 1:
                    {
                        this.TsvrRemotePort = fieldValue;
                        break;
                    }
                case 2:
                    {
                        this.TsvrUserName = fieldValue;
                        break;
                    }
                case 3:
                    {
                        this.TsvrUserPswd = fieldValue;
                        break;
                    }
                case 4:
                    {
                        this.TsvrProtocols = fieldValue;
                        break;
                    }
                case 5:
                    {
                        this.TsvrUserNotify = fieldValue;
                        break;
                    }
                case 6:
                    {
                        this.TsvrActivityAll = fieldValue;
                        break;
                    }
                case 7:
                    {
                        this.TsvrWrkStatIP = fieldValue;
                        break;
                    }
                case 8:
                    {
                        this.TsvrDeptAgencyId = fieldValue;
                        break;
                    }
                case 9:
                    {
                        this.TsvrAllowOtherAgencies = fieldValue;
                        break;
                    }
                case 10:
                    {
                        this.MobileCloseCall = fieldValue;
                        break;
                    }
                case 11:
                    {
                        this.MOBILEDISPCALL = fieldValue;
                        break;
                    }
                case 12:
                    {
                        this.MobileDispToAnotherCall = fieldValue;
                        break;
                    }
                case 13:
                    {
                        this.TsvrMultiThreaded = fieldValue;
                        break;
                    }
                case 14:
                    {
                        this.TsvrHeartBeatRequest = fieldValue;
                        break;
                    }
                case 15:
                    {
                        this.TsvrHeartBeatTime = fieldValue;
                        break;
                    }
                case 16:
                    {
                        this.TsvrCallParty = fieldValue;
                        break;
                    }
                case 17:
                    {
                        this.MobileUpdateCall = fieldValue;
                        break;
                    }
                case 18:
                    {
                        this.MobileCreateCall = fieldValue;
                        break;
                    }
                case 19:
                    {
                        this.TsvrMaxActiveMsg = fieldValue;
                        break;
                    }
                case 20:
                    {
                        this.TsvrSetRelatedKey = fieldValue;
                        break;
                    }
                case 21:
                    {
                        this.TsvrCallListWorkAround = fieldValue;
                        break;
                    }
                case 22:
                    {
                        this.TsvrSendDispCallOnLogon = fieldValue;
                        break;
                    }
                case 23:
                    {
                        this.TsvrSendClearStatus = fieldValue;
                        break;
                    }
            }
        }

        public void tClearRec()
        {
            for (short X = 0; X <= this.tFieldCount - 1; X++)
            {
                this.tSetFieldValue(X, String.Empty);
            }
        }

        public void tClone(Object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != (null)))
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, (null)));
                    }
                    else
                    {
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch (Exception)
            {
                this.tRecBuffer = String.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            string autoTrimmedField;

            if (_autoTrimFields)
            {
                autoTrimmedField = fieldValue.Trim();
            }
            else
            {
                autoTrimmedField = fieldValue.PadRight(fieldLength);
            }

            return autoTrimmedField;
        }

        #endregion

        #endregion
        #region Private Members

        #region WorkArea for Functions

        string _recordToSplit;
        short _nextStartField;
        string _recordToBuild;

        #endregion

        #region Private Functions

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string field = String.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        field = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                _nextStartField = -1;
                return String.Empty;
            }

            return field;
        }

        private string GetRecord(short smallestLength)
        {
            string recordConstructed = String.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    recordConstructed = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
                }
                else
                {
                    recordConstructed = _recordToBuild;
                }
            }
            else
            {
                recordConstructed = _recordToBuild;
            }

            return recordConstructed;
        }

        #endregion

        #endregion
    }
}
