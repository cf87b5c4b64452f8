/*
 * Holds one fixed-width text record of 13 string fields, 362 characters long, and converts it to
 * and from its separate field values. Each property setter keeps at most the field's width.
 * Shorter values are padded to that width, or trimmed when AutoTrimFields is on. Reading
 * tRecBuffer pads every field and joins them in index order. Writing it cuts the text at the field
 * widths through a 1-based cursor and hands each slice to the matching setter. The numbered
 * t-members map indices to names, widths, offsets and properties, and clearing, cloning and the
 * trim flag are built on them and on tRecBuffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fields 0 to 4 (RecordType through PatientRank, 21 characters) have the same widths and
    /// offsets as in the charge record above. The layouts differ from offset 21 on.
    /// </summary>
    [ Serializable() ]
    public class SweetCOLString : System.IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Sum of the 13 widths in tFieldLength: 3+1+15+1+1+11+14+14+11+255+14+11+11 = 362. A width
        /// change must be made here, in tFieldLength, in tFieldStartPosition and in the field's
        /// setter.
        /// </summary>
        private short _fixedRecordLength = 362;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec. The switches below handle indices 0 to 12.
        /// </summary>
        private int _fieldCount = 13;
        private bool _autoTrimFields;
        /// <summary>
        /// Text being split by the tRecBuffer setter, read slice by slice through GetField.
        /// </summary>
        private String _recordToSplit;
        /// <summary>
        /// 1-based read position for GetField, or -1 once the text is used up or a slice has
        /// failed.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Build buffer shared by PrepAddToRecord, AddToRecord and GetRecord. Like the split state,
        /// it persists on the instance between calls.
        /// </summary>
        private String _recordToBuild;
        private String _recordType = String.Empty;
        private String _inHouseUse = String.Empty;
        private String _callNumber = String.Empty;
        private String _leg = String.Empty;
        private String _patientRank = String.Empty;
        private String _callBackUserID = String.Empty;
        private String _callBackDateTime = String.Empty;
        private String _callBackDoneDateTime = String.Empty;
        private String _billNarrativeID = String.Empty;
        private String _comments = String.Empty;
        private String _enteredDateTime = String.Empty;
        private String _userID = String.Empty;
        private String _future1 = String.Empty;

        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // The flag is set before the round trip, so every stored value is cut again under
                // the new rule. For example, Comments holding "Call back" with trimming on is
                // stored as 9 characters; switching trimming off stores it padded to 255.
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

        public String RecordType
        {
            set
            {
                // Over-width values are cut but not trimmed. With width 3, "ABCD" is stored as
                // "ABC". The other setters follow the same pattern with their own widths, and a
                // null value throws at value.Length.
                if (value.Length > 3)
                {
                    _recordType = value.Substring(0, 3);
                }
                else
                {
                    _recordType = GetAutoTrimmedField(value, 3);
                }
            }
            get
            {
                return _recordType;
            }
        }

        public String InHouseUse
        {
            set
            {
                if (value.Length > 1)
                {
                    _inHouseUse = value.Substring(0, 1);
                }
                else
                {
                    _inHouseUse = GetAutoTrimmedField(value, 1);
                }
            }
            get
            {
                return _inHouseUse;
            }
        }

        public String CallNumber
        {
            set
            {
                if (value.Length > 15)
                {
                    _callNumber = value.Substring(0, 15);
                }
                else
                {
                    _callNumber = GetAutoTrimmedField(value, 15);
                }
            }
            get
            {
                return _callNumber;
            }
        }

        public String Leg
        {
            set
            {
                if (value.Length > 1)
                {
                    _leg = value.Substring(0, 1);
                }
                else
                {
                    _leg = GetAutoTrimmedField(value, 1);
                }
            }
            get
            {
                return _leg;
            }
        }

        public String PatientRank
        {
            set
            {
                if (value.Length > 1)
                {
                    _patientRank = value.Substring(0, 1);
                }
                else
                {
                    _patientRank = GetAutoTrimmedField(value, 1);
                }
            }
            get
            {
                return _patientRank;
            }
        }

        public String CallBackUserID
        {
            set
            {
                if (value.Length > 11)
                {
                    _callBackUserID = value.Substring(0, 11);
                }
                else
                {
                    _callBackUserID = GetAutoTrimmedField(value, 11);
                }
            }
            get
            {
                return _callBackUserID;
            }
        }

        public String CallBackDateTime
        {
            set
            {
                // The three date-time fields are 14 wide. A 16-character value keeps its first 14
                // characters; a shorter one is padded or trimmed.
                if (value.Length > 14)
                {
                    _callBackDateTime = value.Substring(0, 14);
                }
                else
                {
                    _callBackDateTime = GetAutoTrimmedField(value, 14);
                }
            }
            get
            {
                return _callBackDateTime;
            }
        }

        public String CallBackDoneDateTime
        {
            set
            {
                if (value.Length > 14)
                {
                    _callBackDoneDateTime = value.Substring(0, 14);
                }
                else
                {
                    _callBackDoneDateTime = GetAutoTrimmedField(value, 14);
                }
            }
            get
            {
                return _callBackDoneDateTime;
            }
        }

        public String BillNarrativeID
        {
            set
            {
                if (value.Length > 11)
                {
                    _billNarrativeID = value.Substring(0, 11);
                }
                else
                {
                    _billNarrativeID = GetAutoTrimmedField(value, 11);
                }
            }
            get
            {
                return _billNarrativeID;
            }
        }

        public String Comments
        {
            set
            {
                // Comments is the widest field at 255, filling offsets 71 to 325.
                if (value.Length > 255)
                {
                    _comments = value.Substring(0, 255);
                }
                else
                {
                    _comments = GetAutoTrimmedField(value, 255);
                }
            }
            get
            {
                return _comments;
            }
        }

        public String EnteredDateTime
        {
            set
            {
                if (value.Length > 14)
                {
                    _enteredDateTime = value.Substring(0, 14);
                }
                else
                {
                    _enteredDateTime = GetAutoTrimmedField(value, 14);
                }
            }
            get
            {
                return _enteredDateTime;
            }
        }

        public String UserID
        {
            set
            {
                if (value.Length > 11)
                {
                    _userID = value.Substring(0, 11);
                }
                else
                {
                    _userID = GetAutoTrimmedField(value, 11);
                }
            }
            get
            {
                return _userID;
            }
        }

        public String Future1
        {
            set
            {
                // Future1 is 11 wide here, not 6 as in the charge record.
                if (value.Length > 11)
                {
                    _future1 = value.Substring(0, 11);
                }
                else
                {
                    _future1 = GetAutoTrimmedField(value, 11);
                }
            }
            get
            {
                return _future1;
            }
        }

        /// <summary>
        /// Fields start as empty strings with trimming off, so reading tRecBuffer at once gives 362
        /// spaces.
        /// </summary>
        public SweetCOLString()
        {

        }

        /// <summary>
        /// Only sets _disposed. Field values and tRecBuffer stay readable afterwards.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Take yourself off the Finalization queue
            // to prevent finalization code 
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// The index order here is the order in which tRecBuffer writes and reads fields. Any index
        /// other than 0 to 12 gives an empty name.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "RecordType";
                    }
                case 1:
                    {
                        return "InHouseUse";
                    }
                case 2:
                    {
                        return "CallNumber";
                    }
                case 3:
                    {
                        return "Leg";
                    }
                case 4:
                    {
                        return "PatientRank";
                    }
                case 5:
                    {
                        return "CallBackUserID";
                    }
                case 6:
                    {
                        return "CallBackDateTime";
                    }
                case 7:
                    {
                        return "CallBackDoneDateTime";
                    }
                case 8:
                    {
                        return "BillNarrativeID";
                    }
                case 9:
                    {
                        return "Comments";
                    }
                case 10:
                    {
                        return "EnteredDateTime";
                    }
                case 11:
                    {
                        return "UserID";
                    }
                case 12:
                    {
                        return "Future1";
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Exact, case-sensitive match. An unknown or null name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "RecordType":
                    {
                        return 0;
                    }
                case "InHouseUse":
                    {
                        return 1;
                    }
                case "CallNumber":
                    {
                        return 2;
                    }
                case "Leg":
                    {
                        return 3;
                    }
                case "PatientRank":
                    {
                        return 4;
                    }
                case "CallBackUserID":
                    {
                        return 5;
                    }
                case "CallBackDateTime":
                    {
                        return 6;
                    }
                case "CallBackDoneDateTime":
                    {
                        return 7;
                    }
                case "BillNarrativeID":
                    {
                        return 8;
                    }
                case "Comments":
                    {
                        return 9;
                    }
                case "EnteredDateTime":
                    {
                        return 10;
                    }
                case "UserID":
                    {
                        return 11;
                    }
                case "Future1":
                    {
                        return 12;
                    }
                default:
                    {
                        return -1;
                    }
            }
        }

        /// <summary>
        /// Offsets equal the running total of earlier widths; for example, EnteredDateTime is at
        /// 326 = 71 + 255. tRecBuffer works from widths only, so these must be kept consistent by
        /// hand. Indices outside 0 to 12 give 0.
        /// </summary>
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
                        return 3;
                    }
                case 2:
                    {
                        return 4;
                    }
                case 3:
                    {
                        return 19;
                    }
                case 4:
                    {
                        return 20;
                    }
                case 5:
                    {
                        return 21;
                    }
                case 6:
                    {
                        return 32;
                    }
                case 7:
                    {
                        return 46;
                    }
                case 8:
                    {
                        return 60;
                    }
                case 9:
                    {
                        return 71;
                    }
                case 10:
                    {
                        return 326;
                    }
                case 11:
                    {
                        return 340;
                    }
                case 12:
                    {
                        return 351;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// These widths decide where tRecBuffer cuts the text and how far it pads each value. An
        /// unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 3;
                    }
                case 1:
                    {
                        return 1;
                    }
                case 2:
                    {
                        return 15;
                    }
                case 3:
                    {
                        return 1;
                    }
                case 4:
                    {
                        return 1;
                    }
                case 5:
                    {
                        return 11;
                    }
                case 6:
                    {
                        return 14;
                    }
                case 7:
                    {
                        return 14;
                    }
                case 8:
                    {
                        return 11;
                    }
                case 9:
                    {
                        return 255;
                    }
                case 10:
                    {
                        return 14;
                    }
                case 11:
                    {
                        return 11;
                    }
                case 12:
                    {
                        return 11;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Values come back as stored, so with AutoTrimFields on they can be shorter than their
        /// width.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return this.RecordType;
                    }
                case 1:
                    {
                        return this.InHouseUse;
                    }
                case 2:
                    {
                        return this.CallNumber;
                    }
                case 3:
                    {
                        return this.Leg;
                    }
                case 4:
                    {
                        return this.PatientRank;
                    }
                case 5:
                    {
                        return this.CallBackUserID;
                    }
                case 6:
                    {
                        return this.CallBackDateTime;
                    }
                case 7:
                    {
                        return this.CallBackDoneDateTime;
                    }
                case 8:
                    {
                        return this.BillNarrativeID;
                    }
                case 9:
                    {
                        return this.Comments;
                    }
                case 10:
                    {
                        return this.EnteredDateTime;
                    }
                case 11:
                    {
                        return this.UserID;
                    }
                case 12:
                    {
                        return this.Future1;
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// An index outside 0 to 12 matches no case and is ignored. A null value throws inside the
        /// property setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        this.RecordType = fieldValue;
                        break;
                    }
                case 1:
                    {
                        this.InHouseUse = fieldValue;
                        break;
                    }
                case 2:
                    {
                        this.CallNumber = fieldValue;
                        break;
                    }
                case 3:
                    {
                        this.Leg = fieldValue;
                        break;
                    }
                case 4:
                    {
                        this.PatientRank = fieldValue;
                        break;
                    }
                case 5:
                    {
                        this.CallBackUserID = fieldValue;
                        break;
                    }
                case 6:
                    {
                        this.CallBackDateTime = fieldValue;
                        break;
                    }
                case 7:
                    {
                        this.CallBackDoneDateTime = fieldValue;
                        break;
                    }
                case 8:
                    {
                        this.BillNarrativeID = fieldValue;
                        break;
                    }
                case 9:
                    {
                        this.Comments = fieldValue;
                        break;
                    }
                case 10:
                    {
                        this.EnteredDateTime = fieldValue;
                        break;
                    }
                case 11:
                    {
                        this.UserID = fieldValue;
                        break;
                    }
                case 12:
                    {
                        this.Future1 = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Clears through the setters. Fields become spaces of their width, or empty strings when
        /// trimming is on.
        /// </summary>
        public void tClearRec()
        {
            for (short X = 0; X <= (this.tFieldCount - 1); X++)
            {
                this.tSetFieldValue(X, String.Empty);
            }
        }

        /// <summary>
        /// Reads the source's tRecBuffer through reflection and parses it into this instance under
        /// this instance's trim setting. A null source, a type with a different short name, or any
        /// exception during the copy leaves every field empty.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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


        public String tRecBuffer
        {
            get
            {

                String returnValue = string.Empty;

                // Clears any text left from an earlier build.
                this.PrepAddToRecord();
                for (short X = 0; X <= (this.tFieldCount - 1); X++)
                {
                    if (this.tFieldName(X) != "VarPortion")
                    {
                        // Each value is padded to its width before it is appended with -1, so
                        // AddToRecord adds no padding of its own.
                        this.AddToRecord(this.tGetFieldValue(X).PadRight(this.tFieldLength(X)), -1);
                    }
                    else if (this.tFieldName(X) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(X), -1);
                    }
                }
                // The joined fields already total 362 characters, so GetRecord only pads when that
                // sum falls short.
                return this.GetRecord(this.tFixedRecLen);

            }
            set
            {

                // Stores the text and points the cursor at its first character.
                this.PrepGetField(value);
                for (short X = 0; X <= (this.tFieldCount - 1); X++)
                {
                    if (this.tFieldName(X) != "VarPortion")
                    {
                        // Slices are exactly as wide as their fields. A 71-character input fills
                        // fields 0 to 8, which leaves the cursor at 72, past the end, so it
                        // becomes -1; Comments, EnteredDateTime, UserID and Future1 then read as
                        // empty. Text beyond 362 characters is not read.
                        this.tSetFieldValue(X, this.GetField(this.tFieldLength(X)));
                    }
                    else if (this.tFieldName(X) == "VarPortion")
                    {
                        this.tSetFieldValue(X, this.GetField(-1));
                    }
                }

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
        /// Receives only values within the width. Trimming strips whitespace at both ends;
        /// otherwise the value is right-padded to fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before a build begins, or the new fields are appended after the old record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads before appending. Otherwise the text is appended as is, and
        /// nothing is ever cut.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = (_recordToBuild + field.PadRight(fieldLength));
            }
            else
            {
                _recordToBuild = (_recordToBuild + field);
            }
        }

        /// <summary>
        /// Must come before GetField calls. It resets the cursor to the first character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Each call continues where the last one ended, so fields must be requested in record
        /// order. A fieldLength of 0 or less takes the rest of the text.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based, so one is subtracted for Substring. With 362
                        // characters, Future1 starts at 352 and moves the cursor to 363, past the
                        // end, so the cursor becomes -1.
                        returnValue = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnValue = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                // Too little text or a null record lands here. Later calls return empty without
                // reading.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnValue;
        }

        /// <summary>
        /// Pads a shorter build to smallestLength. A build of equal or greater length, or a
        /// smallestLength that is not positive, is returned as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = _recordToBuild;
                }
            }
            else
            {
                returnValue = _recordToBuild;
            }

            return returnValue;
        }
    }
}
