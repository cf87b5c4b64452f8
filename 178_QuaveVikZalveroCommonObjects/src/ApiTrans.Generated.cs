namespace QuaveVik.Zalvero.Common.Objects {
    using System;
    
    
    /// <summary>
    /// This serializable object represents ApiTrans from the common package.
    /// </summary>
    [Serializable()]
    public class ApiTrans : System.IDisposable, IZalveroCommonObject {
        /// <summary>
        /// The fixed part of the record is twelve fields whose widths add up to 166
        /// (3+8+4+20+2+2+7+1+8+4+7+100). VarPortion follows it, has no width limit and runs to the
        /// end of the buffer.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Must equal the sum of the fixed widths in tFieldLength and the VarPortion offset in
        /// tFieldStartPosition. tRecBuffer pads its output to this length.
        /// </summary>
        private short _fixedRecordLength = 166;
        /// <summary>
        /// Must match the ordinals handled by tFieldName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue, because the buffer loops walk ordinals 0 to tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 13;
        private bool _autoTrimFields;
        private string _forApi = string.Empty;
        private string _transDate = string.Empty;
        private string _transTime = string.Empty;
        private string _caseNum = string.Empty;
        private string _caseType = string.Empty;
        private string _transType = string.Empty;
        private string _iD = string.Empty;
        private string _requestOpen = string.Empty;
        private string _requestProcessedDate = string.Empty;
        private string _requestProcessedTime = string.Empty;
        private string _requestProcessedID = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;
        
        /// <summary>
        /// Working state for one tRecBuffer get or set. _nextStartField is a 1-based read position
        /// and is set to -1 once the buffer is used up. Two buffer operations on one instance must
        /// not overlap, since they share these fields.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        public ApiTrans() {
        }
        
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Only marks the instance as disposed. Nothing is released and no member reads the flag,
        /// so the object keeps working afterwards.
        /// </summary>
        private void Dispose(bool disposing) {
            if ((this._disposed == false)) {
                this._disposed = true;
            }
        }
        
        /// <summary>
        /// Automatically trims the extra spaces on this object's fields.
        /// </summary>
        public bool AutoTrimFields {
            get {
                return this._autoTrimFields;
            }
            set {
                this._autoTrimFields = value;
                // Building the buffer and parsing it back sends every field through its setter
                // again, so the new rule applies to values already stored. Turning trimming on
                // strips their padding, and turning it off pads them back to full width.
                // VarPortion comes through the round trip unchanged.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        
        /// <summary>
        /// Returns the number of fields available for this object.
        /// </summary>
        public int tFieldCount {
            get {
                return this._fieldCount;
            }
        }
        
        /// <summary>
        /// Returns the fixed length of this object's buffer.
        /// </summary>
        public short tFixedRecLen {
            get {
                return this._fixedRecordLength;
            }
        }
        
        /// <summary>
        /// Gets or sets this objects buffer.  Setting this value will set the values of all the fields in this object.
        /// </summary>
        public string tRecBuffer {
            get {
                // Each fixed field is padded to its width before it is appended, so the offsets
                // stay the same whether or not stored values are trimmed. VarPortion is appended
                // as it is, and a null VarPortion adds nothing. Example: with VarPortion "XYZ" the
                // buffer is 169 characters long.
                this.PrepAddToRecord();
                for (short i = 0; (i <= (this.tFieldCount - 1)); i++) {
                    if ((this.tFieldName(i) != "VarPortion")) {
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else {
                        if ((this.tFieldName(i) == "VarPortion")) {
                            this.AddToRecord(this.tGetFieldValue(i), -1);
                        }
                    }
                }
                // Output shorter than 166 is padded, but longer output is never cut, so any
                // VarPortion text makes the buffer longer than tFixedRecLen.
                return this.GetRecord(this.tFixedRecLen);
            }
            set {
                // Fields are read in ordinal order from offset 0, and each setter applies its
                // width and trim rules again. A buffer of exactly 166 characters leaves VarPortion
                // empty, and everything past position 166 goes whole into VarPortion. If the
                // buffer is null or ends inside a field, that field and all later ones get an
                // empty string. Their setters then pad it to full width unless trimming is on.
                this.PrepGetField(value);
                for (short i = 0; (i <= (this.tFieldCount - 1)); i++) {
                    if ((this.tFieldName(i) != "VarPortion")) {
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else {
                        if ((this.tFieldName(i) == "VarPortion")) {
                            this.tSetFieldValue(i, this.GetField(-1));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Defines the property ForApi for the ApiTrans object.
        /// </summary>
        public string ForApi {
            get {
                return this._forApi;
            }
            set {
                // A longer value is cut to its first 3 characters and not trimmed, even when
                // AutoTrimFields is on. A shorter value goes through GetAutoTrimmedField. A null
                // value throws here, as it does in every fixed-width setter.
                if ((value.Length > 3)) {
                    this._forApi = value.Substring(0, 3);
                }
                else {
                    this._forApi = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        
        /// <summary>
        /// Defines the property TransDate for the ApiTrans object.
        /// </summary>
        public string TransDate {
            get {
                return this._transDate;
            }
            set {
                if ((value.Length > 8)) {
                    this._transDate = value.Substring(0, 8);
                }
                else {
                    this._transDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        /// <summary>
        /// Defines the property TransTime for the ApiTrans object.
        /// </summary>
        public string TransTime {
            get {
                return this._transTime;
            }
            set {
                if ((value.Length > 4)) {
                    this._transTime = value.Substring(0, 4);
                }
                else {
                    this._transTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        /// <summary>
        /// Defines the property CaseNum for the ApiTrans object.
        /// </summary>
        public string CaseNum {
            get {
                return this._caseNum;
            }
            set {
                // Example: a 25-character case number keeps its first 20 characters. "12" is
                // stored as "12" plus 18 spaces, or as "12" alone when trimming is on.
                if ((value.Length > 20)) {
                    this._caseNum = value.Substring(0, 20);
                }
                else {
                    this._caseNum = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        /// <summary>
        /// Defines the property CaseType for the ApiTrans object.
        /// </summary>
        public string CaseType {
            get {
                return this._caseType;
            }
            set {
                if ((value.Length > 2)) {
                    this._caseType = value.Substring(0, 2);
                }
                else {
                    this._caseType = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        /// <summary>
        /// Defines the property TransType for the ApiTrans object.
        /// </summary>
        public string TransType {
            get {
                return this._transType;
            }
            set {
                if ((value.Length > 2)) {
                    this._transType = value.Substring(0, 2);
                }
                else {
                    this._transType = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        /// <summary>
        /// Defines the property ID for the ApiTrans object.
        /// </summary>
        public string ID {
            get {
                return this._iD;
            }
            set {
                if ((value.Length > 7)) {
                    this._iD = value.Substring(0, 7);
                }
                else {
                    this._iD = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        /// <summary>
        /// Defines the property RequestOpen for the ApiTrans object.
        /// </summary>
        public string RequestOpen {
            get {
                return this._requestOpen;
            }
            set {
                if ((value.Length > 1)) {
                    this._requestOpen = value.Substring(0, 1);
                }
                else {
                    this._requestOpen = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        /// <summary>
        /// Defines the property RequestProcessedDate for the ApiTrans object.
        /// </summary>
        public string RequestProcessedDate {
            get {
                return this._requestProcessedDate;
            }
            set {
                if ((value.Length > 8)) {
                    this._requestProcessedDate = value.Substring(0, 8);
                }
                else {
                    this._requestProcessedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        /// <summary>
        /// Defines the property RequestProcessedTime for the ApiTrans object.
        /// </summary>
        public string RequestProcessedTime {
            get {
                return this._requestProcessedTime;
            }
            set {
                if ((value.Length > 4)) {
                    this._requestProcessedTime = value.Substring(0, 4);
                }
                else {
                    this._requestProcessedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        /// <summary>
        /// Defines the property RequestProcessedID for the ApiTrans object.
        /// </summary>
        public string RequestProcessedID {
            get {
                return this._requestProcessedID;
            }
            set {
                if ((value.Length > 7)) {
                    this._requestProcessedID = value.Substring(0, 7);
                }
                else {
                    this._requestProcessedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        /// <summary>
        /// Defines the property Filler for the ApiTrans object.
        /// </summary>
        public string Filler {
            get {
                return this._filler;
            }
            set {
                if ((value.Length > 100)) {
                    this._filler = value.Substring(0, 100);
                }
                else {
                    this._filler = this.GetAutoTrimmedField(value, 100);
                }
            }
        }
        
        /// <summary>
        /// Defines the property VarPortion for the ApiTrans object.
        /// </summary>
        public string VarPortion {
            get {
                return this._varPortion;
            }
            set {
                // No width limit applies, and the value is never trimmed or padded. Null is stored
                // as it is.
                this._varPortion = value;
            }
        }
        
        /// <summary>
        /// Returns the field name for this object's fields that corresponds to the fieldNumber parameter.
        /// </summary>
        /// <param name="fieldNumber">The ordinal position of a field within this object.</param>
        public string tFieldName(short fieldNumber) {
            // Ordinals outside 0 to 12 return an empty string.
            switch (fieldNumber) {
                case 0:
                    return "ForApi";
                case 1:
                    return "TransDate";
                case 2:
                    return "TransTime";
                case 3:
                    return "CaseNum";
                case 4:
                    return "CaseType";
                case 5:
                    return "TransType";
                case 6:
                    return "ID";
                case 7:
                    return "RequestOpen";
                case 8:
                    return "RequestProcessedDate";
                case 9:
                    return "RequestProcessedTime";
                case 10:
                    return "RequestProcessedID";
                case 11:
                    return "Filler";
                case 12:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Returns the ordinal number of a field within this object based on the field name passed in.
        /// </summary>
        /// <param name="fieldName">The name of the field that is being queried.</param>
        public short tFieldByName(string fieldName) {
            // Matching is case-sensitive. An unknown name returns -1, which the other lookups here
            // treat as no field.
            switch (fieldName) {
                case "ForApi":
                    return 0;
                case "TransDate":
                    return 1;
                case "TransTime":
                    return 2;
                case "CaseNum":
                    return 3;
                case "CaseType":
                    return 4;
                case "TransType":
                    return 5;
                case "ID":
                    return 6;
                case "RequestOpen":
                    return 7;
                case "RequestProcessedDate":
                    return 8;
                case "RequestProcessedTime":
                    return 9;
                case "RequestProcessedID":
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
        /// Returns the starting position of a field within the object's record layout based on the fieldNumber passed in.
        /// </summary>
        /// <param name="fieldNumber">The ordinal number of the field to look up a value for.</param>
        public short tFieldStartPosition(short fieldNumber) {
            // Offsets are 0-based, and each one is the previous offset plus the previous width
            // (CaseNum at 15 = 11 + 4). An unknown ordinal returns 0, the same as ForApi.
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 3;
                case 2:
                    return 11;
                case 3:
                    return 15;
                case 4:
                    return 35;
                case 5:
                    return 37;
                case 6:
                    return 39;
                case 7:
                    return 46;
                case 8:
                    return 47;
                case 9:
                    return 55;
                case 10:
                    return 59;
                case 11:
                    return 66;
                case 12:
                    return 166;
                default:
                    return  0;
            }
        }
        
        /// <summary>
        /// Returns a field length within the object's record layout based on the fieldNumber passed in.
        /// </summary>
        /// <param name="fieldNumber">The ordinal number of the field to look up a value for.</param>
        public short tFieldLength(short fieldNumber) {
            // tRecBuffer never reads the VarPortion width, because that field always takes
            // whatever follows offset 166. An unknown ordinal returns 0.
            switch (fieldNumber) {
                case 0:
                    return 3;
                case 1:
                    return 8;
                case 2:
                    return 4;
                case 3:
                    return 20;
                case 4:
                    return 2;
                case 5:
                    return 2;
                case 6:
                    return 7;
                case 7:
                    return 1;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 7;
                case 11:
                    return 100;
                case 12:
                    return 16218;
                default:
                    return  0;
            }
        }
        
        /// <summary>
        /// Returns the value for the field in question based on the fieldNumber parameter that is passed in.
        /// </summary>
        /// <param name="fieldNumber">The ordinal number of the field to look up a value for.</param>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return this.ForApi;
                case 1:
                    return this.TransDate;
                case 2:
                    return this.TransTime;
                case 3:
                    return this.CaseNum;
                case 4:
                    return this.CaseType;
                case 5:
                    return this.TransType;
                case 6:
                    return this.ID;
                case 7:
                    return this.RequestOpen;
                case 8:
                    return this.RequestProcessedDate;
                case 9:
                    return this.RequestProcessedTime;
                case 10:
                    return this.RequestProcessedID;
                case 11:
                    return this.Filler;
                case 12:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Sets a value for a field within the object based on fieldNumber and fieldValue passed in.
        /// </summary>
        /// <param name="fieldNumber">The ordinal number of the field to set a value for.</param>
        /// <param name="fieldValue">The value that should be assigned to the field.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            // Values go through the property setters, so width limits and trimming apply. An
            // unknown ordinal is ignored.
            switch (fieldNumber) {
                case 0:
                    this.ForApi = fieldValue;
                    break;
                case 1:
                    this.TransDate = fieldValue;
                    break;
                case 2:
                    this.TransTime = fieldValue;
                    break;
                case 3:
                    this.CaseNum = fieldValue;
                    break;
                case 4:
                    this.CaseType = fieldValue;
                    break;
                case 5:
                    this.TransType = fieldValue;
                    break;
                case 6:
                    this.ID = fieldValue;
                    break;
                case 7:
                    this.RequestOpen = fieldValue;
                    break;
                case 8:
                    this.RequestProcessedDate = fieldValue;
                    break;
                case 9:
                    this.RequestProcessedTime = fieldValue;
                    break;
                case 10:
                    this.RequestProcessedID = fieldValue;
                    break;
                case 11:
                    this.Filler = fieldValue;
                    break;
                case 12:
                    this.VarPortion = fieldValue;
                    break;
            }
        }
        
        /// <summary>
        /// Clears all fields in this object.
        /// </summary>
        public void tClearRec() {
            // Each field is set to an empty string. Fixed fields therefore become full-width
            // spaces unless AutoTrimFields is on, and VarPortion becomes empty.
            for (short i = 0; (i <= this.tFieldCount); i++) {
                this.tSetFieldValue(i, string.Empty);
            }
        }
        
        /// <summary>
        /// Takes in another object and compares the passed in object type's name to this object's name.
        /// </summary>
        /// <param name="sourceRecObj">The field value to set the buffer to.</param>
        public void tClone(object sourceRecObj) {
            // Only the simple type name is compared, and the source buffer is read through this
            // type's tRecBuffer property. A null source, a type with another name, or any
            // exception during the copy leaves every field empty, padded with spaces unless
            // trimming is on. The source's AutoTrimFields is not copied, so the buffer is parsed
            // with this instance's setting.
            try {
                if ((sourceRecObj != null)) {
                    if ((sourceRecObj.GetType().Name == this.GetType().Name)) {
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                    }
                    else {
                        this.tRecBuffer = string.Empty;
                    }
                }
                else {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch  {
                this.tRecBuffer = string.Empty;
            }
        }
        
        /// <summary>
        /// Trim removes leading and trailing whitespace, so a trimmed value can be shorter than its
        /// width. Without trimming the value is padded on the right to exactly the width. Example
        /// for width 3: " A" becomes "A" when trimming and " A " otherwise.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (this._autoTrimFields) {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }
        
        private void PrepAddToRecord() {
            this._recordToBuild = string.Empty;
        }
        
        /// <summary>
        /// When the length is not positive, the text is appended unchanged. tRecBuffer pads fixed
        /// fields itself and always passes -1.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            if ((fieldLength > 0)) {
                this._recordToBuild = (this._recordToBuild + field.PadRight(fieldLength));
            }
            else {
                this._recordToBuild = (this._recordToBuild + field);
            }
        }
        
        private void PrepGetField(string entireRecord) {
            this._recordToSplit = entireRecord;
            // The read position starts at 1. GetField subtracts 1 before each Substring, so field
            // i is read from tFieldStartPosition(i).
            this._nextStartField = 1;
        }
        
        /// <summary>
        /// A positive length reads exactly that many characters and moves the position forward.
        /// Zero or a negative length takes the rest of the buffer. Once the position passes the
        /// end, or a read runs past the end and throws, later calls return an empty string.
        /// Example: after Filler the position is 167, which a 166-character buffer turns into -1,
        /// so VarPortion reads empty.
        /// </summary>
        private string GetField(short fieldLength) {
            string returnValue = string.Empty;
            try {
                if ((this._nextStartField > 0)) {
                    if ((fieldLength > 0)) {
                        returnValue = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField = ((short)(this._nextStartField + fieldLength));
                        if ((this._nextStartField > this._recordToSplit.Length)) {
                            this._nextStartField = -1;
                        }
                    }
                    else {
                        returnValue = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch  {
                this._nextStartField = -1;
                return string.Empty;
            }
            return returnValue;
        }
        
        /// <summary>
        /// A shorter record is padded with spaces to smallestLength. A record of that length or
        /// longer is returned whole and never cut.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string returnValue = string.Empty;
            if ((this._recordToBuild.Length < smallestLength)) {
                if ((smallestLength > 0)) {
                    returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else {
                    returnValue = this._recordToBuild;
                }
            }
            else {
                returnValue = this._recordToBuild;
            }
            return returnValue;
        }
    }
}
