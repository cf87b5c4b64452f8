/*
 * Holds a settings record of 30 fixed-width text fields and turns it into, or reads it back from,
 * one 118-character string. Each property cuts input to its field width. It then either pads the
 * value to that width or, when AutoTrimFields is on, trims it. The index-based t-members map field
 * numbers 0–29 to names, offsets, widths and values, so callers can walk the fields generically.
 * tRecBuffer uses that same order to join the padded values and to slice an incoming string back
 * into the properties. The join and slice helpers keep their cursor state in instance fields, so
 * two overlapping tRecBuffer calls on one instance would share that state.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so every instance field travels with a serialized copy, including the
    /// scratch buffers used by tRecBuffer.
    /// </summary>
    [Serializable]
    public class InformIQHistoricalInterfaceString : IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// Equals the sum of all 30 field widths. The last field starts at 117 and is 1 wide, so a
        /// complete record ends at 118.
        /// </summary>
        private short _fixedRecordLength = 118;
        /// <summary>
        /// Must match the cases 0–29 in the index switches, because tClearRec and tRecBuffer loop
        /// up to this count.
        /// </summary>
        private int _fieldCount = 30;
        /// <summary>
        /// Off by default, so setters pad values to full width unless AutoTrimFields is turned on.
        /// </summary>
        private bool _autoTrimFields = false;
        private bool _disposed = false;



        #region " Latest Record Buffer "



        /// <summary>
        /// Starts as an empty string, not spaces, so the getter returns "" until the first set.
        /// tRecBuffer still pads it to 8 spaces.
        /// </summary>
        private string _startTime = String.Empty;
        /// <summary>
        /// StartTime (Max Length=8) - Time to Start Polling
        /// Min: 00:00:00 Max: 23:59:59
        /// </summary>
        public string StartTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                // Longer input is cut, never trimmed, even with auto-trim on: "12:30:45 PM" is
                // stored as "12:30:45". A null value throws here because Length is read first.
                if (value.Length > 8)
                {
                    _startTime = value.Substring(0, 8);
                }
                else
                {
                    // Input of 8 chars or fewer: "8:00" is stored as "8:00    " with auto-trim
                    // off, or as "8:00" with it on.
                    _startTime = GetAutoTrimmedField(value, 8);
                }
            }
        }


        private string _endTime = String.Empty;
        /// <summary>
        /// EndTime (Max Length=8) - Time to Stop Polling
        /// Min: 00:00:00 Max: 23:59:59
        /// </summary>
        public string EndTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                // Same cut-or-pad rule as StartTime. Nothing checks that the value is a valid time
                // or that it falls after StartTime.
                if (value.Length > 8)
                {
                    _endTime = value.Substring(0, 8);
                }
                else
                {
                    _endTime = GetAutoTrimmedField(value, 8);
                }
            }
        }


        private string _pollingInterval = String.Empty;
        /// <summary>
        /// PollingInterval (Max Length=2) - Minutes Between Polling
        /// Min: 00 Max: 99
        /// </summary>
        public string PollingInterval
        {
            get
            {
                return _pollingInterval;
            }
            set
            {
                // With width 2, "120" keeps "12". A single digit "5" becomes "5 ", left-aligned
                // and space-padded, not "05".
                if (value.Length > 2)
                {
                    _pollingInterval = value.Substring(0, 2);
                }
                else
                {
                    _pollingInterval = GetAutoTrimmedField(value, 2);
                }
            }
        }


        private string _displayActivityMessagesYN = String.Empty;
        /// <summary>
        /// DisplayActivityMessagesYN (Max Length=1) - Display Activity Messages To Screen (Y/N)
        /// </summary>
        public string DisplayActivityMessagesYN
        {
            get
            {
                return _displayActivityMessagesYN;
            }
            set
            {
                // Only the first character is kept, so "Yes" stores "Y" and "No" stores "N". An
                // empty string becomes one space unless auto-trim is on.
                if (value.Length > 1)
                {
                    _displayActivityMessagesYN = value.Substring(0, 1);
                }
                else
                {
                    _displayActivityMessagesYN = GetAutoTrimmedField(value, 1);
                }
            }
        }


        private string _saveToLogFileYN = String.Empty;
        /// <summary>
        /// SaveToLogFileYN (Max Length=1) - Save Activity Messages To Log File (Y/N)
        /// </summary>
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
                    _saveToLogFileYN = GetAutoTrimmedField(value, 1);
                }
            }
        }


        private string _historicalIncidentActivatedYN = String.Empty;
        /// <summary>
        /// HistoricalIncidentActivatedYN (Max Length=1) - Historical Incidents Activated (Y/N)
        ///  Target: Server Only
        /// </summary>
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
                    _historicalIncidentActivatedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }


        private string _incidentFromDate = String.Empty;
        /// <summary>
        /// IncidentFromDate (Max Length=8) - Incidents From Date (YYYYMMDD)
        /// </summary>
        public string IncidentFromDate
        {
            get
            {
                return _incidentFromDate;
            }
            set
            {
                // A 10-character value keeps its first 8 characters. No date format is checked, so
                // any 8 characters are accepted.
                if (value.Length > 8)
                {
                    _incidentFromDate = value.Substring(0, 8);
                }
                else
                {
                    _incidentFromDate = GetAutoTrimmedField(value, 8);
                }
            }
        }


        private string _incidentTimeSpan = String.Empty;
        /// <summary>
        /// IncidentTimeSpan (Max Length=5) - Incident Time Span (Days, Hrs:Min Format)
        ///  Target: Server
        /// </summary>
        public string IncidentTimeSpan
        {
            get
            {
                return _incidentTimeSpan;
            }
            set
            {
                // Whitespace counts toward the limit: " 12:00" is 6 chars and is cut to " 12:0"
                // before any trim could apply.
                if (value.Length > 5)
                {
                    _incidentTimeSpan = value.Substring(0, 5);
                }
                else
                {
                    _incidentTimeSpan = GetAutoTrimmedField(value, 5);
                }
            }
        }


        private string _historicalArrestActivatedYN = String.Empty;
        /// <summary>
        /// HistoricalArrestActivatedYN (Max Length=1) - Historical Arrest Activated (Y/N)
        /// </summary>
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
                    _historicalArrestActivatedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }


        private string _arrestFromDate = String.Empty;
        /// <summary>
        /// ArrestFromDate (Max Length=8) - From Date (YYYYMMDD)
        /// </summary>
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
                    _arrestFromDate = GetAutoTrimmedField(value, 8);
                }
            }
        }


        private string _arrestTimeSpan = String.Empty;
        /// <summary>
        /// ArrestTimeSpan (Max Length=5) - Arrest Time Span (Days, Hrs:Min Format)
        /// </summary>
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
                    _arrestTimeSpan = GetAutoTrimmedField(value, 5);
                }
            }
        }


        private string _historicalWarrantActivatedYN = String.Empty;
        /// <summary>
        /// HistoricalWarrantActivatedYN (Max Length=1) - Historical Warrants Activated (Y/N)
        ///  Target: Server Only
        /// </summary>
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
                    _historicalWarrantActivatedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }


        private string _warrantFromDate = String.Empty;
        /// <summary>
        /// WarrantFromDate (Max Length=8) - Warrants From Date (YYYYMMDD)
        /// </summary>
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
                    _warrantFromDate = GetAutoTrimmedField(value, 8);
                }
            }
        }


        private string _warrantTimeSpan = String.Empty;
        /// <summary>
        /// WarrantTimeSpan (Max Length=5) - Warrant Time Span (Days, Hrs:Min Format)
        ///  Target: Server
        /// </summary>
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
                    _warrantTimeSpan = GetAutoTrimmedField(value, 5);
                }
            }
        }


        private string _historicalCitationActivatedYN = String.Empty;
        /// <summary>
        /// HistoricalCitationActivatedYN (Max Length=1) - Historical Citations Activated (Y/N)
        /// </summary>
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
                    _historicalCitationActivatedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }


        private string _citationFromDate = String.Empty;
        /// <summary>
        /// CitationFromDate (Max Length=8) - From Date (YYYYMMDD)
        /// </summary>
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
                    _citationFromDate = GetAutoTrimmedField(value, 8);
                }
            }
        }


        private string _citationTimeSpan = String.Empty;
        /// <summary>
        /// CitationTimeSpan (Max Length=5) - Citation Time Span (Days, Hrs:Min Format)
        /// </summary>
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
                    _citationTimeSpan = GetAutoTrimmedField(value, 5);
                }
            }
        }


        private string _historicalFieldInterviewActivatedYN = String.Empty;
        /// <summary>
        /// HistoricalFieldInterviewActivatedYN (Max Length=1) - Historical Field Interviews Activated (Y/N)
        /// </summary>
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
                    _historicalFieldInterviewActivatedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }


        private string _fieldInterviewFromDate = String.Empty;
        /// <summary>
        /// FieldInterviewFromDate (Max Length=8) - From Date (YYYYMMDD)
        /// </summary>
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
                    _fieldInterviewFromDate = GetAutoTrimmedField(value, 8);
                }
            }
        }


        private string _fieldInterviewTimeSpan = String.Empty;
        /// <summary>
        /// FieldInterviewTimeSpan (Max Length=5) - Field Interview Time Span (Days, Hrs:Min Format)
        /// </summary>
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
                    _fieldInterviewTimeSpan = GetAutoTrimmedField(value, 5);
                }
            }
        }


        private string _historicalEndDate = String.Empty;
        /// <summary>
        /// HistoricalEndDate (Max Length=8) - Stop Historicals On Date (YYYYMMDD)
        /// </summary>
        public string HistoricalEndDate
        {
            get
            {
                return _historicalEndDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _historicalEndDate = value.Substring(0, 8);
                }
                else
                {
                    _historicalEndDate = GetAutoTrimmedField(value, 8);
                }
            }
        }


        private string _requireApprovalYN = String.Empty;
        /// <summary>
        /// RequireApprovalYN (Max Length=1) - Only Export Approved Records
        /// </summary>
        public string RequireApprovalYN
        {
            get
            {
                return _requireApprovalYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _requireApprovalYN = value.Substring(0, 1);
                }
                else
                {
                    _requireApprovalYN = GetAutoTrimmedField(value, 1);
                }
            }
        }


        private string _excludeDrugsYN = String.Empty;
        /// <summary>
        /// ExcludeDrugsYN (Max Length=1) - Exclude Drug Records
        /// </summary>
        public string ExcludeDrugsYN
        {
            get
            {
                return _excludeDrugsYN;
            }
            set
            {
                // Any character is accepted. Nothing here limits these one-character flags to Y or
                // N.
                if (value.Length > 1)
                {
                    _excludeDrugsYN = value.Substring(0, 1);
                }
                else
                {
                    _excludeDrugsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }


        private string _excludeJuvenilesYN = String.Empty;
        /// <summary>
        /// ExcludeJuvenilesYN (Max Length=1) - Exclude Juvenile Records
        /// </summary>
        public string ExcludeJuvenilesYN
        {
            get
            {
                return _excludeJuvenilesYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _excludeJuvenilesYN = value.Substring(0, 1);
                }
                else
                {
                    _excludeJuvenilesYN = GetAutoTrimmedField(value, 1);
                }
            }
        }


        private string _excludeSexCrimesYN = String.Empty;
        /// <summary>
        /// ExcludeSexCrimesYN (Max Length=1) - Exclude Sex Crimes Records
        /// </summary>
        public string ExcludeSexCrimesYN
        {
            get
            {
                return _excludeSexCrimesYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _excludeSexCrimesYN = value.Substring(0, 1);
                }
                else
                {
                    _excludeSexCrimesYN = GetAutoTrimmedField(value, 1);
                }
            }
        }


        private string _historicalDispatchActivatedYN = String.Empty;
        /// <summary>
        /// HistoricalDispatchActivatedYN (Max Length=1) - Historical Dispatches Activated (Y/N)
        /// </summary>
        public string HistoricalDispatchActivatedYN
        {
            get
            {
                return _historicalDispatchActivatedYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _historicalDispatchActivatedYN = value.Substring(0, 1);
                }
                else
                {
                    _historicalDispatchActivatedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }


        private string _dispatchFromDate = String.Empty;
        /// <summary>
        /// DispatchFromDate (Max Length=8) - Dispatches From Date (YYYYMMDD)
        /// </summary>
        public string DispatchFromDate
        {
            get
            {
                return _dispatchFromDate;
            }
            set
            {
                // Occupies offsets 103–110 of the record, directly before DispatchTimeSpan at 111.
                if (value.Length > 8)
                {
                    _dispatchFromDate = value.Substring(0, 8);
                }
                else
                {
                    _dispatchFromDate = GetAutoTrimmedField(value, 8);
                }
            }
        }


        private string _dispatchTimeSpan = String.Empty;
        /// <summary>
        /// DispatchTimeSpan (Max Length=5) - Dispatch Time Span (Days, Hrs:Min Format)
        /// </summary>
        public string DispatchTimeSpan
        {
            get
            {
                return _dispatchTimeSpan;
            }
            set
            {
                if (value.Length > 5)
                {
                    _dispatchTimeSpan = value.Substring(0, 5);
                }
                else
                {
                    _dispatchTimeSpan = GetAutoTrimmedField(value, 5);
                }
            }
        }


        /// <summary>
        /// Named without the YN suffix the other flags carry, but handled the same way, as a
        /// one-character field at offset 116.
        /// </summary>
        private string _exportAttachments = String.Empty;
        /// <summary>
        /// ExportAttachments (Max Length=1) - Export Attachments (Y/N)
        /// </summary>
        public string ExportAttachments
        {
            get
            {
                return _exportAttachments;
            }
            set
            {
                if (value.Length > 1)
                {
                    _exportAttachments = value.Substring(0, 1);
                }
                else
                {
                    _exportAttachments = GetAutoTrimmedField(value, 1);
                }
            }
        }


        private string _exportImages = String.Empty;
        /// <summary>
        /// ExportImages (Max Length=1) - Export Images (Y/N)
        /// </summary>
        public string ExportImages
        {
            get
            {
                return _exportImages;
            }
            set
            {
                // Last field, at offset 117, which is the final character of the 118-character
                // record.
                if (value.Length > 1)
                {
                    _exportImages = value.Substring(0, 1);
                }
                else
                {
                    _exportImages = GetAutoTrimmedField(value, 1);
                }
            }
        }



        #endregion



        #region " Constructor / Destructor "



        /// <summary>
        /// All fields start as empty strings. Nothing is padded until a setter or tRecBuffer runs.
        /// </summary>
        public InformIQHistoricalInterfaceString()
        {
        }



        // IDisposable Pattern
        public void Dispose()
        {
            // Dispose(true) only sets the disposed flag. The properties and record methods keep
            // working afterwards.
            Dispose(true);
            // Part of the standard IDisposable pattern: tells the runtime no finalizer run is
            // needed for this instance.
            GC.SuppressFinalize(this);
        }


        private void Dispose(bool disposing)
        {
            // The guard makes a second Dispose call do nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }



        #endregion



        #region " ImsData Objects "

        /// <summary>
        /// Maps a 0-based field index to its property name. Indexes 0–29 fix the field order of
        /// tRecBuffer, and any other number returns an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return "StartTime";
                case 1:
                    return "EndTime";
                case 2:
                    return "PollingInterval";
                case 3:
                    return "DisplayActivityMessagesYN";
                case 4:
                    return "SaveToLogFileYN";
                case 5:
                    return "HistoricalIncidentActivatedYN";
                case 6:
                    return "IncidentFromDate";
                case 7:
                    return "IncidentTimeSpan";
                case 8:
                    return "HistoricalArrestActivatedYN";
                case 9:
                    return "ArrestFromDate";
                case 10:
                    return "ArrestTimeSpan";
                case 11:
                    return "HistoricalWarrantActivatedYN";
                case 12:
                    return "WarrantFromDate";
                case 13:
                    return "WarrantTimeSpan";
                case 14:
                    return "HistoricalCitationActivatedYN";
                case 15:
                    return "CitationFromDate";
                case 16:
                    return "CitationTimeSpan";
                case 17:
                    return "HistoricalFieldInterviewActivatedYN";
                case 18:
                    return "FieldInterviewFromDate";
                case 19:
                    return "FieldInterviewTimeSpan";
                case 20:
                    return "HistoricalEndDate";
                case 21:
                    return "RequireApprovalYN";
                case 22:
                    return "ExcludeDrugsYN";
                case 23:
                    return "ExcludeJuvenilesYN";
                case 24:
                    return "ExcludeSexCrimesYN";
                case 25:
                    return "HistoricalDispatchActivatedYN";
                case 26:
                    return "DispatchFromDate";
                case 27:
                    return "DispatchTimeSpan";
                case 28:
                    return "ExportAttachments";
                case 29:
                    return "ExportImages";
                default:
                    return string.Empty;
                }
        }

        /// <summary>
        /// Inverse of tFieldName. Matching is exact and case-sensitive, so "starttime" returns -1.
        /// A null or unknown name also falls to default and returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName) {
                case "StartTime":
                    return 0;
                case "EndTime":
                    return 1;
                case "PollingInterval":
                    return 2;
                case "DisplayActivityMessagesYN":
                    return 3;
                case "SaveToLogFileYN":
                    return 4;
                case "HistoricalIncidentActivatedYN":
                    return 5;
                case "IncidentFromDate":
                    return 6;
                case "IncidentTimeSpan":
                    return 7;
                case "HistoricalArrestActivatedYN":
                    return 8;
                case "ArrestFromDate":
                    return 9;
                case "ArrestTimeSpan":
                    return 10;
                case "HistoricalWarrantActivatedYN":
                    return 11;
                case "WarrantFromDate":
                    return 12;
                case "WarrantTimeSpan":
                    return 13;
                case "HistoricalCitationActivatedYN":
                    return 14;
                case "CitationFromDate":
                    return 15;
                case "CitationTimeSpan":
                    return 16;
                case "HistoricalFieldInterviewActivatedYN":
                    return 17;
                case "FieldInterviewFromDate":
                    return 18;
                case "FieldInterviewTimeSpan":
                    return 19;
                case "HistoricalEndDate":
                    return 20;
                case "RequireApprovalYN":
                    return 21;
                case "ExcludeDrugsYN":
                    return 22;
                case "ExcludeJuvenilesYN":
                    return 23;
                case "ExcludeSexCrimesYN":
                    return 24;
                case "HistoricalDispatchActivatedYN":
                    return 25;
                case "DispatchFromDate":
                    return 26;
                case "DispatchTimeSpan":
                    return 27;
                case "ExportAttachments":
                    return 28;
                case "ExportImages":
                    return 29;
                default:
                    return -1;
                }
        }

        /// <summary>
        /// 0-based offset of each field in the record. Each entry is the previous start plus the
        /// previous width; for example, field 7 starts at 21 + 8 = 29. An unknown index returns 0,
        /// the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 8;
                case 2:
                    return 16;
                case 3:
                    return 18;
                case 4:
                    return 19;
                case 5:
                    return 20;
                case 6:
                    return 21;
                case 7:
                    return 29;
                case 8:
                    return 34;
                case 9:
                    return 35;
                case 10:
                    return 43;
                case 11:
                    return 48;
                case 12:
                    return 49;
                case 13:
                    return 57;
                case 14:
                    return 62;
                case 15:
                    return 63;
                case 16:
                    return 71;
                case 17:
                    return 76;
                case 18:
                    return 77;
                case 19:
                    return 85;
                case 20:
                    return 90;
                case 21:
                    return 98;
                case 22:
                    return 99;
                case 23:
                    return 100;
                case 24:
                    return 101;
                case 25:
                    return 102;
                case 26:
                    return 103;
                case 27:
                    return 111;
                case 28:
                    return 116;
                case 29:
                    return 117;
                default:
                    return 0;
                }
        }

        /// <summary>
        /// Widths match the cut limits in the property setters and add up to 118, the value of
        /// tFixedRecLen. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 8;
                case 1:
                    return 8;
                case 2:
                    return 2;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 8;
                case 7:
                    return 5;
                case 8:
                    return 1;
                case 9:
                    return 8;
                case 10:
                    return 5;
                case 11:
                    return 1;
                case 12:
                    return 8;
                case 13:
                    return 5;
                case 14:
                    return 1;
                case 15:
                    return 8;
                case 16:
                    return 5;
                case 17:
                    return 1;
                case 18:
                    return 8;
                case 19:
                    return 5;
                case 20:
                    return 8;
                case 21:
                    return 1;
                case 22:
                    return 1;
                case 23:
                    return 1;
                case 24:
                    return 1;
                case 25:
                    return 1;
                case 26:
                    return 8;
                case 27:
                    return 5;
                case 28:
                    return 1;
                case 29:
                    return 1;
                default:
                    return 0;
                }
        }

        /// <summary>
        /// Reads through the properties, so values come back as stored: full width with auto-trim
        /// off, possibly shorter or empty with it on.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return StartTime;
                case 1:
                    return EndTime;
                case 2:
                    return PollingInterval;
                case 3:
                    return DisplayActivityMessagesYN;
                case 4:
                    return SaveToLogFileYN;
                case 5:
                    return HistoricalIncidentActivatedYN;
                case 6:
                    return IncidentFromDate;
                case 7:
                    return IncidentTimeSpan;
                case 8:
                    return HistoricalArrestActivatedYN;
                case 9:
                    return ArrestFromDate;
                case 10:
                    return ArrestTimeSpan;
                case 11:
                    return HistoricalWarrantActivatedYN;
                case 12:
                    return WarrantFromDate;
                case 13:
                    return WarrantTimeSpan;
                case 14:
                    return HistoricalCitationActivatedYN;
                case 15:
                    return CitationFromDate;
                case 16:
                    return CitationTimeSpan;
                case 17:
                    return HistoricalFieldInterviewActivatedYN;
                case 18:
                    return FieldInterviewFromDate;
                case 19:
                    return FieldInterviewTimeSpan;
                case 20:
                    return HistoricalEndDate;
                case 21:
                    return RequireApprovalYN;
                case 22:
                    return ExcludeDrugsYN;
                case 23:
                    return ExcludeJuvenilesYN;
                case 24:
                    return ExcludeSexCrimesYN;
                case 25:
                    return HistoricalDispatchActivatedYN;
                case 26:
                    return DispatchFromDate;
                case 27:
                    return DispatchTimeSpan;
                case 28:
                    return ExportAttachments;
                case 29:
                    return ExportImages;
                default:
                    return string.Empty;
                }
        }

        /// <summary>
        /// Writes through the property setters, so cutting and padding apply. An index outside 0–29
        /// is ignored with no error, and a null value throws inside the chosen setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber) {
                case 0:
                    StartTime = fieldValue;
                    break;
                case 1:
                    EndTime = fieldValue;
                    break;
                case 2:
                    PollingInterval = fieldValue;
                    break;
                case 3:
                    DisplayActivityMessagesYN = fieldValue;
                    break;
                case 4:
                    SaveToLogFileYN = fieldValue;
                    break;
                case 5:
                    HistoricalIncidentActivatedYN = fieldValue;
                    break;
                case 6:
                    IncidentFromDate = fieldValue;
                    break;
                case 7:
                    IncidentTimeSpan = fieldValue;
                    break;
                case 8:
                    HistoricalArrestActivatedYN = fieldValue;
                    break;
                case 9:
                    ArrestFromDate = fieldValue;
                    break;
                case 10:
                    ArrestTimeSpan = fieldValue;
                    break;
                case 11:
                    HistoricalWarrantActivatedYN = fieldValue;
                    break;
                case 12:
                    WarrantFromDate = fieldValue;
                    break;
                case 13:
                    WarrantTimeSpan = fieldValue;
                    break;
                case 14:
                    HistoricalCitationActivatedYN = fieldValue;
                    break;
                case 15:
                    CitationFromDate = fieldValue;
                    break;
                case 16:
                    CitationTimeSpan = fieldValue;
                    break;
                case 17:
                    HistoricalFieldInterviewActivatedYN = fieldValue;
                    break;
                case 18:
                    FieldInterviewFromDate = fieldValue;
                    break;
                case 19:
                    FieldInterviewTimeSpan = fieldValue;
                    break;
                case 20:
                    HistoricalEndDate = fieldValue;
                    break;
                case 21:
                    RequireApprovalYN = fieldValue;
                    break;
                case 22:
                    ExcludeDrugsYN = fieldValue;
                    break;
                case 23:
                    ExcludeJuvenilesYN = fieldValue;
                    break;
                case 24:
                    ExcludeSexCrimesYN = fieldValue;
                    break;
                case 25:
                    HistoricalDispatchActivatedYN = fieldValue;
                    break;
                case 26:
                    DispatchFromDate = fieldValue;
                    break;
                case 27:
                    DispatchTimeSpan = fieldValue;
                    break;
                case 28:
                    ExportAttachments = fieldValue;
                    break;
                case 29:
                    ExportImages = fieldValue;
                    break;
                }
        }


        /// <summary>
        /// Sets every field to empty through its setter. This leaves full-width spaces (8 for
        /// StartTime) with auto-trim off, or empty strings with it on.
        /// </summary>
        public void tClearRec()
        {

            // Bounded by tFieldCount, so adding a field needs _fieldCount raised along with the
            // five switches.
            for (short counter = 0; counter <= tFieldCount - 1; counter++) {
                tSetFieldValue(counter, string.Empty);
            }

        }

        /// <summary>
        /// Copies another instance by reading its tRecBuffer through reflection and parsing it into
        /// this one. Values therefore pass through this instance's setters under its own
        /// AutoTrimFields setting.
        /// </summary>
        public void tClone(object sourceRecObj)
        {

            try {
                if (sourceRecObj != null) {
                    // Compares only the simple type name, not namespace or assembly. A different
                    // type with the same name reaches the reflection call, and any exception there
                    // lands in the catch below.
                    if (sourceRecObj.GetType().Name == GetType().Name) {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        // A source of another type clears the record: parsing an empty buffer
                        // gives every one of the 30 fields an empty value, which the setters then
                        // pad.
                        tRecBuffer = string.Empty;
                    }
                } else {
                    tRecBuffer = string.Empty;
                }
            } catch {
                // Any exception while reading the source also leaves this instance blanked rather
                // than half-copied.
                tRecBuffer = string.Empty;
            }

        }

        /// <summary>
        /// Returned as int, while the field indexes elsewhere are short; the loops compare the two
        /// directly.
        /// </summary>
        public int tFieldCount {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Minimum length passed to GetRecord by the tRecBuffer getter.
        /// </summary>
        public short tFixedRecLen {
            get { return _fixedRecordLength; }
        }


        /// <summary>
        /// Serializes all fields into one string on get and parses one back into the fields on set.
        /// A set followed by a get round-trips the first 118 characters.
        /// </summary>
        public string tRecBuffer {
            get {
                // Resets the shared build buffer. Without this reset, each read would append to
                // the previous record.
                PrepAddToRecord();
                for (short counter = 0; counter <= tFieldCount - 1; counter++) {
                    // No field in this class is named "VarPortion", so every field takes this
                    // branch and is padded to its width. The other branch would append a value
                    // unpadded.
                    if (tFieldName(counter) != "VarPortion") {
                        // Padding here keeps later fields at their offsets when auto-trim stored a
                        // short value: PollingInterval "5" is written as "5 ". Passing -1 tells
                        // AddToRecord not to pad again.
                        AddToRecord(tGetFieldValue(counter).PadRight(tFieldLength(counter)), -1);
                    } else if (tFieldName(counter) == "VarPortion") {
                        AddToRecord(tGetFieldValue(counter), -1);
                    }
                }
                // Pads the result to at least 118 chars. Since every field is already at full
                // width, the result is exactly 118.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Places the read cursor at position 1 (1-based) of the incoming string. A null
                // string is not rejected here; the first GetField call catches the failure and
                // returns empty.
                PrepGetField(value);
                for (short counter = 0; counter <= tFieldCount - 1; counter++) {
                    if (tFieldName(counter) != "VarPortion") {
                        // Each field takes the next tFieldLength characters in index order. Once
                        // the string runs out, this field and all later ones get empty values: a
                        // 20-char string fills fields 0–4 only, and fields 5–29 are blanked.
                        tSetFieldValue(counter, GetField(tFieldLength(counter)));
                    } else if (tFieldName(counter) == "VarPortion") {
                        // Would take the whole remaining string; no field here reaches this
                        // branch.
                        tSetFieldValue(counter, GetField(-1));
                    }
                }
            }
        }


        /// <summary>
        /// Changing the flag reformats every stored value immediately, not just later assignments.
        /// </summary>
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set {
                _autoTrimFields = value;
                // Round-trips the record so each value passes through its setter under the new
                // setting. Turning trim on changes "8:00    " to "8:00", and turning it off pads
                // it back. Trim also drops leading spaces, so " 5" becomes "5".
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        #endregion



        #region " IMS Data "



        /// <summary>
        /// Called only for values already within the width. With auto-trim on, it trims both ends
        /// and may return a shorter or empty string; otherwise it pads right to the exact width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields) {
                return fieldValue.Trim();
            }

            return fieldValue.PadRight(fieldLength);
        }



        /// <summary>
        /// Scratch buffer for the tRecBuffer getter, carried across PrepAddToRecord, AddToRecord
        /// and GetRecord.
        /// </summary>
        private string _recordToBuild;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive length pads the piece first. Zero or a negative length appends it unchanged,
        /// which is how tRecBuffer calls it.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0) {
                // PadRight never shortens, so a piece longer than fieldLength would still widen
                // the record.
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            } else {
                _recordToBuild = _recordToBuild + field;
            }
        }



        /// <summary>
        /// Incoming record being sliced by GetField for the tRecBuffer setter.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based cursor into _recordToSplit. A value of -1 marks the string as used up, after
        /// which every GetField call returns an empty string.
        /// </summary>
        private short _nextStartField;
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. A non-positive length
        /// returns the rest of the string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;

            try {
                // A cursor of -1 skips all slicing, so returnValue stays empty.
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // Substring throws if fewer than fieldLength characters remain or if the
                        // record is null. The catch turns that into an empty value and ends the
                        // read.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Passing the end means the last character was consumed: with 118 chars,
                        // the cursor reaches 119 after field 29 and is marked done.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        // Takes everything from the cursor to the end of the string, then marks
                        // the read finished.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch {
                // After a failed slice, this and all later fields come back empty rather than
                // reading from a misaligned offset.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnValue;
        }



        /// <summary>
        /// Pads the built record up to smallestLength but never cuts a longer one. A non-positive
        /// minimum returns the record as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;

            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    // A 100-char build with minimum 118 gains 18 trailing spaces. The Substring
                    // then returns exactly 118 characters.
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    returnValue = _recordToBuild;
                }
            } else {
                returnValue = _recordToBuild;
            }

            return returnValue;
        }

        #endregion
    }
}
