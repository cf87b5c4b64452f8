namespace QuaveVik.Zalvero.Common.Objects {
    using System;

    /// <summary>
    /// Please Note:  This is a generated class file.  Any changes you make to this file will be lost the next time it is generated.
    /// 
    /// ZALVERO common object that wraps the fixed record length data for message string record MsgStateAuditQueryString.cpp within the official ZALVERO mobile program.
    /// 
    /// Inteface is fielded based on '*|AutoSuggest.NET|*|*'
    /// 
    /// </summary>
    [Serializable]
    public class MsgStateAuditQueryString : IDisposable, IZalveroCommonObject {
        private bool _disposed;
        private bool _autoTrimFields = false;
        /// <summary>
        /// 115 is the sum of the eight fixed widths (8 + 8 + 7 + 12 + 20 + 50 + 5 + 5). VarPortion
        /// comes after them and is not counted.
        /// </summary>
        private short _fixedRecordLength = 115;
        /// <summary>
        /// Nine includes VarPortion, which must stay the last index, because the split gives it
        /// whatever remains of the buffer.
        /// </summary>
        private int _fieldCount = 9;

        private string _sqStartDate = string.Empty;
        private string _sqEndDate = string.Empty;
        private string _sqID = string.Empty;
        private string _sqRegNum = string.Empty;
        private string _sqLastName = string.Empty;
        private string _sqScanForText = string.Empty;
        private string _sqStartNum = string.Empty;
        private string _sqNumToReturnTotal = string.Empty;
        private string _varPortion = string.Empty;

        /// <summary>
        /// When set to false, calling tGetFieldValue() will return a buffer containing exact field lengths.  This is the allows legacy emulation of legacy records in which data within each
        /// must take up a specific field length, starting at a specific position within the record.  Set to true when you want to auto trim all fields when their value
        /// is read via tGetFieldValue().
        /// </summary>
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set {
                // The flag must change before the round trip below, which pads or trims every
                // fixed field through its setter. VarPortion passes through both directions
                // unchanged.
                _autoTrimFields = value;
                // Update the record buffer to support the new setting.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Convenience property containing describing the number of fields
        /// within this RecordObj, basically an explicit query of tFieldCount.
        /// </summary>
        public int tFieldCount {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Convenience property containing the total number of characters once
        /// all fields are added together, basically an explicit query
        /// of tFixedRecLen.
        /// </summary>
        public short tFixedRecLen {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Contains the entire record within one string buffer.
        /// Depending upon AutoTrim, there is no guarantee that the buffer will contain
        /// an exact record representation.
        /// </summary>
        public string tRecBuffer {
            // Fixed fields are padded to width and VarPortion is appended as is. The result is 115
            // characters plus VarPortion's length, and a null VarPortion adds nothing.
            get {
                PrepAddToRecord();
                for (short i = 0; i <= (tFieldCount - 1); i++) {
                    if (tFieldName(i) != "VarPortion") {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion") {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Ensure smallest possible length of the string can always contain
                // at least the fixed portion of the message string.
                return GetRecord(tFixedRecLen);
            }
            // Every character beyond 115 goes to VarPortion. A buffer of exactly 115 leaves
            // VarPortion empty. A shorter one empties the field it cuts into, every later fixed
            // field, and VarPortion.
            set {
                // Split the buffer up into it's separate fields.
                PrepGetField(value);
                for (short i = 0; i <= (tFieldCount - 1); i++) {
                    if (tFieldName(i) != "VarPortion") {
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion") {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        public string sqStartDate {
            get { return _sqStartDate; }
            set {
                // Longer input keeps its first 8 characters untrimmed, and shorter input is
                // trimmed or padded to 8. No date format is checked.
                if (value.Length > 8) {
                    _sqStartDate = value.Substring(0, 8);
                }
                else {
                    _sqStartDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string sqEndDate {
            get { return _sqEndDate; }
            set {
                if (value.Length > 8) {
                    _sqEndDate = value.Substring(0, 8);
                }
                else {
                    _sqEndDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string sqID {
            get { return _sqID; }
            set {
                if (value.Length > 7) {
                    _sqID = value.Substring(0, 7);
                }
                else {
                    _sqID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string sqRegNum {
            get { return _sqRegNum; }
            set {
                if (value.Length > 12) {
                    _sqRegNum = value.Substring(0, 12);
                }
                else {
                    _sqRegNum = GetAutoTrimmedField(value, 12);
                }
            }
        }
        public string sqLastName {
            get { return _sqLastName; }
            set {
                if (value.Length > 20) {
                    _sqLastName = value.Substring(0, 20);
                }
                else {
                    _sqLastName = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string sqScanForText {
            get { return _sqScanForText; }
            set {
                if (value.Length > 50) {
                    _sqScanForText = value.Substring(0, 50);
                }
                else {
                    _sqScanForText = GetAutoTrimmedField(value, 50);
                }
            }
        }
        public string sqStartNum {
            get { return _sqStartNum; }
            set {
                // This is held as text and nothing checks that it is numeric. With AutoTrimFields
                // off, "1" is stored as "1    ".
                if (value.Length > 5) {
                    _sqStartNum = value.Substring(0, 5);
                }
                else {
                    _sqStartNum = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string sqNumToReturnTotal {
            get { return _sqNumToReturnTotal; }
            set {
                if (value.Length > 5) {
                    _sqNumToReturnTotal = value.Substring(0, 5);
                }
                else {
                    _sqNumToReturnTotal = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string VarPortion {
            get { return _varPortion; }
            // VarPortion is stored as given, with no cut, trim or padding whatever AutoTrimFields
            // says, and null is accepted.
            set { _varPortion = value; }
        }

        public MsgStateAuditQueryString() {
        }

        /// <summary>
        /// Public implementation of IDisposable.Dispose.  Suppress GC in
        /// the destructor if this method is run.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Private implementation of IDisposable.Dispose.  Allow this object to 
        /// Dispose of itself by breaking the linkages to any objects that it has
        /// created.
        /// </summary>
        /// <param name="disposing">Boolean variable indicating whether it is safe to
        /// dispose managed resources or whether it is only safe to clean up unmanaged
        /// objects.</param>
        private void Dispose(bool disposing) {
            if (!this._disposed) {
                _disposed = true;
            }
        }
        /// <summary>
        /// Returns the name of a specific data member within this RecordObj.
        /// 
        /// Data type:  Read Only
        /// </summary>
        /// <param name="fieldNumber">The specific field number (0-based) referenced within this RecordObj whose name is to be returned.</param>
        /// <returns>String containing the name of the specific data member referenced by the fieldNumber parameter.</returns>
        public string tFieldName(short fieldNumber) {
            string tFieldName;
            switch (fieldNumber) {
            case 0:
                tFieldName = "sqStartDate";
                break;
            case 1:
                tFieldName = "sqEndDate";
                break;
            case 2:
                tFieldName = "sqID";
                break;
            case 3:
                tFieldName = "sqRegNum";
                break;
            case 4:
                tFieldName = "sqLastName";
                break;
            case 5:
                tFieldName = "sqScanForText";
                break;
            case 6:
                tFieldName = "sqStartNum";
                break;
            case 7:
                tFieldName = "sqNumToReturnTotal";
                break;
            case 8:
                tFieldName = "VarPortion";
                break;
            default:
                tFieldName = String.Empty;
                break;
            }

            return tFieldName;
        }

        /// <summary>
        /// Given the name of a data member within this RecordObj, this procedure returns it's position
        /// within the record as a zero-based index.
        /// 
        /// Data type:  Read Only
        /// </summary>
        /// <param name="fieldName">A specific field name referenced within this RecordObj whose position within the record is to be found.</param>
        /// <returns>Zero-based position of the A specific field name referenced by the fieldName parameter.</returns>
        public short tFieldByName(string fieldName) {
            short tFieldByName = -1;

            switch (fieldName) {
            case "sqStartDate":
                tFieldByName = 0;
                break;
            case "sqEndDate":
                tFieldByName = 1;
                break;
            case "sqID":
                tFieldByName = 2;
                break;
            case "sqRegNum":
                tFieldByName = 3;
                break;
            case "sqLastName":
                tFieldByName = 4;
                break;
            case "sqScanForText":
                tFieldByName = 5;
                break;
            case "sqStartNum":
                tFieldByName = 6;
                break;
            case "sqNumToReturnTotal":
                tFieldByName = 7;
                break;
            case "VarPortion":
                tFieldByName = 8;
                break;
            default:
                tFieldByName = -1;
                break;
            }

            return tFieldByName;
        }

        /// <summary>
        /// Returns the starting position within a RecordObj of a data member referenced
        /// by it's zero based position within the record.
        /// 
        /// Data type:  Read Only
        /// </summary>
        /// <param name="fieldNumber">The specific field number (0-based) referenced within this RecordObj whose starting position is to be returned.</param>
        /// <returns>The starting position within a RecordObj of a data member referenced by the fieldNumber parameter.</returns>
        public short tFieldStartPosition(short fieldNumber) {
            short tFieldStartPosition;

            switch (fieldNumber) {
            case 0:
                tFieldStartPosition = 0; // 0
                break;
            case 1:
                tFieldStartPosition = 8; // 8
                break;
            case 2:
                tFieldStartPosition = 16; // 16
                break;
            case 3:
                tFieldStartPosition = 23; // 23
                break;
            case 4:
                tFieldStartPosition = 35; // 35
                break;
            case 5:
                tFieldStartPosition = 55; // 55
                break;
            case 6:
                tFieldStartPosition = 105; // 105
                break;
            case 7:
                tFieldStartPosition = 110; // 110
                break;
            case 8:
                // Offset 115 equals tFixedRecLen, so VarPortion begins right after the fixed part.
                tFieldStartPosition = 115; // 115
                break;
            default:
                tFieldStartPosition = 0;
                break;
            }

            return tFieldStartPosition;
        }

        /// <summary>
        /// Returns the length (in characters) of a data member referenced
        /// by it's zero based position within the record.
        /// 
        /// Data type:  Read Only
        /// </summary>
        /// <param name="fieldNumber">The specific field number (0-based) referenced within this RecordObj whose length (in characters) is to be returned.</param>
        /// <returns>The length (in characters) of a data member referenced by the fieldNumber parameter.</returns>
        public short tFieldLength(short fieldNumber) {
            short tFieldLength;

            switch (fieldNumber) {
            case 0:
                tFieldLength = 8; // 0
                break;
            case 1:
                tFieldLength = 8; // 8
                break;
            case 2:
                tFieldLength = 7; // 16
                break;
            case 3:
                tFieldLength = 12; // 23
                break;
            case 4:
                tFieldLength = 20; // 35
                break;
            case 5:
                tFieldLength = 50; // 55
                break;
            case 6:
                tFieldLength = 5; // 105
                break;
            case 7:
                tFieldLength = 5; // 110
                break;
            case 8:
                // This value is only reported. tRecBuffer neither pads nor cuts VarPortion to it;
                // 115 + 16269 = 16384.
                tFieldLength = 16269; // 115
                break;
            default:
                tFieldLength = 0;
                break;
            }

            return tFieldLength;
        }

        /// <summary>
        /// Returns the value contained in a specific data member referenced
        /// by it's zero based position within the record.
        /// 
        /// Data type:  Read Only
        /// </summary>
        /// <param name="fieldNumber">The specific field number (0-based) referenced within this RecordObj whose value is to be returned.</param>
        /// <returns>The value contained in a specific data member referenced by the fieldNumber parameter.</returns>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
            case 0:
                return sqStartDate;
            case 1:
                return sqEndDate;
            case 2:
                return sqID;
            case 3:
                return sqRegNum;
            case 4:
                return sqLastName;
            case 5:
                return sqScanForText;
            case 6:
                return sqStartNum;
            case 7:
                return sqNumToReturnTotal;
            case 8:
                return VarPortion;
            default:
                return string.Empty;
            }
        }

        /// <summary>
        /// Sets the value contained in a specific data member referenced
        /// by it's zero based position within the record.
        /// </summary>
        /// <param name="fieldNumber">Referenced field number if interest</param>
        /// <param name="fieldValue">Value to be stored in the specific data member's field.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
            case 0:
                sqStartDate = fieldValue;
                break;
            case 1:
                sqEndDate = fieldValue;
                break;
            case 2:
                sqID = fieldValue;
                break;
            case 3:
                sqRegNum = fieldValue;
                break;
            case 4:
                sqLastName = fieldValue;
                break;
            case 5:
                sqScanForText = fieldValue;
                break;
            case 6:
                sqStartNum = fieldValue;
                break;
            case 7:
                sqNumToReturnTotal = fieldValue;
                break;
            case 8:
                VarPortion = fieldValue;
                break;
            default:
                return;
            }

            return;
        }

        /// <summary>
        /// Clears the contents of all data memebers in an RecordObj
        /// to an empty (unpopulated) state.
        /// </summary>
        public void tClearRec() {
            // Fixed fields become spaces of full width unless AutoTrimFields is on, and VarPortion
            // becomes empty.
            for (short i = 0; i <= tFieldCount; i++) {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Configures an instance of this object with the same value as a source
        /// instance of this object.
        /// </summary>
        /// <param name="sourceRecObj">Source instance of an object to clone</param>
        public void tClone(object sourceRecObj) {
            try {
                if (sourceRecObj != null) {
                    // The copy goes through the source's tRecBuffer, so VarPortion is copied along
                    // with the fixed fields. A failed reflective read falls to the catch and
                    // clears this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name) {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else {
                        tRecBuffer = String.Empty;
                    }
                }
                else {
                    tRecBuffer = String.Empty;
                }
            }
            catch {
                tRecBuffer = String.Empty;
            }
        }
        
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (_autoTrimFields==true) {
                return fieldValue.Trim();
            }
            else {
                return fieldValue.PadRight(fieldLength);
            }
        }
#region Legacy Record Emulation
private string _recordToSplit;
private short _nextStartField;
private string _recordToBuild;


private void PrepAddToRecord() {
    _recordToBuild = string.Empty;
}

private void AddToRecord(string field, short fieldLength) {
    // If a fieldLength is provided, pad it accordingly.
    if (fieldLength > 0) {
        _recordToBuild += field.PadRight(fieldLength);
    }
    // If a fieldLength is not provided, take the field value as is.
    else {
        _recordToBuild += field;
    }
}

private void PrepGetField(string entireRecord) {
    _recordToSplit = entireRecord;
    _nextStartField = 1;
}

private string GetField(short fieldLength) {
    string fieldPartition = string.Empty;
    try {
        if (_nextStartField > 0) {
            // If a fieldLength is provided, extract that chunk from the record.
            if (fieldLength > 0) {
                // This throws when the buffer ends inside this field. The catch returns empty and
                // stops the split, so VarPortion ends up empty as well.
                fieldPartition = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                // Prepare for the next field.
                _nextStartField += fieldLength;
                // A buffer of exactly 115 characters stops here after sqNumToReturnTotal, so
                // VarPortion reads as empty.
                if (_nextStartField > _recordToSplit.Length) {
                    _nextStartField = -1;
                }
            }
            // If a fieldLength is not provided, take the remaining chunk from the record.
            else {
                // VarPortion takes everything from offset 115 on, whatever its length.
                fieldPartition = _recordToSplit.Substring(_nextStartField - 1);
                _nextStartField = -1;
            }
        }
    }
    catch (Exception) {
        // Ensure this routine returns an emptry string.
        _nextStartField = -1;
        return String.Empty;
    }	
    return fieldPartition;
}

private string GetRecord(short smallestLength) {
    string legacyString = string.Empty;
    // Don't trim mandatory specific positioning and length.
    if (_recordToBuild.Length < smallestLength) {
        if (smallestLength > 0) {
            legacyString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        }
        else {
            legacyString = _recordToBuild;
        }
    }
    // Buffer is larger than the smallest possible string buffer for this record and position
    // doesn't need to be adjusted to anything specific.
    else {
        legacyString = _recordToBuild;
    }
    return legacyString;
}
#endregion
    }
}
