/*
 * Holds one record of 28 fixed-width text fields, 178 characters in all, followed by a
 * variable-length tail kept in VarPortion. Each field has a typed property and a numbered slot.
 * The t* methods map a slot to its name, offset, width, getter and setter, and tRecBuffer uses
 * those maps to turn the fields into one string and back. Building pads every fixed field to its
 * width and appends VarPortion unchanged. Parsing walks the input with a one-based cursor, giving
 * each fixed field its width and VarPortion whatever remains. Property setters cap each fixed
 * field at its width, then pad or trim it according to AutoTrimFields.
 */
namespace QuaveVik.Zalvero.Common.Objects {
    
    
    [System.Serializable()]
    public class CtBugNf: System.IDisposable, IZalveroCommonObject {
        
        /// <summary>
        /// Read only by Dispose(bool); disposing releases nothing, and every property and
        /// tRecBuffer keep working afterwards.
        /// </summary>
        private bool _disposed = false;
        
        /// <summary>
        /// When true, setters trim values that fit within the field width instead of padding them
        /// with spaces. Values longer than the width are cut and not trimmed, and VarPortion is
        /// never touched by this flag.
        /// </summary>
        private bool _autoTrimFields = false;
        
        /// <summary>
        /// String being parsed by the tRecBuffer setter; PrepGetField stores it and GetField slices
        /// it.
        /// </summary>
        private string _recordToSplit = "";
        
        /// <summary>
        /// One-based position of the next slice in _recordToSplit. A value of -1 means the string
        /// is exhausted or a slice failed, and from then on GetField returns "" for every remaining
        /// slot.
        /// </summary>
        private short _nextStartField = 0;
        
        /// <summary>
        /// Output that AddToRecord grows during the tRecBuffer getter; PrepAddToRecord empties it
        /// before each build.
        /// </summary>
        private string _recordToBuild = "";
        
        /// <summary>
        /// Length of the fixed part: the widths of slots 0 through 27 add up to 178, which is also
        /// VarPortion's start offset.
        /// </summary>
        private short _fixedRecordLength = 178;
        
        /// <summary>
        /// Slots 0 through 28; slot 28 is VarPortion, the only slot stored without a width limit.
        /// </summary>
        private int _fieldCount = 29;
        
        private string _recKey = "";
        
        private string _recType = "";
        
        private string _createdDate = "";
        
        private string _build = "";
        
        private string _createdID = "";
        
        private string _createdTime = "";
        
        private string _modifiedDate = "";
        
        private string _modifiedTime = "";
        
        private string _modifiedID = "";
        
        private string _securityChangeYN = "";
        
        private string _fixUtilityReqYN = "";
        
        private string _laptopYN = "";
        
        private string _state = "";
        
        private string _configurationSwitchYN = "";
        
        private string _kBIid = "";
        
        private string _all = "";
        
        private string _filler = "";
        
        private string _ams = "";
        
        private string _civ = "";
        
        private string _ems = "";
        
        private string _fms = "";
        
        private string _inv = "";
        
        private string _jms = "";
        
        private string _mobile = "";
        
        private string _mps = "";
        
        private string _qst = "";
        
        private string _jasonScrewUp = "";
        
        private string _rms = "";
        
        /// <summary>
        /// Tail of the record; its setter keeps any value exactly as given.
        /// </summary>
        private string _varPortion = "";
        
        public CtBugNf() {
        }
        
        /// <summary>
        /// Calls the private overload, which only sets _disposed.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        private void Dispose(bool disposing) {
            if(!(this._disposed)) {
                this._disposed = true;
            }
        }
        
