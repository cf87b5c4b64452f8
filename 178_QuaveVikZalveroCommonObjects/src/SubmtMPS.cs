/*
 * Holds one submission as 31 string fields and converts it to and from a flat text record through
 * tRecBuffer. Thirty fields have fixed widths laid end to end in a 309-character prefix, and
 * VarPortion takes whatever text follows. Reading tRecBuffer walks field numbers 0 to 30, pads
 * each fixed value to its width and appends it to _recordToBuild. Assigning tRecBuffer walks the
 * same order, cuts consecutive slices off _recordToSplit with a moving cursor, and stores each
 * slice through its property setter. Each fixed-width setter truncates to the field width or
 * applies the auto-trim rule, so stored values never exceed their widths.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// This structure contains all information related to a submission.
    /// </summary>
    [Serializable]
    public class SubmtMPS : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose(bool), which is also the only place that reads it.
        /// </summary>
        bool _disposed;
        /// <summary>
        /// Decides whether GetAutoTrimmedField trims or pads. As a bool it starts false, so by
        /// default short values are right-padded to their field widths.
        /// </summary>
        bool _autoTrimFields;
        /// <summary>
        /// Gets/Sets a Boolean value indicating whether or not to auto trim fields originating from the server.
        /// </summary>
        public bool AutoTrimFields
        { 
            get { return _autoTrimFields; }
            set 
            { 
                _autoTrimFields = value;
                // Round-trips the record through the getter and the setter so that every stored
                // field passes through its property setter again under the new mode. For example,
                // with trimming newly on, a SubmissionType of "A " becomes "A"; with it newly off,
                // "A" is padded in the record and comes back as "A ". VarPortion passes through
                // unchanged.
                tRecBuffer = tRecBuffer;
            } 
        }
        // Internal variable to track fixed record length.
        short _fixedRecordLength = 309;
        /// <summary>
        /// Gets an integer indicating the number of fields in this structure.
        /// </summary>
        public int tFieldCount
        { get { return _fieldCount; } }
        /// <summary>
        /// Valid field numbers are 0 to 30, and tRecBuffer loops over exactly this many. The 30
        /// fixed widths in tFieldLength add up to 309, which is the fixed record length and the
        /// start offset of VarPortion.
        /// </summary>
        int _fieldCount = 31;
        /// <summary>
        /// Gets a System.Int16 indicating the fixed record length.
        /// </summary>
        public short tFixedRecLen
        { get { return _fixedRecordLength; } }
        /// <summary>
        /// Gets/sets the record for data transfer.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string entireRecord = string.Empty;
                // Clears _recordToBuild so that output from an earlier read is not carried over.
                // The loop below then appends fields strictly in field-number order, which must
                // match the order the setter parses them in.
                PrepAddToRecord();
                for (short idx = 0; idx <= (tFieldCount - 1); idx++)
                {
                    // Fixed fields are padded to their width here and not in AddToRecord, because
                    // AddToRecord gets a length of 0 and PadRight(0) leaves text unchanged. Since
                    // setters cap values at the width, each fixed field fills exactly its width.
                    if (tFieldName(idx) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(idx).PadRight(tFieldLength(idx)), 0);
                    }
                    else if (tFieldName(idx) == "VarPortion")
                    {
                        // VarPortion is appended at its own length with no padding or cut, so the
                        // record is 309 characters plus the length of VarPortion.
                        AddToRecord(tGetFieldValue(idx), 0);
                    }
                }
                // GetRecord only pads records shorter than 309 characters. That never happens here
                // because the fixed fields alone fill 309, and a longer record is returned as
                // built.
                entireRecord = GetRecord(tFixedRecLen);
                return entireRecord;
            }
            set
            {
                // Puts the parse cursor on the first character. Each field is then taken from
                // where the previous one ended, so the text must follow exactly the widths in
                // tFieldLength.
                PrepGetField(value);
                for (short idx = 0; idx <= (tFieldCount - 1); idx++)
                {
                    if (tFieldName(idx) != "VarPortion")
                    {
                        // Field 0 takes characters 0 to 31 and moves the 1-based cursor to 33, and
                        // field 1 then takes characters 32 and 33. Once the input runs out,
                        // GetField returns empty strings, which the setters store as spaces or as
                        // empty text depending on AutoTrimFields.
                        tSetFieldValue(idx, GetField(tFieldLength(idx)));
                    }
                    else if (tFieldName(idx) == "VarPortion")
                    {
                        // VarPortion takes everything from offset 309 to the end. When the input
                        // is 309 characters or shorter, the cursor is already -1 and VarPortion
                        // gets an empty string.
                        tSetFieldValue(idx, GetField(0));
                    }
                }
            }
        }
        /// <summary>
        /// Field 0: 32 characters at offset 0.
        /// </summary>
        string _submissionId = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property SubmissionId.
        /// </summary>
        public string SubmissionId
        {
            get { return _submissionId; }
            set 
            {
                // A value longer than 32 keeps its first 32 characters and is not trimmed, even
                // with AutoTrimFields on. Values of 32 or fewer characters are trimmed or
                // right-padded by GetAutoTrimmedField. A null value throws at value.Length.
                if (value.Length > 32)  { _submissionId = value.Substring(0, 32); }
                else { _submissionId = GetAutoTrimmedField(value, 32); }
            }
        }

        /// <summary>
        /// Field 1: 2 characters at offset 32.
        /// </summary>
        string _submissionType = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property SubmissionType.
        /// </summary>
        public string SubmissionType
        {
            get { return _submissionType; }
            set 
            {
                if (value.Length > 2)  { _submissionType = value.Substring(0, 2); }
                else { _submissionType = GetAutoTrimmedField(value, 2); }
            }
        }

        /// <summary>
        /// Field 2: 1 character at offset 34.
        /// </summary>
        string _transactionType = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property TransactionType.
        /// </summary>
        public string TransactionType
        {
            get { return _transactionType; }
            set 
            {
                if (value.Length > 1)  { _transactionType = value.Substring(0, 1); }
                else { _transactionType = GetAutoTrimmedField(value, 1); }
            }
        }

        /// <summary>
        /// Field 3: 1 character at offset 35.
        /// </summary>
        string _transactionStatus = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property TransactionStatus.
        /// </summary>
        public string TransactionStatus
        {
            get { return _transactionStatus; }
            set 
            {
                if (value.Length > 1)  { _transactionStatus = value.Substring(0, 1); }
                else { _transactionStatus = GetAutoTrimmedField(value, 1); }
            }
        }

        /// <summary>
        /// Field 4: 20 characters at offset 36.
        /// </summary>
        string _casenumber = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property Casenumber.
        /// </summary>
        public string Casenumber
        {
            get { return _casenumber; }
            set 
            {
                // A 25-character value keeps its first 20 characters. A 5-character value gets 15
                // trailing spaces unless AutoTrimFields is on.
                if (value.Length > 20)  { _casenumber = value.Substring(0, 20); }
                else { _casenumber = GetAutoTrimmedField(value, 20); }
            }
        }

        /// <summary>
        /// Field 5: 2 characters at offset 56.
        /// </summary>
        string _caseType = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property CaseType.
        /// </summary>
        public string CaseType
        {
            get { return _caseType; }
            set 
            {
                if (value.Length > 2)  { _caseType = value.Substring(0, 2); }
                else { _caseType = GetAutoTrimmedField(value, 2); }
            }
        }

        /// <summary>
        /// Field 6: 8 characters at offset 58. It is stored as plain text, and no format is
        /// checked.
        /// </summary>
        string _submissionDate = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property SubmissionDate.
        /// </summary>
        public string SubmissionDate
        {
            get { return _submissionDate; }
            set 
            {
                if (value.Length > 8)  { _submissionDate = value.Substring(0, 8); }
                else { _submissionDate = GetAutoTrimmedField(value, 8); }
            }
        }

        /// <summary>
        /// Field 7: 4 characters at offset 66.
        /// </summary>
        string _submissionTime = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property SubmissionTime.
        /// </summary>
        public string SubmissionTime
        {
            get { return _submissionTime; }
            set 
            {
                if (value.Length > 4)  { _submissionTime = value.Substring(0, 4); }
                else { _submissionTime = GetAutoTrimmedField(value, 4); }
            }
        }

        /// <summary>
        /// Field 8: 2 characters at offset 70.
        /// </summary>
        string _submissionSec = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property SubmissionSec.
        /// </summary>
        public string SubmissionSec
        {
            get { return _submissionSec; }
            set 
            {
                if (value.Length > 2)  { _submissionSec = value.Substring(0, 2); }
                else { _submissionSec = GetAutoTrimmedField(value, 2); }
            }
        }

        /// <summary>
        /// Field 9: 8 characters at offset 72.
        /// </summary>
        string _createdDate = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property CreatedDate.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set 
            {
                if (value.Length > 8)  { _createdDate = value.Substring(0, 8); }
                else { _createdDate = GetAutoTrimmedField(value, 8); }
            }
        }

        /// <summary>
        /// Field 10: 4 characters at offset 80.
        /// </summary>
        string _createdTime = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property CreatedTime.
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set 
            {
                if (value.Length > 4)  { _createdTime = value.Substring(0, 4); }
                else { _createdTime = GetAutoTrimmedField(value, 4); }
            }
        }

        /// <summary>
        /// Field 11: 7 characters at offset 84.
        /// </summary>
        string _createdID = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property CreatedID.
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set 
            {
                if (value.Length > 7)  { _createdID = value.Substring(0, 7); }
                else { _createdID = GetAutoTrimmedField(value, 7); }
            }
        }

        /// <summary>
        /// Field 12: 8 characters at offset 91.
        /// </summary>
        string _modifiedDate = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property ModifiedDate.
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set 
            {
                if (value.Length > 8)  { _modifiedDate = value.Substring(0, 8); }
                else { _modifiedDate = GetAutoTrimmedField(value, 8); }
            }
        }

        /// <summary>
        /// Field 13: 4 characters at offset 99.
        /// </summary>
        string _modifiedTime = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property ModifiedTime.
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set 
            {
                if (value.Length > 4)  { _modifiedTime = value.Substring(0, 4); }
                else { _modifiedTime = GetAutoTrimmedField(value, 4); }
            }
        }

        /// <summary>
        /// Field 14: 7 characters at offset 103.
        /// </summary>
        string _modifiedID = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property ModifiedID.
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set 
            {
                if (value.Length > 7)  { _modifiedID = value.Substring(0, 7); }
                else { _modifiedID = GetAutoTrimmedField(value, 7); }
            }
        }

        /// <summary>
        /// Field 15: 3 characters at offset 110.
        /// </summary>
        string _troop = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property Troop.
        /// </summary>
        public string Troop
        {
            get { return _troop; }
            set 
            {
                if (value.Length > 3)  { _troop = value.Substring(0, 3); }
                else { _troop = GetAutoTrimmedField(value, 3); }
            }
        }

        /// <summary>
        /// Field 16: 3 characters at offset 113.
        /// </summary>
        string _barracks = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property Barracks.
        /// </summary>
        public string Barracks
        {
            get { return _barracks; }
            set 
            {
                if (value.Length > 3)  { _barracks = value.Substring(0, 3); }
                else { _barracks = GetAutoTrimmedField(value, 3); }
            }
        }

        /// <summary>
        /// Field 17: 1 character at offset 116.
        /// </summary>
        string _retryAttempts = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property RetryAttempts.
        /// </summary>
        public string RetryAttempts
        {
            get { return _retryAttempts; }
            set 
            {
                // This is text one character wide, so "12" is stored as "1".
                if (value.Length > 1)  { _retryAttempts = value.Substring(0, 1); }
                else { _retryAttempts = GetAutoTrimmedField(value, 1); }
            }
        }

        /// <summary>
        /// Field 18: 8 characters at offset 117.
        /// </summary>
        string _readyDate = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property ReadyDate.
        /// </summary>
        public string ReadyDate
        {
            get { return _readyDate; }
            set 
            {
                if (value.Length > 8)  { _readyDate = value.Substring(0, 8); }
                else { _readyDate = GetAutoTrimmedField(value, 8); }
            }
        }

        /// <summary>
        /// Field 19: 4 characters at offset 125.
        /// </summary>
        string _readyTime = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property ReadyTime.
        /// </summary>
        public string ReadyTime
        {
            get { return _readyTime; }
            set 
            {
                if (value.Length > 4)  { _readyTime = value.Substring(0, 4); }
                else { _readyTime = GetAutoTrimmedField(value, 4); }
            }
        }

        /// <summary>
        /// Field 20: 32 characters at offset 129.
        /// </summary>
        string _stateTransactionID = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property StateTransactionID.
        /// </summary>
        public string StateTransactionID
        {
            get { return _stateTransactionID; }
            set 
            {
                if (value.Length > 32)  { _stateTransactionID = value.Substring(0, 32); }
                else { _stateTransactionID = GetAutoTrimmedField(value, 32); }
            }
        }

        /// <summary>
        /// Field 21: 3 characters at offset 161.
        /// </summary>
        string _submissionSubType = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property SubmissionSubType.
        /// </summary>
        public string SubmissionSubType
        {
            get { return _submissionSubType; }
            set 
            {
                if (value.Length > 3)  { _submissionSubType = value.Substring(0, 3); }
                else { _submissionSubType = GetAutoTrimmedField(value, 3); }
            }
        }

        /// <summary>
        /// Field 22: 1 character at offset 164.
        /// </summary>
        string _closedState = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property ClosedState.
        /// </summary>
        public string ClosedState
        {
            get { return _closedState; }
            set 
            {
                if (value.Length > 1)  { _closedState = value.Substring(0, 1); }
                else { _closedState = GetAutoTrimmedField(value, 1); }
            }
        }

        /// <summary>
        /// Field 23: 30 characters at offset 165.
        /// </summary>
        string _adminKey = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property AdminKey.
        /// </summary>
        public string AdminKey
        {
            get { return _adminKey; }
            set 
            {
                if (value.Length > 30)  { _adminKey = value.Substring(0, 30); }
                else { _adminKey = GetAutoTrimmedField(value, 30); }
            }
        }

        /// <summary>
        /// Field 24: 1 character at offset 195.
        /// </summary>
        string _assignUnassign = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property AssignUnassign.
        /// </summary>
        public string AssignUnassign
        {
            get { return _assignUnassign; }
            set 
            {
                if (value.Length > 1)  { _assignUnassign = value.Substring(0, 1); }
                else { _assignUnassign = GetAutoTrimmedField(value, 1); }
            }
        }

        /// <summary>
        /// Field 25: 1 character at offset 196.
        /// </summary>
        string _assignType = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property AssignType.
        /// </summary>
        public string AssignType
        {
            get { return _assignType; }
            set 
            {
                if (value.Length > 1)  { _assignType = value.Substring(0, 1); }
                else { _assignType = GetAutoTrimmedField(value, 1); }
            }
        }

        /// <summary>
        /// Field 26: 8 characters at offset 197.
        /// </summary>
        string _assignDate = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property AssignDate.
        /// </summary>
        public string AssignDate
        {
            get { return _assignDate; }
            set 
            {
                if (value.Length > 8)  { _assignDate = value.Substring(0, 8); }
                else { _assignDate = GetAutoTrimmedField(value, 8); }
            }
        }

        /// <summary>
        /// Field 27: 4 characters at offset 205.
        /// </summary>
        string _assignDutyTime = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property AssignDutyTime.
        /// </summary>
        public string AssignDutyTime
        {
            get { return _assignDutyTime; }
            set 
            {
                if (value.Length > 4)  { _assignDutyTime = value.Substring(0, 4); }
                else { _assignDutyTime = GetAutoTrimmedField(value, 4); }
            }
        }

        /// <summary>
        /// Field 28: 1 character at offset 209.
        /// </summary>
        string _assignRecType = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property AssignRecType.
        /// </summary>
        public string AssignRecType
        {
            get { return _assignRecType; }
            set 
            {
                if (value.Length > 1)  { _assignRecType = value.Substring(0, 1); }
                else { _assignRecType = GetAutoTrimmedField(value, 1); }
            }
        }

        /// <summary>
        /// Field 29: 99 characters at offset 210, ending the fixed part at 309. It goes through the
        /// round trip like any other field, so its content is kept.
        /// </summary>
        string _filler = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property Filler.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set 
            {
                if (value.Length > 99)  { _filler = value.Substring(0, 99); }
                else { _filler = GetAutoTrimmedField(value, 99); }
            }
        }

        /// <summary>
        /// Field 30: the variable tail that starts at offset 309.
        /// </summary>
        string _varPortion = string.Empty;
        /// <summary>
        /// Gets/Sets the string type property VarPortion.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            // Unlike the other setters, this one stores the value unchanged, with no width cap,
            // trim or pad.
            set { _varPortion = value; }
        }

        /// <summary>
        /// Instantiates a new instance of the SubmtMPS structure.
        /// </summary>
        public SubmtMPS() {}

        /// <summary>
        /// Disposes of resources allocated by this instance.
        /// </summary>
        public void Dispose()
        {
            // The instance holds only strings and flags, so disposing releases nothing beyond
            // setting the flag.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Disposes of resources allocated by this instance.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Repeated calls do nothing more once the flag is set.
            if(!_disposed)
            { 
                _disposed = true;
            }
        }
        
        /// <summary>
        /// Returns the field name for a given field identifier.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // Maps 0 to 30 to the property names. tRecBuffer recognises the tail by comparing
            // against the "VarPortion" returned here. If case 30 returned another name, the getter
            // would pad VarPortion to 16075 characters, and the setter would try to slice 16075
            // characters.
            switch(fieldNumber) 
            {
                case 0:
                    return "SubmissionId";
                case 1:
                    return "SubmissionType";
                case 2:
                    return "TransactionType";
                case 3:
                    return "TransactionStatus";
                case 4:
                    return "Casenumber";
                case 5:
                    return "CaseType";
                case 6:
                    return "SubmissionDate";
                case 7:
                    return "SubmissionTime";
                case 8:
                    return "SubmissionSec";
                case 9:
                    return "CreatedDate";
                case 10:
                    return "CreatedTime";
                case 11:
                    return "CreatedID";
                case 12:
                    return "ModifiedDate";
                case 13:
                    return "ModifiedTime";
                case 14:
                    return "ModifiedID";
                case 15:
                    return "Troop";
                case 16:
                    return "Barracks";
                case 17:
                    return "RetryAttempts";
                case 18:
                    return "ReadyDate";
                case 19:
                    return "ReadyTime";
                case 20:
                    return "StateTransactionID";
                case 21:
                    return "SubmissionSubType";
                case 22:
                    return "ClosedState";
                case 23:
                    return "AdminKey";
                case 24:
                    return "AssignUnassign";
                case 25:
                    return "AssignType";
                case 26:
                    return "AssignDate";
                case 27:
                    return "AssignDutyTime";
                case 28:
                    return "AssignRecType";
                case 29:
                    return "Filler";
                case 30:
                    return "VarPortion";
                // Out-of-range numbers give an empty name instead of throwing.
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Returns the field identifier for a given field name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // This is the inverse of tFieldName. Matching is exact and case-sensitive, so any
            // unknown or differently cased name gives -1.
            switch(fieldName)
            {
                case "SubmissionId":
                    return 0;
                case "SubmissionType":
                    return 1;
                case "TransactionType":
                    return 2;
                case "TransactionStatus":
                    return 3;
                case "Casenumber":
                    return 4;
                case "CaseType":
                    return 5;
                case "SubmissionDate":
                    return 6;
                case "SubmissionTime":
                    return 7;
                case "SubmissionSec":
                    return 8;
                case "CreatedDate":
                    return 9;
                case "CreatedTime":
                    return 10;
                case "CreatedID":
                    return 11;
                case "ModifiedDate":
                    return 12;
                case "ModifiedTime":
                    return 13;
                case "ModifiedID":
                    return 14;
                case "Troop":
                    return 15;
                case "Barracks":
                    return 16;
                case "RetryAttempts":
                    return 17;
                case "ReadyDate":
                    return 18;
                case "ReadyTime":
                    return 19;
                case "StateTransactionID":
                    return 20;
                case "SubmissionSubType":
                    return 21;
                case "ClosedState":
                    return 22;
                case "AdminKey":
                    return 23;
                case "AssignUnassign":
                    return 24;
                case "AssignType":
                    return 25;
                case "AssignDate":
                    return 26;
                case "AssignDutyTime":
                    return 27;
                case "AssignRecType":
                    return 28;
                case "Filler":
                    return 29;
                case "VarPortion":
                    return 30;
                default:
                    return -1;
            }
        }
        
        /// <summary>
        /// Returns the character position within a record at which a field begins.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each equal to the previous offset plus the previous width. For
            // example, Casenumber starts at 36 = 35 + 1. The tRecBuffer parser uses only the
            // widths, so this table must be kept in step with tFieldLength by hand.
            switch(fieldNumber) 
            {
                case 0:
                    return 0;
                case 1:
                    return 32;
                case 2:
                    return 34;
                case 3:
                    return 35;
                case 4:
                    return 36;
                case 5:
                    return 56;
                case 6:
                    return 58;
                case 7:
                    return 66;
                case 8:
                    return 70;
                case 9:
                    return 72;
                case 10:
                    return 80;
                case 11:
                    return 84;
                case 12:
                    return 91;
                case 13:
                    return 99;
                case 14:
                    return 103;
                case 15:
                    return 110;
                case 16:
                    return 113;
                case 17:
                    return 116;
                case 18:
                    return 117;
                case 19:
                    return 125;
                case 20:
                    return 129;
                case 21:
                    return 161;
                case 22:
                    return 164;
                case 23:
                    return 165;
                case 24:
                    return 195;
                case 25:
                    return 196;
                case 26:
                    return 197;
                case 27:
                    return 205;
                case 28:
                    return 209;
                case 29:
                    return 210;
                case 30:
                    // VarPortion starts right after the 309-character fixed part.
                    return 309;
                default:
                    // Unknown numbers give 0, the same as field 0, so this result alone cannot
                    // tell them apart.
                    return 0;
            }
        }
        
        /// <summary>
        /// Returns the length in bytes of a field.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // tRecBuffer uses these widths to pad on output and to slice on input. Each must equal
            // the cap in the matching property setter, or a stored value would be sliced or padded
            // at a different width.
            switch(fieldNumber) 
            {
                case 0:
                    return 32;
                case 1:
                    return 2;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 20;
                case 5:
                    return 2;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 2;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 7;
                case 12:
                    return 8;
                case 13:
                    return 4;
                case 14:
                    return 7;
                case 15:
                    return 3;
                case 16:
                    return 3;
                case 17:
                    return 1;
                case 18:
                    return 8;
                case 19:
                    return 4;
                case 20:
                    return 32;
                case 21:
                    return 3;
                case 22:
                    return 1;
                case 23:
                    return 30;
                case 24:
                    return 1;
                case 25:
                    return 1;
                case 26:
                    return 8;
                case 27:
                    return 4;
                case 28:
                    return 1;
                case 29:
                    return 99;
                case 30:
                    // tRecBuffer never uses this width for VarPortion, because it picks that field
                    // by name and reads it to the end of the record.
                    return 16075;
                default:
                    // Unknown numbers give a width of 0.
                    return 0;
            }
        }
        
        /// <summary>
        /// Gets the value of a field indicated by a field identifier.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored values, which setters have already truncated, trimmed or padded.
            // The tRecBuffer getter reads fields only through this method, and unknown numbers
            // give an empty string.
            switch(fieldNumber) 
            {
                case 0:
                    return SubmissionId;
                case 1:
                    return SubmissionType;
                case 2:
                    return TransactionType;
                case 3:
                    return TransactionStatus;
                case 4:
                    return Casenumber;
                case 5:
                    return CaseType;
                case 6:
                    return SubmissionDate;
                case 7:
                    return SubmissionTime;
                case 8:
                    return SubmissionSec;
                case 9:
                    return CreatedDate;
                case 10:
                    return CreatedTime;
                case 11:
                    return CreatedID;
                case 12:
                    return ModifiedDate;
                case 13:
                    return ModifiedTime;
                case 14:
                    return ModifiedID;
                case 15:
                    return Troop;
                case 16:
                    return Barracks;
                case 17:
                    return RetryAttempts;
                case 18:
                    return ReadyDate;
                case 19:
                    return ReadyTime;
                case 20:
                    return StateTransactionID;
                case 21:
                    return SubmissionSubType;
                case 22:
                    return ClosedState;
                case 23:
                    return AdminKey;
                case 24:
                    return AssignUnassign;
                case 25:
                    return AssignType;
                case 26:
                    return AssignDate;
                case 27:
                    return AssignDutyTime;
                case 28:
                    return AssignRecType;
                case 29:
                    return Filler;
                case 30:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Sets the value of a field indicated by a field number.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Every value goes through its property setter, so width caps and AutoTrimFields
            // apply. Numbers outside 0 to 30 match no case and are ignored.
            switch(fieldNumber) 
            {
                case 0:
                    SubmissionId = fieldValue;
                    break;
                case 1:
                    SubmissionType = fieldValue;
                    break;
                case 2:
                    TransactionType = fieldValue;
                    break;
                case 3:
                    TransactionStatus = fieldValue;
                    break;
                case 4:
                    Casenumber = fieldValue;
                    break;
                case 5:
                    CaseType = fieldValue;
                    break;
                case 6:
                    SubmissionDate = fieldValue;
                    break;
                case 7:
                    SubmissionTime = fieldValue;
                    break;
                case 8:
                    SubmissionSec = fieldValue;
                    break;
                case 9:
                    CreatedDate = fieldValue;
                    break;
                case 10:
                    CreatedTime = fieldValue;
                    break;
                case 11:
                    CreatedID = fieldValue;
                    break;
                case 12:
                    ModifiedDate = fieldValue;
                    break;
                case 13:
                    ModifiedTime = fieldValue;
                    break;
                case 14:
                    ModifiedID = fieldValue;
                    break;
                case 15:
                    Troop = fieldValue;
                    break;
                case 16:
                    Barracks = fieldValue;
                    break;
                case 17:
                    RetryAttempts = fieldValue;
                    break;
                case 18:
                    ReadyDate = fieldValue;
                    break;
                case 19:
                    ReadyTime = fieldValue;
                    break;
                case 20:
                    StateTransactionID = fieldValue;
                    break;
                case 21:
                    SubmissionSubType = fieldValue;
                    break;
                case 22:
                    ClosedState = fieldValue;
                    break;
                case 23:
                    AdminKey = fieldValue;
                    break;
                case 24:
                    AssignUnassign = fieldValue;
                    break;
                case 25:
                    AssignType = fieldValue;
                    break;
                case 26:
                    AssignDate = fieldValue;
                    break;
                case 27:
                    AssignDutyTime = fieldValue;
                    break;
                case 28:
                    AssignRecType = fieldValue;
                    break;
                case 29:
                    Filler = fieldValue;
                    break;
                case 30:
                    VarPortion = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Assigns an empty string to each field through tSetFieldValue. With AutoTrimFields off,
        /// each fixed field becomes spaces of its full width and VarPortion becomes empty; with it
        /// on, all fields become empty.
        /// </summary>
        public void tClearRec()
        {
            for(short idx = 0; idx <= tFieldCount; idx++)
            {
                tSetFieldValue(idx, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing it here, so the copy follows
        /// this instance's AutoTrimFields setting. Types are compared by simple name only.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if(sourceRecObj != null)
                {
                    if(sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this type and read from the source. If the
                        // source only shares the type name, GetValue throws and the catch below
                        // resets the record.
                        tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Parsing an empty record makes the first GetField fail, so every field
                        // becomes empty or blank.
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
                // Any exception from the reflection calls or the assignment is swallowed, and the
                // record is reset to empty.
                tRecBuffer = string.Empty;
            }
        }
        
        /// <summary>
        /// Setters call this only for values no longer than the width. Trimming strips both ends,
        /// so " AB" becomes "AB", and the width is then ignored. Padding adds trailing spaces, so
        /// "A" at width 4 becomes "A" plus three spaces.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return (_autoTrimFields)  ?   fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Scratch text shared by PrepAddToRecord, AddToRecord and GetRecord, which must run in
        /// that order within one tRecBuffer read. Two reads running at once on the same instance
        /// would interleave their output.
        /// </summary>
        string _recordToBuild = string.Empty;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A non-negative length pads up to that width and never truncates, while a negative length
        /// appends the text as is. tRecBuffer always passes 0, which adds the text unchanged.
        /// </summary>
        private void AddToRecord(string field, int fieldLength)
        {
            if(fieldLength > -1)  { _recordToBuild += field.PadRight(fieldLength); }
            else  { _recordToBuild += field; }
        }
        string _recordToSplit = string.Empty;
        /// <summary>
        /// A 1-based cursor into _recordToSplit. A value of -1 marks the record as used up, after
        /// which GetField returns empty strings without reading.
        /// </summary>
        short _nextStartField = 1;
        /// <summary>
        /// Must run before the first GetField of each parse, because it restarts the cursor at the
        /// first character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// A positive length takes that many characters from the cursor, and 0 or less takes the
        /// rest of the record. If a slice would run past the end, Substring throws and the field
        /// comes back empty. For example, a 40-character record fills fields 0 to 3, but Casenumber
        /// needs characters 36 to 55, so it and every later field come back empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string tmpField = string.Empty;
            try
            {
                if(_nextStartField > 0)
                {
                    if(fieldLength > 0)
                    {
                        tmpField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // If the cursor lands past the last character, the record is used up. With
                        // a 309-character record, Filler moves the cursor to 310, so VarPortion
                        // gets an empty string.
                        if(_nextStartField > _recordToSplit.Length)  { _nextStartField = -1; }
                    }
                    else
                    {
                        // Takes the rest of the record: its length minus the zero-based position.
                        // For example, 312 - 309 = 3 characters for VarPortion.
                        tmpField = _recordToSplit.Substring(_nextStartField - 1, _recordToSplit.Length - (_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Marks the record as used up so that every later field also returns empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return tmpField;
        }

        /// <summary>
        /// Pads a shorter record up to smallestLength. A record already that long, or a
        /// non-positive smallestLength, is returned unchanged, so the result is never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string entireRecord = string.Empty;
            if(_recordToBuild.Length < smallestLength)
            {
                if(smallestLength > 0)  { entireRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); }
                else  { entireRecord = _recordToBuild; }
            }
            else  { entireRecord = _recordToBuild; }
            return entireRecord;
        }
    }
}
