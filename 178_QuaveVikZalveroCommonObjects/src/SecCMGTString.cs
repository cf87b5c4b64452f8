/*
 * Holds one fixed-width 300-character record of 29 text fields and converts between the field
 * values and the flat string. The first 28 fields are single characters and a 272-character filler
 * follows them. Each property setter cuts or pads its value to the field's width, so every field
 * stays inside its slot. Reading tRecBuffer walks the fields in index order through tGetFieldValue
 * and tFieldLength and appends each padded value to _recordToBuild. Writing it does the reverse:
 * it moves a 1-based cursor over _recordToSplit and hands each slice to tSetFieldValue, which runs
 * it back through the setters. AutoTrimFields decides whether stored values keep their padding or
 * are trimmed, and changing it reparses the current record.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field order and widths are set by the parallel switches in tFieldName, tFieldByName,
    /// tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue. Adding or moving a
    /// field means changing every one of them plus _fieldCount, and the widths must still add up to
    /// _fixedRecordLength (28 × 1 + 272 = 300).
    /// </summary>
    [Serializable]
    public class SecCMGTString : IDisposable, IZalveroCommonObject
    {
        #region "Constructor/Destructor"

        /// <summary>
        /// Every field starts as an empty string rather than padded spaces, so a fresh instance
        /// stores different values from one that has been cleared or parsed with AutoTrimFields
        /// off. The record still comes out as 300 characters because the tRecBuffer getter pads
        /// each field on output.
        /// </summary>
        public SecCMGTString()
        {
        }

        /// <summary>
        /// Holds no unmanaged resources; disposing only sets the _disposed flag. No other member
        /// checks that flag, so a disposed instance can still be read and written.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The flag makes a second call do nothing further.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion


        #region "Private Variable Declaration"

        #region "Record Structure Specifics"

        private bool _disposed;
        /// <summary>
        /// Only affects values no longer than their field width. When true, those values are stored
        /// trimmed; when false, they are stored padded to the width. See GetAutoTrimmedField.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The record being parsed by GetField. PrepGetField sets it, and it is kept until the next
        /// parse.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character to read from _recordToSplit. It becomes -1 once
        /// the record is used up or a read fails, and after that every GetField returns an empty
        /// string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the record being built. PrepAddToRecord must reset it before each build
        /// because AddToRecord only appends.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Total record width, equal to the sum of tFieldLength for fields 0 to 28 (28
        /// one-character fields plus 272).
        /// </summary>
        private readonly short _fixedRecordLength = 300;
        /// <summary>
        /// Number of fields, indexed 0 to 28 in every switch below; the loops run to tFieldCount -
        /// 1.
        /// </summary>
        private readonly int _fieldCount = 29;

        #endregion


        #region "Business Object Fields"

        /// <summary>
        /// The 28 one-character fields occupy record offsets 0 to 27 in declaration order.
        /// </summary>
        private string _submitCasesToID = string.Empty;
        private string _submitCasesToDIV = string.Empty;
        private string _viewOthersInvolved = string.Empty;
        private string _submitToDetectives = string.Empty;
        private string _supervisorReport = string.Empty;
        private string _viewDivisions = string.Empty;
        private string _addCaseLogEntry = string.Empty;
        private string _addScheduleEntry = string.Empty;
        private string _allowDoneStatus = string.Empty;
        private string _editScheduleEntry = string.Empty;
        private string _editCaseLogEntry = string.Empty;
        private string _delScheduleEntry = string.Empty;
        private string _delCaseLogEntry = string.Empty;
        private string _printCaseMgmt = string.Empty;
        private string _viewOtherIDInbox = string.Empty;
        private string _filterByDateRange = string.Empty;
        private string _filterByCaseNumber = string.Empty;
        private string _filterByActionRequested = string.Empty;
        private string _filterByScheduleStatus = string.Empty;
        private string _editCase = string.Empty;
        private string _viewCase = string.Empty;
        private string _approveCase = string.Empty;
        private string _errorCheckCase = string.Empty;
        private string _closeCase = string.Empty;
        private string _viewCaseLogEvents = string.Empty;
        private string _printInboxTasks = string.Empty;
        private string _setDueDate = string.Empty;
        private string _changeDueDate = string.Empty;
        /// <summary>
        /// Fills the rest of the record, offsets 28 to 299.
        /// </summary>
        private string _filler = string.Empty;

        #endregion


        #endregion


        #region "Business Object Properties"

        public string SubmitCasesToID
        {
            get { return _submitCasesToID; }
            // Longer values keep only their first character and are never trimmed, even with
            // AutoTrimFields on, so " Y" is stored as " ". Values of length 0 or 1 go through
            // GetAutoTrimmedField: "" becomes " " with trimming off, and " " becomes "" with it
            // on. A null value throws at value.Length.
            set { _submitCasesToID = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string SubmitCasesToDIV
        {
            get { return _submitCasesToDIV; }
            // Same rule as SubmitCasesToID: the value is cut to one character when longer,
            // otherwise padded or trimmed according to AutoTrimFields.
            set { _submitCasesToDIV = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string ViewOthersInvolved
        {
            get { return _viewOthersInvolved; }
            set { _viewOthersInvolved = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string SubmitToDetectives
        {
            get { return _submitToDetectives; }
            set { _submitToDetectives = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string SupervisorReport
        {
            get { return _supervisorReport; }
            set { _supervisorReport = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string ViewDivisions
        {
            get { return _viewDivisions; }
            set { _viewDivisions = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string AddCaseLogEntry
        {
            get { return _addCaseLogEntry; }
            set { _addCaseLogEntry = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string AddScheduleEntry
        {
            get { return _addScheduleEntry; }
            set { _addScheduleEntry = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string AllowDoneStatus
        {
            get { return _allowDoneStatus; }
            set { _allowDoneStatus = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string EditScheduleEntry
        {
            get { return _editScheduleEntry; }
            set { _editScheduleEntry = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string EditCaseLogEntry
        {
            get { return _editCaseLogEntry; }
            set { _editCaseLogEntry = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string DelScheduleEntry
        {
            get { return _delScheduleEntry; }
            set { _delScheduleEntry = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string DelCaseLogEntry
        {
            get { return _delCaseLogEntry; }
            set { _delCaseLogEntry = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string PrintCaseMgmt
        {
            get { return _printCaseMgmt; }
            set { _printCaseMgmt = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string ViewOtherIDInbox
        {
            get { return _viewOtherIDInbox; }
            set { _viewOtherIDInbox = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string FilterByDateRange
        {
            get { return _filterByDateRange; }
            set { _filterByDateRange = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string FilterByCaseNumber
        {
            get { return _filterByCaseNumber; }
            set { _filterByCaseNumber = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string FilterByActionRequested
        {
            get { return _filterByActionRequested; }
            set { _filterByActionRequested = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string FilterByScheduleStatus
        {
            get { return _filterByScheduleStatus; }
            set { _filterByScheduleStatus = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string EditCase
        {
            get { return _editCase; }
            set { _editCase = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string ViewCase
        {
            get { return _viewCase; }
            set { _viewCase = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string ApproveCase
        {
            get { return _approveCase; }
            set { _approveCase = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string ErrorCheckCase
        {
            get { return _errorCheckCase; }
            set { _errorCheckCase = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string CloseCase
        {
            get { return _closeCase; }
            set { _closeCase = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string ViewCaseLogEvents
        {
            get { return _viewCaseLogEvents; }
            set { _viewCaseLogEvents = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string PrintInboxTasks
        {
            get { return _printInboxTasks; }
            set { _printInboxTasks = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string SetDueDate
        {
            get { return _setDueDate; }
            set { _setDueDate = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string ChangeDueDate
        {
            get { return _changeDueDate; }
            set { _changeDueDate = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string Filler
        {
            get { return _filler; }
            // Same cutting rule at width 272. With AutoTrimFields on, a filler of 272 spaces is
            // stored as "", and the tRecBuffer getter pads it back to 272 characters when it
            // builds the record.
            set { _filler = value.Length > 272 ? value.Substring(0, 272) : GetAutoTrimmedField(value, 272); }
        }

        #endregion


        #region "Generic Record Methods"

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Assigning the buffer to itself builds the record from the current values and
                // then reparses it, so every field goes back through its setter under the new
                // mode. For example, switching trimming on turns a 272-space Filler into "", and
                // switching it off turns each "" flag into " ". The flag must be assigned first or
                // the reparse would use the old mode.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount => _fieldCount;

        public short tFixedRecLen => _fixedRecordLength;

        /// <summary>
        /// Reading builds a string from the fields; writing parses a string into them. Both walk
        /// the fields in index order, so each position comes from the running sum of widths, not
        /// from tFieldStartPosition.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the accumulator so each read starts a new record instead of appending to
                // the last one.
                PrepAddToRecord();
                for (short index = 0; index <= tFieldCount - 1; index++)
                {
                    if (tFieldName(index) != "VarPortion")
                    {
                        // Each value is padded to its width here, and AddToRecord gets -1, meaning
                        // append without further padding. Because the setters cap values at the
                        // width, each field adds exactly its width.
                        AddToRecord(tGetFieldValue(index).PadRight(tFieldLength(index)), -1);
                    }
                    else if (tFieldName(index) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(index), -1);
                    }
                }

                // GetRecord pads a shorter build out to 300 characters.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1 and stores the string to slice.
                PrepGetField(value);
                for (short index = 0; index <= tFieldCount - 1; index++)
                {
                    if (tFieldName(index) != "VarPortion")
                    {
                        // Each slice goes through tSetFieldValue and so through the property
                        // setter, which applies AutoTrimFields. In a 300-character record, fields
                        // 0 to 27 read one character each at offsets 0 to 27, then Filler reads
                        // 272 characters from offset 28. In a 150-character record fields 0 to 27
                        // still read, but the Filler slice fails and Filler is set from "". With
                        // an empty or null record, every field is set from "".
                        tSetFieldValue(index, GetField(tFieldLength(index)));
                    }
                    else if (tFieldName(index) == "VarPortion")
                    {
                        tSetFieldValue(index, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Maps a field index to its property name; an index outside 0 to 28 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "SubmitCasesToID";
                case 1:
                    return "SubmitCasesToDIV";
                case 2:
                    return "ViewOthersInvolved";
                case 3:
                    return "SubmitToDetectives";
                case 4:
                    return "SupervisorReport";
                case 5:
                    return "ViewDivisions";
                case 6:
                    return "AddCaseLogEntry";
                case 7:
                    return "AddScheduleEntry";
                case 8:
                    return "AllowDoneStatus";
                case 9:
                    return "EditScheduleEntry";
                case 10:
                    return "EditCaseLogEntry";
                case 11:
                    return "DelScheduleEntry";
                case 12:
                    return "DelCaseLogEntry";
                case 13:
                    return "PrintCaseMgmt";
                case 14:
                    return "ViewOtherIDInbox";
                case 15:
                    return "FilterByDateRange";
                case 16:
                    return "FilterByCaseNumber";
                case 17:
                    return "FilterByActionRequested";
                case 18:
                    return "FilterByScheduleStatus";
                case 19:
                    return "EditCase";
                case 20:
                    return "ViewCase";
                case 21:
                    return "ApproveCase";
                case 22:
                    return "ErrorCheckCase";
                case 23:
                    return "CloseCase";
                case 24:
                    return "ViewCaseLogEvents";
                case 25:
                    return "PrintInboxTasks";
                case 26:
                    return "SetDueDate";
                case 27:
                    return "ChangeDueDate";
                case 28:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName, with case-sensitive matching. An unknown name returns -1, for
        /// which tGetFieldValue gives "", tFieldLength gives 0 and tSetFieldValue does nothing.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "SubmitCasesToID":
                    return 0;
                case "SubmitCasesToDIV":
                    return 1;
                case "ViewOthersInvolved":
                    return 2;
                case "SubmitToDetectives":
                    return 3;
                case "SupervisorReport":
                    return 4;
                case "ViewDivisions":
                    return 5;
                case "AddCaseLogEntry":
                    return 6;
                case "AddScheduleEntry":
                    return 7;
                case "AllowDoneStatus":
                    return 8;
                case "EditScheduleEntry":
                    return 9;
                case "EditCaseLogEntry":
                    return 10;
                case "DelScheduleEntry":
                    return 11;
                case "DelCaseLogEntry":
                    return 12;
                case "PrintCaseMgmt":
                    return 13;
                case "ViewOtherIDInbox":
                    return 14;
                case "FilterByDateRange":
                    return 15;
                case "FilterByCaseNumber":
                    return 16;
                case "FilterByActionRequested":
                    return 17;
                case "FilterByScheduleStatus":
                    return 18;
                case "EditCase":
                    return 19;
                case "ViewCase":
                    return 20;
                case "ApproveCase":
                    return 21;
                case "ErrorCheckCase":
                    return 22;
                case "CloseCase":
                    return 23;
                case "ViewCaseLogEvents":
                    return 24;
                case "PrintInboxTasks":
                    return 25;
                case "SetDueDate":
                    return 26;
                case "ChangeDueDate":
                    return 27;
                case "Filler":
                    return 28;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field in the record. Fields 0 to 27 are one character wide, so
        /// field n starts at n; Filler starts at 28 and runs through 299. An unknown index returns
        /// 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 5:
                    return 5;
                case 6:
                    return 6;
                case 7:
                    return 7;
                case 8:
                    return 8;
                case 9:
                    return 9;
                case 10:
                    return 10;
                case 11:
                    return 11;
                case 12:
                    return 12;
                case 13:
                    return 13;
                case 14:
                    return 14;
                case 15:
                    return 15;
                case 16:
                    return 16;
                case 17:
                    return 17;
                case 18:
                    return 18;
                case 19:
                    return 19;
                case 20:
                    return 20;
                case 21:
                    return 21;
                case 22:
                    return 22;
                case 23:
                    return 23;
                case 24:
                    return 24;
                case 25:
                    return 25;
                case 26:
                    return 26;
                case 27:
                    return 27;
                case 28:
                    return 28;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths per field; they sum to _fixedRecordLength. An unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 1;
                case 14:
                    return 1;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 1;
                case 20:
                    return 1;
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
                    return 1;
                case 27:
                    return 1;
                case 28:
                    return 272;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the value as its setter stored it. That value can be shorter than the width when
        /// AutoTrimFields is on or the field was never set, so callers that need fixed width pad
        /// it, as tRecBuffer does.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return SubmitCasesToID;
                case 1:
                    return SubmitCasesToDIV;
                case 2:
                    return ViewOthersInvolved;
                case 3:
                    return SubmitToDetectives;
                case 4:
                    return SupervisorReport;
                case 5:
                    return ViewDivisions;
                case 6:
                    return AddCaseLogEntry;
                case 7:
                    return AddScheduleEntry;
                case 8:
                    return AllowDoneStatus;
                case 9:
                    return EditScheduleEntry;
                case 10:
                    return EditCaseLogEntry;
                case 11:
                    return DelScheduleEntry;
                case 12:
                    return DelCaseLogEntry;
                case 13:
                    return PrintCaseMgmt;
                case 14:
                    return ViewOtherIDInbox;
                case 15:
                    return FilterByDateRange;
                case 16:
                    return FilterByCaseNumber;
                case 17:
                    return FilterByActionRequested;
                case 18:
                    return FilterByScheduleStatus;
                case 19:
                    return EditCase;
                case 20:
                    return ViewCase;
                case 21:
                    return ApproveCase;
                case 22:
                    return ErrorCheckCase;
                case 23:
                    return CloseCase;
                case 24:
                    return ViewCaseLogEvents;
                case 25:
                    return PrintInboxTasks;
                case 26:
                    return SetDueDate;
                case 27:
                    return ChangeDueDate;
                case 28:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the property setters so the width and trimming rules apply. An unknown
        /// index is ignored, and a null value throws in the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    SubmitCasesToID = fieldValue;
                    break;
                case 1:
                    SubmitCasesToDIV = fieldValue;
                    break;
                case 2:
                    ViewOthersInvolved = fieldValue;
                    break;
                case 3:
                    SubmitToDetectives = fieldValue;
                    break;
                case 4:
                    SupervisorReport = fieldValue;
                    break;
                case 5:
                    ViewDivisions = fieldValue;
                    break;
                case 6:
                    AddCaseLogEntry = fieldValue;
                    break;
                case 7:
                    AddScheduleEntry = fieldValue;
                    break;
                case 8:
                    AllowDoneStatus = fieldValue;
                    break;
                case 9:
                    EditScheduleEntry = fieldValue;
                    break;
                case 10:
                    EditCaseLogEntry = fieldValue;
                    break;
                case 11:
                    DelScheduleEntry = fieldValue;
                    break;
                case 12:
                    DelCaseLogEntry = fieldValue;
                    break;
                case 13:
                    PrintCaseMgmt = fieldValue;
                    break;
                case 14:
                    ViewOtherIDInbox = fieldValue;
                    break;
                case 15:
                    FilterByDateRange = fieldValue;
                    break;
                case 16:
                    FilterByCaseNumber = fieldValue;
                    break;
                case 17:
                    FilterByActionRequested = fieldValue;
                    break;
                case 18:
                    FilterByScheduleStatus = fieldValue;
                    break;
                case 19:
                    EditCase = fieldValue;
                    break;
                case 20:
                    ViewCase = fieldValue;
                    break;
                case 21:
                    ApproveCase = fieldValue;
                    break;
                case 22:
                    ErrorCheckCase = fieldValue;
                    break;
                case 23:
                    CloseCase = fieldValue;
                    break;
                case 24:
                    ViewCaseLogEvents = fieldValue;
                    break;
                case 25:
                    PrintInboxTasks = fieldValue;
                    break;
                case 26:
                    SetDueDate = fieldValue;
                    break;
                case 27:
                    ChangeDueDate = fieldValue;
                    break;
                case 28:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Assigns "" to every field, so the result depends on AutoTrimFields. With trimming off,
        /// each flag becomes " " and Filler becomes 272 spaces; with it on, every field becomes "".
        /// </summary>
        public void tClearRec()
        {
            for (short index = 0; index <= tFieldCount - 1; index++)
            {
                tSetFieldValue(index, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by round-tripping its tRecBuffer string, so the copy is stored
        /// under this instance's AutoTrimFields, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared. The read below uses this class's
                    // PropertyInfo, so an object of another type with the same name fails there
                    // and the catch clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A mismatched type, a null source and any failure all end by parsing an
                        // empty string, which sets every field from "" just as tClearRec does.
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

        #endregion


        #region "Generic Record Helper Methods"

        /// <summary>
        /// With trimming off, pads to the width, so "" becomes " ". With it on, trims both ends, so
        /// " N " becomes "N". The setters have already cut any value longer than the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return !_autoTrimFields ? fieldValue.PadRight(fieldLength) : fieldValue.Trim();
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive width pads the field to that width before appending; zero or a negative width
        /// appends the field as is. tRecBuffer passes -1 because it pads beforehand.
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
        /// Must run before the first GetField of a record. The cursor is 1-based, so GetField
        /// subtracts one for Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; a length of zero or
        /// less returns everything left. Once the cursor passes the end it becomes -1, and later
        /// calls return "". For example, in a 300-character record with the cursor at 29, length
        /// 272 returns offsets 28 to 299 and moves the cursor to 301, past the end.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var ret = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        ret = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        ret = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice that runs past the end, or a null record, throws and lands here. The
                // partial field is dropped and the cursor is stopped, so this field and every
                // later one read as "".
                _nextStartField = -1;
                return string.Empty;
            }

            return ret;
        }

        /// <summary>
        /// Pads a shorter build to exactly smallestLength. A build that is already at least that
        /// long is returned unchanged, and a length of zero or less also leaves the build
        /// unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var ret = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                ret = smallestLength > 0 ? _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength) : _recordToBuild;
            }
            else
            {
                ret = _recordToBuild;
            }

            return ret;
        }

        #endregion
    }
}
