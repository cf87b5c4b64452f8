namespace QuaveVik.Zalvero.Common.Objects {
    using System;
    
    
    /// <summary>
    /// This serializable object represents Archive from the common package.
    /// </summary>
    [Serializable()]
    public class Archive : System.IDisposable, IZalveroCommonObject {
        /// <summary>
        /// Eleven fixed fields with no variable part.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Must equal the sum of the widths in tFieldLength: 5+8+4+60+60+60+8+8+100+1+99 = 413.
        /// Filler, the last field, ends exactly here.
        /// </summary>
        private short _fixedRecordLength = 413;
        private int _fieldCount = 11;
        private bool _autoTrimFields;
        private string _sesionNum = string.Empty;
        private string _dateArchived = string.Empty;
        private string _timeArchived = string.Empty;
        private string _volumeLabel = string.Empty;
        private string _placeStored = string.Empty;
        private string _comment = string.Empty;
        private string _callInfoStartDate = string.Empty;
        private string _callInfoStopDate = string.Empty;
        private string _pathStored = string.Empty;
        private string _externalYN = string.Empty;
        private string _filler = string.Empty;
        
        /// <summary>
        /// Working state for one tRecBuffer get or set. _nextStartField is 1-based and becomes -1
        /// once the buffer is used up. Buffer operations on one instance must not overlap.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        public Archive() {
        }
        
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Only marks the instance as disposed. No member reads the flag, so the object keeps
        /// working afterwards.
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
                // Rebuilding and parsing the buffer sends every stored value through its setter,
                // so switching trimming on strips existing padding and switching it off restores
                // it.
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
                this.PrepAddToRecord();
                // No field here is named VarPortion, so every field is padded to its width.
                // Because the setters cap each value, the result is always exactly 413 characters.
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
                return this.GetRecord(this.tFixedRecLen);
            }
            set {
                // Fields are read in order from offset 0, and characters after 413 are ignored.
                // Example: a 200-character buffer fills SesionNum through Comment, which ends at
                // 197. CallInfoStartDate would need characters up to 205, so it and every later
                // field get empty strings, padded to full width unless trimming is on. A null
                // buffer empties every field.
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
        /// Defines the property SesionNum for the Archive object.
        /// </summary>
        public string SesionNum {
            get {
                return this._sesionNum;
            }
            set {
                // A longer value keeps its first 5 characters and is not trimmed, even with
                // AutoTrimFields on. A shorter value is trimmed or padded to 5. A null value
                // throws, as in every setter here.
                if ((value.Length > 5)) {
                    this._sesionNum = value.Substring(0, 5);
                }
                else {
                    this._sesionNum = this.GetAutoTrimmedField(value, 5);
                }
            }
        }
        
        /// <summary>
        /// Defines the property DateArchived for the Archive object.
        /// </summary>
        public string DateArchived {
            get {
                return this._dateArchived;
            }
            set {
                if ((value.Length > 8)) {
                    this._dateArchived = value.Substring(0, 8);
                }
                else {
                    this._dateArchived = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        /// <summary>
        /// Defines the property TimeArchived for the Archive object.
        /// </summary>
        public string TimeArchived {
            get {
                return this._timeArchived;
            }
            set {
                if ((value.Length > 4)) {
                    this._timeArchived = value.Substring(0, 4);
                }
                else {
                    this._timeArchived = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        /// <summary>
        /// Defines the property VolumeLabel for the Archive object.
        /// </summary>
        public string VolumeLabel {
            get {
                return this._volumeLabel;
            }
            set {
                if ((value.Length > 60)) {
                    this._volumeLabel = value.Substring(0, 60);
                }
                else {
                    this._volumeLabel = this.GetAutoTrimmedField(value, 60);
                }
            }
        }
        
        /// <summary>
        /// Defines the property PlaceStored for the Archive object.
        /// </summary>
        public string PlaceStored {
            get {
                return this._placeStored;
            }
            set {
                if ((value.Length > 60)) {
                    this._placeStored = value.Substring(0, 60);
                }
                else {
                    this._placeStored = this.GetAutoTrimmedField(value, 60);
                }
            }
        }
        
        /// <summary>
        /// Defines the property Comment for the Archive object.
        /// </summary>
        public string Comment {
            get {
                return this._comment;
            }
            set {
                if ((value.Length > 60)) {
                    this._comment = value.Substring(0, 60);
                }
                else {
                    this._comment = this.GetAutoTrimmedField(value, 60);
                }
            }
        }
        
        /// <summary>
        /// Defines the property CallInfoStartDate for the Archive object.
        /// </summary>
        public string CallInfoStartDate {
            get {
                return this._callInfoStartDate;
            }
            set {
                if ((value.Length > 8)) {
                    this._callInfoStartDate = value.Substring(0, 8);
                }
                else {
                    this._callInfoStartDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        /// <summary>
        /// Defines the property CallInfoStopDate for the Archive object.
        /// </summary>
        public string CallInfoStopDate {
            get {
                return this._callInfoStopDate;
            }
            set {
                if ((value.Length > 8)) {
                    this._callInfoStopDate = value.Substring(0, 8);
                }
                else {
                    this._callInfoStopDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        /// <summary>
        /// Defines the property PathStored for the Archive object.
        /// </summary>
        public string PathStored {
            get {
                return this._pathStored;
            }
            set {
                if ((value.Length > 100)) {
                    this._pathStored = value.Substring(0, 100);
                }
                else {
                    this._pathStored = this.GetAutoTrimmedField(value, 100);
                }
            }
        }
        
        /// <summary>
        /// Defines the property ExternalYN for the Archive object.
        /// </summary>
        public string ExternalYN {
            get {
                return this._externalYN;
            }
            set {
                if ((value.Length > 1)) {
                    this._externalYN = value.Substring(0, 1);
                }
                else {
                    this._externalYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        /// <summary>
        /// Defines the property Filler for the Archive object.
        /// </summary>
        public string Filler {
            get {
                return this._filler;
            }
            set {
                // Filler is the last field, so its width of 99 fixes where the record ends: 314 +
                // 99 = 413.
                if ((value.Length > 99)) {
                    this._filler = value.Substring(0, 99);
                }
                else {
                    this._filler = this.GetAutoTrimmedField(value, 99);
                }
            }
        }
        
        /// <summary>
        /// Returns the field name for this object's fields that corresponds to the fieldNumber parameter.
        /// </summary>
        /// <param name="fieldNumber">The ordinal position of a field within this object.</param>
        public string tFieldName(short fieldNumber) {
            // Ordinals outside 0 to 10 return an empty string.
            switch (fieldNumber) {
                case 0:
                    return "SesionNum";
                case 1:
                    return "DateArchived";
                case 2:
                    return "TimeArchived";
                case 3:
                    return "VolumeLabel";
                case 4:
                    return "PlaceStored";
                case 5:
                    return "Comment";
                case 6:
                    return "CallInfoStartDate";
                case 7:
                    return "CallInfoStopDate";
                case 8:
                    return "PathStored";
                case 9:
                    return "ExternalYN";
                case 10:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Returns the ordinal number of a field within this object based on the field name passed in.
        /// </summary>
        /// <param name="fieldName">The name of the field that is being queried.</param>
        public short tFieldByName(string fieldName) {
            // Matching is case-sensitive. An unknown name returns -1, which the other lookups
            // treat as no field.
            switch (fieldName) {
                case "SesionNum":
                    return 0;
                case "DateArchived":
                    return 1;
                case "TimeArchived":
                    return 2;
                case "VolumeLabel":
                    return 3;
                case "PlaceStored":
                    return 4;
                case "Comment":
                    return 5;
                case "CallInfoStartDate":
                    return 6;
                case "CallInfoStopDate":
                    return 7;
                case "PathStored":
                    return 8;
                case "ExternalYN":
                    return 9;
                case "Filler":
                    return 10;
                default:
                    return -1;
            }
        }
        
        /// <summary>
        /// Returns the starting position of a field within the object's record layout based on the fieldNumber passed in.
        /// </summary>
        /// <param name="fieldNumber">The ordinal number of the field to look up a value for.</param>
        public short tFieldStartPosition(short fieldNumber) {
            // Offsets are 0-based, and each is the previous offset plus the previous width
            // (PathStored at 213 = 205 + 8). An unknown ordinal returns 0, the same as SesionNum.
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 5;
                case 2:
                    return 13;
                case 3:
                    return 17;
                case 4:
                    return 77;
                case 5:
                    return 137;
                case 6:
                    return 197;
                case 7:
                    return 205;
                case 8:
                    return 213;
                case 9:
                    return 313;
                case 10:
                    return 314;
                default:
                    return  0;
            }
        }
        
        /// <summary>
        /// Returns a field length within the object's record layout based on the fieldNumber passed in.
        /// </summary>
        /// <param name="fieldNumber">The ordinal number of the field to look up a value for.</param>
        public short tFieldLength(short fieldNumber) {
            // These widths must add up to tFixedRecLen (413) and agree with the limits in the
            // property setters. An unknown ordinal returns 0.
            switch (fieldNumber) {
                case 0:
                    return 5;
                case 1:
                    return 8;
                case 2:
                    return 4;
                case 3:
                    return 60;
                case 4:
                    return 60;
                case 5:
                    return 60;
                case 6:
                    return 8;
                case 7:
                    return 8;
                case 8:
                    return 100;
                case 9:
                    return 1;
                case 10:
                    return 99;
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
                    return this.SesionNum;
                case 1:
                    return this.DateArchived;
                case 2:
                    return this.TimeArchived;
                case 3:
                    return this.VolumeLabel;
                case 4:
                    return this.PlaceStored;
                case 5:
                    return this.Comment;
                case 6:
                    return this.CallInfoStartDate;
                case 7:
                    return this.CallInfoStopDate;
                case 8:
                    return this.PathStored;
                case 9:
                    return this.ExternalYN;
                case 10:
                    return this.Filler;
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
            // Values pass through the property setters, so width limits and trimming apply. An
            // unknown ordinal is ignored.
            switch (fieldNumber) {
                case 0:
                    this.SesionNum = fieldValue;
                    break;
                case 1:
                    this.DateArchived = fieldValue;
                    break;
                case 2:
                    this.TimeArchived = fieldValue;
                    break;
                case 3:
                    this.VolumeLabel = fieldValue;
                    break;
                case 4:
                    this.PlaceStored = fieldValue;
                    break;
                case 5:
                    this.Comment = fieldValue;
                    break;
                case 6:
                    this.CallInfoStartDate = fieldValue;
                    break;
                case 7:
                    this.CallInfoStopDate = fieldValue;
                    break;
                case 8:
                    this.PathStored = fieldValue;
                    break;
                case 9:
                    this.ExternalYN = fieldValue;
                    break;
                case 10:
                    this.Filler = fieldValue;
                    break;
            }
        }
        
        /// <summary>
        /// Clears all fields in this object.
        /// </summary>
        public void tClearRec() {
            // Each field is set to an empty string, so it holds full-width spaces unless
            // AutoTrimFields is on.
            for (short i = 0; (i <= (this.tFieldCount - 1)); i++) {
                this.tSetFieldValue(i, string.Empty);
            }
        }
        
        /// <summary>
        /// Takes in another object and compares the passed in object type's name to this object's name.
        /// </summary>
        /// <param name="sourceRecObj">The field value to set the buffer to.</param>
        public void tClone(object sourceRecObj) {
            // Only the simple type name is compared, and the source buffer is read through this
            // type's tRecBuffer property. A null source, another name or any exception leaves
            // every field empty. The buffer is parsed with this instance's AutoTrimFields.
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
        /// Trimming removes whitespace at both ends. Without it the value is padded on the right to
        /// exactly the width. Example: a 30-character path becomes 100 characters, or stays 30 or
        /// fewer when trimming is on.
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
        /// After Filler the position is 414, past a 413-character buffer, so it becomes -1. A read
        /// that runs past the end is caught and returns an empty string, and every later read also
        /// returns one.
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
        /// Pads a short record to smallestLength and returns a longer one uncut.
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
