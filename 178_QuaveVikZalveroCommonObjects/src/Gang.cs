/*
 * Maps one gang row to and from a fixed-width text record of 378 characters split into 19
 * positional fields. Each property setter cuts its value at the field width and then either pads
 * it with trailing spaces or, when AutoTrimFields is on, trims it. The tRecBuffer getter walks the
 * field tables (name, width and value by ordinal) and joins the padded values. Its setter resets a
 * one-based read cursor and slices the incoming string field by field through the same setters.
 * tClone, tClearRec and AutoTrimFields all go through these setters, so every value is normalized
 * the same way.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects {
    [Serializable]
    public class Gang : IDisposable, IZalveroCommonObject {
        /// <summary>
        /// Record being assembled by the tRecBuffer getter. PrepAddToRecord must empty it before
        /// AddToRecord appends; without that reset, each read would be appended to the previous
        /// one.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Incoming record kept by PrepGetField so that successive GetField calls can slice it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField reads. It is 1 after PrepGetField and
        /// -1 once the record is used up or a slice has failed; after that, every GetField call
        /// returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Set by Dispose(bool); repeated Dispose calls leave it true and do nothing else.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Defaults to false, so values stored through the setters are right-padded to their field
        /// width unless a caller turns trimming on.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Changing this flag re-normalizes values already stored, not just future assignments.
        /// </summary>
        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
            }
            set {
                _autoTrimFields = value;
                // Round-trips the record: the getter pads every current value to its width, and
                // the setter re-parses it through the property setters under the new flag.
                // Example: GangName held as "Crew" plus 96 spaces becomes "Crew" when the flag
                // turns on, and turning it off again pads it back to 100 characters. The flag must
                // be assigned before this line for that to happen.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        /// <summary>
        /// Count of fields in the record
        /// </summary>
        public int tFieldCount {
            // 19, matching ordinals 0 to 18 in tFieldName and the other lookup switches. The
            // buffer loops and tClearRec stop at tFieldCount - 1.
            get {
                return _fieldCount;
            }
        }
        /// <summary>
        /// Equals the sum of the 19 field widths: the last field, Filler, starts at 280 and is 98
        /// wide, so 280 + 98 = 378. GetRecord pads any shorter build to this length.
        /// </summary>
        private short _fixedRecordLength = 378;
        /// <summary>
        /// Fixed length of record, minus any VarPortion
        /// </summary>
        public short tFixedRecLen {
            get {
                return _fixedRecordLength;
            }
        }
        /// <summary>
        /// Kept equal to the number of cases in the ordinal switches, because every loop over
        /// fields is bounded by it.
        /// </summary>
        private int _fieldCount = 19;
        /// <summary>
        /// Get or set the entire, fixed length buffer for this object
        /// </summary>
        public string tRecBuffer {
            get {
                // Empties the build buffer so each read produces a fresh record.
                this.PrepAddToRecord();
                // Visits fields in ordinal order, which is also their left-to-right order in the
                // record, since the tFieldStartPosition offsets grow with the ordinal.
                for(short i = 0; (i <= this.tFieldCount - 1); i++) {
                    // No name returned by tFieldName here equals "VarPortion", so each field takes
                    // this fixed-width branch.
                    if (this.tFieldName(i) != "VarPortion") {
                        // Padding here restores full width for values stored trimmed. Each setter
                        // has already capped the value at its width, so each field contributes
                        // exactly tFieldLength characters, and -1 tells AddToRecord to append
                        // without padding again.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else {
                        if (this.tFieldName(i) == "VarPortion") {
                            // A variable-length portion would be appended as stored, with no
                            // padding to a width.
                            this.AddToRecord(this.tGetFieldValue(i), -1);
                        }
                    }
                }
                // The joined fields already span 378 characters, so GetRecord returns them
                // unchanged; its padding only matters for a shorter build.
                return this.GetRecord(this.tFixedRecLen);
            }
            set {
                // Keeps the incoming string and resets the read cursor to its first character. A
                // null or empty string makes every GetField call return an empty string, so all
                // fields are blanked.
                this.PrepGetField(value);
                for(short i = 0; (i <= this.tFieldCount - 1); i++) {
                    if (this.tFieldName(i) != "VarPortion") {
                        // Each slice passes through the matching property setter. Example with a
                        // 60-character buffer: GangGUID takes 0-31, GangNumber 32-51 and GangType
                        // 52. GangName needs 100 characters from offset 53, so the slice fails,
                        // and it and every later field are set empty, dropping the last 7
                        // characters. Characters past position 378 are ignored.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else {
                        if (this.tFieldName(i) == "VarPortion") {
                            // A field read this way would take everything left in the record from
                            // the cursor onward.
                            this.tSetFieldValue(i, this.GetField(-1));
                        }
                    }
                }
            }
        }
        // 
        // Mapped Field: GANG_GUID
        // 
        // varchar2(32), uid column in DB2
        private string _gangGUID = string.Empty;
        /// <summary>
        /// Columns 0-31 of the record. Values longer than 32 are cut to their first 32 characters;
        /// shorter ones go through GetAutoTrimmedField. Assigning null throws because of the Length
        /// check.
        /// </summary>
        public string GangGUID {
            get {
                return _gangGUID;
            }
            set {
                // The cut happens instead of trimming: with AutoTrimFields on, a 40-character
                // value that starts with spaces keeps those spaces in its first 32 characters.
                if ((value.Length > 32)) {
                    _gangGUID = value.Substring(0, 32);
                }
                else {
                    // Example: "ABC" is stored as "ABC" with trimming on, or as "ABC" plus 29
                    // spaces with it off.
                    _gangGUID = this.GetAutoTrimmedField(value, 32);
                }
            }
        }
        // 
        // Mapped Field: GANG_NUMBER
        // 
        // varchar2(20)
        private string _gangNumber = string.Empty;
        /// <summary>
        /// Offset 32, width 20; the same cap-then-normalize rule as GangGUID applies.
        /// </summary>
        public string GangNumber {
            get {
                return _gangNumber;
            }
            set {
                if ((value.Length > 20)) {
                    _gangNumber = value.Substring(0, 20);
                }
                else {
                    _gangNumber = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        // 
        // Mapped Field: GANG_TYPE
        // 
        // varchar2(1)
        private string _gangType = string.Empty;
        /// <summary>
        /// Single-character field at offset 52. A longer value keeps only its first character, even
        /// if that is a space: " X" is stored as " ".
        /// </summary>
        public string GangType {
            get {
                return _gangType;
            }
            set {
                if ((value.Length > 1)) {
                    _gangType = value.Substring(0, 1);
                }
                else {
                    _gangType = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // 
        // Mapped Field: GANG_NAME
        // 
        // varchar2(100)
        private string _gangName = string.Empty;
        /// <summary>
        /// Offset 53, width 100, the widest field of this record.
        /// </summary>
        public string GangName {
            get {
                return _gangName;
            }
            set {
                if ((value.Length > 100)) {
                    _gangName = value.Substring(0, 100);
                }
                else {
                    _gangName = this.GetAutoTrimmedField(value, 100);
                }
            }
        }
        // 
        // Mapped Field: GANG_CREATION_DATE
        // 
        // varchar2(8), char($date)
        private string _gangCreationDate = string.Empty;
        /// <summary>
        /// Offset 153, width 8. The value is held as text, and no date format is checked here.
        /// </summary>
        public string GangCreationDate {
            get {
                return _gangCreationDate;
            }
            set {
                if ((value.Length > 8)) {
                    _gangCreationDate = value.Substring(0, 8);
                }
                else {
                    _gangCreationDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        // 
        // Mapped Field: NCIC_GROUP_NAME
        // 
        // varchar2(22)
        private string _nCICGroupName = string.Empty;
        /// <summary>
        /// Offset 161, width 22.
        /// </summary>
        public string NCICGroupName {
            get {
                return _nCICGroupName;
            }
            set {
                if ((value.Length > 22)) {
                    _nCICGroupName = value.Substring(0, 22);
                }
                else {
                    _nCICGroupName = this.GetAutoTrimmedField(value, 22);
                }
            }
        }
        // 
        // Mapped Field: NCIC_SUBGROUP_NAME
        // 
        // varchar2(35)
        private string _nCICSubGroupName = string.Empty;
        /// <summary>
        /// Offset 183, width 35.
        /// </summary>
        public string NCICSubGroupName {
            get {
                return _nCICSubGroupName;
            }
            set {
                if ((value.Length > 35)) {
                    _nCICSubGroupName = value.Substring(0, 35);
                }
                else {
                    _nCICSubGroupName = this.GetAutoTrimmedField(value, 35);
                }
            }
        }
        // 
        // Mapped Field: MEMB_HIGH_ESTIM
        // 
        // char(10)
        private string _membershipHighEstimate = string.Empty;
        /// <summary>
        /// Offset 218, width 10. Numbers are kept as text, so "25" is stored as "25" plus 8 spaces
        /// unless trimming is on.
        /// </summary>
        public string MembershipHighEstimate {
            get {
                return _membershipHighEstimate;
            }
            set {
                if ((value.Length > 10)) {
                    _membershipHighEstimate = value.Substring(0, 10);
                }
                else {
                    _membershipHighEstimate = this.GetAutoTrimmedField(value, 10);
                }
            }
        }
        // 
        // Mapped Field: MEMB_LOW_ESTIM
        // 
        // char(10)
        private string _membershipLowEstimate = string.Empty;
        /// <summary>
        /// Offset 228, width 10; no comparison with MembershipHighEstimate is made.
        /// </summary>
        public string MembershipLowEstimate {
            get {
                return _membershipLowEstimate;
            }
            set {
                if ((value.Length > 10)) {
                    _membershipLowEstimate = value.Substring(0, 10);
                }
                else {
                    _membershipLowEstimate = this.GetAutoTrimmedField(value, 10);
                }
            }
        }
        // 
        // Mapped Field: GANG_AFFIL_CODE
        // 
        // varchar2(2)
        private string _gangAffiliationCode = string.Empty;
        /// <summary>
        /// Offset 238, width 2.
        /// </summary>
        public string GangAffiliationCode {
            get {
                return _gangAffiliationCode;
            }
            set {
                if ((value.Length > 2)) {
                    _gangAffiliationCode = value.Substring(0, 2);
                }
                else {
                    _gangAffiliationCode = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        // 
        // Mapped Field: CREATED_DATE
        // 
        // char($date)
        private string _createdDate = string.Empty;
        /// <summary>
        /// Offset 240, width 8, the same shape as GangCreationDate.
        /// </summary>
        public string CreatedDate {
            get {
                return _createdDate;
            }
            set {
                if ((value.Length > 8)) {
                    _createdDate = value.Substring(0, 8);
                }
                else {
                    _createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        // 
        // Mapped Field: CREATED_TIME
        // 
        // char($time)
        private string _createdTime = string.Empty;
        /// <summary>
        /// Offset 248, width 4, so a five-character value such as "12345" is cut to "1234".
        /// </summary>
        public string CreatedTime {
            get {
                return _createdTime;
            }
            set {
                if ((value.Length > 4)) {
                    _createdTime = value.Substring(0, 4);
                }
                else {
                    _createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        // 
        // Mapped Field: CREATED_ID
        // 
        // varchar(7), char($672), uid column in DB2
        private string _createdID = string.Empty;
        /// <summary>
        /// Offset 252, width 7.
        /// </summary>
        public string CreatedID {
            get {
                return _createdID;
            }
            set {
                if ((value.Length > 7)) {
                    _createdID = value.Substring(0, 7);
                }
                else {
                    _createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        // 
        // Mapped Field: MODIFIED_DATE
        // 
        // char($date)
        private string _modifiedDate = string.Empty;
        /// <summary>
        /// Offset 259, width 8.
        /// </summary>
        public string ModifiedDate {
            get {
                return _modifiedDate;
            }
            set {
                if ((value.Length > 8)) {
                    _modifiedDate = value.Substring(0, 8);
                }
                else {
                    _modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        // 
        // Mapped Field: MODIFIED_TIME
        // 
        // char($time)
        private string _modifiedTime = string.Empty;
        /// <summary>
        /// Offset 267, width 4.
        /// </summary>
        public string ModifiedTime {
            get {
                return _modifiedTime;
            }
            set {
                if ((value.Length > 4)) {
                    _modifiedTime = value.Substring(0, 4);
                }
                else {
                    _modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        // 
        // Mapped Field: MODIFIED_ID
        // 
        // varchar(7), char($672)
        private string _modifiedID = string.Empty;
        /// <summary>
        /// Offset 271, width 7.
        /// </summary>
        public string ModifiedID {
            get {
                return _modifiedID;
            }
            set {
                if ((value.Length > 7)) {
                    _modifiedID = value.Substring(0, 7);
                }
                else {
                    _modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        // 
        // Mapped Field: GANG_THRT_LEVEL_CD
        // 
        // varchar2(1)
        private string _threatLevel = string.Empty;
        /// <summary>
        /// Offset 278, width 1; like GangType, longer input keeps just its first character.
        /// </summary>
        public string ThreatLevel {
            get {
                return _threatLevel;
            }
            set {
                if ((value.Length > 1)) {
                    _threatLevel = value.Substring(0, 1);
                }
                else {
                    _threatLevel = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // 
        // Mapped Field: GANG_THRT_TO_LE_YN
        // 
        // varchar2(1)
        private string _threatToLawEnforcementYN = string.Empty;
        /// <summary>
        /// Offset 279, width 1.
        /// </summary>
        public string ThreatToLawEnforcementYN {
            get {
                return _threatToLawEnforcementYN;
            }
            set {
                if ((value.Length > 1)) {
                    _threatToLawEnforcementYN = value.Substring(0, 1);
                }
                else {
                    _threatToLawEnforcementYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // 
        // Mapped Field: FILLER
        // 
        // varchar(100), char(100)
        private string _filler = string.Empty;
        /// <summary>
        /// Last field, at offset 280. Its cap of 98 matches tFieldLength(18) and brings the record
        /// to exactly 378 characters.
        /// </summary>
        public string Filler {
            get {
                return _filler;
            }
            set {
                if ((value.Length > 98)) {
                    _filler = value.Substring(0, 98);
                }
                else {
                    _filler = this.GetAutoTrimmedField(value, 98);
                }
            }
        }
        /// <summary>
        /// Calls Dispose(true) and suppresses finalization. The object holds only strings, flags
        /// and numbers, so there is nothing to release.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only records that disposal happened. The disposing argument is not consulted, and a
        /// second call changes nothing.
        /// </summary>
        private void Dispose(bool disposing) {
            if (!this._disposed) {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Get the field name for the indexed field
        /// </summary>
        public string tFieldName(short fieldNumber) {
            // Maps an ordinal to its property name, using the same names tFieldByName accepts. Any
            // ordinal outside 0-18 gives an empty string.
            switch (fieldNumber) {
                case 0:
                    return "GangGUID";
                case 1:
                    return "GangNumber";
                case 2:
                    return "GangType";
                case 3:
                    return "GangName";
                case 4:
                    return "GangCreationDate";
                case 5:
                    return "NCICGroupName";
                case 6:
                    return "NCICSubGroupName";
                case 7:
                    return "MembershipHighEstimate";
                case 8:
                    return "MembershipLowEstimate";
                case 9:
                    return "GangAffiliationCode";
                case 10:
                    return "CreatedDate";
                case 11:
                    return "CreatedTime";
                case 12:
                    return "CreatedID";
                case 13:
                    return "ModifiedDate";
                case 14:
                    return "ModifiedTime";
                case 15:
                    return "ModifiedID";
                case 16:
                    return "ThreatLevel";
                case 17:
                    return "ThreatToLawEnforcementYN";
                case 18:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Convert a field name into its ordinal
        /// </summary>
        public short tFieldByName(string fieldName) {
            // Inverse of tFieldName. Matching is exact and case-sensitive, and an unknown name or
            // null gives -1.
            switch (fieldName) {
                case "GangGUID":
                    return 0;
                case "GangNumber":
                    return 1;
                case "GangType":
                    return 2;
                case "GangName":
                    return 3;
                case "GangCreationDate":
                    return 4;
                case "NCICGroupName":
                    return 5;
                case "NCICSubGroupName":
                    return 6;
                case "MembershipHighEstimate":
                    return 7;
                case "MembershipLowEstimate":
                    return 8;
                case "GangAffiliationCode":
                    return 9;
                case "CreatedDate":
                    return 10;
                case "CreatedTime":
                    return 11;
                case "CreatedID":
                    return 12;
                case "ModifiedDate":
                    return 13;
                case "ModifiedTime":
                    return 14;
                case "ModifiedID":
                    return 15;
                case "ThreatLevel":
                    return 16;
                case "ThreatToLawEnforcementYN":
                    return 17;
                case "Filler":
                    return 18;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Get the starting position for the indexed field
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            // Zero-based offset of each field in the record; each is the previous offset plus the
            // previous width (GangNumber: 0 + 32 = 32). Out-of-range ordinals return 0, which is
            // also field 0's offset. The buffer code in this class does not read this table and
            // instead walks the fields in order.
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 32;
                case 2:
                    return 52;
                case 3:
                    return 53;
                case 4:
                    return 153;
                case 5:
                    return 161;
                case 6:
                    return 183;
                case 7:
                    return 218;
                case 8:
                    return 228;
                case 9:
                    return 238;
                case 10:
                    return 240;
                case 11:
                    return 248;
                case 12:
                    return 252;
                case 13:
                    return 259;
                case 14:
                    return 267;
                case 15:
                    return 271;
                case 16:
                    return 278;
                case 17:
                    return 279;
                case 18:
                    return 280;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Get the field length for the indexed field
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            // Widths used both to pad when building and to slice when parsing. They must agree
            // with the caps in the property setters and with tFieldStartPosition. Out-of-range
            // ordinals give 0.
            switch (fieldNumber) {
                case 0:
                    return 32;
                case 1:
                    return 20;
                case 2:
                    return 1;
                case 3:
                    return 100;
                case 4:
                    return 8;
                case 5:
                    return 22;
                case 6:
                    return 35;
                case 7:
                    return 10;
                case 8:
                    return 10;
                case 9:
                    return 2;
                case 10:
                    return 8;
                case 11:
                    return 4;
                case 12:
                    return 7;
                case 13:
                    return 8;
                case 14:
                    return 4;
                case 15:
                    return 7;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 98;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Get the value of the indexed field
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            // Returns the stored value, which is padded or trimmed according to AutoTrimFields at
            // the time it was set. Unknown ordinals give an empty string.
            switch (fieldNumber) {
                case 0:
                    return this.GangGUID;
                case 1:
                    return this.GangNumber;
                case 2:
                    return this.GangType;
                case 3:
                    return this.GangName;
                case 4:
                    return this.GangCreationDate;
                case 5:
                    return this.NCICGroupName;
                case 6:
                    return this.NCICSubGroupName;
                case 7:
                    return this.MembershipHighEstimate;
                case 8:
                    return this.MembershipLowEstimate;
                case 9:
                    return this.GangAffiliationCode;
                case 10:
                    return this.CreatedDate;
                case 11:
                    return this.CreatedTime;
                case 12:
                    return this.CreatedID;
                case 13:
                    return this.ModifiedDate;
                case 14:
                    return this.ModifiedTime;
                case 15:
                    return this.ModifiedID;
                case 16:
                    return this.ThreatLevel;
                case 17:
                    return this.ThreatToLawEnforcementYN;
                case 18:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Set the value of the indexed field
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            // Routes through the property setters so capping and padding apply. Ordinals outside
            // 0-18 are ignored, and a null value throws from the setter.
            switch (fieldNumber) {
                case 0:
                    this.GangGUID = fieldValue;
                    break;
                case 1:
                    this.GangNumber = fieldValue;
                    break;
                case 2:
                    this.GangType = fieldValue;
                    break;
                case 3:
                    this.GangName = fieldValue;
                    break;
                case 4:
                    this.GangCreationDate = fieldValue;
                    break;
                case 5:
                    this.NCICGroupName = fieldValue;
                    break;
                case 6:
                    this.NCICSubGroupName = fieldValue;
                    break;
                case 7:
                    this.MembershipHighEstimate = fieldValue;
                    break;
                case 8:
                    this.MembershipLowEstimate = fieldValue;
                    break;
                case 9:
                    this.GangAffiliationCode = fieldValue;
                    break;
                case 10:
                    this.CreatedDate = fieldValue;
                    break;
                case 11:
                    this.CreatedTime = fieldValue;
                    break;
                case 12:
                    this.CreatedID = fieldValue;
                    break;
                case 13:
                    this.ModifiedDate = fieldValue;
                    break;
                case 14:
                    this.ModifiedTime = fieldValue;
                    break;
                case 15:
                    this.ModifiedID = fieldValue;
                    break;
                case 16:
                    this.ThreatLevel = fieldValue;
                    break;
                case 17:
                    this.ThreatToLawEnforcementYN = fieldValue;
                    break;
                case 18:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clear the record
        /// </summary>
        public void tClearRec() {
            // Each field is set from an empty string. With AutoTrimFields off, every field becomes
            // spaces of its width; with it on, every field becomes empty.
            for(short i = 0; (i <= this.tFieldCount - 1); i++) {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Initializes the current instance of the object using data from another instance of the same object.
        /// </summary>
        public void tClone(object sourceRecObj) {
            // Copies through the fixed-width buffer, so only field values travel. The source's
            // AutoTrimFields is not copied, and values are re-normalized under this instance's
            // flag.
            try {
                // Compares simple type names only, so a GangCode or any other object is rejected
                // and clears this record.
                if (((sourceRecObj != null) && (sourceRecObj.GetType().Name == this.GetType().Name))) {
                    // The property is looked up on this type and read from the source by
                    // reflection. If that read or the cast fails, the catch below clears the
                    // record.
                    this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                }
                else {
                    // Null or mismatched source: an empty buffer blanks every field.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch {
                // Any exception during the copy leaves every field blanked.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Applied only to values no longer than the width. Trim removes leading as well as
        /// trailing whitespace, so "  7" becomes "7".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (this._autoTrimFields) {
                return fieldValue.Trim();
            }
            // Without trimming, the result is exactly fieldLength long, since the caller has
            // already ruled out longer values.
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Called at the start of each tRecBuffer read.
        /// </summary>
        private void PrepAddToRecord() {
            // Start with a clean buffer
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece to that width. The buffer getter always passes -1
        /// and pads beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            // If no length passed, just tack it onto the end of the buffer and calling Class MUST check for max file record length
            if ((fieldLength > 0)) {
                // PadRight never shortens, so a longer piece would be appended whole.
                this._recordToBuild = (this._recordToBuild + field.PadRight(fieldLength));
            }
            else {
                this._recordToBuild = (this._recordToBuild + field);
            }
        }

        /// <summary>
        /// Must run before the first GetField of a parse, since GetField depends on the cursor it
        /// sets.
        /// </summary>
        private void PrepGetField(string entireRecord) {
            // Get object ready to split apart the given entire record
            this._recordToSplit = entireRecord;
            // One-based, so GetField subtracts 1 to get a string index.
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, or the rest of the
        /// record when fieldLength is not positive. Once the cursor is -1, every call returns an
        /// empty string.
        /// </summary>
        private string GetField(short fieldLength) {
            string _field = string.Empty;
            try {
                if ((this._nextStartField > 0)) {
                    if ((fieldLength > 0)) {
                        // Example with a full 378-character record: the first call takes
                        // Substring(0, 32) and moves the cursor to 33; the Filler call takes
                        // Substring(280, 98) and moves it to 379.
                        _field = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // 379 exceeds 378, so the cursor is marked spent. A record that ends
                        // exactly on a field boundary stops cleanly here without an exception.
                        if ((this._nextStartField > this._recordToSplit.Length)) {
                            this._nextStartField = -1;
                        }
                    }
                    else {
                        // Takes everything from the cursor to the end of the record.
                        _field = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch  {
                // A slice running past the end of the record, or a null record, lands here. The
                // whole field is dropped rather than returning its partial text, and every later
                // field reads empty.
                this._nextStartField = -1;
                return string.Empty;
            }
            return _field;
        }

        /// <summary>
        /// Pads a short build to smallestLength, but returns a build that is already at least that
        /// long whole, never cut. A non-positive smallestLength returns the build unchanged.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string _theRecord = string.Empty;
            if ((this._recordToBuild.Length < smallestLength)) {
                if ((smallestLength > 0)) {
                    // Example: a 300-character build gains 78 spaces to reach 378.
                    _theRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else {
                    _theRecord = this._recordToBuild;
                }
            }
            else {
                _theRecord = this._recordToBuild;
            }
            return _theRecord;
        }
    }
}
