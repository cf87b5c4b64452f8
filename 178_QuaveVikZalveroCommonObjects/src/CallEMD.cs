/*
 * Two fixed-width text record classes, each mapping one flat string to named string fields and
 * back. CallEMD lays out sixteen fixed fields in 664 characters, then an open-ended VarPortion
 * that takes whatever follows. CallIBarDataString lays out eighteen fixed fields in 172
 * characters. In both, per-field switch tables give each field number its name, start, width and
 * property, and tRecBuffer walks them in index order. Reading tRecBuffer pads each value to its
 * width and joins them; writing it slices the string with a moving cursor and passes each slice
 * through the property setter, which truncates, pads or trims according to AutoTrimFields.
 */
namespace QuaveVik.Zalvero.Common.Objects {
    using System;
    
    /// <summary>
    /// Holds one call record in the 664-character layout, plus a VarPortion tail read from position
    /// 664 onward. Field order, widths and start positions are fixed by the switch tables below.
    /// Those tables must stay in step with each other and with the width limits in the property
    /// setters.
    /// </summary>
    [Serializable()]
    public class CallEMD : System.IDisposable, IZalveroCommonObject {
        /// <summary>
        /// Set by Dispose; no member shown here reads it, so a disposed instance keeps working as
        /// before.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, setters trim values that fit their width instead of padding them. It defaults
        /// to false, so values are stored space-padded to full width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Source string being parsed by GetField; PrepGetField replaces it at the start of every
        /// tRecBuffer assignment.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based cursor into _recordToSplit for the next GetField call. A value of -1 means the
        /// input is used up or a slice failed, and every later GetField then returns an empty
        /// string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the tRecBuffer getter; PrepAddToRecord empties it and AddToRecord
        /// appends to it.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Sum of the sixteen fixed widths (15+8+4+7+8+4+7+10+1+50+50+1+7+2+3+487 = 664), which is
        /// also VarPortion's start position. GetRecord pads a built record to at least this length.
        /// </summary>
        private short _fixedRecordLength = 664;
        /// <summary>
        /// Count of field indexes 0..16 walked by tRecBuffer, VarPortion included.
        /// </summary>
        private int _fieldCount = 17;
        /// <summary>
        /// All values start empty, so a new instance serializes as 664 spaces with no tail.
        /// </summary>
        private string _callNumber = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _emdDeterminant = string.Empty;
        private string _abortedYN = string.Empty;
        private string _abortedReason = string.Empty;
        private string _chiefComplaint = string.Empty;
        private string _preArrivalInstructionsYN = string.Empty;
        private string _lockedByID = string.Empty;
        private string _complaintCode = string.Empty;
        private string _powerPDispPriority = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;
        