        /// <summary>
        /// Changing the flag makes every fixed field re-stored under the new rule through a
        /// tRecBuffer round trip.
        /// </summary>
        public bool AutoTrimFields {
            get {
                return this._autoTrimFields;
            }
            set {
                this._autoTrimFields = value;
                // The getter pads even trimmed values back to full width, so the parse here finds
                // every field at its fixed offset. VarPortion comes back as everything after
                // character 178, so it keeps its value. Example: with VarPortion "xy" the built
                // string is 180 characters long, and the parse returns "xy" to VarPortion.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        
        public int tFieldCount {
            get {
                return this._fieldCount;
            }
        }
        
        public short tFixedRecLen {
            get {
                return this._fixedRecordLength;
            }
        }
        
        /// <summary>
        /// Slot-to-name map; a slot outside 0..28 gives "". tRecBuffer compares these names with
        /// "VarPortion" to pick how each slot is built and parsed, so renaming slot 28 here changes
        /// that choice.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return "RecKey";
                case 1:
                    return "RecType";
                case 2:
                    return "CreatedDate";
                case 3:
                    return "Build";
                case 4:
                    return "CreatedID";
                case 5:
                    return "CreatedTime";
                case 6:
                    return "ModifiedDate";
                case 7:
                    return "ModifiedTime";
                case 8:
                    return "ModifiedID";
                case 9:
                    return "SecurityChangeYN";
                case 10:
                    return "FixUtilityReqYN";
                case 11:
                    return "LaptopYN";
                case 12:
                    return "State";
                case 13:
                    return "ConfigurationSwitchYN";
                case 14:
                    return "KBIid";
                case 15:
                    return "All";
                case 16:
                    return "Filler";
                case 17:
                    return "Ams";
                case 18:
                    return "Civ";
                case 19:
                    return "Ems";
                case 20:
                    return "Fms";
                case 21:
                    return "Inv";
                case 22:
                    return "Jms";
                case 23:
                    return "Mobile";
                case 24:
                    return "Mps";
                case 25:
                    return "Qst";
                case 26:
                    return "JasonScrewUp";
                case 27:
                    return "Rms";
                case 28:
                    return "VarPortion";
                default:
                    return "";
            }
        }
        
