/*
 * Converts between a single flat text record and thirteen named string fields: twelve fixed-width
 * columns totalling 162 characters, followed by a variable-length tail. Assigning tRecBuffer
 * resets a one-based read cursor and slices the record left to right, using widths from
 * tFieldLength. Each slice goes through tSetFieldValue into a property setter, which cuts or pads
 * it to its column. Reading tRecBuffer walks the same field order and appends each padded value
 * into a build buffer, then pads the result to at least 162 characters. The index methods
 * (tFieldName, tFieldByName, tFieldStartPosition, tFieldLength) all share that field order.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects {
    [Serializable]
    public class SvcFnl : IDisposable, IZalveroCommonObject {
        #region Private Constants and Variables
        /// <summary>
        /// Set by Dispose and read only by Dispose(bool), which holds no other resources.
        /// </summary>
        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// Holds the record being sliced by GetField and is replaced on each tRecBuffer assignment.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read cursor into _recordToSplit. A value of -1 means the record is used up, so
        /// every later GetField call returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Holds the record being assembled while tRecBuffer is read and is cleared at the start of
        /// each read.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Equals the sum of the twelve fixed widths: 20+2+2+8+4+8+4+7+8+4+7+88 = 162. This is also
        /// VarPortion's start position.
        /// </summary>
        private short _fixedRecordLength = 162;
        /// <summary>
        /// Counts VarPortion as well, so loops over 0..tFieldCount-1 visit indexes 0 to 12.
        /// </summary>
        private int _fieldCount = 13;
        private string _caseNumber = String.Empty;
        private string _caseType = String.Empty;
        private string _finalDisposition = String.Empty;
        private string _dispositionDate = String.Empty;
        private string _dispositionTime = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _filler = String.Empty;
        private string _varPortion = String.Empty;
        #endregion

        #region Public Properties
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            // The flag is set first. The next line then rebuilds the record and parses it back, so
            // every stored fixed field is trimmed or re-padded under the new setting.
            set {
                _autoTrimFields = value;
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }
        public string tRecBuffer {
            get {
                // Clears the build buffer left over from any earlier read before appending.
                this.PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; i++) {
                    if (this.tFieldName(i) != "VarPortion") {
                        // Setters may store trimmed values when AutoTrimFields is on, so padding
                        // here restores each column's width. For example, CaseType "A" is written
                        // as "A ".
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    } else if (this.tFieldName(i) == "VarPortion") {
                        // VarPortion is appended as stored, with no width applied; its
                        // tFieldLength value plays no part here.
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // The record is padded to 162 characters only if it is shorter. A non-empty
                // VarPortion makes it longer than that.
                return this.GetRecord(this.tFixedRecLen);
            }
            set {
                // A null record makes the first GetField call throw inside its catch, so every
                // field receives an empty string.
                this.PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; i++) {
                    if (this.tFieldName(i) != "VarPortion") {
                        // Widths are taken in field order, so each slice starts where the previous
                        // one ended. For example, CaseType takes characters 21–22 (1-based).
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    } else if (this.tFieldName(i) == "VarPortion") {
                        // A length of -1 takes everything after the fixed part. For a
                        // 170-character record, VarPortion gets the last 8 characters; for exactly
                        // 162 characters, it gets an empty string.
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }

        // CaseNumber character(20)
        public string CaseNumber {
            get { return _caseNumber; }
            set {
                // A value longer than the column is cut to 20 characters and is never trimmed,
                // even with AutoTrimFields on. A shorter value is trimmed or padded to 20 instead.
                // Like the other setters, this one reads value.Length, so null throws.
                if (value.Length > 20) {
                    _caseNumber = value.Substring(0, 20);
                } else {
                    _caseNumber = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        // CaseType character(2)
        public string CaseType {
            get { return _caseType; }
            set {
                if (value.Length > 2) {
                    _caseType = value.Substring(0, 2);
                } else {
                    _caseType = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        // FinalDisposition character(2)
        public string FinalDisposition {
            get { return _finalDisposition; }
            set {
                if (value.Length > 2) {
                    _finalDisposition = value.Substring(0, 2);
                } else {
                    _finalDisposition = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        // DispositionDate character(8)
        public string DispositionDate {
            get { return _dispositionDate; }
            set {
                if (value.Length > 8) {
                    _dispositionDate = value.Substring(0, 8);
                } else {
                    _dispositionDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        // DispositionTime character(4)
        public string DispositionTime {
            get { return _dispositionTime; }
            set {
                if (value.Length > 4) {
                    _dispositionTime = value.Substring(0, 4);
                } else {
                    _dispositionTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        // CreatedDate character(8)
        public string CreatedDate {
            get { return _createdDate; }
            set {
                if (value.Length > 8) {
                    _createdDate = value.Substring(0, 8);
                } else {
                    _createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        // CreatedTime character(4)
        public string CreatedTime {
            get { return _createdTime; }
            set {
                if (value.Length > 4) {
                    _createdTime = value.Substring(0, 4);
                } else {
                    _createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        // CreatedID character(7)
        public string CreatedID {
            get { return _createdID; }
            set {
                if (value.Length > 7) {
                    _createdID = value.Substring(0, 7);
                } else {
                    _createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        // ModifiedDate character(8)
        public string ModifiedDate {
            get { return _modifiedDate; }
            set {
                if (value.Length > 8) {
                    _modifiedDate = value.Substring(0, 8);
                } else {
                    _modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        // ModifiedTime character(4)
        public string ModifiedTime {
            get { return _modifiedTime; }
            set {
                if (value.Length > 4) {
                    _modifiedTime = value.Substring(0, 4);
                } else {
                    _modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        // ModifiedID character(7)
        public string ModifiedID {
            get { return _modifiedID; }
            set {
                if (value.Length > 7) {
                    _modifiedID = value.Substring(0, 7);
                } else {
                    _modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        // Filler character(88)
        public string Filler {
            get { return _filler; }
            set {
                if (value.Length > 88) {
                    _filler = value.Substring(0, 88);
                } else {
                    _filler = this.GetAutoTrimmedField(value, 88);
                }
            }
        }
        /// <summary>
        /// Unlike the fixed fields, this property has no length limit and no trimming or padding.
        /// </summary>
        public string VarPortion {
            get { return _varPortion; }
            set {
                _varPortion = value;
            }
        }
        #endregion

        #region Public Methods
        public SvcFnl() {
        }

        /// <summary>
        /// Dispose(true) only marks the instance as disposed. Suppressing finalization is all else
        /// that happens here.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing) {
            if (!this._disposed) {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Maps a field index to its property name and returns an empty string for any index
        /// outside 0–12.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return "CaseNumber";
                case 1:
                    return "CaseType";
                case 2:
                    return "FinalDisposition";
                case 3:
                    return "DispositionDate";
                case 4:
                    return "DispositionTime";
                case 5:
                    return "CreatedDate";
                case 6:
                    return "CreatedTime";
                case 7:
                    return "CreatedID";
                case 8:
                    return "ModifiedDate";
                case 9:
                    return "ModifiedTime";
                case 10:
                    return "ModifiedID";
                case 11:
                    return "Filler";
                case 12:
                    return "VarPortion";
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// Does the reverse of tFieldName with exact, case-sensitive names, and returns -1 for an
        /// unknown name.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "CaseNumber":
                    return 0;
                case "CaseType":
                    return 1;
                case "FinalDisposition":
                    return 2;
                case "DispositionDate":
                    return 3;
                case "DispositionTime":
                    return 4;
                case "CreatedDate":
                    return 5;
                case "CreatedTime":
                    return 6;
                case "CreatedID":
                    return 7;
                case "ModifiedDate":
                    return 8;
                case "ModifiedTime":
                    return 9;
                case "ModifiedID":
                    return 10;
                case "Filler":
                    return 11;
                case "VarPortion":
                    return 12;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Returns zero-based offsets, whereas GetField uses a one-based cursor. Index 0 and any
        /// unknown index both return 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 22;
                case 3:
                    return 24;
                case 4:
                    return 32;
                case 5:
                    return 36;
                case 6:
                    return 44;
                case 7:
                    return 48;
                case 8:
                    return 55;
                case 9:
                    return 63;
                case 10:
                    return 67;
                case 11:
                    return 74;
                case 12:
                    return 162;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// The fixed widths here drive both parsing and building. Changing one requires the
        /// matching setter limit, the start positions and _fixedRecordLength to change with it.
        /// Unknown indexes return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 20;
                case 1:
                    return 2;
                case 2:
                    return 2;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 7;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 7;
                case 11:
                    return 88;
                case 12:
                    return 16222;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the stored value, which may be trimmed or padded depending on AutoTrimFields
        /// when it was set. Unknown indexes return an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return this.CaseNumber;
                case 1:
                    return this.CaseType;
                case 2:
                    return this.FinalDisposition;
                case 3:
                    return this.DispositionDate;
                case 4:
                    return this.DispositionTime;
                case 5:
                    return this.CreatedDate;
                case 6:
                    return this.CreatedTime;
                case 7:
                    return this.CreatedID;
                case 8:
                    return this.ModifiedDate;
                case 9:
                    return this.ModifiedTime;
                case 10:
                    return this.ModifiedID;
                case 11:
                    return this.Filler;
                case 12:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Routes each value through the property setter, so column truncation and padding apply.
        /// An index with no case leaves every field unchanged.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0:
                    {
                        this.CaseNumber = fieldValue;
                        break;
                    }
                case 1:
                    {
                        this.CaseType = fieldValue;
                        break;
                    }
                case 2:
                    {
                        this.FinalDisposition = fieldValue;
                        break;
                    }
                case 3:
                    {
                        this.DispositionDate = fieldValue;
                        break;
                    }
                case 4:
                    {
                        this.DispositionTime = fieldValue;
                        break;
                    }
                case 5:
                    {
                        this.CreatedDate = fieldValue;
                        break;
                    }
                case 6:
                    {
                        this.CreatedTime = fieldValue;
                        break;
                    }
                case 7:
                    {
                        this.CreatedID = fieldValue;
                        break;
                    }
                case 8:
                    {
                        this.ModifiedDate = fieldValue;
                        break;
                    }
                case 9:
                    {
                        this.ModifiedTime = fieldValue;
                        break;
                    }
                case 10:
                    {
                        this.ModifiedID = fieldValue;
                        break;
                    }
                case 11:
                    {
                        this.Filler = fieldValue;
                        break;
                    }
                case 12:
                    {
                        this.VarPortion = fieldValue;
                        break;
                    }
            }
        }

        public void tClearRec() {
            // The loop bound is inclusive, so the last index passed has no case in tSetFieldValue.
            // Clearing with AutoTrimFields off stores spaces of each column's width rather than
            // empty strings.
            for (short i = 0; i <= tFieldCount; i++) {
                this.tSetFieldValue(i, String.Empty);
            }
        }
        /// <summary>
        /// Copies by round-tripping the source's record string, so the copy is re-parsed under this
        /// instance's AutoTrimFields setting.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if (sourceRecObj != null) {
                    // Types are compared by short name only, without namespace.
                    if (sourceRecObj.GetType().Name == this.GetType().Name) {
                        // Uses this type's tRecBuffer property on the source. A source whose type
                        // shares the name but is a different type makes GetValue throw, which
                        // lands in the catch below.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    } else {
                        // Assigning an empty record clears every field through the parse path.
                        this.tRecBuffer = String.Empty;
                    }
                } else {
                    tRecBuffer = String.Empty;
                }

            } catch {
                // Any failure during the copy leaves this record cleared instead of partly copied.
                this.tRecBuffer = String.Empty;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Only reached when fieldValue fits the column. Trim removes spaces at both ends, so a
        /// value stored while AutoTrimFields is on can be shorter than its column.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (_autoTrimFields) {
                return fieldValue.Trim();
            } else {
                return fieldValue.PadRight(fieldLength);
            }
        }
        private void PrepAddToRecord() {
            _recordToBuild = String.Empty;
        }
        /// <summary>
        /// Every caller passes -1, so each field is appended exactly as given.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            if (fieldLength > 0) {
                _recordToBuild += field.PadRight(fieldLength);
            } else {
                _recordToBuild += field;
            }
        }
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            // The cursor starts at 1 because GetField subtracts one before calling Substring.
            _nextStartField = 1;
        }
        private string GetField(short fieldLength) {
            string returnString = String.Empty;
            try {
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // If fewer than fieldLength characters remain, Substring throws and the
                        // catch ends the parse. For example, a 100-character record fails at
                        // Filler (offset 74, 88 wide), so Filler and VarPortion both come back
                        // empty.
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Once the cursor passes the end, later fields return empty without an
                        // exception. A 162-character record reaches this right after Filler.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        // A non-positive length takes the rest of the record and ends the parse.
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch {
                // An empty value is returned for the failing field, and the cursor is parked so
                // all remaining fields are empty too.
                _nextStartField = -1;
                return String.Empty;
            }
            return returnString;
        }
        /// <summary>
        /// Pads to smallestLength but never truncates. A buffer that is already long enough is
        /// returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string returnString = String.Empty;
            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    // After padding, the length is exactly smallestLength, so the Substring
                    // returns the whole padded string.
                    returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    returnString = _recordToBuild;
                }
            } else {
                returnString = _recordToBuild;
            }
            return returnString;
        }
        #endregion
    }
}