        /// <summary>
        /// Changing the mode assigns tRecBuffer to itself, which rebuilds the record from the
        /// current values and parses it back, so every stored value passes through its setter
        /// again. With trimming on, a CallNumber of "AB" plus 13 spaces becomes "AB"; turning it
        /// off pads it back to 15 characters.
        /// </summary>
        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
            }
            set {
                _autoTrimFields = value;
                // *** Re-evaluate the current field values based upon various properties. ***
                tRecBuffer = tRecBuffer;
            }
        }
        
        public int tFieldCount {
            get {
                return _fieldCount;
            }
        }
        
        public short tFixedRecLen {
            get {
                return _fixedRecordLength;
            }
        }
        
        /// <summary>
        /// The string form of the whole record, and the only path by which parsing and building
        /// happen; tClone and AutoTrimFields both go through it.
        /// </summary>
        public string tRecBuffer {
            get {
                string _entireRecord = string.Empty;
                // Resetting the accumulator first keeps repeated reads from stacking records onto
                // each other.
                PrepAddToRecord();
                for (short _index = 0; (_index 
                            <= (tFieldCount - 1)); _index++) {
                    if ((tFieldName(_index) != "VarPortion")) {
                        // Padding is done here because AddToRecord receives -1 and appends as is.
                        // The setters never store more than the width, so each fixed field lands
                        // at exactly its width.
                        AddToRecord(tGetFieldValue(_index).PadRight(tFieldLength(_index)), -1);
                    }
                    else {
                        // VarPortion has no fixed width, so it is appended unpadded; with a
                        // 20-character VarPortion the result is 684 characters.
                        if ((tFieldName(_index) == "VarPortion")) {
                            AddToRecord(tGetFieldValue(_index), -1);
                        }
                    }
                }
                // The fixed fields alone already make 664 characters, so GetRecord returns the
                // string unchanged; it never cuts a longer record.
                return GetRecord(tFixedRecLen);
            }
            set {
                // A null value makes the first Substring in GetField throw, and that exception is
                // caught there, so every field is set to empty.
                PrepGetField(value);
                for (short _index = 0; (_index 
                            <= (tFieldCount - 1)); _index++) {
                    if ((tFieldName(_index) != "VarPortion")) {
                        // Offsets come from the running sum of tFieldLength in index order, not
                        // from tFieldStartPosition. Each slice passes through the property setter
                        // and follows the current AutoTrimFields mode. If the input is too short,
                        // Substring throws inside GetField, and that field and all later ones
                        // become empty. For example, a 20-character input fills CallNumber from
                        // characters 0-14; CreatedDate needs characters 15-22, so it and
                        // everything after it are emptied.
                        tSetFieldValue(_index, GetField(tFieldLength(_index)));
                    }
                    else {
                        if ((tFieldName(_index) == "VarPortion")) {
                            // With input of exactly 664 characters the cursor is already -1 and
                            // VarPortion becomes empty; with 700 characters it gets the last 36.
                            tSetFieldValue(_index, GetField(-1));
                        }
                    }
                }
            }
        }
        
        public string CallNumber {
            get {
                return _callNumber;
            }
            set {
                // Width 15. Longer input is cut to its first 15 characters without trimming, even
                // when AutoTrimFields is on. Input of 15 characters or fewer is trimmed or padded
                // by GetAutoTrimmedField. A null value throws here because Length is read first.
                // The other fixed-width setters follow this rule with their own widths.
                if ((value.Length > 15)) {
                    _callNumber = value.Substring(0, 15);
                }
                else {
                    _callNumber = GetAutoTrimmedField(value, 15);
                }
            }
        }
        
        public string CreatedDate {
            get {
                return _createdDate;
            }
            set {
                if ((value.Length > 8)) {
                    _createdDate = value.Substring(0, 8);
                }
                else {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        public string CreatedTime {
            get {
                return _createdTime;
            }
            set {
                if ((value.Length > 4)) {
                    _createdTime = value.Substring(0, 4);
                }
                else {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        public string CreatedID {
            get {
                return _createdID;
            }
            set {
                if ((value.Length > 7)) {
                    _createdID = value.Substring(0, 7);
                }
                else {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        public string ModifiedDate {
            get {
                return _modifiedDate;
            }
            set {
                if ((value.Length > 8)) {
                    _modifiedDate = value.Substring(0, 8);
                }
                else {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        public string ModifiedTime {
            get {
                return _modifiedTime;
            }
            set {
                if ((value.Length > 4)) {
                    _modifiedTime = value.Substring(0, 4);
                }
                else {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        public string ModifiedID {
            get {
                return _modifiedID;
            }
            set {
                if ((value.Length > 7)) {
                    _modifiedID = value.Substring(0, 7);
                }
                else {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        public string EmdDeterminant {
            get {
                return _emdDeterminant;
            }
            set {
                if ((value.Length > 10)) {
                    _emdDeterminant = value.Substring(0, 10);
                }
                else {
                    _emdDeterminant = GetAutoTrimmedField(value, 10);
                }
            }
        }
        
        public string AbortedYN {
            get {
                return _abortedYN;
            }
            set {
                // With a width of 1 and AutoTrimFields on, a single space is stored as an empty
                // string, while any longer input keeps only its first character.
                if ((value.Length > 1)) {
                    _abortedYN = value.Substring(0, 1);
                }
                else {
                    _abortedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string AbortedReason {
            get {
                return _abortedReason;
            }
            set {
                // 50 is the same width that tFieldLength gives for index 9, so a stored value
                // always fits its slot.
                if ((value.Length > 50)) {
                    _abortedReason = value.Substring(0, 50);
                }
                else {
                    _abortedReason = GetAutoTrimmedField(value, 50);
                }
            }
        }
        
        public string ChiefComplaint {
            get {
                return _chiefComplaint;
            }
            set {
                if ((value.Length > 50)) {
                    _chiefComplaint = value.Substring(0, 50);
                }
                else {
                    _chiefComplaint = GetAutoTrimmedField(value, 50);
                }
            }
        }
        
        public string PreArrivalInstructionsYN {
            get {
                return _preArrivalInstructionsYN;
            }
            set {
                if ((value.Length > 1)) {
                    _preArrivalInstructionsYN = value.Substring(0, 1);
                }
                else {
                    _preArrivalInstructionsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string LockedByID {
            get {
                return _lockedByID;
            }
            set {
                if ((value.Length > 7)) {
                    _lockedByID = value.Substring(0, 7);
                }
                else {
                    _lockedByID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        public string ComplaintCode {
            get {
                return _complaintCode;
            }
            set {
                if ((value.Length > 2)) {
                    _complaintCode = value.Substring(0, 2);
                }
                else {
                    _complaintCode = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        public string PowerPDispPriority {
            get {
                return _powerPDispPriority;
            }
            set {
                // The 3-character limit here matches the gap between start positions 174 and 177.
                if ((value.Length > 3)) {
                    _powerPDispPriority = value.Substring(0, 3);
                }
                else {
                    _powerPDispPriority = GetAutoTrimmedField(value, 3);
                }
            }
        }
        
        public string Filler {
            get {
                return _filler;
            }
            set {
                // Width 487, the largest fixed field, covering positions 177-663. It round-trips
                // through tRecBuffer like any other field, so its content is kept, not blanked.
                if ((value.Length > 487)) {
                    _filler = value.Substring(0, 487);
                }
                else {
                    _filler = GetAutoTrimmedField(value, 487);
                }
            }
        }
        
        /// <summary>
        /// Stored as given, with no width limit, truncation, padding or trimming, in either
        /// AutoTrimFields mode.
        /// </summary>
        public string VarPortion {
            get {
                return _varPortion;
            }
            set {
                _varPortion = value;
            }
        }
        
        public CallEMD() {
        }
        
        /// <summary>
        /// Only marks the instance disposed. Every field is a managed string, number or flag, so
        /// there is nothing to release.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        private void Dispose(bool disposing) {
            if ((_disposed == false)) {
                _disposed = true;
            }
        }
        
        /// <summary>
        /// Maps a field index to its property name; indexes outside 0..16 give an empty string.
        /// tRecBuffer compares these names with "VarPortion", so renaming that entry changes how
        /// field 16 is parsed and built.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return "CallNumber";
                case 1:
                    return "CreatedDate";
                case 2:
                    return "CreatedTime";
                case 3:
                    return "CreatedID";
                case 4:
                    return "ModifiedDate";
                case 5:
                    return "ModifiedTime";
                case 6:
                    return "ModifiedID";
                case 7:
                    return "EmdDeterminant";
                case 8:
                    return "AbortedYN";
                case 9:
                    return "AbortedReason";
                case 10:
                    return "ChiefComplaint";
                case 11:
                    return "PreArrivalInstructionsYN";
                case 12:
                    return "LockedByID";
                case 13:
                    return "ComplaintCode";
                case 14:
                    return "PowerPDispPriority";
                case 15:
                    return "Filler";
                case 16:
                    return "VarPortion";
            }
            return string.Empty;
        }
        
        /// <summary>
        /// Reverse of tFieldName using exact, case-sensitive matching; any other name, including
        /// null, gives -1.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "CallNumber":
                    return 0;
                case "CreatedDate":
                    return 1;
                case "CreatedTime":
                    return 2;
                case "CreatedID":
                    return 3;
                case "ModifiedDate":
                    return 4;
                case "ModifiedTime":
                    return 5;
                case "ModifiedID":
                    return 6;
                case "EmdDeterminant":
                    return 7;
                case "AbortedYN":
                    return 8;
                case "AbortedReason":
                    return 9;
                case "ChiefComplaint":
                    return 10;
                case "PreArrivalInstructionsYN":
                    return 11;
                case "LockedByID":
                    return 12;
                case "ComplaintCode":
                    return 13;
                case "PowerPDispPriority":
                    return 14;
                case "Filler":
                    return 15;
                case "VarPortion":
                    return 16;
            }
            return -1;
        }
        
        /// <summary>
        /// Zero-based offsets, each equal to the previous start plus the previous width; for
        /// example, CreatedTime starts at 15+8 = 23. Out-of-range indexes give 0. tRecBuffer does
        /// not read this table, so a width change must be copied here by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 15;
                case 2:
                    return 23;
                case 3:
                    return 27;
                case 4:
                    return 34;
                case 5:
                    return 42;
                case 6:
                    return 46;
                case 7:
                    return 53;
                case 8:
                    return 63;
                case 9:
                    return 64;
                case 10:
                    return 114;
                case 11:
                    return 164;
                case 12:
                    return 165;
                case 13:
                    return 172;
                case 14:
                    return 174;
                case 15:
                    return 177;
                case 16:
                    return 664;
            }
            return 0;
        }
        
        /// <summary>
        /// Widths that tRecBuffer uses both to slice and to pad. They must match the Substring
        /// limits in the setters. Out-of-range indexes give 0. VarPortion's 15720 is never applied,
        /// because field 16 is read with GetField(-1) and appended unpadded.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 15;
                case 1:
                    return 8;
                case 2:
                    return 4;
                case 3:
                    return 7;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 7;
                case 7:
                    return 10;
                case 8:
                    return 1;
                case 9:
                    return 50;
                case 10:
                    return 50;
                case 11:
                    return 1;
                case 12:
                    return 7;
                case 13:
                    return 2;
                case 14:
                    return 3;
                case 15:
                    return 487;
                case 16:
                    return 15720;
            }
            return 0;
        }
        
        /// <summary>
        /// Reads through the public properties, so values come back exactly as stored: padded to
        /// width unless AutoTrimFields was on when they were set. Unknown indexes give an empty
        /// string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return CallNumber;
                case 1:
                    return CreatedDate;
                case 2:
                    return CreatedTime;
                case 3:
                    return CreatedID;
                case 4:
                    return ModifiedDate;
                case 5:
                    return ModifiedTime;
                case 6:
                    return ModifiedID;
                case 7:
                    return EmdDeterminant;
                case 8:
                    return AbortedYN;
                case 9:
                    return AbortedReason;
                case 10:
                    return ChiefComplaint;
                case 11:
                    return PreArrivalInstructionsYN;
                case 12:
                    return LockedByID;
                case 13:
                    return ComplaintCode;
                case 14:
                    return PowerPDispPriority;
                case 15:
                    return Filler;
                case 16:
                    return VarPortion;
            }
            return string.Empty;
        }
        
        /// <summary>
        /// Writes through the property setters, so the width and trim rules apply; unknown indexes
        /// are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0:
                    CallNumber = fieldValue;
                    break;
                case 1:
                    CreatedDate = fieldValue;
                    break;
                case 2:
                    CreatedTime = fieldValue;
                    break;
                case 3:
                    CreatedID = fieldValue;
                    break;
                case 4:
                    ModifiedDate = fieldValue;
                    break;
                case 5:
                    ModifiedTime = fieldValue;
                    break;
                case 6:
                    ModifiedID = fieldValue;
                    break;
                case 7:
                    EmdDeterminant = fieldValue;
                    break;
                case 8:
                    AbortedYN = fieldValue;
                    break;
                case 9:
                    AbortedReason = fieldValue;
                    break;
                case 10:
                    ChiefComplaint = fieldValue;
                    break;
                case 11:
                    PreArrivalInstructionsYN = fieldValue;
                    break;
                case 12:
                    LockedByID = fieldValue;
                    break;
                case 13:
                    ComplaintCode = fieldValue;
                    break;
                case 14:
                    PowerPDispPriority = fieldValue;
                    break;
                case 15:
                    Filler = fieldValue;
                    break;
                case 16:
                    VarPortion = fieldValue;
                    break;
            }
        }
        
        /// <summary>
        /// Sets each field to empty through its setter. With AutoTrimFields off, the fixed fields
        /// become spaces of their widths and VarPortion becomes empty.
        /// </summary>
        public void tClearRec() {
            for (short _index = 0; _index <= tFieldCount; _index++) {
                tSetFieldValue(_index, string.Empty);
            }
        }
        
        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing that string here, so the
        /// copy follows this instance's AutoTrimFields mode rather than the source's.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if ((sourceRecObj == null) == false) {
                    // Types are compared by simple Name only, without namespace.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name)) {
                        // The PropertyInfo comes from this type and is invoked on the source. A
                        // source of a different type with the same simple name makes GetValue
                        // throw, and the exception lands in the catch below.
                        tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                    }
                    else {
                        tRecBuffer = string.Empty;
                    }
                }
                else {
                    tRecBuffer = string.Empty;
                }
            }
            catch (System.Exception _ex) {
                // Any failure while reading or parsing leaves this record as if an empty string
                // had been assigned.
                tRecBuffer = string.Empty;
            }
        }
        
        /// <summary>
        /// Only reached for values no longer than fieldLength. Trim strips leading as well as
        /// trailing whitespace, so " 12" is stored as "12" in trim mode, but otherwise as " 12"
        /// padded out to the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (_autoTrimFields) {
                return fieldValue.Trim();
            }
            else {       
                return fieldValue.PadRight(fieldLength);
            }
        }
        
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }
        
        /// <summary>
        /// A positive fieldLength pads before appending; zero or negative appends unchanged, which
        /// is how tRecBuffer calls it after padding the value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            if ((fieldLength > 0)) {
                _recordToBuild = (_recordToBuild + field.PadRight(fieldLength));
            }
            else {
                _recordToBuild = (_recordToBuild + field);
            }
        }
        
        /// <summary>
        /// Must run before the first GetField of a parse; the cursor restarts at 1 because it is
        /// 1-based.
        /// </summary>
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        
        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them. A zero or
        /// negative length returns the whole remainder and ends the parse. Once the cursor is -1,
        /// it returns empty without reading the input.
        /// </summary>
        private string GetField(short fieldLength) {
            string _ptr = string.Empty;
            try {
                if ((_nextStartField > 0)) {
                    if ((fieldLength > 0)) {
                        // Substring throws when fewer than fieldLength characters remain, and also
                        // when the input is null.
                        _ptr = (_recordToSplit.Substring((_nextStartField - 1), fieldLength));
                        _nextStartField += fieldLength;
                        // The cursor passes the end once the last slice ends exactly at the last
                        // character. For a 664-character input, the cursor after Filler is 665, so
                        // it becomes -1.
                        if ((_nextStartField > _recordToSplit.Length)) {
                            _nextStartField = -1;
                        }
                    }
                    else {
                        _ptr = (_recordToSplit.Substring((_nextStartField - 1)));
                        _nextStartField = -1;
                    }
                }
            }
            catch (System.Exception _ex) {
                // A failed slice gives up on the rest of the input, so no later field can pick up
                // data that belongs to an earlier slot.
                _nextStartField = -1;
                return string.Empty;
            }
            return _ptr;
        }
        
        /// <summary>
        /// Pads the built record up to smallestLength when it is shorter and returns it as is
        /// otherwise, so the output is never cut. A zero or negative length also returns it
        /// unchanged.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string _ptr = string.Empty;
            if ((_recordToBuild.Length < smallestLength)) {
                if ((smallestLength > 0)) {
                    _ptr = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else {
                    _ptr = _recordToBuild;
                }
            }
            else {
                _ptr = _recordToBuild;
            }
            return _ptr;
        }
    }
    
    /// <summary>
    /// Holds one call record in a 172-character layout of eighteen fixed fields with no variable
    /// tail. It uses the same building and parsing scheme as CallEMD, with its own tables and
    /// widths.
    /// </summary>
    [Serializable()]
    public class CallIBarDataString : System.IDisposable, IZalveroCommonObject {
        private bool _disposed;
        /// <summary>
        /// Off by default, so setters keep values padded to their widths.
        /// </summary>
        private bool _autoTrimFields;
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        /// <summary>
        /// Sum of the eighteen widths (15+8+4+4+30+3+6+25+4+5+10+6+6+2+2+20+20+2 = 172).
        /// </summary>
        private short _fixedRecordLength = 172;
        /// <summary>
        /// Covers indexes 0..17. No field is named VarPortion, so the name checks in tRecBuffer
        /// always take the fixed-width branch.
        /// </summary>
        private int _fieldCount = 18;
        /// <summary>
        /// With every value empty, a fresh instance serializes as 172 spaces.
        /// </summary>
        private string _callNum = string.Empty;
        private string _callDate = string.Empty;
        private string _callTime = string.Empty;
        private string _reason = string.Empty;
        private string _reasonDesc = string.Empty;
        private string _jur = string.Empty;
        private string _streetNum = string.Empty;
        private string _streetName = string.Empty;
        private string _streetSuf = string.Empty;
        private string _streetApt = string.Empty;
        private string _siteNum = string.Empty;
        private string _district = string.Empty;
        private string _serviceArea = string.Empty;
        private string _streetPreDir = string.Empty;
        private string _streetPostDir = string.Empty;
        private string _latitude = string.Empty;
        private string _longitude = string.Empty;
        private string _callSec = string.Empty;
        
        /// <summary>
        /// Rebuilds and reparses through tRecBuffer, so all eighteen stored values switch between
        /// padded and trimmed form at once.
        /// </summary>
        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
            }
            set {
                _autoTrimFields = value;
                // *** Re-evaluate the current field values based upon various properties. ***
                tRecBuffer = tRecBuffer;
            }
        }
        
        public int tFieldCount {
            get {
                return _fieldCount;
            }
        }
        
        public short tFixedRecLen {
            get {
                return _fixedRecordLength;
            }
        }
        
        /// <summary>
        /// Reading always yields at least 172 characters. Assigning slices the fields in index
        /// order from a running offset. Characters past 172 in an assigned string are dropped,
        /// because no field reads a remainder.
        /// </summary>
        public string tRecBuffer {
            get {
                string _entireRecord = string.Empty;
                PrepAddToRecord();
                for (short _index = 0; (_index 
                            <= (tFieldCount - 1)); _index++) {
                    if ((tFieldName(_index) != "VarPortion")) {
                        // Each value is padded to its width before appending, so every field
                        // occupies a fixed slot.
                        AddToRecord(tGetFieldValue(_index).PadRight(tFieldLength(_index)), -1);
                    }
                    else {
                        if ((tFieldName(_index) == "VarPortion")) {
                            AddToRecord(tGetFieldValue(_index), -1);
                        }
                    }
                }
                // The eighteen padded fields total exactly 172 characters, so GetRecord returns
                // them unchanged.
                return GetRecord(tFixedRecLen);
            }
            set {
                PrepGetField(value);
                for (short _index = 0; (_index 
                            <= (tFieldCount - 1)); _index++) {
                    if ((tFieldName(_index) != "VarPortion")) {
                        // Shorter input fills fields until one no longer fits. For a 100-character
                        // string, fields 0 to 8 take characters 0-98. StreetApt needs characters
                        // 99-103, so it and every later field become empty.
                        tSetFieldValue(_index, GetField(tFieldLength(_index)));
                    }
                    else {
                        if ((tFieldName(_index) == "VarPortion")) {
                            tSetFieldValue(_index, GetField(-1));
                        }
                    }
                }
            }
        }
        
        public string CallNum {
            get {
                return _callNum;
            }
            set {
                // Width 15. Longer values are cut without trimming; others go through
                // GetAutoTrimmedField. The setters that follow repeat this with the widths from
                // tFieldLength.
                if ((value.Length > 15)) {
                    _callNum = value.Substring(0, 15);
                }
                else {
                    _callNum = GetAutoTrimmedField(value, 15);
                }
            }
        }
        
        public string CallDate {
            get {
                return _callDate;
            }
            set {
                if ((value.Length > 8)) {
                    _callDate = value.Substring(0, 8);
                }
                else {
                    _callDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        public string CallTime {
            get {
                return _callTime;
            }
            set {
                if ((value.Length > 4)) {
                    _callTime = value.Substring(0, 4);
                }
                else {
                    _callTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        public string Reason {
            get {
                return _reason;
            }
            set {
                if ((value.Length > 4)) {
                    _reason = value.Substring(0, 4);
                }
                else {
                    _reason = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        public string ReasonDesc {
            get {
                return _reasonDesc;
            }
            set {
                // ReasonDesc's 30 characters span positions 31-60, which is why Jur starts at 61.
                if ((value.Length > 30)) {
                    _reasonDesc = value.Substring(0, 30);
                }
                else {
                    _reasonDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }
        
        public string Jur {
            get {
                return _jur;
            }
            set {
                if ((value.Length > 3)) {
                    _jur = value.Substring(0, 3);
                }
                else {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }
        
        public string StreetNum {
            get {
                return _streetNum;
            }
            set {
                if ((value.Length > 6)) {
                    _streetNum = value.Substring(0, 6);
                }
                else {
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }
        
        public string StreetName {
            get {
                return _streetName;
            }
            set {
                if ((value.Length > 25)) {
                    _streetName = value.Substring(0, 25);
                }
                else {
                    _streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }
        
        public string StreetSuf {
            get {
                return _streetSuf;
            }
            set {
                if ((value.Length > 4)) {
                    _streetSuf = value.Substring(0, 4);
                }
                else {
                    _streetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        public string StreetApt {
            get {
                return _streetApt;
            }
            set {
                if ((value.Length > 5)) {
                    _streetApt = value.Substring(0, 5);
                }
                else {
                    _streetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }
        
        public string SiteNum {
            get {
                return _siteNum;
            }
            set {
                if ((value.Length > 10)) {
                    _siteNum = value.Substring(0, 10);
                }
                else {
                    _siteNum = GetAutoTrimmedField(value, 10);
                }
            }
        }
        
        public string District {
            get {
                return _district;
            }
            set {
                if ((value.Length > 6)) {
                    _district = value.Substring(0, 6);
                }
                else {
                    _district = GetAutoTrimmedField(value, 6);
                }
            }
        }
        
        public string ServiceArea {
            get {
                return _serviceArea;
            }
            set {
                if ((value.Length > 6)) {
                    _serviceArea = value.Substring(0, 6);
                }
                else {
                    _serviceArea = GetAutoTrimmedField(value, 6);
                }
            }
        }
        
        public string StreetPreDir {
            get {
                return _streetPreDir;
            }
            set {
                if ((value.Length > 2)) {
                    _streetPreDir = value.Substring(0, 2);
                }
                else {
                    _streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        public string StreetPostDir {
            get {
                return _streetPostDir;
            }
            set {
                if ((value.Length > 2)) {
                    _streetPostDir = value.Substring(0, 2);
                }
                else {
                    _streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        public string Latitude {
            get {
                return _latitude;
            }
            set {
                // Kept as text, 20 characters wide; no numeric parsing or range check happens
                // here.
                if ((value.Length > 20)) {
                    _latitude = value.Substring(0, 20);
                }
                else {
                    _latitude = GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        public string Longitude {
            get {
                return _longitude;
            }
            set {
                if ((value.Length > 20)) {
                    _longitude = value.Substring(0, 20);
                }
                else {
                    _longitude = GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        public string CallSec {
            get {
                return _callSec;
            }
            set {
                // CallSec is the last slot, positions 170-171, and closes the 172-character
                // record.
                if ((value.Length > 2)) {
                    _callSec = value.Substring(0, 2);
                }
                else {
                    _callSec = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        public CallIBarDataString() {
        }
        
        /// <summary>
        /// As in the other class, disposal only sets the flag.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        private void Dispose(bool disposing) {
            if ((_disposed == false)) {
                _disposed = true;
            }
        }
        
        /// <summary>
        /// Index-to-name map for 0..17; anything else gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return "CallNum";
                case 1:
                    return "CallDate";
                case 2:
                    return "CallTime";
                case 3:
                    return "Reason";
                case 4:
                    return "ReasonDesc";
                case 5:
                    return "Jur";
                case 6:
                    return "StreetNum";
                case 7:
                    return "StreetName";
                case 8:
                    return "StreetSuf";
                case 9:
                    return "StreetApt";
                case 10:
                    return "SiteNum";
                case 11:
                    return "District";
                case 12:
                    return "ServiceArea";
                case 13:
                    return "StreetPreDir";
                case 14:
                    return "StreetPostDir";
                case 15:
                    return "Latitude";
                case 16:
                    return "Longitude";
                case 17:
                    return "CallSec";
            }
            return string.Empty;
        }
        
        /// <summary>
        /// Case-sensitive reverse lookup; unknown names give -1.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "CallNum":
                    return 0;
                case "CallDate":
                    return 1;
                case "CallTime":
                    return 2;
                case "Reason":
                    return 3;
                case "ReasonDesc":
                    return 4;
                case "Jur":
                    return 5;
                case "StreetNum":
                    return 6;
                case "StreetName":
                    return 7;
                case "StreetSuf":
                    return 8;
                case "StreetApt":
                    return 9;
                case "SiteNum":
                    return 10;
                case "District":
                    return 11;
                case "ServiceArea":
                    return 12;
                case "StreetPreDir":
                    return 13;
                case "StreetPostDir":
                    return 14;
                case "Latitude":
                    return 15;
                case "Longitude":
                    return 16;
                case "CallSec":
                    return 17;
            }
            return -1;
        }
        
        /// <summary>
        /// Running offsets: ReasonDesc starts at 27+4 = 31 and Jur at 31+30 = 61. Out-of-range
        /// indexes give 0. tRecBuffer does not read this table, so it must be kept in line with
        /// tFieldLength by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 15;
                case 2:
                    return 23;
                case 3:
                    return 27;
                case 4:
                    return 31;
                case 5:
                    return 61;
                case 6:
                    return 64;
                case 7:
                    return 70;
                case 8:
                    return 95;
                case 9:
                    return 99;
                case 10:
                    return 104;
                case 11:
                    return 114;
                case 12:
                    return 120;
                case 13:
                    return 126;
                case 14:
                    return 128;
                case 15:
                    return 130;
                case 16:
                    return 150;
                case 17:
                    return 170;
            }
            return 0;
        }
        
        /// <summary>
        /// Widths used both to slice and to pad. They must match the setters' Substring limits;
        /// unknown indexes give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 15;
                case 1:
                    return 8;
                case 2:
                    return 4;
                case 3:
                    return 4;
                case 4:
                    return 30;
                case 5:
                    return 3;
                case 6:
                    return 6;
                case 7:
                    return 25;
                case 8:
                    return 4;
                case 9:
                    return 5;
                case 10:
                    return 10;
                case 11:
                    return 6;
                case 12:
                    return 6;
                case 13:
                    return 2;
                case 14:
                    return 2;
                case 15:
                    return 20;
                case 16:
                    return 20;
                case 17:
                    return 2;
            }
            return 0;
        }
        
        /// <summary>
        /// Returns stored values through the properties; unknown indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return CallNum;
                case 1:
                    return CallDate;
                case 2:
                    return CallTime;
                case 3:
                    return Reason;
                case 4:
                    return ReasonDesc;
                case 5:
                    return Jur;
                case 6:
                    return StreetNum;
                case 7:
                    return StreetName;
                case 8:
                    return StreetSuf;
                case 9:
                    return StreetApt;
                case 10:
                    return SiteNum;
                case 11:
                    return District;
                case 12:
                    return ServiceArea;
                case 13:
                    return StreetPreDir;
                case 14:
                    return StreetPostDir;
                case 15:
                    return Latitude;
                case 16:
                    return Longitude;
                case 17:
                    return CallSec;
            }
            return string.Empty;
        }
        
        /// <summary>
        /// The property setter applies the width and trim mode; indexes outside 0..17 do nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0:
                    CallNum = fieldValue;
                    break;
                case 1:
                    CallDate = fieldValue;
                    break;
                case 2:
                    CallTime = fieldValue;
                    break;
                case 3:
                    Reason = fieldValue;
                    break;
                case 4:
                    ReasonDesc = fieldValue;
                    break;
                case 5:
                    Jur = fieldValue;
                    break;
                case 6:
                    StreetNum = fieldValue;
                    break;
                case 7:
                    StreetName = fieldValue;
                    break;
                case 8:
                    StreetSuf = fieldValue;
                    break;
                case 9:
                    StreetApt = fieldValue;
                    break;
                case 10:
                    SiteNum = fieldValue;
                    break;
                case 11:
                    District = fieldValue;
                    break;
                case 12:
                    ServiceArea = fieldValue;
                    break;
                case 13:
                    StreetPreDir = fieldValue;
                    break;
                case 14:
                    StreetPostDir = fieldValue;
                    break;
                case 15:
                    Latitude = fieldValue;
                    break;
                case 16:
                    Longitude = fieldValue;
                    break;
                case 17:
                    CallSec = fieldValue;
                    break;
            }
        }
        
        /// <summary>
        /// Visits indexes 0..17 and empties each through its setter, so padded mode leaves each
        /// field as spaces of its width.
        /// </summary>
        public void tClearRec() {
            for (short _index = 0; (_index 
                        <= (tFieldCount - 1)); _index++) {
                tSetFieldValue(_index, string.Empty);
            }
        }
        
        /// <summary>
        /// Same copy rule as CallEMD: the source's tRecBuffer is read by reflection, types are
        /// matched by simple name, and a mismatch, a null source or any exception parses an empty
        /// string instead.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if ((sourceRecObj == null) == false) {
                    if ((sourceRecObj.GetType().Name == this.GetType().Name)) {
                        tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                    }
                    else {
                        tRecBuffer = string.Empty;
                    }
                }
                else {
                    tRecBuffer = string.Empty;
                }
            }
            catch (System.Exception _ex) {
                tRecBuffer = string.Empty;
            }
        }
        
        /// <summary>
        /// Trims or pads values that already fit; the setters cut longer values before calling
        /// this.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (_autoTrimFields) {
                return fieldValue.Trim();
            }
            else {       
                return fieldValue.PadRight(fieldLength);
            }
        }
        
        /// <summary>
        /// Clears leftovers from the previous read of tRecBuffer.
        /// </summary>
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }
        
        /// <summary>
        /// The getter always passes -1, so padding here is never used on that path.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            if ((fieldLength > 0)) {
                _recordToBuild = (_recordToBuild + field.PadRight(fieldLength));
            }
            else {
                _recordToBuild = (_recordToBuild + field);
            }
        }
        
        /// <summary>
        /// Starts a parse at the first character of entireRecord.
        /// </summary>
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        
        /// <summary>
        /// Same cursor rules as CallEMD: a slice that runs past the end empties that field and
        /// every later one.
        /// </summary>
        private string GetField(short fieldLength) {
            string _ptr = string.Empty;
            try {
                if ((_nextStartField > 0)) {
                    if ((fieldLength > 0)) {
                        _ptr = (_recordToSplit.Substring((_nextStartField - 1), fieldLength));
                        _nextStartField += fieldLength;
                        if ((_nextStartField > _recordToSplit.Length)) {
                            _nextStartField = -1;
                        }
                    }
                    else {
                        _ptr = (_recordToSplit.Substring((_nextStartField - 1)));
                        _nextStartField = -1;
                    }
                }
            }
            catch (System.Exception _ex) {
                _nextStartField = -1;
                return string.Empty;
            }
            return _ptr;
        }
        
        /// <summary>
        /// Never shortens the record; it only pads it up to smallestLength.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string _ptr = string.Empty;
            if ((_recordToBuild.Length < smallestLength)) {
                if ((smallestLength > 0)) {
                    _ptr = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else {
                    _ptr = _recordToBuild;
                }
            }
            else {
                _ptr = _recordToBuild;
            }
            return _ptr;
        }
    }
}
