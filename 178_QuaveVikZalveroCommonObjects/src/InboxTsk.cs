/*
 * Holds one 118-character fixed-width record of thirteen text fields and converts between that
 * record string and separate properties. A field index from 0 to 12 is the shared key for the
 * name, width, offset, getter and setter lookups, and tRecBuffer walks those indices in order in
 * both directions. Reading tRecBuffer pads each field to its width and joins them; assigning it
 * reads consecutive slices of those widths from a 1-based cursor and passes each slice to its
 * property setter. The setters cut values to the width and trim or pad shorter ones according to
 * AutoTrimFields, so parsing and rebuilding reapplies those rules. Input beyond character 118 is
 * ignored.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    [Serializable]
    public class InboxTsk : IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// Set by Dispose; nothing else reads it.
        /// </summary>
        private bool _disposed;

        private bool _autoTrimFields;
        public bool AutoTrimFields
        {
            get
            {
                return (_autoTrimFields);
            }
            set
            {
                _autoTrimFields = value;
                // Rebuilds the record from the current values and parses it back so each of the
                // thirteen fields is stored again under the new mode. For example, EmployeeID
                // "12", stored as "12" plus two spaces, becomes "12" when trimming is turned on.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Sum of the thirteen widths, 4+1+4+1+8+4+7+8+4+7+8+4+58 = 118; a built record is padded
        /// to at least this length.
        /// </summary>
        private short _fixedRecordLength = 118;

        /// <summary>
        /// Both tRecBuffer loops and tClearRec visit indices 0 to 12, which must match every switch
        /// below.
        /// </summary>
        private int _fieldCount = 13;
        public int tFieldCount
        {
            get
            {
                return (_fieldCount);
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return (_fixedRecordLength);
            }
        }

        /// <summary>
        /// Reading serializes all thirteen fields; assigning parses a string and replaces all of
        /// them.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string entireRecord = String.Empty;
                short fieldNumber;
                // Clears the shared build buffer so each read starts empty.
                PrepAddToRecord();
                for (fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != ("VarPortion"))
                    {
                        // Each value is padded to its width. The setters never keep more than the
                        // width, so the record is exactly 118 characters; with trimming on,
                        // EmployeeID "12" is written as "12" plus two spaces.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == ("VarPortion"))
                    {
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }
                // Pads the joined fields to 118 characters if they are shorter; a longer string is
                // returned unchanged.
                return (GetRecord(tFixedRecLen));
            }

            set
            {
                short fieldNumber;
                // Rewinds the cursor, because each GetField call continues from where the previous
                // one stopped.
                PrepGetField(value);
                for (fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != ("VarPortion"))
                    {
                        // A 40-character input fills EmployeeID through CreatedDate
                        // (4+1+4+1+8+4+7+8 = 37 characters). CreatedTime then needs characters 38
                        // to 41, so its read fails, and it and every later field receive an empty
                        // string.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == ("VarPortion"))
                    {
                        tSetFieldValue(fieldNumber, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Input being parsed by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based read position; -1 once the input is used up or a read failed.
        /// </summary>
        private short _nextStartField;
        private string _employeeID = string.Empty;
        public string EmployeeID
        {
            get
            {
                return (_employeeID);
            }
            set
            {
                // Over 4 characters the value is cut to 4 without trimming, so "123456" becomes
                // "1234". A null value throws when Length is read.
                if (value.Length > 4)
                {
                    _employeeID = value.Substring(0, 4);
                }
                else
                {
                    // A shorter value is trimmed or padded to 4 characters according to
                    // AutoTrimFields.
                    _employeeID = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _kindOfTask = string.Empty;
        public string KindOfTask
        {
            get
            {
                return (_kindOfTask);
            }
            set
            {
                // Only the first character is kept, so "AB" becomes "A"; any character is
                // accepted.
                if (value.Length > 1)
                {
                    _kindOfTask = value.Substring(0, 1);
                }
                else
                {
                    _kindOfTask = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _taskID = string.Empty;
        public string TaskID
        {
            get
            {
                return (_taskID);
            }
            set
            {
                // Same 4-character rule as EmployeeID, at offset 5 of the record.
                if (value.Length > 4)
                {
                    _taskID = value.Substring(0, 4);
                }
                else
                {
                    _taskID = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _newYN = string.Empty;
        public string NewYN
        {
            get
            {
                return (_newYN);
            }
            set
            {
                // One character; an empty string becomes a single space when trimming is off.
                if (value.Length > 1)
                {
                    _newYN = value.Substring(0, 1);
                }
                else
                {
                    _newYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _followUpDate = string.Empty;
        public string FollowUpDate
        {
            get
            {
                return (_followUpDate);
            }
            set
            {
                // Stored as up to 8 characters of text at offset 10; this setter does not check
                // the format.
                if (value.Length > 8)
                {
                    _followUpDate = value.Substring(0, 8);
                }
                else
                {
                    _followUpDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _lastIDSent = string.Empty;
        public string LastIDSent
        {
            get
            {
                return (_lastIDSent);
            }
            set
            {
                // 4 characters at offset 18.
                if (value.Length > 4)
                {
                    _lastIDSent = value.Substring(0, 4);
                }
                else
                {
                    _lastIDSent = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _createdID = string.Empty;
        public string CreatedID
        {
            get
            {
                return (_createdID);
            }
            set
            {
                // In this record the created group is ordered ID, date, time, at offsets 22, 29
                // and 37.
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _createdDate = string.Empty;
        public string CreatedDate
        {
            get
            {
                return (_createdDate);
            }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _createdTime = string.Empty;
        public string CreatedTime
        {
            get
            {
                return (_createdTime);
            }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _modifiedID = string.Empty;
        public string ModifiedID
        {
            get
            {
                return (_modifiedID);
            }
            set
            {
                // The modified group follows the same order at offsets 41, 48 and 56.
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _modifiedDate = string.Empty;
        public string ModifiedDate
        {
            get
            {
                return (_modifiedDate);
            }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _modifiedTime = string.Empty;
        public string ModifiedTime
        {
            get
            {
                return (_modifiedTime);
            }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _filler = string.Empty;
        public string Filler
        {
            get
            {
                return (_filler);
            }
            set
            {
                // 58 characters at offset 60, ending the record at 118; its content is read and
                // written like any other field.
                if (value.Length > 58)
                {
                    _filler = value.Substring(0, 58);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 58);
                }
            }
        }

        /// <summary>
        /// Built by AddToRecord during a tRecBuffer read.
        /// </summary>
        private string _recordToBuild;

        public InboxTsk()
        {
            // do nothing...for now
        }

        /// <summary>
        /// Only marks the object as disposed; nothing checks the flag, so the object stays usable.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
            }
            this._disposed = true;
        }

        /// <summary>
        /// Indices follow the record order; no index maps to VarPortion, so every field is read at
        /// a fixed width.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                return ("EmployeeID");
                case 1:
                return ("KindOfTask");
                case 2:
                return ("TaskID");
                case 3:
                return ("NewYN");
                case 4:
                return ("FollowUpDate");
                case 5:
                return ("LastIDSent");
                case 6:
                return ("CreatedID");
                case 7:
                return ("CreatedDate");
                case 8:
                return ("CreatedTime");
                case 9:
                return ("ModifiedID");
                case 10:
                return ("ModifiedDate");
                case 11:
                return ("ModifiedTime");
                case 12:
                return ("Filler");
                // Indices other than 0 to 12 give an empty string.
                default:
                return (String.Empty);
            }
        }

        /// <summary>
        /// Names are matched case-sensitively; unknown names give -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case ("EmployeeID"):
                return (0);
                case ("KindOfTask"):
                return (1);
                case ("TaskID"):
                return (2);
                case ("NewYN"):
                return (3);
                case ("FollowUpDate"):
                return (4);
                case ("LastIDSent"):
                return (5);
                case ("CreatedID"):
                return (6);
                case ("CreatedDate"):
                return (7);
                case ("CreatedTime"):
                return (8);
                case ("ModifiedID"):
                return (9);
                case ("ModifiedDate"):
                return (10);
                case ("ModifiedTime"):
                return (11);
                case ("Filler"):
                return (12);
                default:
                return (-1);
            }
        }

        /// <summary>
        /// Each offset is the sum of the widths before it, e.g. FollowUpDate at 4+1+4+1 = 10.
        /// tRecBuffer places fields by width alone, so these must be kept in step with tFieldLength
        /// by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                return (0);
                case 1:
                return (4);
                case 2:
                return (5);
                case 3:
                return (9);
                case 4:
                return (10);
                case 5:
                return (18);
                case 6:
                return (22);
                case 7:
                return (29);
                case 8:
                return (37);
                case 9:
                return (41);
                case 10:
                return (48);
                case 11:
                return (56);
                case 12:
                return (60);
                default:
                return (0);
            }
        }

        /// <summary>
        /// Each width here must equal the limit in the matching property setter, or parsed slices
        /// and stored values disagree.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                return (4);
                case 1:
                return (1);
                case 2:
                return (4);
                case 3:
                return (1);
                case 4:
                return (8);
                case 5:
                return (4);
                case 6:
                return (7);
                case 7:
                return (8);
                case 8:
                return (4);
                case 9:
                return (7);
                case 10:
                return (8);
                case 11:
                return (4);
                case 12:
                return (58);
                default:
                // Unknown indices give 0.
                return (0);
            }
        }

        /// <summary>
        /// Returns the stored value, padded or trimmed as it was when set; unknown indices give an
        /// empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                return (EmployeeID);
                case 1:
                return (KindOfTask);
                case 2:
                return (TaskID);
                case 3:
                return (NewYN);
                case 4:
                return (FollowUpDate);
                case 5:
                return (LastIDSent);
                case 6:
                return (CreatedID);
                case 7:
                return (CreatedDate);
                case 8:
                return (CreatedTime);
                case 9:
                return (ModifiedID);
                case 10:
                return (ModifiedDate);
                case 11:
                return (ModifiedTime);
                case 12:
                return (Filler);
                default:
                return (String.Empty);
            }
        }

        /// <summary>
        /// Routes through the property setters so the width and trim rules apply; unknown indices
        /// are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                EmployeeID = fieldValue;
                break;
                case 1:
                KindOfTask = fieldValue;
                break;
                case 2:
                TaskID = fieldValue;
                break;
                case 3:
                NewYN = fieldValue;
                break;
                case 4:
                FollowUpDate = fieldValue;
                break;
                case 5:
                LastIDSent = fieldValue;
                break;
                case 6:
                CreatedID = fieldValue;
                break;
                case 7:
                CreatedDate = fieldValue;
                break;
                case 8:
                CreatedTime = fieldValue;
                break;
                case 9:
                ModifiedID = fieldValue;
                break;
                case 10:
                ModifiedDate = fieldValue;
                break;
                case 11:
                ModifiedTime = fieldValue;
                break;
                case 12:
                Filler = fieldValue;
                break;
            }
        }

        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; ++i)
            {
                // Each setter receives an empty string: fields become blanks of their width with
                // trimming off, or empty strings with trimming on.
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record through its serialized string, so the values are re-stored under
        /// this object's own AutoTrimFields.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares short type names only; the property is taken from this type, so a
                    // different type with the same short name makes GetValue throw and the catch
                    // clears this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        tRecBuffer = String.Empty;
                }
                else
                {
                    // A null source clears all thirteen fields by parsing an empty string.
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // Any failure while copying also leaves every field cleared.
                tRecBuffer = String.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // With trimming on, surrounding whitespace is removed and nothing is padded; with it
            // off, the value is right-padded with spaces, e.g. "A" to width 4 becomes "A" plus
            // three spaces.
            return (_autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength));
        }

        private void PrepAddToRecord()
        {
            // Must run before the AddToRecord calls of one build.
            _recordToBuild = String.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece first. tRecBuffer passes -1 after padding the value
            // itself, so pieces are appended exactly as given.
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            // Must run before the first GetField call of a parse; it replaces the input and resets
            // the cursor to 1.
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and advances the cursor. For example, with the cursor at 11 and
        /// width 8, it returns indices 10 to 17 for FollowUpDate and moves the cursor to 19. Once
        /// the cursor is -1, every call returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnString = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // With a 118-character input the cursor reaches 119 after Filler and is
                        // set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // An input that ends inside a field, or a null input, makes the read fail; the
                // cursor is marked spent so every later field comes back empty.
                _nextStartField = -1;
                return (String.Empty);
            }
            return (returnString);
        }

        /// <summary>
        /// Pads the built string with spaces up to smallestLength and never shortens it; a
        /// non-positive length returns it unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string s = String.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    s = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    s = _recordToBuild;
                }
            }
            else
            {
                s = _recordToBuild;
            }
            return (s);
        }
    }
}