        /// <summary>
        /// Reverse of tFieldName; the match is exact and case-sensitive, and unknown names give -1.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "RecKey":
                    return 0;
                case "RecType":
                    return 1;
                case "CreatedDate":
                    return 2;
                case "Build":
                    return 3;
                case "CreatedID":
                    return 4;
                case "CreatedTime":
                    return 5;
                case "ModifiedDate":
                    return 6;
                case "ModifiedTime":
                    return 7;
                case "ModifiedID":
                    return 8;
                case "SecurityChangeYN":
                    return 9;
                case "FixUtilityReqYN":
                    return 10;
                case "LaptopYN":
                    return 11;
                case "State":
                    return 12;
                case "ConfigurationSwitchYN":
                    return 13;
                case "KBIid":
                    return 14;
                case "All":
                    return 15;
                case "Filler":
                    return 16;
                case "Ams":
                    return 17;
                case "Civ":
                    return 18;
                case "Ems":
                    return 19;
                case "Fms":
                    return 20;
                case "Inv":
                    return 21;
                case "Jms":
                    return 22;
                case "Mobile":
                    return 23;
                case "Mps":
                    return 24;
                case "Qst":
                    return 25;
                case "JasonScrewUp":
                    return 26;
                case "Rms":
                    return 27;
                case "VarPortion":
                    return 28;
                default:
                    return -1;
            }
        }
        
        /// <summary>
        /// Zero-based offsets, each the running sum of the widths before it. Example: Build starts
        /// at 4 + 1 + 8 = 13. Filler starts at 66 and spans 101 characters, so Ams starts at 167.
        /// The eleven one-character slots after it end at 178, where VarPortion begins. An unknown
        /// slot also gives 0, so the result alone cannot tell it from slot 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 5;
                case 3:
                    return 13;
                case 4:
                    return 25;
                case 5:
                    return 32;
                case 6:
                    return 36;
                case 7:
                    return 44;
                case 8:
                    return 48;
                case 9:
                    return 55;
                case 10:
                    return 56;
                case 11:
                    return 57;
                case 12:
                    return 58;
                case 13:
                    return 60;
                case 14:
                    return 61;
                case 15:
                    return 65;
                case 16:
                    return 66;
                case 17:
                    return 167;
                case 18:
                    return 168;
                case 19:
                    return 169;
                case 20:
                    return 170;
                case 21:
                    return 171;
                case 22:
                    return 172;
                case 23:
                    return 173;
                case 24:
                    return 174;
                case 25:
                    return 175;
                case 26:
                    return 176;
                case 27:
                    return 177;
                case 28:
                    return 178;
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// Widths used to pad on build and to size each slice on parse; unknown slots give 0.
        /// tRecBuffer handles slot 28 by name and does not consult its width, so the 16206 here
        /// does not bound VarPortion.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 4;
                case 1:
                    return 1;
                case 2:
                    return 8;
                case 3:
                    return 12;
                case 4:
                    return 7;
                case 5:
                    return 4;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 2;
                case 13:
                    return 1;
                case 14:
                    return 4;
                case 15:
                    return 1;
                case 16:
                    return 101;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 1;
                case 20:
                    return 1;
                case 21:
                    return 1;
                case 22:
                    return 1;
                case 23:
                    return 1;
                case 24:
                    return 1;
                case 25:
                    return 1;
                case 26:
                    return 1;
                case 27:
                    return 1;
                case 28:
                    return 16206;
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// Slot-to-value map through the properties; a slot outside 0..28 gives "".
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return this.RecKey;
                case 1:
                    return this.RecType;
                case 2:
                    return this.CreatedDate;
                case 3:
                    return this.Build;
                case 4:
                    return this.CreatedID;
                case 5:
                    return this.CreatedTime;
                case 6:
                    return this.ModifiedDate;
                case 7:
                    return this.ModifiedTime;
                case 8:
                    return this.ModifiedID;
                case 9:
                    return this.SecurityChangeYN;
                case 10:
                    return this.FixUtilityReqYN;
                case 11:
                    return this.LaptopYN;
                case 12:
                    return this.State;
                case 13:
                    return this.ConfigurationSwitchYN;
                case 14:
                    return this.KBIid;
                case 15:
                    return this.All;
                case 16:
                    return this.Filler;
                case 17:
                    return this.Ams;
                case 18:
                    return this.Civ;
                case 19:
                    return this.Ems;
                case 20:
                    return this.Fms;
                case 21:
                    return this.Inv;
                case 22:
                    return this.Jms;
                case 23:
                    return this.Mobile;
                case 24:
                    return this.Mps;
                case 25:
                    return this.Qst;
                case 26:
                    return this.JasonScrewUp;
                case 27:
                    return this.Rms;
                case 28:
                    return this.VarPortion;
                default:
                    return "";
            }
        }
        
        /// <summary>
        /// Routes through the property setters, so the same cut, pad or trim rules apply; a slot
        /// outside 0..28 changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0:
                    this.RecKey = fieldValue;
                    return;
                case 1:
                    this.RecType = fieldValue;
                    return;
                case 2:
                    this.CreatedDate = fieldValue;
                    return;
                case 3:
                    this.Build = fieldValue;
                    return;
                case 4:
                    this.CreatedID = fieldValue;
                    return;
                case 5:
                    this.CreatedTime = fieldValue;
                    return;
                case 6:
                    this.ModifiedDate = fieldValue;
                    return;
                case 7:
                    this.ModifiedTime = fieldValue;
                    return;
                case 8:
                    this.ModifiedID = fieldValue;
                    return;
                case 9:
                    this.SecurityChangeYN = fieldValue;
                    return;
                case 10:
                    this.FixUtilityReqYN = fieldValue;
                    return;
                case 11:
                    this.LaptopYN = fieldValue;
                    return;
                case 12:
                    this.State = fieldValue;
                    return;
                case 13:
                    this.ConfigurationSwitchYN = fieldValue;
                    return;
                case 14:
                    this.KBIid = fieldValue;
                    return;
                case 15:
                    this.All = fieldValue;
                    return;
                case 16:
                    this.Filler = fieldValue;
                    return;
                case 17:
                    this.Ams = fieldValue;
                    return;
                case 18:
                    this.Civ = fieldValue;
                    return;
                case 19:
                    this.Ems = fieldValue;
                    return;
                case 20:
                    this.Fms = fieldValue;
                    return;
                case 21:
                    this.Inv = fieldValue;
                    return;
                case 22:
                    this.Jms = fieldValue;
                    return;
                case 23:
                    this.Mobile = fieldValue;
                    return;
                case 24:
                    this.Mps = fieldValue;
                    return;
                case 25:
                    this.Qst = fieldValue;
                    return;
                case 26:
                    this.JasonScrewUp = fieldValue;
                    return;
                case 27:
                    this.Rms = fieldValue;
                    return;
                case 28:
                    this.VarPortion = fieldValue;
                    return;
            }
        }
        
        public void tClearRec() {
            // The loop runs from 0 through tFieldCount, that is 0..29. Slot 29 matches no case in
            // tSetFieldValue and has no effect. Fixed fields end up as spaces of their width, or
            // "" when AutoTrimFields is on, and VarPortion ends up "".
            for (short tClrRec = 0; (tClrRec <= this.tFieldCount); tClrRec = (short)((tClrRec + 1))) {
                this.tSetFieldValue(tClrRec, "");
            }
        }
        
        public string RecKey {
            get {
                return this._recKey;
            }
            set {
                // The value must not be null, because its Length is read first. Longer values are
                // cut to the first 4 characters, and shorter ones go to GetAutoTrimmedField.
                // Example: "ABCDE" stores "ABCD", and "AB" stores "AB  " unless trimming is on.
                if ((value.Length > 4)) {
                    this._recKey = value.Substring(0, 4);
                } else {
                    this._recKey = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        public string RecType {
            get {
                return this._recType;
            }
            set {
                // One-character slot: "YES" stores "Y", and "" stores a single space unless
                // trimming is on, in which case it stays "".
                if ((value.Length > 1)) {
                    this._recType = value.Substring(0, 1);
                } else {
                    this._recType = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string CreatedDate {
            get {
                return this._createdDate;
            }
            set {
                // Eight characters wide, so a nine-character input loses its last character and a
                // six-character one gains two trailing spaces.
                if ((value.Length > 8)) {
                    this._createdDate = value.Substring(0, 8);
                } else {
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        public string Build {
            get {
                return this._build;
            }
            set {
                // Twelve characters wide and occupies offsets 13 through 24 of the built record.
                if ((value.Length > 12)) {
                    this._build = value.Substring(0, 12);
                } else {
                    this._build = this.GetAutoTrimmedField(value, 12);
                }
            }
        }
        
        public string CreatedID {
            get {
                return this._createdID;
            }
            set {
                if ((value.Length > 7)) {
                    this._createdID = value.Substring(0, 7);
                } else {
                    this._createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        public string CreatedTime {
            get {
                return this._createdTime;
            }
            set {
                if ((value.Length > 4)) {
                    this._createdTime = value.Substring(0, 4);
                } else {
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        public string ModifiedDate {
            get {
                return this._modifiedDate;
            }
            set {
                if ((value.Length > 8)) {
                    this._modifiedDate = value.Substring(0, 8);
                } else {
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        public string ModifiedTime {
            get {
                return this._modifiedTime;
            }
            set {
                if ((value.Length > 4)) {
                    this._modifiedTime = value.Substring(0, 4);
                } else {
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        public string ModifiedID {
            get {
                return this._modifiedID;
            }
            set {
                if ((value.Length > 7)) {
                    this._modifiedID = value.Substring(0, 7);
                } else {
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        public string SecurityChangeYN {
            get {
                return this._securityChangeYN;
            }
            set {
                if ((value.Length > 1)) {
                    this._securityChangeYN = value.Substring(0, 1);
                } else {
                    this._securityChangeYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string FixUtilityReqYN {
            get {
                return this._fixUtilityReqYN;
            }
            set {
                if ((value.Length > 1)) {
                    this._fixUtilityReqYN = value.Substring(0, 1);
                } else {
                    this._fixUtilityReqYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string LaptopYN {
            get {
                return this._laptopYN;
            }
            set {
                if ((value.Length > 1)) {
                    this._laptopYN = value.Substring(0, 1);
                } else {
                    this._laptopYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string State {
            get {
                return this._state;
            }
            set {
                // Two characters wide; "ABC" stores "AB".
                if ((value.Length > 2)) {
                    this._state = value.Substring(0, 2);
                } else {
                    this._state = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        public string ConfigurationSwitchYN {
            get {
                return this._configurationSwitchYN;
            }
            set {
                if ((value.Length > 1)) {
                    this._configurationSwitchYN = value.Substring(0, 1);
                } else {
                    this._configurationSwitchYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string KBIid {
            get {
                return this._kBIid;
            }
            set {
                if ((value.Length > 4)) {
                    this._kBIid = value.Substring(0, 4);
                } else {
                    this._kBIid = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        public string All {
            get {
                return this._all;
            }
            set {
                if ((value.Length > 1)) {
                    this._all = value.Substring(0, 1);
                } else {
                    this._all = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string Filler {
            get {
                return this._filler;
            }
            set {
                // Widest fixed slot, 101 characters, spanning offsets 66 through 166.
                if ((value.Length > 101)) {
                    this._filler = value.Substring(0, 101);
                } else {
                    this._filler = this.GetAutoTrimmedField(value, 101);
                }
            }
        }
        
        public string Ams {
            get {
                return this._ams;
            }
            set {
                if ((value.Length > 1)) {
                    this._ams = value.Substring(0, 1);
                } else {
                    this._ams = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string Civ {
            get {
                return this._civ;
            }
            set {
                if ((value.Length > 1)) {
                    this._civ = value.Substring(0, 1);
                } else {
                    this._civ = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string Ems {
            get {
                return this._ems;
            }
            set {
                if ((value.Length > 1)) {
                    this._ems = value.Substring(0, 1);
                } else {
                    this._ems = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string Fms {
            get {
                return this._fms;
            }
            set {
                if ((value.Length > 1)) {
                    this._fms = value.Substring(0, 1);
                } else {
                    this._fms = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string Inv {
            get {
                return this._inv;
            }
            set {
                if ((value.Length > 1)) {
                    this._inv = value.Substring(0, 1);
                } else {
                    this._inv = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string Jms {
            get {
                return this._jms;
            }
            set {
                if ((value.Length > 1)) {
                    this._jms = value.Substring(0, 1);
                } else {
                    this._jms = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string Mobile {
            get {
                return this._mobile;
            }
            set {
                if ((value.Length > 1)) {
                    this._mobile = value.Substring(0, 1);
                } else {
                    this._mobile = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string Mps {
            get {
                return this._mps;
            }
            set {
                if ((value.Length > 1)) {
                    this._mps = value.Substring(0, 1);
                } else {
                    this._mps = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string Qst {
            get {
                return this._qst;
            }
            set {
                if ((value.Length > 1)) {
                    this._qst = value.Substring(0, 1);
                } else {
                    this._qst = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string JasonScrewUp {
            get {
                return this._jasonScrewUp;
            }
            set {
                if ((value.Length > 1)) {
                    this._jasonScrewUp = value.Substring(0, 1);
                } else {
                    this._jasonScrewUp = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string Rms {
            get {
                return this._rms;
            }
            set {
                if ((value.Length > 1)) {
                    this._rms = value.Substring(0, 1);
                } else {
                    this._rms = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string VarPortion {
            get {
                return this._varPortion;
            }
            set {
                // Unlike the other setters there is no cut, pad or trim, so whatever is stored
                // here is appended to the built record unchanged.
                this._varPortion = value;
            }
        }
        
        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing that string here. A null
        /// source, a type with a different short name, or any exception parses "" instead, which
        /// blanks every fixed field and empties VarPortion.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if (!(sourceRecObj == null)) {
                    // Only the short type name is compared, and the property is looked up on this
                    // object's type before it is read from the source.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name)) {
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                    }
                    else {
                        this.tRecBuffer = "";
                    }
                }
                else {
                    this.tRecBuffer = "";
                }
            }
            catch {
                // With "", the first slice (Substring(0, 4)) throws inside GetField, so RecKey and
                // every later slot receive "".
                this.tRecBuffer = "";
            }
        }
        
        /// <summary>
        /// Get builds and set parses. Both walk slots in index order, which must agree with
        /// tFieldStartPosition for a built record to parse back into the same fields.
        /// </summary>
        public string tRecBuffer {
            get {
                this.PrepAddToRecord();
                for (short tRBuffer = 0; (tRBuffer <= (this.tFieldCount - 1)); tRBuffer = (short)((tRBuffer + 1))) {
                    if ((this.tFieldName(tRBuffer) != "VarPortion")) {
                        // Setters never store more than a slot's width, so padding here makes each
                        // piece exactly that wide. AddToRecord gets -1 and adds no padding of its
                        // own.
                        this.AddToRecord(this.tGetFieldValue(tRBuffer).PadRight(this.tFieldLength(tRBuffer)), -1);
                    }
                    else {
                        if ((this.tFieldName(tRBuffer) == "VarPortion")) {
                            // VarPortion is appended at its current length, so the built record is
                            // 178 characters plus the length of VarPortion.
                            this.AddToRecord(this.tGetFieldValue(tRBuffer), -1);
                        }
                    }
                }
                // The fixed part already totals 178 characters, so GetRecord returns the string as
                // built.
                return this.GetRecord(this.tFixedRecLen);
            }
            set {
                // Resets the cursor to the first character before any slot is read.
                this.PrepGetField(value);
                for (short tRBuffer = 0; (tRBuffer <= (this.tFieldCount - 1)); tRBuffer = (short)((tRBuffer + 1))) {
                    if ((this.tFieldName(tRBuffer) != "VarPortion")) {
                        // Each fixed slot takes exactly its width from the cursor. A record too
                        // short for a slot makes that slot and every later one, VarPortion
                        // included, receive "", while earlier slots keep their slices. Example:
                        // with a 100-character record, the slots before Filler fill normally.
                        // Filler needs offsets 66 through 166, so its Substring throws and it gets
                        // "".
                        this.tSetFieldValue(tRBuffer, this.GetField(this.tFieldLength(tRBuffer)));
                    }
                    else {
                        if ((this.tFieldName(tRBuffer) == "VarPortion")) {
                            // A negative length makes GetField take everything from offset 178 to
                            // the end. If the record is exactly 178 characters, the cursor is
                            // already -1 and VarPortion gets "".
                            this.tSetFieldValue(tRBuffer, this.GetField(-1));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Callers only pass values no longer than fieldLength, so the result never exceeds the
        /// slot width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (this._autoTrimFields) {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }
        
        private void PrepAddToRecord() {
            this._recordToBuild = "";
        }
        
        /// <summary>
        /// A positive length pads the piece before appending. Zero or negative appends it as is,
        /// which is how tRecBuffer calls it.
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
            this._nextStartField = 1;
        }
        
        /// <summary>
        /// Returns the next slice and moves the cursor past it. A positive length takes that many
        /// characters, and anything else takes the rest of the string. Any exception from Substring
        /// ends the parse with "" and cursor -1.
        /// </summary>
        private string GetField(short fieldLength) {
            string value = "";
            try {
                if ((this._nextStartField > 0)) {
                    if ((fieldLength > 0)) {
                        value = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField = (short)((this._nextStartField + fieldLength));
                        // Example: in a 178-character record the last fixed slot starts at cursor
                        // 178 and moves it to 179, past the end, so the parse ends there. In a
                        // 180-character record the cursor also becomes 179, which is not past 180,
                        // so VarPortion then reads the last 2 characters.
                        if ((this._nextStartField > this._recordToSplit.Length)) {
                            this._nextStartField = -1;
                        }
                    }
                    else {
                        value = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch {
                this._nextStartField = -1;
                return "";
            }
            return value;
        }
        
        /// <summary>
        /// Pads a shorter record with spaces up to smallestLength. A record already that long or
        /// longer, or any record when smallestLength is not positive, comes back unchanged.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string _tGetRecord = "";
            if ((this._recordToBuild.Length < smallestLength)) {
                if ((smallestLength > 0)) {
                    _tGetRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else {
                    _tGetRecord = this._recordToBuild;
                }
            }
            else {
                _tGetRecord = this._recordToBuild;
            }
            return _tGetRecord;
        }
    }
}
