namespace QuaveVik.Zalvero.Common.Objects {
    using System;

    /// <summary>
    /// Please Note:  This is a generated class file.  Any changes you make to this file will be lost the next time it is generated.
    /// 
    /// ZALVERO common object that wraps the fixed record length data for message string record MsgStateAuditResponseString.cpp within the official ZALVERO mobile program.
    /// 
    /// Inteface is fielded based on '*|AutoSuggest.NET|*|*'
    /// 
    /// </summary>
    [Serializable]
    public class MsgStateAuditResponseString : IDisposable, IZalveroCommonObject {
        private bool _disposed;
        private bool _autoTrimFields = false;
        /// <summary>
        /// 31 is the sum of the four fixed widths (10 + 7 + 5 + 9). VarPortion comes after them and
        /// is not counted.
        /// </summary>
        private short _fixedRecordLength = 31;
        /// <summary>
        /// Five includes VarPortion, which must stay the last index, because the split gives it the
        /// rest of the buffer.
        /// </summary>
        private int _fieldCount = 5;

        private string _srCorrelationID = string.Empty;
        private string _srID = string.Empty;
        private string _srMsgType = string.Empty;
        private string _srOrigDBID = string.Empty;
        private string _varPortion = string.Empty;

        /// <summary>
        /// When set to false, calling tGetFieldValue() will return a buffer containing exact field lengths.  This is the allows legacy emulation of legacy records in which data within each
        /// must take up a specific field length, starting at a specific position within the record.  Set to true when you want to auto trim all fields when their value
        /// is read via tGetFieldValue().
        /// </summary>
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set {
                // The flag must change before the round trip below, which pads or trims the four
                // fixed fields. VarPortion passes through unchanged.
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
            // The result is 31 padded characters followed by VarPortion as is. A null VarPortion
            // adds nothing.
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
            // Characters beyond 31 all go to VarPortion. A buffer shorter than 31 empties the
            // field it cuts into, all later fields and VarPortion. A null buffer clears
            // everything.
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
        public string srCorrelationID {
            get { return _srCorrelationID; }
            set {
                // Longer input keeps its first 10 characters untrimmed, and shorter input is
                // trimmed or padded to 10. This width must equal tFieldLength(0) or every later
                // field shifts in tRecBuffer.
                if (value.Length > 10) {
                    _srCorrelationID = value.Substring(0, 10);
                }
                else {
                    _srCorrelationID = GetAutoTrimmedField(value, 10);
                }
            }
        }
        public string srID {
            get { return _srID; }
            set {
                if (value.Length > 7) {
                    _srID = value.Substring(0, 7);
                }
                else {
                    _srID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string srMsgType {
            get { return _srMsgType; }
            set {
                // Width 5, with the same cut, trim or pad rule; no set of accepted values is
                // checked.
                if (value.Length > 5) {
                    _srMsgType = value.Substring(0, 5);
                }
                else {
                    _srMsgType = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string srOrigDBID {
            get { return _srOrigDBID; }
            set {
                if (value.Length > 9) {
                    _srOrigDBID = value.Substring(0, 9);
                }
                else {
                    _srOrigDBID = GetAutoTrimmedField(value, 9);
                }
            }
        }
        public string VarPortion {
            get { return _varPortion; }
            // VarPortion is stored as given, with no cut, trim or padding, and null is accepted.
            set { _varPortion = value; }
        }

        public MsgStateAuditResponseString() {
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
                tFieldName = "srCorrelationID";
                break;
            case 1:
                tFieldName = "srID";
                break;
            case 2:
                tFieldName = "srMsgType";
                break;
            case 3:
                tFieldName = "srOrigDBID";
                break;
            case 4:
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
            case "srCorrelationID":
                tFieldByName = 0;
                break;
            case "srID":
                tFieldByName = 1;
                break;
            case "srMsgType":
                tFieldByName = 2;
                break;
            case "srOrigDBID":
                tFieldByName = 3;
                break;
            case "VarPortion":
                tFieldByName = 4;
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
                tFieldStartPosition = 10; // 10
                break;
            case 2:
                tFieldStartPosition = 17; // 17
                break;
            case 3:
                tFieldStartPosition = 22; // 22
                break;
            case 4:
                // Offset 31 equals tFixedRecLen, so VarPortion begins right after srOrigDBID (22 +
                // 9).
                tFieldStartPosition = 31; // 31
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
                tFieldLength = 10; // 0
                break;
            case 1:
                tFieldLength = 7; // 10
                break;
            case 2:
                tFieldLength = 5; // 17
                break;
            case 3:
                tFieldLength = 9; // 22
                break;
            case 4:
                // This value is only reported. tRecBuffer neither pads nor cuts VarPortion to it;
                // 31 + 16353 = 16384.
                tFieldLength = 16353; // 31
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
                return srCorrelationID;
            case 1:
                return srID;
            case 2:
                return srMsgType;
            case 3:
                return srOrigDBID;
            case 4:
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
                srCorrelationID = fieldValue;
                break;
            case 1:
                srID = fieldValue;
                break;
            case 2:
                srMsgType = fieldValue;
                break;
            case 3:
                srOrigDBID = fieldValue;
                break;
            case 4:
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
                    // Only the simple type name is compared, and the property is read reflectively
                    // from the source. If that read throws, the catch clears this record.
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
                // ends the split.
                fieldPartition = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                // Prepare for the next field.
                _nextStartField += fieldLength;
                // A buffer of exactly 31 characters stops here after srOrigDBID, so VarPortion
                // reads as empty.
                if (_nextStartField > _recordToSplit.Length) {
                    _nextStartField = -1;
                }
            }
            // If a fieldLength is not provided, take the remaining chunk from the record.
            else {
                // VarPortion takes everything from offset 31 on, whatever its length.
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
