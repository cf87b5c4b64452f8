/*
 * Holds one record of 49 string fields and converts it to and from a fixed-width text record. Each
 * property setter cuts its value to the field's width and then, depending on AutoTrimFields,
 * either trims it or pads it with spaces to that width. tRecBuffer's getter walks the fields by
 * index through tFieldName, tGetFieldValue and tFieldLength, padding each into a 1256-character
 * fixed part and appending VarPortion unpadded. Its setter walks the same indexes, slices the text
 * with a private cursor and passes each slice back through tSetFieldValue. The private build and
 * split helpers keep their state on the instance, so each prepare call must come before the field
 * calls it serves.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects {

    /// <summary>
    /// Marks the class for runtime serialization, which stores the instance fields, including the
    /// trim flag and the build and parse state used by tRecBuffer.
    /// </summary>
    [Serializable()]
    public class Civilian : IDisposable, IZalveroCommonObject {

        /// <summary>
        /// Set by Dispose and read only inside Dispose(bool), so a second Dispose call finds it
        /// already true.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, setters store values trimmed at both ends; when false, they store values
        /// right-padded to the field width. It defaults to false, so a value assigned to a new
        /// instance is padded, for example "AB" in the 3-wide Seq becomes "AB ".
        /// </summary>
        private bool _autoTrimFields = false;
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            // Assigning tRecBuffer to itself serializes every field and parses the text back, so
            // every stored value passes through its setter again under the new mode. For example,
            // turning trimming on makes a LastName stored as "SMITH" plus 15 spaces become
            // "SMITH", and turning it off pads it back to 20 characters.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        /// <summary>
        /// Width of the fixed part, equal to the sum of the widths of fields 0 to 47; TextLine
        /// starts at 506 and is 750 wide, so it ends at 1255. A changed width has to be matched
        /// here, in the start table, in tFieldLength and in the property's setter limit.
        /// </summary>
        private short _fixedRecordLength = 1256;
        /// <summary>
        /// Must equal the number of cases in the index switches, 0 to 48. The serializer loops from
        /// 0 to this value minus 1, so a field added to the switches but not counted here is never
        /// written or read.
        /// </summary>
        private int _fieldCount = 49;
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
        /// Whole record as text. The getter rebuilds it from the current field values on every
        /// read, and the setter overwrites every field from the given text. Trimming mode changes
        /// what the properties hold but not the serialized text, because the getter pads each fixed
        /// field to its width again.
        /// </summary>
        public string tRecBuffer {
            get {
                string tempRecord = string.Empty;
                // Empties the shared build buffer; without this the text from an earlier read
                // would be prefixed to the new one.
                PrepAddToRecord();
                // Fields are appended in index order, so each one lands at the offset listed in
                // tFieldStartPosition only because every earlier field has been padded to its full
                // width.
                for (short I = 0; I <= (tFieldCount - 1); I++) {
                    if (tFieldName(I) != "VarPortion") {
                        // Pads to the field width. Setters already cut values to that width, so
                        // this never truncates and the fixed part is always exactly 1256
                        // characters; passing -1 tells AddToRecord to append the already padded
                        // text as it is.
                        AddToRecord(tGetFieldValue(I).PadRight(tFieldLength(I)), -1);
                    } else {
                        if (tFieldName(I) == "VarPortion") {
                            // VarPortion is appended at whatever length it has, with no padding or
                            // limit, starting at position 1256.
                            AddToRecord(tGetFieldValue(I), -1);
                        }
                    }
                }
                // Pads to at least 1256 characters. The fixed part already has that length, so the
                // result is 1256 plus VarPortion's length, and a long VarPortion is returned whole
                // rather than cut.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Sets the cursor to the first character. GetField keeps the position 1-based and
                // sets it to -1 once the text is used up or a slice fails.
                PrepGetField(value);
                for (short I = 0; I <= (tFieldCount - 1); I++) {
                    if (tFieldName(I) != "VarPortion") {
                        // Each fixed field takes the next width-sized slice. For a 24-character
                        // input, IncidentNum takes characters 0 to 19 and ExposureNum 20 to 21,
                        // then Seq needs 22 to 24, Substring throws, GetField returns empty and
                        // stops the cursor, so Seq and every later field, VarPortion included, are
                        // set to empty.
                        tSetFieldValue(I, GetField(tFieldLength(I)));
                    } else {
                        if (tFieldName(I) == "VarPortion") {
                            // VarPortion gets everything from the cursor to the end. For an input
                            // of exactly 1256 characters the cursor passes the end after TextLine
                            // and becomes -1, so VarPortion is set to empty; for a 1300-character
                            // input it receives the last 44 characters.
                            tSetFieldValue(I, GetField(-1));
                        }
                    }
                }
            }
        }

        private string _incidentNum = string.Empty;
        public string IncidentNum {
            get {
                return _incidentNum;
            }
            // Every string property from here to TextLine follows this pattern with its own width,
            // which matches tFieldLength for the same index. The value must not be null, since its
            // Length is read before anything else.
            set {
                if (value.Length > 20) {
                    // A 25-character value keeps its first 20 characters. This branch does not
                    // trim even when AutoTrimFields is on, so leading spaces in a long value
                    // survive.
                    _incidentNum = value.Substring(0, 20);
                } else {
                    // A value of 20 characters or fewer is trimmed or padded to 20; with trimming
                    // off, "A1" becomes "A1" followed by 18 spaces.
                    _incidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        private string _exposureNum = string.Empty;
        public string ExposureNum {
            get {
                return _exposureNum;
            }
            set {
                // ExposureNum is 2 wide at offset 20, so "123" is stored as "12".
                if (value.Length > 2) {
                    _exposureNum = value.Substring(0, 2);
                } else {
                    _exposureNum = GetAutoTrimmedField(value, 2);
                }
            }
        }
        private string _seq = string.Empty;
        public string Seq {
            get {
                return _seq;
            }
            set {
                // Seq is 3 wide at offset 22. "7" is stored as "7" with trimming on and as "7"
                // plus two spaces with it off.
                if (value.Length > 3) {
                    _seq = value.Substring(0, 3);
                } else {
                    _seq = GetAutoTrimmedField(value, 3);
                }
            }
        }
        private string _timeOfInjury = string.Empty;
        public string TimeOfInjury {
            get {
                return _timeOfInjury;
            }
            set {
                // TimeOfInjury is 4 wide at offset 25; a 5-character value loses its last
                // character.
                if (value.Length > 4) {
                    _timeOfInjury = value.Substring(0, 4);
                } else {
                    _timeOfInjury = GetAutoTrimmedField(value, 4);
                }
            }
        }
        private string _lastName = string.Empty;
        public string LastName {
            get {
                return _lastName;
            }
            set {
                // LastName is 20 wide and starts at offset 29, the first offset after the four
                // leading fields (20 + 2 + 3 + 4).
                if (value.Length > 20) {
                    _lastName = value.Substring(0, 20);
                } else {
                    _lastName = GetAutoTrimmedField(value, 20);
                }
            }
        }
        private string _firstName = string.Empty;
        public string FirstName {
            get {
                return _firstName;
            }
            set {
                // FirstName is 14 wide at offset 49; MiddleName follows with the same width at 63.
                if (value.Length > 14) {
                    _firstName = value.Substring(0, 14);
                } else {
                    _firstName = GetAutoTrimmedField(value, 14);
                }
            }
        }
        private string _middleName = string.Empty;
        public string MiddleName {
            get {
                return _middleName;
            }
            set {
                if (value.Length > 14) {
                    _middleName = value.Substring(0, 14);
                } else {
                    _middleName = GetAutoTrimmedField(value, 14);
                }
            }
        }
        private string _nameQual = string.Empty;
        public string NameQual {
            get {
                return _nameQual;
            }
            set {
                // NameQual is 5 wide at offset 77, and the address fields begin right after it at
                // 82.
                if (value.Length > 5) {
                    _nameQual = value.Substring(0, 5);
                } else {
                    _nameQual = GetAutoTrimmedField(value, 5);
                }
            }
        }
        private string _streetNum = string.Empty;
        public string StreetNum {
            get {
                return _streetNum;
            }
            set {
                if (value.Length > 6) {
                    _streetNum = value.Substring(0, 6);
                } else {
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }
        private string _streetName = string.Empty;
        public string StreetName {
            get {
                return _streetName;
            }
            set {
                // StreetName is 25 wide at offset 88; a 30-character name keeps its first 25
                // characters untrimmed.
                if (value.Length > 25) {
                    _streetName = value.Substring(0, 25);
                } else {
                    _streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }
        private string _streetSuf = string.Empty;
        public string StreetSuf {
            get {
                return _streetSuf;
            }
            set {
                if (value.Length > 4) {
                    _streetSuf = value.Substring(0, 4);
                } else {
                    _streetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }
        private string _streetApt = string.Empty;
        public string StreetApt {
            get {
                return _streetApt;
            }
            set {
                if (value.Length > 5) {
                    _streetApt = value.Substring(0, 5);
                } else {
                    _streetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }
        private string _jur = string.Empty;
        public string Jur {
            get {
                return _jur;
            }
            set {
                if (value.Length > 3) {
                    _jur = value.Substring(0, 3);
                } else {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }
        private string _city = string.Empty;
        public string City {
            get {
                return _city;
            }
            set {
                // City is 25 wide at offset 125, followed by the 2-wide State at 150.
                if (value.Length > 25) {
                    _city = value.Substring(0, 25);
                } else {
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }
        private string _state = string.Empty;
        public string State {
            get {
                return _state;
            }
            set {
                if (value.Length > 2) {
                    _state = value.Substring(0, 2);
                } else {
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }
        private string _zip = string.Empty;
        public string Zip {
            get {
                return _zip;
            }
            set {
                // Zip is 10 wide at offset 152, followed by the two 14-wide phone fields at 162
                // and 176.
                if (value.Length > 10) {
                    _zip = value.Substring(0, 10);
                } else {
                    _zip = GetAutoTrimmedField(value, 10);
                }
            }
        }
        private string _homePhone = string.Empty;
        public string HomePhone {
            get {
                return _homePhone;
            }
            set {
                if (value.Length > 14) {
                    _homePhone = value.Substring(0, 14);
                } else {
                    _homePhone = GetAutoTrimmedField(value, 14);
                }
            }
        }
        private string _businessPhone = string.Empty;
        public string BusinessPhone {
            get {
                return _businessPhone;
            }
            set {
                if (value.Length > 14) {
                    _businessPhone = value.Substring(0, 14);
                } else {
                    _businessPhone = GetAutoTrimmedField(value, 14);
                }
            }
        }
        private string _dOB = string.Empty;
        public string DOB {
            get {
                return _dOB;
            }
            set {
                // DOB is 8 wide at offset 190.
                if (value.Length > 8) {
                    _dOB = value.Substring(0, 8);
                } else {
                    _dOB = GetAutoTrimmedField(value, 8);
                }
            }
        }
        private string _age = string.Empty;
        public string Age {
            get {
                return _age;
            }
            set {
                if (value.Length > 2) {
                    _age = value.Substring(0, 2);
                } else {
                    _age = GetAutoTrimmedField(value, 2);
                }
            }
        }
        private string _sex = string.Empty;
        public string Sex {
            get {
                return _sex;
            }
            set {
                // Sex is a single character at offset 200; "ABC" is stored as "A", and "" becomes
                // one space with trimming off or stays "" with it on.
                if (value.Length > 1) {
                    _sex = value.Substring(0, 1);
                } else {
                    _sex = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _causultyType = string.Empty;
        public string CausultyType {
            get {
                return _causultyType;
            }
            set {
                if (value.Length > 1) {
                    _causultyType = value.Substring(0, 1);
                } else {
                    _causultyType = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _severity = string.Empty;
        public string Severity {
            get {
                return _severity;
            }
            set {
                if (value.Length > 1) {
                    _severity = value.Substring(0, 1);
                } else {
                    _severity = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _affiliation = string.Empty;
        public string Affiliation {
            get {
                return _affiliation;
            }
            set {
                if (value.Length > 1) {
                    _affiliation = value.Substring(0, 1);
                } else {
                    _affiliation = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// From Familiarity at index 24 to DispositionD at index 41, fields alternate between one
        /// character and 30 characters, so each pair takes 31 characters: Familiarity at 204 and
        /// FamiliarityD at 205, then Location at 235 and LocationD at 236.
        /// </summary>
        private string _familiarity = string.Empty;
        public string Familiarity {
            get {
                return _familiarity;
            }
            set {
                if (value.Length > 1) {
                    _familiarity = value.Substring(0, 1);
                } else {
                    _familiarity = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _familiarityD = string.Empty;
        public string FamiliarityD {
            get {
                return _familiarityD;
            }
            set {
                // Each 30-wide field sits one character after the one-character field before it,
                // here at offset 205.
                if (value.Length > 30) {
                    _familiarityD = value.Substring(0, 30);
                } else {
                    _familiarityD = GetAutoTrimmedField(value, 30);
                }
            }
        }
        private string _location = string.Empty;
        public string Location {
            get {
                return _location;
            }
            set {
                if (value.Length > 1) {
                    _location = value.Substring(0, 1);
                } else {
                    _location = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _locationD = string.Empty;
        public string LocationD {
            get {
                return _locationD;
            }
            set {
                if (value.Length > 30) {
                    _locationD = value.Substring(0, 30);
                } else {
                    _locationD = GetAutoTrimmedField(value, 30);
                }
            }
        }
        private string _conditionBefore = string.Empty;
        public string ConditionBefore {
            get {
                return _conditionBefore;
            }
            set {
                if (value.Length > 1) {
                    _conditionBefore = value.Substring(0, 1);
                } else {
                    _conditionBefore = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _conditionBeforeD = string.Empty;
        public string ConditionBeforeD {
            get {
                return _conditionBeforeD;
            }
            set {
                if (value.Length > 30) {
                    _conditionBeforeD = value.Substring(0, 30);
                } else {
                    _conditionBeforeD = GetAutoTrimmedField(value, 30);
                }
            }
        }
        private string _conditionPreventingEscape = string.Empty;
        public string ConditionPreventingEscape {
            get {
                return _conditionPreventingEscape;
            }
            set {
                if (value.Length > 1) {
                    _conditionPreventingEscape = value.Substring(0, 1);
                } else {
                    _conditionPreventingEscape = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _conditionPreventingEscapeD = string.Empty;
        public string ConditionPreventingEscapeD {
            get {
                return _conditionPreventingEscapeD;
            }
            set {
                if (value.Length > 30) {
                    _conditionPreventingEscapeD = value.Substring(0, 30);
                } else {
                    _conditionPreventingEscapeD = GetAutoTrimmedField(value, 30);
                }
            }
        }
        private string _activityAtTimeOfInjury = string.Empty;
        public string ActivityAtTimeOfInjury {
            get {
                return _activityAtTimeOfInjury;
            }
            set {
                if (value.Length > 1) {
                    _activityAtTimeOfInjury = value.Substring(0, 1);
                } else {
                    _activityAtTimeOfInjury = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _activityAtTimeOfInjuryD = string.Empty;
        public string ActivityAtTimeOfInjuryD {
            get {
                return _activityAtTimeOfInjuryD;
            }
            set {
                if (value.Length > 30) {
                    _activityAtTimeOfInjuryD = value.Substring(0, 30);
                } else {
                    _activityAtTimeOfInjuryD = GetAutoTrimmedField(value, 30);
                }
            }
        }
        private string _cause = string.Empty;
        public string Cause {
            get {
                return _cause;
            }
            set {
                if (value.Length > 1) {
                    _cause = value.Substring(0, 1);
                } else {
                    _cause = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _causeD = string.Empty;
        public string CauseD {
            get {
                return _causeD;
            }
            set {
                if (value.Length > 30) {
                    _causeD = value.Substring(0, 30);
                } else {
                    _causeD = GetAutoTrimmedField(value, 30);
                }
            }
        }
        private string _nature = string.Empty;
        public string Nature {
            get {
                return _nature;
            }
            set {
                if (value.Length > 1) {
                    _nature = value.Substring(0, 1);
                } else {
                    _nature = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _natureD = string.Empty;
        public string NatureD {
            get {
                return _natureD;
            }
            set {
                if (value.Length > 30) {
                    _natureD = value.Substring(0, 30);
                } else {
                    _natureD = GetAutoTrimmedField(value, 30);
                }
            }
        }
        private string _partsInjured = string.Empty;
        public string PartsInjured {
            get {
                return _partsInjured;
            }
            set {
                if (value.Length > 1) {
                    _partsInjured = value.Substring(0, 1);
                } else {
                    _partsInjured = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _partsInjuredD = string.Empty;
        public string PartsInjuredD {
            get {
                return _partsInjuredD;
            }
            set {
                if (value.Length > 30) {
                    _partsInjuredD = value.Substring(0, 30);
                } else {
                    _partsInjuredD = GetAutoTrimmedField(value, 30);
                }
            }
        }
        private string _disposition = string.Empty;
        public string Disposition {
            get {
                return _disposition;
            }
            set {
                if (value.Length > 1) {
                    _disposition = value.Substring(0, 1);
                } else {
                    _disposition = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _dispositionD = string.Empty;
        public string DispositionD {
            get {
                return _dispositionD;
            }
            set {
                if (value.Length > 30) {
                    _dispositionD = value.Substring(0, 30);
                } else {
                    _dispositionD = GetAutoTrimmedField(value, 30);
                }
            }
        }
        private string _modifiedDate = string.Empty;
        public string ModifiedDate {
            get {
                return _modifiedDate;
            }
            set {
                // ModifiedDate is 8 wide at offset 483, followed by ModifiedTime (4 wide at 491)
                // and ModifiedID (7 wide at 495).
                if (value.Length > 8) {
                    _modifiedDate = value.Substring(0, 8);
                } else {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        private string _modifiedTime = string.Empty;
        public string ModifiedTime {
            get {
                return _modifiedTime;
            }
            set {
                if (value.Length > 4) {
                    _modifiedTime = value.Substring(0, 4);
                } else {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        private string _modifiedID = string.Empty;
        public string ModifiedID {
            get {
                return _modifiedID;
            }
            set {
                if (value.Length > 7) {
                    _modifiedID = value.Substring(0, 7);
                } else {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        private string _streetPreDir = string.Empty;
        public string StreetPreDir {
            get {
                return _streetPreDir;
            }
            set {
                // StreetPreDir and StreetPostDir are 2 wide at offsets 502 and 504. Their place in
                // the record follows their indexes, not where the other address fields sit.
                if (value.Length > 2) {
                    _streetPreDir = value.Substring(0, 2);
                } else {
                    _streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        private string _streetPostDir = string.Empty;
        public string StreetPostDir {
            get {
                return _streetPostDir;
            }
            set {
                if (value.Length > 2) {
                    _streetPostDir = value.Substring(0, 2);
                } else {
                    _streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        private string _textLine = string.Empty;
        public string TextLine {
            get {
                return _textLine;
            }
            set {
                // TextLine is the last and widest fixed field, 750 characters at offset 506,
                // ending the fixed part at 1255.
                if (value.Length > 750) {
                    _textLine = value.Substring(0, 750);
                } else {
                    _textLine = GetAutoTrimmedField(value, 750);
                }
            }
        }
        private string _varPortion = string.Empty;
        public string VarPortion {
            get {
                return _varPortion;
            }
            set {
                // VarPortion has no width limit and is neither trimmed nor padded, so it is stored
                // exactly as given and written whole after the fixed part.
                _varPortion = value;
            }
        }

        #region Public Methods
        /// <summary>
        /// A new instance has every field empty and trimming off. Nothing is padded until a setter
        /// runs, but tRecBuffer still comes out padded because the getter pads each field.
        /// </summary>
        public Civilian() { 
        }

        /// <summary>
        /// Marks the instance disposed, and SuppressFinalize tells the runtime not to run a
        /// finalizer for it.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets the flag on the first call; later calls find it set and change nothing.
        /// </summary>
        private void Dispose(bool disposing) {
            if (!_disposed) {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps a field index from 0 to 48 to its property name; any other index returns an empty
        /// string. tRecBuffer uses the result to tell VarPortion apart from the fixed fields.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
                case 0: return "IncidentNum";
                case 1: return "ExposureNum";
                case 2: return "Seq";
                case 3: return "TimeOfInjury";
                case 4: return "LastName";
                case 5: return "FirstName";
                case 6: return "MiddleName";
                case 7: return "NameQual";
                case 8: return "StreetNum";
                case 9: return "StreetName";
                case 10: return "StreetSuf";
                case 11: return "StreetApt";
                case 12: return "Jur";
                case 13: return "City";
                case 14: return "State";
                case 15: return "Zip";
                case 16: return "HomePhone";
                case 17: return "BusinessPhone";
                case 18: return "DOB";
                case 19: return "Age";
                case 20: return "Sex";
                case 21: return "CausultyType";
                case 22: return "Severity";
                case 23: return "Affiliation";
                case 24: return "Familiarity";
                case 25: return "FamiliarityD";
                case 26: return "Location";
                case 27: return "LocationD";
                case 28: return "ConditionBefore";
                case 29: return "ConditionBeforeD";
                case 30: return "ConditionPreventingEscape";
                case 31: return "ConditionPreventingEscapeD";
                case 32: return "ActivityAtTimeOfInjury";
                case 33: return "ActivityAtTimeOfInjuryD";
                case 34: return "Cause";
                case 35: return "CauseD";
                case 36: return "Nature";
                case 37: return "NatureD";
                case 38: return "PartsInjured";
                case 39: return "PartsInjuredD";
                case 40: return "Disposition";
                case 41: return "DispositionD";
                case 42: return "ModifiedDate";
                case 43: return "ModifiedTime";
                case 44: return "ModifiedID";
                case 45: return "StreetPreDir";
                case 46: return "StreetPostDir";
                case 47: return "TextLine";
                case 48: return "VarPortion";
            }
            return string.Empty;
        }
        /// <summary>
        /// Inverse of tFieldName. Names are matched exactly and case-sensitively, and an unknown or
        /// null name returns -1, which the index-based methods treat as no field: empty value,
        /// ignored set, zero start and zero width.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "IncidentNum": return 0;
                case "ExposureNum": return 1;
                case "Seq": return 2;
                case "TimeOfInjury": return 3;
                case "LastName": return 4;
                case "FirstName": return 5;
                case "MiddleName": return 6;
                case "NameQual": return 7;
                case "StreetNum": return 8;
                case "StreetName": return 9;
                case "StreetSuf": return 10;
                case "StreetApt": return 11;
                case "Jur": return 12;
                case "City": return 13;
                case "State": return 14;
                case "Zip": return 15;
                case "HomePhone": return 16;
                case "BusinessPhone": return 17;
                case "DOB": return 18;
                case "Age": return 19;
                case "Sex": return 20;
                case "CausultyType": return 21;
                case "Severity": return 22;
                case "Affiliation": return 23;
                case "Familiarity": return 24;
                case "FamiliarityD": return 25;
                case "Location": return 26;
                case "LocationD": return 27;
                case "ConditionBefore": return 28;
                case "ConditionBeforeD": return 29;
                case "ConditionPreventingEscape": return 30;
                case "ConditionPreventingEscapeD": return 31;
                case "ActivityAtTimeOfInjury": return 32;
                case "ActivityAtTimeOfInjuryD": return 33;
                case "Cause": return 34;
                case "CauseD": return 35;
                case "Nature": return 36;
                case "NatureD": return 37;
                case "PartsInjured": return 38;
                case "PartsInjuredD": return 39;
                case "Disposition": return 40;
                case "DispositionD": return 41;
                case "ModifiedDate": return 42;
                case "ModifiedTime": return 43;
                case "ModifiedID": return 44;
                case "StreetPreDir": return 45;
                case "StreetPostDir": return 46;
                case "TextLine": return 47;
                case "VarPortion": return 48;
            }
            return -1;
        }
        /// <summary>
        /// Zero-based offset of each field in the record. Each entry is the previous entry plus the
        /// previous width, so field 4 starts at 25 + 4 = 29, and VarPortion starts at 1256, right
        /// after the fixed part. Unknown indexes return 0, the same as field 0. tRecBuffer does not
        /// read this table; it relies on widths and order.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber) {
                case 0: return 0;
                case 1: return 20;
                case 2: return 22;
                case 3: return 25;
                case 4: return 29;
                case 5: return 49;
                case 6: return 63;
                case 7: return 77;
                case 8: return 82;
                case 9: return 88;
                case 10: return 113;
                case 11: return 117;
                case 12: return 122;
                case 13: return 125;
                case 14: return 150;
                case 15: return 152;
                case 16: return 162;
                case 17: return 176;
                case 18: return 190;
                case 19: return 198;
                case 20: return 200;
                case 21: return 201;
                case 22: return 202;
                case 23: return 203;
                case 24: return 204;
                case 25: return 205;
                case 26: return 235;
                case 27: return 236;
                case 28: return 266;
                case 29: return 267;
                case 30: return 297;
                case 31: return 298;
                case 32: return 328;
                case 33: return 329;
                case 34: return 359;
                case 35: return 360;
                case 36: return 390;
                case 37: return 391;
                case 38: return 421;
                case 39: return 422;
                case 40: return 452;
                case 41: return 453;
                case 42: return 483;
                case 43: return 491;
                case 44: return 495;
                case 45: return 502;
                case 46: return 504;
                case 47: return 506;
                case 48: return 1256;
            }
            return 0;
        }
        /// <summary>
        /// Width of each field, matching the setter limits; unknown indexes return 0. The
        /// tRecBuffer parse slices with these widths, so changing one entry here alone shifts every
        /// later field. VarPortion's entry is not used by tRecBuffer, which reads and writes
        /// VarPortion with no length.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0: return 20;
                case 1: return 2;
                case 2: return 3;
                case 3: return 4;
                case 4: return 20;
                case 5: return 14;
                case 6: return 14;
                case 7: return 5;
                case 8: return 6;
                case 9: return 25;
                case 10: return 4;
                case 11: return 5;
                case 12: return 3;
                case 13: return 25;
                case 14: return 2;
                case 15: return 10;
                case 16: return 14;
                case 17: return 14;
                case 18: return 8;
                case 19: return 2;
                case 20: return 1;
                case 21: return 1;
                case 22: return 1;
                case 23: return 1;
                case 24: return 1;
                case 25: return 30;
                case 26: return 1;
                case 27: return 30;
                case 28: return 1;
                case 29: return 30;
                case 30: return 1;
                case 31: return 30;
                case 32: return 1;
                case 33: return 30;
                case 34: return 1;
                case 35: return 30;
                case 36: return 1;
                case 37: return 30;
                case 38: return 1;
                case 39: return 30;
                case 40: return 1;
                case 41: return 30;
                case 42: return 8;
                case 43: return 4;
                case 44: return 7;
                case 45: return 2;
                case 46: return 2;
                case 47: return 750;
                case 48: return 15128;
            }
            return 0;
        }
        /// <summary>
        /// Returns the property for an index as it is stored, trimmed or padded depending on the
        /// mode when it was set; unknown indexes return an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0: return IncidentNum;
                case 1: return ExposureNum;
                case 2: return Seq;
                case 3: return TimeOfInjury;
                case 4: return LastName;
                case 5: return FirstName;
                case 6: return MiddleName;
                case 7: return NameQual;
                case 8: return StreetNum;
                case 9: return StreetName;
                case 10: return StreetSuf;
                case 11: return StreetApt;
                case 12: return Jur;
                case 13: return City;
                case 14: return State;
                case 15: return Zip;
                case 16: return HomePhone;
                case 17: return BusinessPhone;
                case 18: return DOB;
                case 19: return Age;
                case 20: return Sex;
                case 21: return CausultyType;
                case 22: return Severity;
                case 23: return Affiliation;
                case 24: return Familiarity;
                case 25: return FamiliarityD;
                case 26: return Location;
                case 27: return LocationD;
                case 28: return ConditionBefore;
                case 29: return ConditionBeforeD;
                case 30: return ConditionPreventingEscape;
                case 31: return ConditionPreventingEscapeD;
                case 32: return ActivityAtTimeOfInjury;
                case 33: return ActivityAtTimeOfInjuryD;
                case 34: return Cause;
                case 35: return CauseD;
                case 36: return Nature;
                case 37: return NatureD;
                case 38: return PartsInjured;
                case 39: return PartsInjuredD;
                case 40: return Disposition;
                case 41: return DispositionD;
                case 42: return ModifiedDate;
                case 43: return ModifiedTime;
                case 44: return ModifiedID;
                case 45: return StreetPreDir;
                case 46: return StreetPostDir;
                case 47: return TextLine;
                case 48: return VarPortion;
            }
            return string.Empty;
        }
        /// <summary>
        /// Writes through the property setter, so the value is cut, trimmed or padded exactly as
        /// with a direct assignment, and a null value for a fixed field fails at its Length check.
        /// Unknown indexes are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0: IncidentNum = fieldValue; break;
                case 1: ExposureNum = fieldValue; break;
                case 2: Seq = fieldValue; break;
                case 3: TimeOfInjury = fieldValue; break;
                case 4: LastName = fieldValue; break;
                case 5: FirstName = fieldValue; break;
                case 6: MiddleName = fieldValue; break;
                case 7: NameQual = fieldValue; break;
                case 8: StreetNum = fieldValue; break;
                case 9: StreetName = fieldValue; break;
                case 10: StreetSuf = fieldValue; break;
                case 11: StreetApt = fieldValue; break;
                case 12: Jur = fieldValue; break;
                case 13: City = fieldValue; break;
                case 14: State = fieldValue; break;
                case 15: Zip = fieldValue; break;
                case 16: HomePhone = fieldValue; break;
                case 17: BusinessPhone = fieldValue; break;
                case 18: DOB = fieldValue; break;
                case 19: Age = fieldValue; break;
                case 20: Sex = fieldValue; break;
                case 21: CausultyType = fieldValue; break;
                case 22: Severity = fieldValue; break;
                case 23: Affiliation = fieldValue; break;
                case 24: Familiarity = fieldValue; break;
                case 25: FamiliarityD = fieldValue; break;
                case 26: Location = fieldValue; break;
                case 27: LocationD = fieldValue; break;
                case 28: ConditionBefore = fieldValue; break;
                case 29: ConditionBeforeD = fieldValue; break;
                case 30: ConditionPreventingEscape = fieldValue; break;
                case 31: ConditionPreventingEscapeD = fieldValue; break;
                case 32: ActivityAtTimeOfInjury = fieldValue; break;
                case 33: ActivityAtTimeOfInjuryD = fieldValue; break;
                case 34: Cause = fieldValue; break;
                case 35: CauseD = fieldValue; break;
                case 36: Nature = fieldValue; break;
                case 37: NatureD = fieldValue; break;
                case 38: PartsInjured = fieldValue; break;
                case 39: PartsInjuredD = fieldValue; break;
                case 40: Disposition = fieldValue; break;
                case 41: DispositionD = fieldValue; break;
                case 42: ModifiedDate = fieldValue; break;
                case 43: ModifiedTime = fieldValue; break;
                case 44: ModifiedID = fieldValue; break;
                case 45: StreetPreDir = fieldValue; break;
                case 46: StreetPostDir = fieldValue; break;
                case 47: TextLine = fieldValue; break;
                case 48: VarPortion = fieldValue; break;
            }
        }
        /// <summary>
        /// Sets every field to empty through its setter. With trimming off, each fixed field
        /// becomes spaces to its width and VarPortion becomes empty; with trimming on, all become
        /// empty. The loop runs to tFieldCount inclusive, and index 49 matches no case, so it does
        /// nothing.
        /// </summary>
        public void tClearRec() {
            for (short I = 0; I <= tFieldCount; I++) {
                tSetFieldValue(I, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record by reading its tRecBuffer through reflection and parsing the text
        /// into this instance, so the copied values pass through this instance's setters and its
        /// trim mode, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if (sourceRecObj != null) {
                    // Only the simple type names are compared, not namespaces. The property is
                    // looked up on this type, so if a same-named object of another type passes,
                    // GetValue throws and the catch clears this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name) {
                        tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    } else {
                        // A source with a different type name clears this record: parsing an empty
                        // string makes the first Substring throw, so every field is set to empty.
                        tRecBuffer = string.Empty;
                    }
                } else {
                    // A null source clears the record the same way.
                    tRecBuffer = string.Empty;
                }
            } catch {
                // Any exception during the reflection read or the parse also clears the record, so
                // tClone itself does not throw from these steps.
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Trim removes whitespace at both ends. PadRight only lengthens, and the property setters
        /// call this only with values no longer than fieldLength, so the result is exactly
        /// fieldLength characters when trimming is off.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (_autoTrimFields) {
                return fieldValue.Trim();
            } else {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// _recordToSplit and _nextStartField hold the parse state and _recordToBuild holds the
        /// build state. They stay on the instance between calls, so one build or parse must finish
        /// before another starts on the same object.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild; 
        /// <summary>
        /// Must run before the first AddToRecord of a build, since AddToRecord only appends.
        /// </summary>
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive length pads the text to that width before appending; zero or a negative
        /// length appends it unchanged. tRecBuffer always passes -1 and pads the value beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            if (fieldLength > 0) {
                _recordToBuild += field.PadRight(fieldLength);
            } else {
                _recordToBuild += field;
            }
        }
        /// <summary>
        /// The cursor is 1-based, so 1 means the first character and GetField subtracts 1 before
        /// calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next slice and advances the cursor. A positive length takes that many
        /// characters, and zero or a negative length takes the rest of the text. Once the cursor is
        /// -1, every call returns an empty string.
        /// </summary>
        private string GetField(short fieldLength) {
            string retValue = string.Empty;
            try {
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        retValue = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;
                        // The cursor may equal the length, leaving one character, but not go past
                        // it. After TextLine in a 1256-character record it is 1257, so it becomes
                        // -1 and nothing more is read.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        retValue = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            } catch {
                _nextStartField = -1;
                return string.Empty;
            }
            return retValue;
        }
        /// <summary>
        /// Pads a shorter record to exactly smallestLength, since Substring after PadRight keeps
        /// exactly that many characters. A record already that long, or a smallestLength of zero or
        /// less, is returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string retValue = string.Empty;
            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    retValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    retValue = _recordToBuild;
                }
            } else {
                retValue = _recordToBuild;
            }
            return retValue;
        }

        #endregion

    }
}
