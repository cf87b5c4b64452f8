namespace QuaveVik.Zalvero.Common.Objects {
    using System;

    /// <summary>
    /// Please Note:  This is a generated class file.  Any changes you make to this file will be lost the next time it is generated.
    /// 
    /// ZALVERO common object that wraps the fixed record length data for message string record MSGSiteRequestString.cpp within the official ZALVERO mobile program.
    /// 
    /// Inteface is fielded based on 'AutoSuggest.NET|*|*|*'
    /// 
    /// </summary>
    [Serializable]
    public class MSGSiteRequestString : IDisposable, IZalveroCommonObject {
        private bool _disposed;
        private bool _autoTrimFields = false;
        /// <summary>
        /// 150 is the sum of the nineteen widths in tFieldLength (3 + 10 + 7 + ... + 2 + 1), and
        /// tRecBuffer never returns fewer characters than this.
        /// </summary>
        private short _fixedRecordLength = 150;
        /// <summary>
        /// This count must match the cases in tFieldName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue. tRecBuffer walks indexes 0 to 18, and each index must name the same
        /// field in all of them.
        /// </summary>
        private int _fieldCount = 19;

        /// <summary>
        /// Fields start as empty strings, not padded ones. A new instance reads back empty values,
        /// while tRecBuffer still pads each one to its width and yields 150 spaces.
        /// </summary>
        private string _srJur = string.Empty;
        private string _srSiteNumber = string.Empty;
        private string _srID = string.Empty;
        private string _srLocation = string.Empty;
        private string _srStreetNum = string.Empty;
        private string _srStreetName = string.Empty;
        private string _srStreetSuf = string.Empty;
        private string _srStreetApt = string.Empty;
        private string _srFireDistrict = string.Empty;
        private string _srPoliceZone = string.Empty;
        private string _srPost = string.Empty;
        private string _srLastName = string.Empty;
        private string _srFirstName = string.Empty;
        private string _srDispatchCallNum = string.Empty;
        private string _srUseNightModeYN = string.Empty;
        private string _srStreetPreDir = string.Empty;
        private string _srStreetPostDir = string.Empty;
        private string _srSiteType = string.Empty;
        private string _srPlaceType = string.Empty;

        /// <summary>
        /// When set to false, calling tGetFieldValue() will return a buffer containing exact field lengths.  This is the allows legacy emulation of legacy records in which data within each
        /// must take up a specific field length, starting at a specific position within the record.  Set to true when you want to auto trim all fields when their value
        /// is read via tGetFieldValue().
        /// </summary>
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set {
                // The flag must change before the round trip below. Reading tRecBuffer pads every
                // field, and writing it back sends each value through its setter again. Turning
                // trimming on trims every stored value, and turning it off pads them back to full
                // width. Leading spaces removed by an earlier trim are not restored.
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
            // Fields are laid end to end in index order, and tFieldStartPosition is never read, so
            // positions follow only from order and widths. Setters never store more than a field's
            // width and PadRight never shortens, so each field fills exactly its width even when
            // its value was trimmed.
            get {
                PrepAddToRecord();
                for (short i = 0; i <= (tFieldCount - 1); i++) {
                    // No field in this record is named VarPortion, so every field takes this
                    // padded branch.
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
            // Fields are read from the front in index order, and characters past 150 are ignored.
            // A shorter buffer fills only the fields that fit whole. The field it cuts into and
            // all later ones come back empty, then padded by their setters unless AutoTrimFields
            // is on. A null buffer clears every field the same way.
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
        public string srJur {
            get { return _srJur; }
            set {
                // Input longer than the width keeps its first 3 characters as they are, with no
                // trim even when AutoTrimFields is true. Shorter input is trimmed or padded to 3.
                // A null value throws on value.Length. This width must equal tFieldLength(0); a
                // larger one would push every later field out of position in tRecBuffer.
                if (value.Length > 3) {
                    _srJur = value.Substring(0, 3);
                }
                else {
                    _srJur = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string srSiteNumber {
            get { return _srSiteNumber; }
            set {
                if (value.Length > 10) {
                    _srSiteNumber = value.Substring(0, 10);
                }
                else {
                    _srSiteNumber = GetAutoTrimmedField(value, 10);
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
        public string srLocation {
            get { return _srLocation; }
            set {
                if (value.Length > 15) {
                    _srLocation = value.Substring(0, 15);
                }
                else {
                    _srLocation = GetAutoTrimmedField(value, 15);
                }
            }
        }
        public string srStreetNum {
            get { return _srStreetNum; }
            set {
                // With AutoTrimFields on, Trim also strips leading spaces, so "  12" is stored as
                // "12" and rebuilt in the record as "12    ".
                if (value.Length > 6) {
                    _srStreetNum = value.Substring(0, 6);
                }
                else {
                    _srStreetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }
        public string srStreetName {
            get { return _srStreetName; }
            set {
                if (value.Length > 25) {
                    _srStreetName = value.Substring(0, 25);
                }
                else {
                    _srStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }
        public string srStreetSuf {
            get { return _srStreetSuf; }
            set {
                if (value.Length > 4) {
                    _srStreetSuf = value.Substring(0, 4);
                }
                else {
                    _srStreetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string srStreetApt {
            get { return _srStreetApt; }
            set {
                if (value.Length > 5) {
                    _srStreetApt = value.Substring(0, 5);
                }
                else {
                    _srStreetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string srFireDistrict {
            get { return _srFireDistrict; }
            set {
                if (value.Length > 6) {
                    _srFireDistrict = value.Substring(0, 6);
                }
                else {
                    _srFireDistrict = GetAutoTrimmedField(value, 6);
                }
            }
        }
        public string srPoliceZone {
            get { return _srPoliceZone; }
            set {
                if (value.Length > 6) {
                    _srPoliceZone = value.Substring(0, 6);
                }
                else {
                    _srPoliceZone = GetAutoTrimmedField(value, 6);
                }
            }
        }
        public string srPost {
            get { return _srPost; }
            set {
                if (value.Length > 6) {
                    _srPost = value.Substring(0, 6);
                }
                else {
                    _srPost = GetAutoTrimmedField(value, 6);
                }
            }
        }
        public string srLastName {
            get { return _srLastName; }
            set {
                if (value.Length > 20) {
                    _srLastName = value.Substring(0, 20);
                }
                else {
                    _srLastName = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string srFirstName {
            get { return _srFirstName; }
            set {
                if (value.Length > 14) {
                    _srFirstName = value.Substring(0, 14);
                }
                else {
                    _srFirstName = GetAutoTrimmedField(value, 14);
                }
            }
        }
        public string srDispatchCallNum {
            get { return _srDispatchCallNum; }
            set {
                if (value.Length > 15) {
                    _srDispatchCallNum = value.Substring(0, 15);
                }
                else {
                    _srDispatchCallNum = GetAutoTrimmedField(value, 15);
                }
            }
        }
        public string srUseNightModeYN {
            get { return _srUseNightModeYN; }
            set {
                // Width 1 keeps only the first character of longer input; no check limits which
                // characters are accepted.
                if (value.Length > 1) {
                    _srUseNightModeYN = value.Substring(0, 1);
                }
                else {
                    _srUseNightModeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string srStreetPreDir {
            get { return _srStreetPreDir; }
            set {
                if (value.Length > 2) {
                    _srStreetPreDir = value.Substring(0, 2);
                }
                else {
                    _srStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string srStreetPostDir {
            get { return _srStreetPostDir; }
            set {
                if (value.Length > 2) {
                    _srStreetPostDir = value.Substring(0, 2);
                }
                else {
                    _srStreetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string srSiteType {
            get { return _srSiteType; }
            set {
                if (value.Length > 2) {
                    _srSiteType = value.Substring(0, 2);
                }
                else {
                    _srSiteType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string srPlaceType {
            get { return _srPlaceType; }
            set {
                if (value.Length > 1) {
                    _srPlaceType = value.Substring(0, 1);
                }
                else {
                    _srPlaceType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public MSGSiteRequestString() {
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
            // The flag is set on the first call only; later calls change nothing.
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
            // Numbers outside 0 to 18 return an empty string. The names equal the property names,
            // and tFieldByName maps them back to the same index.
            string tFieldName;
            switch (fieldNumber) {
            case 0:
                tFieldName = "srJur";
                break;
            case 1:
                tFieldName = "srSiteNumber";
                break;
            case 2:
                tFieldName = "srID";
                break;
            case 3:
                tFieldName = "srLocation";
                break;
            case 4:
                tFieldName = "srStreetNum";
                break;
            case 5:
                tFieldName = "srStreetName";
                break;
            case 6:
                tFieldName = "srStreetSuf";
                break;
            case 7:
                tFieldName = "srStreetApt";
                break;
            case 8:
                tFieldName = "srFireDistrict";
                break;
            case 9:
                tFieldName = "srPoliceZone";
                break;
            case 10:
                tFieldName = "srPost";
                break;
            case 11:
                tFieldName = "srLastName";
                break;
            case 12:
                tFieldName = "srFirstName";
                break;
            case 13:
                tFieldName = "srDispatchCallNum";
                break;
            case 14:
                tFieldName = "srUseNightModeYN";
                break;
            case 15:
                tFieldName = "srStreetPreDir";
                break;
            case 16:
                tFieldName = "srStreetPostDir";
                break;
            case 17:
                tFieldName = "srSiteType";
                break;
            case 18:
                tFieldName = "srPlaceType";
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
            // Matching is exact and case-sensitive. Unknown or null names give -1, for which
            // tFieldName returns empty, tFieldLength returns 0 and tFieldStartPosition returns 0.
            short tFieldByName = -1;

            switch (fieldName) {
            case "srJur":
                tFieldByName = 0;
                break;
            case "srSiteNumber":
                tFieldByName = 1;
                break;
            case "srID":
                tFieldByName = 2;
                break;
            case "srLocation":
                tFieldByName = 3;
                break;
            case "srStreetNum":
                tFieldByName = 4;
                break;
            case "srStreetName":
                tFieldByName = 5;
                break;
            case "srStreetSuf":
                tFieldByName = 6;
                break;
            case "srStreetApt":
                tFieldByName = 7;
                break;
            case "srFireDistrict":
                tFieldByName = 8;
                break;
            case "srPoliceZone":
                tFieldByName = 9;
                break;
            case "srPost":
                tFieldByName = 10;
                break;
            case "srLastName":
                tFieldByName = 11;
                break;
            case "srFirstName":
                tFieldByName = 12;
                break;
            case "srDispatchCallNum":
                tFieldByName = 13;
                break;
            case "srUseNightModeYN":
                tFieldByName = 14;
                break;
            case "srStreetPreDir":
                tFieldByName = 15;
                break;
            case "srStreetPostDir":
                tFieldByName = 16;
                break;
            case "srSiteType":
                tFieldByName = 17;
                break;
            case "srPlaceType":
                tFieldByName = 18;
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

            // These are zero-based offsets, each the previous start plus the previous width; for
            // example, srStreetName starts at 41 = 35 + 6. Unknown numbers return 0, the same as
            // field 0. tRecBuffer does not read this table, so editing it alone moves nothing in
            // the record.
            switch (fieldNumber) {
            case 0:
                tFieldStartPosition = 0; // 0
                break;
            case 1:
                tFieldStartPosition = 3; // 3
                break;
            case 2:
                tFieldStartPosition = 13; // 13
                break;
            case 3:
                tFieldStartPosition = 20; // 20
                break;
            case 4:
                tFieldStartPosition = 35; // 35
                break;
            case 5:
                tFieldStartPosition = 41; // 41
                break;
            case 6:
                tFieldStartPosition = 66; // 66
                break;
            case 7:
                tFieldStartPosition = 70; // 70
                break;
            case 8:
                tFieldStartPosition = 75; // 75
                break;
            case 9:
                tFieldStartPosition = 81; // 81
                break;
            case 10:
                tFieldStartPosition = 87; // 87
                break;
            case 11:
                tFieldStartPosition = 93; // 93
                break;
            case 12:
                tFieldStartPosition = 113; // 113
                break;
            case 13:
                tFieldStartPosition = 127; // 127
                break;
            case 14:
                tFieldStartPosition = 142; // 142
                break;
            case 15:
                tFieldStartPosition = 143; // 143
                break;
            case 16:
                tFieldStartPosition = 145; // 145
                break;
            case 17:
                tFieldStartPosition = 147; // 147
                break;
            case 18:
                tFieldStartPosition = 149; // 149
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

            // Widths must add up to tFixedRecLen (150) and equal the cut-off in each property
            // setter. Unknown numbers return 0.
            switch (fieldNumber) {
            case 0:
                tFieldLength = 3; // 0
                break;
            case 1:
                tFieldLength = 10; // 3
                break;
            case 2:
                tFieldLength = 7; // 13
                break;
            case 3:
                tFieldLength = 15; // 20
                break;
            case 4:
                tFieldLength = 6; // 35
                break;
            case 5:
                tFieldLength = 25; // 41
                break;
            case 6:
                tFieldLength = 4; // 66
                break;
            case 7:
                tFieldLength = 5; // 70
                break;
            case 8:
                tFieldLength = 6; // 75
                break;
            case 9:
                tFieldLength = 6; // 81
                break;
            case 10:
                tFieldLength = 6; // 87
                break;
            case 11:
                tFieldLength = 20; // 93
                break;
            case 12:
                tFieldLength = 14; // 113
                break;
            case 13:
                tFieldLength = 15; // 127
                break;
            case 14:
                tFieldLength = 1; // 142
                break;
            case 15:
                tFieldLength = 2; // 143
                break;
            case 16:
                tFieldLength = 2; // 145
                break;
            case 17:
                tFieldLength = 2; // 147
                break;
            case 18:
                tFieldLength = 1; // 149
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
            // Values come back as stored, padded to width unless AutoTrimFields was on when they
            // were set.
            switch (fieldNumber) {
            case 0:
                return srJur;
            case 1:
                return srSiteNumber;
            case 2:
                return srID;
            case 3:
                return srLocation;
            case 4:
                return srStreetNum;
            case 5:
                return srStreetName;
            case 6:
                return srStreetSuf;
            case 7:
                return srStreetApt;
            case 8:
                return srFireDistrict;
            case 9:
                return srPoliceZone;
            case 10:
                return srPost;
            case 11:
                return srLastName;
            case 12:
                return srFirstName;
            case 13:
                return srDispatchCallNum;
            case 14:
                return srUseNightModeYN;
            case 15:
                return srStreetPreDir;
            case 16:
                return srStreetPostDir;
            case 17:
                return srSiteType;
            case 18:
                return srPlaceType;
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
            // Assignment goes through the property setters, so values are cut, trimmed or padded
            // there. Numbers outside 0 to 18 are ignored without error.
            switch (fieldNumber) {
            case 0:
                srJur = fieldValue;
                break;
            case 1:
                srSiteNumber = fieldValue;
                break;
            case 2:
                srID = fieldValue;
                break;
            case 3:
                srLocation = fieldValue;
                break;
            case 4:
                srStreetNum = fieldValue;
                break;
            case 5:
                srStreetName = fieldValue;
                break;
            case 6:
                srStreetSuf = fieldValue;
                break;
            case 7:
                srStreetApt = fieldValue;
                break;
            case 8:
                srFireDistrict = fieldValue;
                break;
            case 9:
                srPoliceZone = fieldValue;
                break;
            case 10:
                srPost = fieldValue;
                break;
            case 11:
                srLastName = fieldValue;
                break;
            case 12:
                srFirstName = fieldValue;
                break;
            case 13:
                srDispatchCallNum = fieldValue;
                break;
            case 14:
                srUseNightModeYN = fieldValue;
                break;
            case 15:
                srStreetPreDir = fieldValue;
                break;
            case 16:
                srStreetPostDir = fieldValue;
                break;
            case 17:
                srSiteType = fieldValue;
                break;
            case 18:
                srPlaceType = fieldValue;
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
            // With AutoTrimFields off, each field ends up as spaces of its full width rather than
            // an empty string.
            for (short i = 0; i <= (tFieldCount - 1); i++) {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Configures an instance of this object with the same value as a source
        /// instance of this object.
        /// </summary>
        /// <param name="sourceRecObj">Source instance of an object to clone</param>
        public void tClone(object sourceRecObj) {
            // The copy goes through the source's tRecBuffer, so only field values move, and this
            // instance's AutoTrimFields decides trimming. A null source, a different type name, or
            // any exception clears this record instead.
            try {
                if (sourceRecObj != null) {
                    // Only the simple type name is compared. The property is fetched from this
                    // type and read from the source, and if that read throws, the catch below
                    // clears the record.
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
            // Trim removes leading as well as trailing white space. Padding only reaches values no
            // longer than fieldLength, so the result is exactly fieldLength characters.
            if (_autoTrimFields==true) {
                return fieldValue.Trim();
            }
            else {
                return fieldValue.PadRight(fieldLength);
            }
        }
#region Legacy Record Emulation
/// <summary>
/// These hold state between calls, so one build or split must finish before another starts on the
/// same instance.
/// </summary>
private string _recordToSplit;
private short _nextStartField;
private string _recordToBuild;


private void PrepAddToRecord() {
    _recordToBuild = string.Empty;
}

/// <summary>
/// tRecBuffer pads each field itself and passes -1, so the text is appended unchanged.
/// </summary>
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
    // The cursor is 1-based, because GetField subtracts 1 before Substring. A value of -1 marks
    // the record as used up, and every later GetField returns an empty string.
    _nextStartField = 1;
}

private string GetField(short fieldLength) {
    string fieldPartition = string.Empty;
    try {
        if (_nextStartField > 0) {
            // If a fieldLength is provided, extract that chunk from the record.
            if (fieldLength > 0) {
                // This throws when fewer than fieldLength characters remain or the record is null.
                // The catch then returns empty and ends the split.
                fieldPartition = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                // Prepare for the next field.
                _nextStartField += fieldLength;
                // Ending exactly at the last character also stops the cursor; a 150-character
                // buffer leaves it at 151.
                if (_nextStartField > _recordToSplit.Length) {
                    _nextStartField = -1;
                }
            }
            // If a fieldLength is not provided, take the remaining chunk from the record.
            else {
                // A field length of 0 or less takes the whole remainder of the record.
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
