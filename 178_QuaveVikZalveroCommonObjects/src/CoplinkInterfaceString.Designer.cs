using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class CoplinkInterfaceString : IDisposable, IZalveroCommonObject
    {
        #region Private members
        private bool _disposed;
        private bool _autoTrimFields;
        private short _fixedRecordLength = 238;
        private int _fieldCount = 36;
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        private string _startTime = String.Empty;
        private string _endTime = String.Empty;
        private string _pollingInterval = String.Empty;
        private string _submissionByTimePeriodYN = String.Empty;
        private string _submissionByApprovalYN = String.Empty;
        private string _durationDays = String.Empty;
        private string _deleteTempFilesYN = String.Empty;
        private string _displayActivityMessagesYN = String.Empty;
        private string _saveToLogFileYN = String.Empty;
        private string _hostName = String.Empty;
        private string _portNumber = String.Empty;
        private string _username = String.Empty;
        private string _password = String.Empty;
        private string _deliveryMethod = String.Empty;
        private string _historicalIncidentActivatedYN = String.Empty;
        private string _incidentFromDate = String.Empty;
        private string _incidentTimeSpan = String.Empty;
        private string _historicalArrestActivatedYN = String.Empty;
        private string _arrestFromDate = String.Empty;
        private string _arrestTimeSpan = String.Empty;
        private string _historicalWarrantActivatedYN = String.Empty;
        private string _warrantFromDate = String.Empty;
        private string _warrantTimeSpan = String.Empty;
        private string _historicalCitationActivatedYN = String.Empty;
        private string _citationFromDate = String.Empty;
        private string _citationTimeSpan = String.Empty;
        private string _historicalStartDate = String.Empty;
        private string _historicalAccidentActivatedYN = String.Empty;
        private string _accidentFromDate = String.Empty;
        private string _accidentTimeSpan = String.Empty;
        private string _historicalFieldInterviewActivatedYN = String.Empty;
        private string _fieldInterviewFromDate = String.Empty;
        private string _fieldInterviewTimeSpan = String.Empty;
        private string _historicalRestraintActivatedYN = String.Empty;
        private string _restraintFromDate = String.Empty;
        private string _restraintTimeSpan = String.Empty;
        #endregion Private members

        #region Properties
        public bool AutoTrimFields 
        { 
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                //re-populate the object to ensure existing field values are trimmed
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        public int tFieldCount { get { return _fieldCount; } }

        public short tFixedRecLen { get { return _fixedRecordLength; } }

        public string tRecBuffer
        {
            get
            {
                this.PrepAddToRecord();
                for (short x = 0; x <= (this.tFieldCount - 1); x++)
                {
                    if (this.tFieldName(x) != "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(x).PadRight(this.tFieldLength(x)), -1);
                    }
                    else if (this.tFieldName(x) == "VarPortion")
                    {
                       this.AddToRecord(this.tGetFieldValue(x), -1);
                    }
                }
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                this.PrepGetField(value);
                for (short x = 0; x <= (this.tFieldCount - 1); x++)
                {
                    if (this.tFieldName(x) != "VarPortion")
                    {
                        this.tSetFieldValue(x, this.GetField(this.tFieldLength(x)));
                    }
                    else if (this.tFieldName(x) == "VarPortion")
                    {
                        this.tSetFieldValue(x, this.GetField(-1));
                    }
                }
            }
        }

        public string StartTime 
        { 
            get
            {
                return _startTime;
            }
            set
            {
                if (value.Length > 8) 
                {
                    _startTime = value.Substring(0, 8);
                }
                else
                {
                    _startTime = GetAutoTrimmedField(value,8);
                }
            }
        }
        public string EndTime 
        { 
            get
            {
                return _endTime;
            }
            set
            {
                if (value.Length > 8) 
                {
                    _endTime = value.Substring(0, 8);
                }
                else
                {
                    _endTime = GetAutoTrimmedField(value,8);
                }
            }
        }
        public string PollingInterval 
        { 
            get
            {
                return _pollingInterval;
            }
            set
            {
                if (value.Length > 2) 
                {
                    _pollingInterval = value.Substring(0, 2);
                }
                else
                {
                    _pollingInterval = GetAutoTrimmedField(value,2);
                }
            }
        }
        public string SubmissionByTimePeriodYN 
        { 
            get
            {
                return _submissionByTimePeriodYN;
            }
            set
            {
                if (value.Length > 1) 
                {
                    _submissionByTimePeriodYN = value.Substring(0, 1);
                }
                else
                {
                    _submissionByTimePeriodYN = GetAutoTrimmedField(value,1);
                }
            }
        }
        public string SubmissionByApprovalYN 
        { 
            get
            {
                return _submissionByApprovalYN;
            }
            set
            {
                if (value.Length > 1) 
                {
                    _submissionByApprovalYN = value.Substring(0, 1);
                }
                else
                {
                    _submissionByApprovalYN = GetAutoTrimmedField(value,1);
                }
            }
        }
        public string DurationDays 
        { 
            get
            {
                return _durationDays;
            }
            set
            {
                if (value.Length > 3) 
                {
                    _durationDays = value.Substring(0, 3);
                }
                else
                {
                    _durationDays = GetAutoTrimmedField(value,3);
                }
            }
        }
        public string DeleteTempFilesYN 
        { 
            get
            {
                return _deleteTempFilesYN;
            }
            set
            {
                if (value.Length > 1) 
                {
                    _deleteTempFilesYN = value.Substring(0, 1);
                }
                else
                {
                    _deleteTempFilesYN = GetAutoTrimmedField(value,1);
                }
            }
        }
        public string DisplayActivityMessagesYN 
        { 
            get
            {
                return _displayActivityMessagesYN;
            }
            set
            {
                if (value.Length > 1) 
                {
                    _displayActivityMessagesYN = value.Substring(0, 1);
                }
                else
                {
                    _displayActivityMessagesYN = GetAutoTrimmedField(value,1);
                }
            }
        }
        public string SaveToLogFileYN 
        { 
            get
            {
                return _saveToLogFileYN;
            }
            set
            {
                if (value.Length > 1) 
                {
                    _saveToLogFileYN = value.Substring(0, 1);
                }
                else
                {
                    _saveToLogFileYN = GetAutoTrimmedField(value,1);
                }
            }
        }
        public string HostName 
        { 
            get
            {
                return _hostName;
            }
            set
            {
                if (value.Length > 50) 
                {
                    _hostName = value.Substring(0, 50);
                }
                else
                {
                    _hostName = GetAutoTrimmedField(value,50);
                }
            }
        }
        public string PortNumber 
        { 
            get
            {
                return _portNumber;
            }
            set
            {
                if (value.Length > 5) 
                {
                    _portNumber = value.Substring(0, 5);
                }
                else
                {
                    _portNumber = GetAutoTrimmedField(value,5);
                }
            }
        }
        public string Username 
        { 
            get
            {
                return _username;
            }
            set
            {
                if (value.Length > 25) 
                {
                    _username = value.Substring(0, 25);
                }
                else
                {
                    _username = GetAutoTrimmedField(value,25);
                }
            }
        }
        public string Password 
        { 
            get
            {
                return _password;
            }
            set
            {
                if (value.Length > 25) 
                {
                    _password = value.Substring(0, 25);
                }
                else
                {
                    _password = GetAutoTrimmedField(value,25);
                }
            }
        }
        public string DeliveryMethod 
        { 
            get
            {
                return _deliveryMethod;
            }
            set
            {
                if (value.Length > 1) 
                {
                    _deliveryMethod = value.Substring(0, 1);
                }
                else
                {
                    _deliveryMethod = GetAutoTrimmedField(value,1);
                }
            }
        }
        public string HistoricalIncidentActivatedYN 
        { 
            get
            {
                return _historicalIncidentActivatedYN;
            }
            set
            {
                if (value.Length > 1) 
                {
                    _historicalIncidentActivatedYN = value.Substring(0, 1);
                }
                else
                {
                    _historicalIncidentActivatedYN = GetAutoTrimmedField(value,1);
                }
            }
        }
        public string IncidentFromDate 
        { 
            get
            {
                return _incidentFromDate;
            }
            set
            {
                if (value.Length > 8) 
                {
                    _incidentFromDate = value.Substring(0, 8);
                }
                else
                {
                    _incidentFromDate = GetAutoTrimmedField(value,8);
                }
            }
        }
        public string IncidentTimeSpan 
        { 
            get
            {
                return _incidentTimeSpan;
            }
            set
            {
                if (value.Length > 5) 
                {
                    _incidentTimeSpan = value.Substring(0, 5);
                }
                else
                {
                    _incidentTimeSpan = GetAutoTrimmedField(value,5);
                }
            }
        }
        public string HistoricalArrestActivatedYN 
        { 
            get
            {
                return _historicalArrestActivatedYN;
            }
            set
            {
                if (value.Length > 1) 
                {
                    _historicalArrestActivatedYN = value.Substring(0, 1);
                }
                else
                {
                    _historicalArrestActivatedYN = GetAutoTrimmedField(value,1);
                }
            }
        }
        public string ArrestFromDate 
        { 
            get
            {
                return _arrestFromDate;
            }
            set
            {
                if (value.Length > 8) 
                {
                    _arrestFromDate = value.Substring(0, 8);
                }
                else
                {
                    _arrestFromDate = GetAutoTrimmedField(value,8);
                }
            }
        }
        public string ArrestTimeSpan 
        { 
            get
            {
                return _arrestTimeSpan;
            }
            set
            {
                if (value.Length > 5) 
                {
                    _arrestTimeSpan = value.Substring(0, 5);
                }
                else
                {
                    _arrestTimeSpan = GetAutoTrimmedField(value,5);
                }
            }
        }
        public string HistoricalWarrantActivatedYN 
        { 
            get
            {
                return _historicalWarrantActivatedYN;
            }
            set
            {
                if (value.Length > 1) 
                {
                    _historicalWarrantActivatedYN = value.Substring(0, 1);
                }
                else
                {
                    _historicalWarrantActivatedYN = GetAutoTrimmedField(value,1);
                }
            }
        }
        public string WarrantFromDate 
        { 
            get
            {
                return _warrantFromDate;
            }
            set
            {
                if (value.Length > 8) 
                {
                    _warrantFromDate = value.Substring(0, 8);
                }
                else
                {
                    _warrantFromDate = GetAutoTrimmedField(value,8);
                }
            }
        }
        public string WarrantTimeSpan 
        { 
            get
            {
                return _warrantTimeSpan;
            }
            set
            {
                if (value.Length > 5) 
                {
                    _warrantTimeSpan = value.Substring(0, 5);
                }
                else
                {
                    _warrantTimeSpan = GetAutoTrimmedField(value,5);
                }
            }
        }
        public string HistoricalCitationActivatedYN 
        { 
            get
            {
                return _historicalCitationActivatedYN;
            }
            set
            {
                if (value.Length > 1) 
                {
                    _historicalCitationActivatedYN = value.Substring(0, 1);
                }
                else
                {
                    _historicalCitationActivatedYN = GetAutoTrimmedField(value,1);
                }
            }
        }
        public string CitationFromDate 
        { 
            get
            {
                return _citationFromDate;
            }
            set
            {
                if (value.Length > 8) 
                {
                    _citationFromDate = value.Substring(0, 8);
                }
                else
                {
                    _citationFromDate = GetAutoTrimmedField(value,8);
                }
            }
        }
        public string CitationTimeSpan 
        { 
            get
            {
                return _citationTimeSpan;
            }
            set
            {
                if (value.Length > 5) 
                {
                    _citationTimeSpan = value.Substring(0, 5);
                }
                else
                {
                    _citationTimeSpan = GetAutoTrimmedField(value,5);
                }
            }
        }
        public string HistoricalStartDate 
        { 
            get
            {
                return _historicalStartDate;
            }
            set
            {
                if (value.Length > 8) 
                {
                    _historicalStartDate = value.Substring(0, 8);
                }
                else
                {
                    _historicalStartDate = GetAutoTrimmedField(value,8);
                }
            }
        }
        public string HistoricalAccidentActivatedYN 
        { 
            get
            {
                return _historicalAccidentActivatedYN;
            }
            set
            {
                if (value.Length > 1) 
                {
                    _historicalAccidentActivatedYN = value.Substring(0, 1);
                }
                else
                {
                    _historicalAccidentActivatedYN = GetAutoTrimmedField(value,1);
                }
            }
        }
        public string AccidentFromDate 
        { 
            get
            {
                return _accidentFromDate;
            }
            set
            {
                if (value.Length > 8) 
                {
                    _accidentFromDate = value.Substring(0, 8);
                }
                else
                {
                    _accidentFromDate = GetAutoTrimmedField(value,8);
                }
            }
        }
        public string AccidentTimeSpan 
        { 
            get
            {
                return _accidentTimeSpan;
            }
            set
            {
                if (value.Length > 5) 
                {
                    _accidentTimeSpan = value.Substring(0, 5);
                }
                else
                {
                    _accidentTimeSpan = GetAutoTrimmedField(value,5);
                }
            }
        }
        public string HistoricalFieldInterviewActivatedYN 
        { 
            get
            {
                return _historicalFieldInterviewActivatedYN;
            }
            set
            {
                if (value.Length > 1) 
                {
                    _historicalFieldInterviewActivatedYN = value.Substring(0, 1);
                }
                else
                {
                    _historicalFieldInterviewActivatedYN = GetAutoTrimmedField(value,1);
                }
            }
        }
        public string FieldInterviewFromDate 
        { 
            get
            {
                return _fieldInterviewFromDate;
            }
            set
            {
                if (value.Length > 8) 
                {
                    _fieldInterviewFromDate = value.Substring(0, 8);
                }
                else
                {
                    _fieldInterviewFromDate = GetAutoTrimmedField(value,8);
                }
            }
        }
        public string FieldInterviewTimeSpan 
        { 
            get
            {
                return _fieldInterviewTimeSpan;
            }
            set
            {
                if (value.Length > 5) 
                {
                    _fieldInterviewTimeSpan = value.Substring(0, 5);
                }
                else
                {
                    _fieldInterviewTimeSpan = GetAutoTrimmedField(value,5);
                }
            }
        }
        public string HistoricalRestraintActivatedYN 
        { 
            get
            {
                return _historicalRestraintActivatedYN;
            }
            set
            {
                if (value.Length > 1) 
                {
                    _historicalRestraintActivatedYN = value.Substring(0, 1);
                }
                else
                {
                    _historicalRestraintActivatedYN = GetAutoTrimmedField(value,1);
                }
            }
        }
        public string RestraintFromDate 
        { 
            get
            {
                return _restraintFromDate;
            }
            set
            {
                if (value.Length > 8) 
                {
                    _restraintFromDate = value.Substring(0, 8);
                }
                else
                {
                    _restraintFromDate = GetAutoTrimmedField(value,8);
                }
            }
        }
        public string RestraintTimeSpan 
        { 
            get
            {
                return _restraintTimeSpan;
            }
            set
            {
                if (value.Length > 5) 
                {
                    _restraintTimeSpan = value.Substring(0, 5);
                }
                else
                {
                    _restraintTimeSpan = GetAutoTrimmedField(value,5);
                }
            }
        }
        #endregion Properties

        #region Methods
        #region Constructors
        public CoplinkInterfaceString()
        {

        }
        #endregion Constructors

        #region Interface implentations

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion Interface implentations

        #region Override methods (API parity support)
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "StartTime";
                case 1: return "EndTime";
                case 2: return "PollingInterval";
                case 3: return "SubmissionByTimePeriodYN";
                case 4: return "SubmissionByApprovalYN";
                case 5: return "DurationDays";
                case 6: return "DeleteTempFilesYN";
                case 7: return "DisplayActivityMessagesYN";
                case 8: return "SaveToLogFileYN";
                case 9: return "HostName";
                case 10: return "PortNumber";
                case 11: return "Username";
                case 12: return "Password";
                case 13: return "DeliveryMethod";
                case 14: return "HistoricalIncidentActivatedYN";
                case 15: return "IncidentFromDate";
                case 16: return "IncidentTimeSpan";
                case 17: return "HistoricalArrestActivatedYN";
                case 18: return "ArrestFromDate";
                case 19: return "ArrestTimeSpan";
                case 20: return "HistoricalWarrantActivatedYN";
                case 21: return "WarrantFromDate";
                case 22: return "WarrantTimeSpan";
                case 23: return "HistoricalCitationActivatedYN";
                case 24: return "CitationFromDate";
                case 25: return "CitationTimeSpan";
                case 26: return "HistoricalStartDate";
                case 27: return "HistoricalAccidentActivatedYN";
                case 28: return "AccidentFromDate";
                case 29: return "AccidentTimeSpan";
                case 30: return "HistoricalFieldInterviewActivatedYN";
                case 31: return "FieldInterviewFromDate";
                case 32: return "FieldInterviewTimeSpan";
                case 33: return "HistoricalRestraintActivatedYN";
                case 34: return "RestraintFromDate";
                case 35: return "RestraintTimeSpan";
                default: return String.Empty;
            }
        }
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "StartTime": return 0;
                case "EndTime": return 1;
                case "PollingInterval": return 2;
                case "SubmissionByTimePeriodYN": return 3;
                case "SubmissionByApprovalYN": return 4;
                case "DurationDays": return 5;
                case "DeleteTempFilesYN": return 6;
                case "DisplayActivityMessagesYN": return 7;
                case "SaveToLogFileYN": return 8;
                case "HostName": return 9;
                case "PortNumber": return 10;
                case "Username": return 11;
                case "Password": return 12;
                case "DeliveryMethod": return 13;
                case "HistoricalIncidentActivatedYN": return 14;
                case "IncidentFromDate": return 15;
                case "IncidentTimeSpan": return 16;
                case "HistoricalArrestActivatedYN": return 17;
                case "ArrestFromDate": return 18;
                case "ArrestTimeSpan": return 19;
                case "HistoricalWarrantActivatedYN": return 20;
                case "WarrantFromDate": return 21;
                case "WarrantTimeSpan": return 22;
                case "HistoricalCitationActivatedYN": return 23;
                case "CitationFromDate": return 24;
                case "CitationTimeSpan": return 25;
                case "HistoricalStartDate": return 26;
                case "HistoricalAccidentActivatedYN": return 27;
                case "AccidentFromDate": return 28;
                case "AccidentTimeSpan": return 29;
                case "HistoricalFieldInterviewActivatedYN": return 30;
                case "FieldInterviewFromDate": return 31;
                case "FieldInterviewTimeSpan": return 32;
                case "HistoricalRestraintActivatedYN": return 33;
                case "RestraintFromDate": return 34;
                case "RestraintTimeSpan": return 35;
                default: return -1;
            }
        }
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 8;
                case 2: return 16;
                case 3: return 18;
                case 4: return 19;
                case 5: return 20;
                case 6: return 23;
                case 7: return 24;
                case 8: return 25;
                case 9: return 26;
                case 10: return 76;
                case 11: return 81;
                case 12: return 106;
                case 13: return 131;
                case 14: return 132;
                case 15: return 133;
                case 16: return 141;
                case 17: return 146;
                case 18: return 147;
                case 19: return 155;
                case 20: return 160;
                case 21: return 161;
                case 22: return 169;
                case 23: return 174;
                case 24: return 175;
                case 25: return 183;
                case 26: return 188;
                case 27: return 196;
                case 28: return 197;
                case 29: return 205;
                case 30: return 210;
                case 31: return 211;
                case 32: return 219;
                case 33: return 224;
                case 34: return 225;
                case 35: return 233;
                default: return 0;
            }
        }
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 8;
                case 1: return 8;
                case 2: return 2;
                case 3: return 1;
                case 4: return 1;
                case 5: return 3;
                case 6: return 1;
                case 7: return 1;
                case 8: return 1;
                case 9: return 50;
                case 10: return 5;
                case 11: return 25;
                case 12: return 25;
                case 13: return 1;
                case 14: return 1;
                case 15: return 8;
                case 16: return 5;
                case 17: return 1;
                case 18: return 8;
                case 19: return 5;
                case 20: return 1;
                case 21: return 8;
                case 22: return 5;
                case 23: return 1;
                case 24: return 8;
                case 25: return 5;
                case 26: return 8;
                case 27: return 1;
                case 28: return 8;
                case 29: return 5;
                case 30: return 1;
                case 31: return 8;
                case 32: return 5;
                case 33: return 1;
                case 34: return 8;
                case 35: return 5;
                default: return 0;
            }
        }
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return StartTime;
                case 1: return EndTime;
                case 2: return PollingInterval;
                case 3: return SubmissionByTimePeriodYN;
                case 4: return SubmissionByApprovalYN;
                case 5: return DurationDays;
                case 6: return DeleteTempFilesYN;
                case 7: return DisplayActivityMessagesYN;
                case 8: return SaveToLogFileYN;
                case 9: return HostName;
                case 10: return PortNumber;
                case 11: return Username;
                case 12: return Password;
                case 13: return DeliveryMethod;
                case 14: return HistoricalIncidentActivatedYN;
                case 15: return IncidentFromDate;
                case 16: return IncidentTimeSpan;
                case 17: return HistoricalArrestActivatedYN;
                case 18: return ArrestFromDate;
                case 19: return ArrestTimeSpan;
                case 20: return HistoricalWarrantActivatedYN;
                case 21: return WarrantFromDate;
                case 22: return WarrantTimeSpan;
                case 23: return HistoricalCitationActivatedYN;
                case 24: return CitationFromDate;
                case 25: return CitationTimeSpan;
                case 26: return HistoricalStartDate;
                case 27: return HistoricalAccidentActivatedYN;
                case 28: return AccidentFromDate;
                case 29: return AccidentTimeSpan;
                case 30: return HistoricalFieldInterviewActivatedYN;
                case 31: return FieldInterviewFromDate;
                case 32: return FieldInterviewTimeSpan;
                case 33: return HistoricalRestraintActivatedYN;
                case 34: return RestraintFromDate;
                case 35: return RestraintTimeSpan;
                default: return String.Empty;
            }
        }
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: StartTime = fieldValue; break;
                case 1: EndTime = fieldValue; break;
                case 2: PollingInterval = fieldValue; break;
                case 3: SubmissionByTimePeriodYN = fieldValue; break;
                case 4: SubmissionByApprovalYN = fieldValue; break;
                case 5: DurationDays = fieldValue; break;
                case 6: DeleteTempFilesYN = fieldValue; break;
                case 7: DisplayActivityMessagesYN = fieldValue; break;
                case 8: SaveToLogFileYN = fieldValue; break;
                case 9: HostName = fieldValue; break;
                case 10: PortNumber = fieldValue; break;
                case 11: Username = fieldValue; break;
                case 12: Password = fieldValue; break;
                case 13: DeliveryMethod = fieldValue; break;
                case 14: HistoricalIncidentActivatedYN = fieldValue; break;
                case 15: IncidentFromDate = fieldValue; break;
                case 16: IncidentTimeSpan = fieldValue; break;
                case 17: HistoricalArrestActivatedYN = fieldValue; break;
                case 18: ArrestFromDate = fieldValue; break;
                case 19: ArrestTimeSpan = fieldValue; break;
                case 20: HistoricalWarrantActivatedYN = fieldValue; break;
                case 21: WarrantFromDate = fieldValue; break;
                case 22: WarrantTimeSpan = fieldValue; break;
                case 23: HistoricalCitationActivatedYN = fieldValue; break;
                case 24: CitationFromDate = fieldValue; break;
                case 25: CitationTimeSpan = fieldValue; break;
                case 26: HistoricalStartDate = fieldValue; break;
                case 27: HistoricalAccidentActivatedYN = fieldValue; break;
                case 28: AccidentFromDate = fieldValue; break;
                case 29: AccidentTimeSpan = fieldValue; break;
                case 30: HistoricalFieldInterviewActivatedYN = fieldValue; break;
                case 31: FieldInterviewFromDate = fieldValue; break;
                case 32: FieldInterviewTimeSpan = fieldValue; break;
                case 33: HistoricalRestraintActivatedYN = fieldValue; break;
                case 34: RestraintFromDate = fieldValue; break;
                case 35: RestraintTimeSpan = fieldValue; break;
                default: break;
            }
        }
        public void tClearRec()
        {
            for (short x = 0; (x <= (this.tFieldCount - 1)); x++)
            {
                this.tSetFieldValue(x, String.Empty);
            }
        }
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                        this.tRecBuffer = String.Empty;
                }
                else
                    this.tRecBuffer = String.Empty;
            }
            catch
            {
                this.tRecBuffer = String.Empty;
            }
        }
        #endregion Override methods (API parity support)

        #region Private helper methods
        #region AutoTrimFields helper methods
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }
        #endregion AutoTrimFields helper methods

        #region Custom Copy/Clone methods
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
                _recordToBuild = _recordToBuild + field;
        }
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        private string GetField(short fieldLength)
        {
            string _result = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        _result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;
                    }
                    else
                    {
                        _result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return String.Empty;
            }
            return _result;
        }
        private string GetRecord(short smallestLength)
        {
            string _result = String.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _result = _recordToBuild.PadRight(smallestLength).Substring(0,smallestLength);
                }
                else
                    _result = _recordToBuild;
            }
            else
                _result = _recordToBuild;
            return _result;
        }
        #endregion Custom Copy/Clone methods

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion Private helper methods
        #endregion Methods
    }
}
