namespace QuaveVik.Zalvero.Common.Objects {
    using System;
    
    
    /// <summary>
    /// This serializable object represents AppShortcutString from the common package.
    /// </summary>
    [Serializable()]
    public class AppShortcutString : System.IDisposable, IZalveroCommonObject {
        /// <summary>
        /// Five fixed fields with no variable part. Their widths add up to 432 (30+1+200+1+200).
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Must equal the sum of the widths in tFieldLength. LaptopCommand ends at offset 432, and
        /// tRecBuffer pads its output to this length.
        /// </summary>
        private short _fixedRecordLength = 432;
        private int _fieldCount = 5;
        private bool _autoTrimFields;
        private string _buttonCaption = string.Empty;
        private string _inHouseYN = string.Empty;
        private string _inHouseCommand = string.Empty;
        private string _laptopYN = string.Empty;
        private string _laptopCommand = string.Empty;
        
        /// <summary>
        /// Working state for one tRecBuffer get or set. _nextStartField is 1-based and becomes -1
        /// once the buffer is used up. Buffer operations on one instance must not overlap.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        public AppShortcutString() {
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
                // The round trip sends every stored value through its setter again, so the new
                // trim rule applies to existing values as well as later ones.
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
                // No field here is named VarPortion, so every field takes the padded branch.
                // Because the setters cap each value at its width, the built record is always
                // exactly 432 characters.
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
                // Characters after position 432 are ignored. Example: a 40-character buffer fills
                // ButtonCaption (0 to 29) and InHouseYN (30). InHouseCommand would run past the
                // end, so it and both Laptop fields get empty strings, padded to full width unless
                // trimming is on.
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
        /// Defines the property ButtonCaption for the AppShortcutString object.
        /// </summary>
        public string ButtonCaption {
            get {
                return this._buttonCaption;
            }
            set {
                // A longer caption keeps its first 30 characters and is not trimmed. A shorter one
                // is trimmed or padded to 30 by GetAutoTrimmedField. A null value throws, as in
                // every setter here.
                if ((value.Length > 30)) {
                    this._buttonCaption = value.Substring(0, 30);
                }
                else {
                    this._buttonCaption = this.GetAutoTrimmedField(value, 30);
                }
            }
        }
        
        /// <summary>
        /// Defines the property InHouseYN for the AppShortcutString object.
        /// </summary>
        public string InHouseYN {
            get {
                return this._inHouseYN;
            }
            set {
                if ((value.Length > 1)) {
                    this._inHouseYN = value.Substring(0, 1);
                }
                else {
                    this._inHouseYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        /// <summary>
        /// Defines the property InHouseCommand for the AppShortcutString object.
        /// </summary>
        public string InHouseCommand {
            get {
                return this._inHouseCommand;
            }
            set {
                if ((value.Length > 200)) {
                    this._inHouseCommand = value.Substring(0, 200);
                }
                else {
                    this._inHouseCommand = this.GetAutoTrimmedField(value, 200);
                }
            }
        }
        
        /// <summary>
        /// Defines the property LaptopYN for the AppShortcutString object.
        /// </summary>
        public string LaptopYN {
            get {
                return this._laptopYN;
            }
            set {
                if ((value.Length > 1)) {
                    this._laptopYN = value.Substring(0, 1);
                }
                else {
                    this._laptopYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        /// <summary>
        /// Defines the property LaptopCommand for the AppShortcutString object.
        /// </summary>
        public string LaptopCommand {
            get {
                return this._laptopCommand;
            }
            set {
                if ((value.Length > 200)) {
                    this._laptopCommand = value.Substring(0, 200);
                }
                else {
                    this._laptopCommand = this.GetAutoTrimmedField(value, 200);
                }
            }
        }
        
        /// <summary>
        /// Returns the field name for this object's fields that corresponds to the fieldNumber parameter.
        /// </summary>
        /// <param name="fieldNumber">The ordinal position of a field within this object.</param>
        public string tFieldName(short fieldNumber) {
            // Ordinals outside 0 to 4 return an empty string.
            switch (fieldNumber) {
                case 0:
                    return "ButtonCaption";
                case 1:
                    return "InHouseYN";
                case 2:
                    return "InHouseCommand";
                case 3:
                    return "LaptopYN";
                case 4:
                    return "LaptopCommand";
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Returns the ordinal number of a field within this object based on the field name passed in.
        /// </summary>
        /// <param name="fieldName">The name of the field that is being queried.</param>
        public short tFieldByName(string fieldName) {
            // Matching is case-sensitive. An unknown name returns -1.
            switch (fieldName) {
                case "ButtonCaption":
                    return 0;
                case "InHouseYN":
                    return 1;
                case "InHouseCommand":
                    return 2;
                case "LaptopYN":
                    return 3;
                case "LaptopCommand":
                    return 4;
                default:
                    return -1;
            }
        }
        
        /// <summary>
        /// Returns the starting position of a field within the object's record layout based on the fieldNumber passed in.
        /// </summary>
        /// <param name="fieldNumber">The ordinal number of the field to look up a value for.</param>
        public short tFieldStartPosition(short fieldNumber) {
            // Offsets are 0-based, and each is the previous offset plus its width (LaptopYN at 231
            // = 31 + 200). An unknown ordinal returns 0, the same as ButtonCaption.
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 30;
                case 2:
                    return 31;
                case 3:
                    return 231;
                case 4:
                    return 232;
                default:
                    return  0;
            }
        }
        
        /// <summary>
        /// Returns a field length within the object's record layout based on the fieldNumber passed in.
        /// </summary>
        /// <param name="fieldNumber">The ordinal number of the field to look up a value for.</param>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 30;
                case 1:
                    return 1;
                case 2:
                    return 200;
                case 3:
                    return 1;
                case 4:
                    return 200;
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
                    return this.ButtonCaption;
                case 1:
                    return this.InHouseYN;
                case 2:
                    return this.InHouseCommand;
                case 3:
                    return this.LaptopYN;
                case 4:
                    return this.LaptopCommand;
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
            switch (fieldNumber) {
                case 0:
                    this.ButtonCaption = fieldValue;
                    break;
                case 1:
                    this.InHouseYN = fieldValue;
                    break;
                case 2:
                    this.InHouseCommand = fieldValue;
                    break;
                case 3:
                    this.LaptopYN = fieldValue;
                    break;
                case 4:
                    this.LaptopCommand = fieldValue;
                    break;
            }
        }
        
        /// <summary>
        /// Clears all fields in this object.
        /// </summary>
        public void tClearRec() {
            // Fields end up as full-width spaces unless AutoTrimFields is on.
            for (short i = 0; (i <= (this.tFieldCount - 1)); i++) {
                this.tSetFieldValue(i, string.Empty);
            }
        }
        
        /// <summary>
        /// Takes in another object and compares the passed in object type's name to this object's name.
        /// </summary>
        /// <param name="sourceRecObj">The field value to set the buffer to.</param>
        public void tClone(object sourceRecObj) {
            // Only the simple type name is compared. A null source, another name or any exception
            // leaves every field empty. The copy is parsed with this instance's AutoTrimFields,
            // not the source's.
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
        /// Example: a 12-character command is stored with 188 trailing spaces, or unpadded and
        /// trimmed when AutoTrimFields is on.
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
            this._nextStartField = 1;
        }
        
        /// <summary>
        /// After LaptopCommand the position is 433, past a 432-character buffer, so it becomes -1.
        /// A read that would run past the end returns an empty string, and so does every read after
        /// it.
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
