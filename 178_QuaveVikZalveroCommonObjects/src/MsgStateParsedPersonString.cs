/*
 * Holds one person record as 84 fixed-width text fields and converts it to and from a single
 * 706-character record string. Each field has a property that cuts longer values to the field's
 * width, and either trims or right-pads shorter ones depending on AutoTrimFields. Numbered lookups
 * map a field number to its name, width, 0-based start offset and property value, and the reverse
 * lookup maps a name back to its number. Reading tRecBuffer walks fields 0 to 83 in order, pads
 * each one and concatenates them in the private _recordToBuild buffer. Assigning tRecBuffer walks
 * the same order, cutting consecutive slices through the _recordToSplit and _nextStartField cursor
 * and passing each slice back through the setters. tClearRec, tClone and the AutoTrimFields setter
 * are all built on these accessors, and they share the same scratch buffers, so two conversions on
 * one object at the same time would interleave.
 */
namespace QuaveVik.Zalvero.Common.Objects {
    using System;
    using System.Runtime.CompilerServices;
    using QuaveVik.Zalvero.Common.Enumerations;
    
    
    /// <summary>
    /// Binary serialization captures every private field, so the scratch buffers _recordToSplit,
    /// _nextStartField and _recordToBuild travel with the field values.
    /// </summary>
    [Serializable()]
    public class MsgStateParsedPersonString : QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject, System.IDisposable {
        
        /// <summary>
        /// Set the first time Dispose(bool) runs; later calls find it true and change nothing.
        /// </summary>
        private bool _disposed;
        
        /// <summary>
        /// Total record width. The last field, LicenseStatus, starts at offset 681 and is 25 wide,
        /// and 681 + 25 = 706, which equals the sum of every width in tFieldLength. The tRecBuffer
        /// getter pads its output to at least this length.
        /// </summary>
        private short _fixedRecordLength = 706;
        
        /// <summary>
        /// Number of numbered fields, 0 through 83. Every loop over fields stops at tFieldCount -
        /// 1, so this value must match the case lists in the lookup methods.
        /// </summary>
        private int _fieldCount = 84;
        
        /// <summary>
        /// Defaults to false, so setters right-pad shorter values to full width until
        /// AutoTrimFields is set to true.
        /// </summary>
        private bool _autoTrimFields;
        
        /// <summary>
        /// Every backing field starts as an empty string, not a padded one, so a new object returns
        /// empty strings from its getters even though trimming is off. The tRecBuffer getter still
        /// pads each field, so a new record reads as 706 spaces.
        /// </summary>
        private string _sSN = string.Empty;
        
        private string _dOB = string.Empty;
        
        private string _caseDate = string.Empty;
        
        private string _soundexKey = string.Empty;
        
        /// <summary>
        /// Backing fields are written only by their property setters, which cut or pad to the
        /// width, so a stored value is never longer than its field. The tRecBuffer getter depends
        /// on this to produce exactly 706 characters.
        /// </summary>
        private string _lastName = string.Empty;
        
        private string _firstName = string.Empty;
        
        private string _middleName = string.Empty;
        
        private string _nameQual = string.Empty;
        
        private string _streetNum = string.Empty;
        
        private string _streetName = string.Empty;
        
        private string _streetSuf = string.Empty;
        
        private string _streetApt = string.Empty;
        
        private string _jur = string.Empty;
        
        private string _city = string.Empty;
        
        private string _state = string.Empty;
        
        private string _zip = string.Empty;
        
        private string _zone = string.Empty;
        
        private string _homeTel = string.Empty;
        
        private string _licenseState = string.Empty;
        
        private string _licenseNum = string.Empty;
        
        private string _sex = string.Empty;
        
        private string _race = string.Empty;
        
        private string _ethnicity = string.Empty;
        
        private string _residentStatus = string.Empty;
        
        private string _height = string.Empty;
        
        private string _weight = string.Empty;
        
        private string _hair = string.Empty;
        
        private string _eyes = string.Empty;
        
        private string _body = string.Empty;
        
        private string _speech = string.Empty;
        
        private string _complexion = string.Empty;
        
        private string _ears = string.Empty;
        
        private string _face = string.Empty;
        
        private string _nose = string.Empty;
        
        private string _facialHair = string.Empty;
        
        private string _glasses = string.Empty;
        
        private string _handed = string.Empty;
        
        private string _cautionYN = string.Empty;
        
        private string _suicidalYN = string.Empty;
        
        private string _sexOffenderYN = string.Empty;
        
        private string _future1YN = string.Empty;
        
        private string _future2YN = string.Empty;
        
        private string _future3YN = string.Empty;
        
        private string _future4YN = string.Empty;
        
        private string _dupNameOnFileYN = string.Empty;
        
        private string _stateID = string.Empty;
        
        private string _fBINum = string.Empty;
        
        private string _photographsYN = string.Empty;
        
        private string _fingerPrintsYN = string.Empty;
        
        private string _nCICPrintIndexL = string.Empty;
        
        private string _nCICPrintIndexR = string.Empty;
        
        private string _henryClass1 = string.Empty;
        
        private string _henryClass2 = string.Empty;
        
        private string _henryForm1 = string.Empty;
        
        private string _henryForm2 = string.Empty;
        
        private string _mergedByID = string.Empty;
        
        private string _mergedDate = string.Empty;
        
        private string _mergedWithSSN = string.Empty;
        
        private string _changedByID = string.Empty;
        
        private string _changedDate = string.Empty;
        
        private string _changedFromSSN = string.Empty;
        
        private string _modifiedDate = string.Empty;
        
        private string _modifiedTime = string.Empty;
        
        private string _modifiedID = string.Empty;
        
        private string _modifiedAgency = string.Empty;
        
        private string _createdDate = string.Empty;
        
        private string _createdTime = string.Empty;
        
        private string _createdID = string.Empty;
        
        private string _createAgency = string.Empty;
        
        private string _caseNum = string.Empty;
        
        private string _changedAgency = string.Empty;
        
        private string _mergedAgency = string.Empty;
        
        private string _localID = string.Empty;
        
        private string _importID = string.Empty;
        
        private string _dOBYr = string.Empty;
        
        private string _excludeLineupYN = string.Empty;
        
        private string _privateYN = string.Empty;
        
        private string _heightMax = string.Empty;
        
        private string _weightMax = string.Empty;
        
        /// <summary>
        /// Backing store for the 100-character Filler field, the widest in the record; it is stored
        /// and converted like every other field, not skipped.
        /// </summary>
        private string _filler = string.Empty;
        
        private string _licenseExpDate = string.Empty;
        
        private string _insCompanyName = string.Empty;
        
        private string _insPolicyNum = string.Empty;
        
        private string _licenseStatus = string.Empty;
        
        /// <summary>
        /// Record being parsed. PrepGetField sets it at the start of the tRecBuffer setter, and
        /// GetField slices it; it keeps its value after parsing ends.
        /// </summary>
        private string _recordToSplit;
        
        /// <summary>
        /// 1-based position in _recordToSplit where the next GetField slice starts, unlike the
        /// 0-based offsets from tFieldStartPosition. A value of -1 means the end was passed or a
        /// slice failed, and every later GetField then returns an empty string. The highest value
        /// reached is 707, so a short is large enough.
        /// </summary>
        private short _nextStartField;
        
        /// <summary>
        /// Accumulator for the tRecBuffer getter: PrepAddToRecord empties it, AddToRecord appends
        /// to it and GetRecord reads it. It persists between calls, so each build must reset it
        /// first or the previous record would end up in front of the new one.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Switching this flag reformats the values already stored, not only values assigned later.
        /// </summary>
        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
            }
            set {
                // The flag is stored before the round trip below because every setter reads it
                // through GetAutoTrimmedField.
                _autoTrimFields = value;
                // Reading tRecBuffer pads every field to its width, and writing it back runs each
                // setter again under the new flag. Example: LastName holding "ABC" becomes "ABC"
                // plus 17 spaces when the flag turns false, and goes back to "ABC" when it turns
                // true. Trim also strips leading spaces, so a value stored as "  12" would come
                // back as "12".
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Read-only; 84 for this record type, and used as the loop bound by tRecBuffer and
        /// tClearRec.
        /// </summary>
        public int tFieldCount {
            get {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Read-only; 706, which the tRecBuffer getter passes to GetRecord as the minimum output
        /// length.
        /// </summary>
        public short tFixedRecLen {
            get {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        ///            Data dictionary for MSG_STATE_PARSED_PERSON_STRING
        ///            
        ///            SSN = 11 bytes
        ///                  (Social Security No. (AA-BB-SSSS))
        ///            DOB = 8 bytes
        ///                  (Date of Birth)
        ///            CaseDate = 8 bytes
        ///                       (Case Date)
        ///            SoundexKey = 5 bytes
        ///            LastName = 20 bytes
        ///            FirstName = 14 bytes
        ///            MiddleName = 14 bytes
        ///            NameQual = 4 bytes - Sr, Jr, I, II, etc.
        ///            StreetNum = 6 bytes - 257, 112-C, etc.
        ///            StreetName = 25 bytes
        ///            StreetSuf = 4 bytes - St., Ave., etc.
        ///            StreetApt = 5 bytes - Apt. or Unit
        ///            Jur = 3 bytes - internal
        ///            City = 25 bytes
        ///            State = 2 bytes
        ///            Zip = 10 bytes
        ///            Zone = 6 bytes
        ///            HomeTel = 14 bytes - Phone No. (AAA)BBB-CCCC Ext.
        ///            LicenseState = 2 bytes
        ///            LicenseNum = 30 bytes
        ///            Sex = 1 byte
        ///            Race = 1 byte
        ///            Ethnicity = 1 byte
        ///            ResidentStatus = 1 byte
        ///            Height = 3 bytes - w/FF & inches 
        ///            Weight = 3 bytes 
        ///            Hair = 3 bytes 
        ///            Eyes = 3 bytes
        ///            Body  = 3 bytes - Body Build
        ///            Speech = 3 bytes
        ///            Complexion = 3 bytes
        ///            Ears = 3 bytes
        ///            Face = 3 bytes
        ///            Nose = 3 bytes
        ///            FacialHair = 3 bytes
        ///            Glasses = 1 byte
        ///            Handed = 1 byte
        ///            CautionYN = 1 byte
        ///            SuicidalYN = 1 byte
        ///            SexOffenderYN = 1 byte
        ///            Future1YN = 1 byte
        ///            Future2YN = 1 byte
        ///            Future3YN = 1 byte
        ///            Future4YN = 1 byte
        ///            DupNameOnFileYN = 1 byte
        ///            StateID = 14 bytes
        ///            FBINum = 15 bytes - NIS type vs. Ten Print format
        ///            PhotographsYN = 1 byte
        ///            FingerPrintsYN = 1 byte
        ///            NCICPrintIndexL = 10 bytes
        ///            NCICPrintIndexR = 10 bytes
        ///            HenryClass1 = 2 bytes
        ///            HenryClass2 = 2 bytes
        ///            HenryForm1 = 10 bytes
        ///            HenryForm2 = 10 bytes
        ///            MergedByID = 7 bytes - User ID
        ///            MergedDate = 8 bytes
        ///            MergedWithSSN = 11 bytes
        ///            ChangedByID = 7 bytes - User ID
        ///            ChangedDate = 8 bytes
        ///            ChangedFromSSN = 11 bytes
        ///            ModifiedDate = 8 bytes
        ///            ModifiedTime = 4 bytes
        ///            ModifiedID = 7 bytes - User ID
        ///            ModifiedAgency = 10 bytes - Agency ID
        ///            CreatedDate = 8 bytes
        ///            CreatedTime = 4 bytes
        ///            CreatedID = 7 bytes - User ID
        ///            CreateAgency = 10 bytes - Agency ID
        ///            CaseNum = 20 bytes
        ///            ChangedAgency = 10 bytes - Agency ID
        ///            MergedAgency = 10 bytes - Agency ID
        ///            LocalID = 10 bytes
        ///            ImportID = 18 bytes
        ///            DOBYr = 4 bytes
        ///            ExcludeLineupYN = 1 byte
        ///            PrivateYN = 1 byte
        ///            HeightMax = 3 bytes
        ///            WeightMax = 3 bytes
        ///            Filler = 100 bytes
        ///            LicenseExpDate = 8 bytes
        ///            InsCompanyName = 25 bytes
        ///            InsPolicyNum = 20 bytes
        ///            LicenseStatus = 25 bytes
        /// 
        /// </summary>
        public string tFieldName(short fieldNumber) {
            // Field numbers are 0-based positions in record order. The case-sensitive names
            // returned here are the same strings tFieldByName accepts, so the two switches must
            // stay exact inverses of each other.
            switch (fieldNumber) {
                
                case 0:
                    // Field 0 is the first slice of the record, 11 characters wide.
                    return "SSN";
                
                case 1:
                    return "DOB";
                
                case 2:
                    return "CaseDate";
                
                case 3:
                    return "SoundexKey";
                
                case 4:
                    return "LastName";
                
                case 5:
                    return "FirstName";
                
                case 6:
                    return "MiddleName";
                
                case 7:
                    return "NameQual";
                
                case 8:
                    return "StreetNum";
                
                case 9:
                    return "StreetName";
                
                case 10:
                    return "StreetSuf";
                
                case 11:
                    return "StreetApt";
                
                case 12:
                    return "Jur";
                
                case 13:
                    return "City";
                
                case 14:
                    return "State";
                
                case 15:
                    return "Zip";
                
                case 16:
                    return "Zone";
                
                case 17:
                    return "HomeTel";
                
                case 18:
                    return "LicenseState";
                
                case 19:
                    return "LicenseNum";
                
                case 20:
                    return "Sex";
                
                case 21:
                    return "Race";
                
                case 22:
                    return "Ethnicity";
                
                case 23:
                    return "ResidentStatus";
                
                case 24:
                    return "Height";
                
                case 25:
                    return "Weight";
                
                case 26:
                    return "Hair";
                
                case 27:
                    return "Eyes";
                
                case 28:
                    return "Body";
                
                case 29:
                    return "Speech";
                
                case 30:
                    return "Complexion";
                
                case 31:
                    return "Ears";
                
                case 32:
                    return "Face";
                
                case 33:
                    return "Nose";
                
                case 34:
                    return "FacialHair";
                
                case 35:
                    return "Glasses";
                
                case 36:
                    return "Handed";
                
                case 37:
                    return "CautionYN";
                
                case 38:
                    return "SuicidalYN";
                
                case 39:
                    return "SexOffenderYN";
                
                case 40:
                    return "Future1YN";
                
                case 41:
                    return "Future2YN";
                
                case 42:
                    return "Future3YN";
                
                case 43:
                    return "Future4YN";
                
                case 44:
                    return "DupNameOnFileYN";
                
                case 45:
                    return "StateID";
                
                case 46:
                    return "FBINum";
                
                case 47:
                    return "PhotographsYN";
                
                case 48:
                    return "FingerPrintsYN";
                
                case 49:
                    return "NCICPrintIndexL";
                
                case 50:
                    return "NCICPrintIndexR";
                
                case 51:
                    return "HenryClass1";
                
                case 52:
                    return "HenryClass2";
                
                case 53:
                    return "HenryForm1";
                
                case 54:
                    return "HenryForm2";
                
                case 55:
                    return "MergedByID";
                
                case 56:
                    return "MergedDate";
                
                case 57:
                    return "MergedWithSSN";
                
                case 58:
                    return "ChangedByID";
                
                case 59:
                    return "ChangedDate";
                
                case 60:
                    return "ChangedFromSSN";
                
                case 61:
                    return "ModifiedDate";
                
                case 62:
                    return "ModifiedTime";
                
                case 63:
                    return "ModifiedID";
                
                case 64:
                    return "ModifiedAgency";
                
                case 65:
                    return "CreatedDate";
                
                case 66:
                    return "CreatedTime";
                
                case 67:
                    return "CreatedID";
                
                case 68:
                    return "CreateAgency";
                
                case 69:
                    return "CaseNum";
                
                case 70:
                    return "ChangedAgency";
                
                case 71:
                    return "MergedAgency";
                
                case 72:
                    return "LocalID";
                
                case 73:
                    return "ImportID";
                
                case 74:
                    return "DOBYr";
                
                case 75:
                    return "ExcludeLineupYN";
                
                case 76:
                    return "PrivateYN";
                
                case 77:
                    return "HeightMax";
                
                case 78:
                    return "WeightMax";
                
                case 79:
                    return "Filler";
                
                case 80:
                    return "LicenseExpDate";
                
                case 81:
                    return "InsCompanyName";
                
                case 82:
                    return "InsPolicyNum";
                
                case 83:
                    return "LicenseStatus";
                
                // Numbers outside 0 to 83, including negatives, return an empty string instead of
                // throwing.
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName) {
            // Matching is exact and case-sensitive, so "lastname" or " LastName" reaches the
            // default. A null name also reaches the default, because a C# string switch does not
            // throw on null.
            switch (fieldName) {
                
                case "SSN":
                    return 0;
                
                case "DOB":
                    return 1;
                
                case "CaseDate":
                    return 2;
                
                case "SoundexKey":
                    return 3;
                
                case "LastName":
                    return 4;
                
                case "FirstName":
                    return 5;
                
                case "MiddleName":
                    return 6;
                
                case "NameQual":
                    return 7;
                
                case "StreetNum":
                    return 8;
                
                case "StreetName":
                    return 9;
                
                case "StreetSuf":
                    return 10;
                
                case "StreetApt":
                    return 11;
                
                case "Jur":
                    return 12;
                
                case "City":
                    return 13;
                
                case "State":
                    return 14;
                
                case "Zip":
                    return 15;
                
                case "Zone":
                    return 16;
                
                case "HomeTel":
                    return 17;
                
                case "LicenseState":
                    return 18;
                
                case "LicenseNum":
                    return 19;
                
                case "Sex":
                    return 20;
                
                case "Race":
                    return 21;
                
                case "Ethnicity":
                    return 22;
                
                case "ResidentStatus":
                    return 23;
                
                case "Height":
                    return 24;
                
                case "Weight":
                    return 25;
                
                case "Hair":
                    return 26;
                
                case "Eyes":
                    return 27;
                
                case "Body":
                    return 28;
                
                case "Speech":
                    return 29;
                
                case "Complexion":
                    return 30;
                
                case "Ears":
                    return 31;
                
                case "Face":
                    return 32;
                
                case "Nose":
                    return 33;
                
                case "FacialHair":
                    return 34;
                
                case "Glasses":
                    return 35;
                
                case "Handed":
                    return 36;
                
                case "CautionYN":
                    return 37;
                
                case "SuicidalYN":
                    return 38;
                
                case "SexOffenderYN":
                    return 39;
                
                case "Future1YN":
                    return 40;
                
                case "Future2YN":
                    return 41;
                
                case "Future3YN":
                    return 42;
                
                case "Future4YN":
                    return 43;
                
                case "DupNameOnFileYN":
                    return 44;
                
                case "StateID":
                    return 45;
                
                case "FBINum":
                    return 46;
                
                case "PhotographsYN":
                    return 47;
                
                case "FingerPrintsYN":
                    return 48;
                
                case "NCICPrintIndexL":
                    return 49;
                
                case "NCICPrintIndexR":
                    return 50;
                
                case "HenryClass1":
                    return 51;
                
                case "HenryClass2":
                    return 52;
                
                case "HenryForm1":
                    return 53;
                
                case "HenryForm2":
                    return 54;
                
                case "MergedByID":
                    return 55;
                
                case "MergedDate":
                    return 56;
                
                case "MergedWithSSN":
                    return 57;
                
                case "ChangedByID":
                    return 58;
                
                case "ChangedDate":
                    return 59;
                
                case "ChangedFromSSN":
                    return 60;
                
                case "ModifiedDate":
                    return 61;
                
                case "ModifiedTime":
                    return 62;
                
                case "ModifiedID":
                    return 63;
                
                case "ModifiedAgency":
                    return 64;
                
                case "CreatedDate":
                    return 65;
                
                case "CreatedTime":
                    return 66;
                
                case "CreatedID":
                    return 67;
                
                case "CreateAgency":
                    // The stored name is "CreateAgency", without a d, so "CreatedAgency" does not
                    // match and returns -1.
                    return 68;
                
                case "CaseNum":
                    return 69;
                
                case "ChangedAgency":
                    return 70;
                
                case "MergedAgency":
                    return 71;
                
                case "LocalID":
                    return 72;
                
                case "ImportID":
                    return 73;
                
                case "DOBYr":
                    return 74;
                
                case "ExcludeLineupYN":
                    return 75;
                
                case "PrivateYN":
                    return 76;
                
                case "HeightMax":
                    return 77;
                
                case "WeightMax":
                    return 78;
                
                case "Filler":
                    return 79;
                
                case "LicenseExpDate":
                    return 80;
                
                case "InsCompanyName":
                    return 81;
                
                case "InsPolicyNum":
                    return 82;
                
                case "LicenseStatus":
                    return 83;
                
                default:
                    // -1 marks an unknown name. Passed on, it makes tGetFieldValue return an empty
                    // string and tSetFieldValue do nothing, so a misspelled name fails without an
                    // error.
                    return -1;
            }
        }

        public short tFieldStartPosition(short fieldNumber) {
            // Offsets are 0-based and cumulative: each start equals the previous start plus the
            // previous width in tFieldLength. For example, DOB starts at 11 = 0 + 11, and CaseDate
            // starts at 19 = 11 + 8. The tRecBuffer accessors never call this method; they rely on
            // visiting fields in order, so these numbers have to be kept in step with the widths
            // by hand.
            switch (fieldNumber) {
                
                case 0:
                    // SSN begins the record, so 0 is both its real offset and the value returned
                    // by the default case below.
                    return 0;
                
                case 1:
                    return 11;
                
                case 2:
                    return 19;
                
                case 3:
                    return 27;
                
                case 4:
                    return 32;
                
                case 5:
                    return 52;
                
                case 6:
                    return 66;
                
                case 7:
                    return 80;
                
                case 8:
                    return 84;
                
                case 9:
                    return 90;
                
                case 10:
                    return 115;
                
                case 11:
                    return 119;
                
                case 12:
                    return 124;
                
                case 13:
                    // City starts at 127 = Jur's 124 + 3.
                    return 127;
                
                case 14:
                    return 152;
                
                case 15:
                    return 154;
                
                case 16:
                    return 164;
                
                case 17:
                    return 170;
                
                case 18:
                    return 184;
                
                case 19:
                    return 186;
                
                case 20:
                    // Sex starts at 216 = LicenseNum's 186 + 30.
                    return 216;
                
                case 21:
                    return 217;
                
                case 22:
                    return 218;
                
                case 23:
                    return 219;
                
                case 24:
                    return 220;
                
                case 25:
                    return 223;
                
                case 26:
                    return 226;
                
                case 27:
                    return 229;
                
                case 28:
                    return 232;
                
                case 29:
                    return 235;
                
                case 30:
                    return 238;
                
                case 31:
                    return 241;
                
                case 32:
                    return 244;
                
                case 33:
                    return 247;
                
                case 34:
                    return 250;
                
                case 35:
                    return 253;
                
                case 36:
                    return 254;
                
                case 37:
                    return 255;
                
                case 38:
                    return 256;
                
                case 39:
                    return 257;
                
                case 40:
                    return 258;
                
                case 41:
                    return 259;
                
                case 42:
                    return 260;
                
                case 43:
                    return 261;
                
                case 44:
                    return 262;
                
                case 45:
                    return 263;
                
                case 46:
                    return 277;
                
                case 47:
                    return 292;
                
                case 48:
                    return 293;
                
                case 49:
                    return 294;
                
                case 50:
                    return 304;
                
                case 51:
                    return 314;
                
                case 52:
                    return 316;
                
                case 53:
                    return 318;
                
                case 54:
                    return 328;
                
                case 55:
                    return 338;
                
                case 56:
                    return 345;
                
                case 57:
                    return 353;
                
                case 58:
                    return 364;
                
                case 59:
                    return 371;
                
                case 60:
                    return 379;
                
                case 61:
                    return 390;
                
                case 62:
                    return 398;
                
                case 63:
                    return 402;
                
                case 64:
                    return 409;
                
                case 65:
                    return 419;
                
                case 66:
                    return 427;
                
                case 67:
                    return 431;
                
                case 68:
                    return 438;
                
                case 69:
                    return 448;
                
                case 70:
                    return 468;
                
                case 71:
                    return 478;
                
                case 72:
                    return 488;
                
                case 73:
                    return 498;
                
                case 74:
                    return 516;
                
                case 75:
                    return 520;
                
                case 76:
                    return 521;
                
                case 77:
                    return 522;
                
                case 78:
                    return 525;
                
                case 79:
                    // Filler starts at 528 = WeightMax's 525 + 3; the next start, 628, is 528 +
                    // 100.
                    return 528;
                
                case 80:
                    return 628;
                
                case 81:
                    return 636;
                
                case 82:
                    return 661;
                
                case 83:
                    // LicenseStatus starts at 681, and adding its width of 25 gives the 706 held
                    // in _fixedRecordLength.
                    return 681;

                default:
                    // Out-of-range numbers also return 0, the same as field 0's offset, so a
                    // caller must check the number against tFieldCount to tell the two apart.
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber) {
            // Widths drive both directions of conversion: the getter pads each value to this many
            // characters, the setter slices exactly this many, and each property setter repeats
            // the same number. Changing one width therefore also means changing that property, the
            // start offset of every later field in tFieldStartPosition, and _fixedRecordLength.
            switch (fieldNumber) {

                case 0:
                    //SSN
                    return 11;

                case 1:
                    //DOB
                    return 8;

                case 2:
                    //CaseDate
                    return 8;

                case 3:
                    //SoundexKey
                    return 5;

                case 4:
                    //LastName
                    return 20;

                case 5:
                    //FirstName
                    return 14;

                case 6:
                    //MiddleName
                    return 14;

                case 7:
                    //NameQual
                    return 4;

                case 8:
                    //StreetNum
                    return 6;

                case 9:
                    //StreetName
                    return 25;

                case 10:
                    //StreetSuf
                    return 4;

                case 11:
                    //StreetApt
                    return 5;

                case 12:
                    //Jur
                    return 3;

                case 13:
                    //City
                    return 25;

                case 14:
                    //State
                    return 2;

                case 15:
                    //Zip
                    return 10;

                case 16:
                    //Zone
                    return 6;

                case 17:
                    //HomeTel
                    return 14;

                case 18:
                    //LicenseState
                    return 2;

                // At 30 characters, LicenseNum is the widest field apart from Filler.
                case 19:
                    //LicenseNum
                    return 30;

                case 20:
                    //Sex
                    return 1;

                case 21:
                    //Race
                    return 1;

                case 22:
                    //Ethnicity
                    return 1;

                case 23:
                    //ResidentStatus
                    return 1;

                case 24:
                    //Height
                    return 3;

                case 25:
                    //Weight
                    return 3;

                case 26:
                    //Hair
                    return 3;

                case 27:
                    //Eyes
                    return 3;

                case 28:
                    //Body
                    return 3;

                case 29:
                    //Speech
                    return 3;

                case 30:
                    //Complexion
                    return 3;

                case 31:
                    //Ears
                    return 3;

                case 32:
                    //Face
                    return 3;

                case 33:
                    //Nose
                    return 3;

                case 34:
                    //FacialHair
                    return 3;

                case 35:
                    //Glasses
                    return 1;

                case 36:
                    //Handed
                    return 1;

                case 37:
                    //CautionYN
                    return 1;

                case 38:
                    //SuicidalYN
                    return 1;

                case 39:
                    //SexOffenderYN
                    return 1;

                case 40:
                    //Future1YN
                    return 1;

                case 41:
                    //Future2YN
                    return 1;

                case 42:
                    //Future3YN
                    return 1;

                case 43:
                    //Future4YN
                    return 1;

                case 44:
                    //DupNameOnFileYN
                    return 1;

                case 45:
                    //StateID
                    return 14;

                case 46:
                    //FBINum
                    return 15;

                case 47:
                    //PhotographsYN
                    return 1;

                case 48:
                    //FingerPrintsYN
                    return 1;

                case 49:
                    //NCICPrintIndexL
                    return 10;

                case 50:
                    //NCICPrintIndexR
                    return 10;

                case 51:
                    //HenryClass1
                    return 2;

                case 52:
                    //HenryClass2
                    return 2;

                case 53:
                    //HenryForm1
                    return 10;

                case 54:
                    //HenryForm2
                    return 10;

                case 55:
                    //MergedByID
                    return 7;

                case 56:
                    //MergedDate
                    return 8;

                case 57:
                    //MergedWithSSN
                    return 11;

                case 58:
                    //ChangedByID
                    return 7;

                case 59:
                    //ChangedDate
                    return 8;

                case 60:
                    //ChangedFromSSN
                    return 11;

                case 61:
                    //ModifiedDate
                    return 8;

                case 62:
                    //ModifiedTime
                    return 4;

                case 63:
                    //ModifiedID
                    return 7;

                case 64:
                    //ModifiedAgency
                    return 10;

                case 65:
                    //CreatedDate
                    return 8;

                case 66:
                    //CreatedTime
                    return 4;

                case 67:
                    //CreatedID
                    return 7;

                case 68:
                    //CreateAgency
                    return 10;

                case 69:
                    //CaseNum
                    return 20;

                case 70:
                    //ChangedAgency
                    return 10;

                case 71:
                    //MergedAgency
                    return 10;

                case 72:
                    //LocalID
                    return 10;

                case 73:
                    //ImportID
                    return 18;

                case 74:
                    //DOBYr
                    return 4;

                case 75:
                    //ExcludeLineupYN
                    return 1;

                case 76:
                    //PrivateYN
                    return 1;

                case 77:
                    //HeightMax
                    return 3;

                case 78:
                    //WeightMax
                    return 3;

                // The 100-character Filler is the widest field, taking up offsets 528 through 627.
                case 79:
                    //Filler
                    return 100;

                case 80:
                    //LicenseExpDate
                    return 8;

                case 81:
                    //InsCompanyName
                    return 25;

                case 82:
                    //InsPolicyNum
                    return 20;

                case 83:
                    //LicenseStatus
                    return 25;

                default:
                    // Unknown numbers get width 0. PadRight(0) leaves a value unchanged, and
                    // GetField(0) would take the rest of the record, but the tRecBuffer loops only
                    // pass numbers 0 to 83.
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber) {
            // Dispatches to the property getters, so values come back exactly as stored: padded to
            // full width once set with trimming off, or trimmed with it on.
            switch (fieldNumber) {
                
                case 0:
                    return this.SSN;
                
                case 1:
                    return this.DOB;
                
                case 2:
                    return this.CaseDate;
                
                case 3:
                    return this.SoundexKey;
                
                case 4:
                    return this.LastName;
                
                case 5:
                    return this.FirstName;
                
                case 6:
                    return this.MiddleName;
                
                case 7:
                    return this.NameQual;
                
                case 8:
                    return this.StreetNum;
                
                case 9:
                    return this.StreetName;
                
                case 10:
                    return this.StreetSuf;
                
                case 11:
                    return this.StreetApt;
                
                case 12:
                    return this.Jur;
                
                case 13:
                    return this.City;
                
                case 14:
                    return this.State;
                
                case 15:
                    return this.Zip;
                
                case 16:
                    return this.Zone;
                
                case 17:
                    return this.HomeTel;
                
                case 18:
                    return this.LicenseState;
                
                case 19:
                    return this.LicenseNum;
                
                case 20:
                    return this.Sex;
                
                case 21:
                    return this.Race;
                
                case 22:
                    return this.Ethnicity;
                
                case 23:
                    return this.ResidentStatus;
                
                case 24:
                    return this.Height;
                
                case 25:
                    return this.Weight;
                
                case 26:
                    return this.Hair;
                
                case 27:
                    return this.Eyes;
                
                case 28:
                    return this.Body;
                
                case 29:
                    return this.Speech;
                
                case 30:
                    return this.Complexion;
                
                case 31:
                    return this.Ears;
                
                case 32:
                    return this.Face;
                
                case 33:
                    return this.Nose;
                
                case 34:
                    return this.FacialHair;
                
                case 35:
                    return this.Glasses;
                
                case 36:
                    return this.Handed;
                
                case 37:
                    return this.CautionYN;
                
                case 38:
                    return this.SuicidalYN;
                
                case 39:
                    return this.SexOffenderYN;
                
                case 40:
                    return this.Future1YN;
                
                case 41:
                    return this.Future2YN;
                
                case 42:
                    return this.Future3YN;
                
                case 43:
                    return this.Future4YN;
                
                case 44:
                    return this.DupNameOnFileYN;
                
                case 45:
                    return this.StateID;
                
                case 46:
                    return this.FBINum;
                
                case 47:
                    return this.PhotographsYN;
                
                case 48:
                    return this.FingerPrintsYN;
                
                case 49:
                    return this.NCICPrintIndexL;
                
                case 50:
                    return this.NCICPrintIndexR;
                
                case 51:
                    return this.HenryClass1;
                
                case 52:
                    return this.HenryClass2;
                
                case 53:
                    return this.HenryForm1;
                
                case 54:
                    return this.HenryForm2;
                
                case 55:
                    return this.MergedByID;
                
                case 56:
                    return this.MergedDate;
                
                case 57:
                    return this.MergedWithSSN;
                
                case 58:
                    return this.ChangedByID;
                
                case 59:
                    return this.ChangedDate;
                
                case 60:
                    return this.ChangedFromSSN;
                
                case 61:
                    return this.ModifiedDate;
                
                case 62:
                    return this.ModifiedTime;
                
                case 63:
                    return this.ModifiedID;
                
                case 64:
                    return this.ModifiedAgency;
                
                case 65:
                    return this.CreatedDate;
                
                case 66:
                    return this.CreatedTime;
                
                case 67:
                    return this.CreatedID;
                
                case 68:
                    return this.CreateAgency;
                
                case 69:
                    return this.CaseNum;
                
                case 70:
                    return this.ChangedAgency;
                
                case 71:
                    return this.MergedAgency;
                
                case 72:
                    return this.LocalID;
                
                case 73:
                    return this.ImportID;
                
                case 74:
                    return this.DOBYr;
                
                case 75:
                    return this.ExcludeLineupYN;
                
                case 76:
                    return this.PrivateYN;
                
                case 77:
                    return this.HeightMax;
                
                case 78:
                    return this.WeightMax;
                
                case 79:
                    return this.Filler;
                
                case 80:
                    return this.LicenseExpDate;
                
                case 81:
                    return this.InsCompanyName;
                
                case 82:
                    return this.InsPolicyNum;
                
                case 83:
                    return this.LicenseStatus;
                
                default:
                    // Unknown numbers give an empty string, which is indistinguishable here from a
                    // trimmed blank field.
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            // Each assignment goes through a property setter, so the value is cut to the field
            // width and then trimmed or padded. A null value throws NullReferenceException there,
            // because each setter reads value.Length first. A number with no matching case has no
            // effect.
            switch (fieldNumber) {

                case 0:
                    // Assigning a 13-character string to field 0 keeps only its first 11
                    // characters.
                    this.SSN = fieldValue;
                    break;

                case 1:
                    this.DOB = fieldValue;
                    break;

                case 2:
                    this.CaseDate = fieldValue;
                    break;

                case 3:
                    this.SoundexKey = fieldValue;
                    break;

                case 4:
                    this.LastName = fieldValue;
                    break;

                case 5:
                    this.FirstName = fieldValue;
                    break;

                case 6:
                    this.MiddleName = fieldValue;
                    break;

                case 7:
                    this.NameQual = fieldValue;
                    break;

                case 8:
                    this.StreetNum = fieldValue;
                    break;

                case 9:
                    this.StreetName = fieldValue;
                    break;

                case 10:
                    this.StreetSuf = fieldValue;
                    break;

                case 11:
                    this.StreetApt = fieldValue;
                    break;

                case 12:
                    this.Jur = fieldValue;
                    break;

                case 13:
                    this.City = fieldValue;
                    break;

                case 14:
                    this.State = fieldValue;
                    break;

                case 15:
                    this.Zip = fieldValue;
                    break;

                case 16:
                    this.Zone = fieldValue;
                    break;

                case 17:
                    this.HomeTel = fieldValue;
                    break;

                case 18:
                    this.LicenseState = fieldValue;
                    break;

                case 19:
                    this.LicenseNum = fieldValue;
                    break;

                case 20:
                    this.Sex = fieldValue;
                    break;

                case 21:
                    this.Race = fieldValue;
                    break;

                case 22:
                    this.Ethnicity = fieldValue;
                    break;

                case 23:
                    this.ResidentStatus = fieldValue;
                    break;

                case 24:
                    this.Height = fieldValue;
                    break;

                case 25:
                    this.Weight = fieldValue;
                    break;

                case 26:
                    this.Hair = fieldValue;
                    break;

                case 27:
                    this.Eyes = fieldValue;
                    break;

                case 28:
                    this.Body = fieldValue;
                    break;

                case 29:
                    this.Speech = fieldValue;
                    break;

                case 30:
                    this.Complexion = fieldValue;
                    break;

                case 31:
                    this.Ears = fieldValue;
                    break;

                case 32:
                    this.Face = fieldValue;
                    break;

                case 33:
                    this.Nose = fieldValue;
                    break;

                case 34:
                    this.FacialHair = fieldValue;
                    break;

                case 35:
                    this.Glasses = fieldValue;
                    break;

                case 36:
                    this.Handed = fieldValue;
                    break;

                case 37:
                    this.CautionYN = fieldValue;
                    break;

                case 38:
                    this.SuicidalYN = fieldValue;
                    break;

                case 39:
                    this.SexOffenderYN = fieldValue;
                    break;

                case 40:
                    this.Future1YN = fieldValue;
                    break;

                case 41:
                    this.Future2YN = fieldValue;
                    break;

                case 42:
                    this.Future3YN = fieldValue;
                    break;

                case 43:
                    this.Future4YN = fieldValue;
                    break;

                case 44:
                    this.DupNameOnFileYN = fieldValue;
                    break;

                case 45:
                    this.StateID = fieldValue;
                    break;

                case 46:
                    this.FBINum = fieldValue;
                    break;

                case 47:
                    this.PhotographsYN = fieldValue;
                    break;

                case 48:
                    this.FingerPrintsYN = fieldValue;
                    break;

                case 49:
                    this.NCICPrintIndexL = fieldValue;
                    break;

                case 50:
                    this.NCICPrintIndexR = fieldValue;
                    break;

                case 51:
                    this.HenryClass1 = fieldValue;
                    break;

                case 52:
                    this.HenryClass2 = fieldValue;
                    break;

                case 53:
                    this.HenryForm1 = fieldValue;
                    break;

                case 54:
                    this.HenryForm2 = fieldValue;
                    break;

                case 55:
                    this.MergedByID = fieldValue;
                    break;

                case 56:
                    this.MergedDate = fieldValue;
                    break;

                case 57:
                    this.MergedWithSSN = fieldValue;
                    break;

                case 58:
                    this.ChangedByID = fieldValue;
                    break;

                case 59:
                    this.ChangedDate = fieldValue;
                    break;

                case 60:
                    this.ChangedFromSSN = fieldValue;
                    break;

                case 61:
                    this.ModifiedDate = fieldValue;
                    break;

                case 62:
                    this.ModifiedTime = fieldValue;
                    break;

                case 63:
                    this.ModifiedID = fieldValue;
                    break;

                case 64:
                    this.ModifiedAgency = fieldValue;
                    break;

                case 65:
                    this.CreatedDate = fieldValue;
                    break;

                case 66:
                    this.CreatedTime = fieldValue;
                    break;

                case 67:
                    this.CreatedID = fieldValue;
                    break;

                case 68:
                    this.CreateAgency = fieldValue;
                    break;

                case 69:
                    this.CaseNum = fieldValue;
                    break;

                case 70:
                    this.ChangedAgency = fieldValue;
                    break;

                case 71:
                    this.MergedAgency = fieldValue;
                    break;

                case 72:
                    this.LocalID = fieldValue;
                    break;

                case 73:
                    this.ImportID = fieldValue;
                    break;

                case 74:
                    this.DOBYr = fieldValue;
                    break;

                case 75:
                    this.ExcludeLineupYN = fieldValue;
                    break;

                case 76:
                    this.PrivateYN = fieldValue;
                    break;

                case 77:
                    this.HeightMax = fieldValue;
                    break;

                case 78:
                    this.WeightMax = fieldValue;
                    break;

                case 79:
                    this.Filler = fieldValue;
                    break;

                case 80:
                    this.LicenseExpDate = fieldValue;
                    break;

                case 81:
                    this.InsCompanyName = fieldValue;
                    break;

                case 82:
                    this.InsPolicyNum = fieldValue;
                    break;

                case 83:
                    this.LicenseStatus = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Converts between the fields and the fixed-width string. Both accessors visit fields
        /// strictly in number order, and that order is what puts each value at its
        /// tFieldStartPosition offset.
        /// </summary>
        public string tRecBuffer {
            get {
                string myRec = string.Empty;
                // Resets the shared _recordToBuild; without this, each read would append to the
                // previous record.
                this.PrepAddToRecord();
                // fieldNum is a short compared against the int expression tFieldCount - 1, so it
                // covers 0 through 83 inclusive.
                for (short fieldNum = 0; (fieldNum <= (this.tFieldCount - 1)); fieldNum++) {
                    if ((tFieldName(fieldNum) != "VarPortion")) {
                        // The value is padded to its width here and passed with -1, so AddToRecord
                        // appends it unchanged. Each stored value is no longer than its width, so
                        // each one adds exactly that many characters. For example, SoundexKey "AB"
                        // is written as "AB" plus 3 spaces at offsets 27 to 31.
                        this.AddToRecord(this.tGetFieldValue(fieldNum).PadRight(this.tFieldLength(fieldNum)), -1);
                    }
                    else if ((tFieldName(fieldNum) == "VarPortion")) {
                        this.AddToRecord(this.tGetFieldValue(fieldNum), -1);
                    }
                }
                // The concatenation is already 706 characters, so GetRecord returns it unchanged.
                // GetRecord would pad a shorter result but never cuts a longer one.
                return this.GetRecord(this.tFixedRecLen);
            }
            set {
                // Loads the input and moves the cursor to position 1 before the first slice.
                this.PrepGetField(value);
                for (short fieldNum = 0; (fieldNum <= (this.tFieldCount - 1)); fieldNum++) {
                    if ((this.tFieldName(fieldNum) != "VarPortion")) {
                        // Slices exactly the field's width at the cursor and routes it through the
                        // property setter, which trims it if AutoTrimFields is on. A record that
                        // ends inside a field makes that slice fail, so that field and all later
                        // ones get an empty string. With a 100-character input, StreetNum reads
                        // characters 85 to 90, but StreetName needs 91 to 115, so fields 9 to 83
                        // become blank. Characters after position 706 are ignored.
                        this.tSetFieldValue(fieldNum, this.GetField(this.tFieldLength(fieldNum)));
                    }
                    else if ((this.tFieldName(fieldNum) == "VarPortion")) {
                        this.tSetFieldValue(fieldNum, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Offsets 0 to 10, width 11. A longer value is cut to its first 11 characters without
        /// trimming, even with AutoTrimFields on. For example, "  ABCDEFGHIJK" (13 characters) is
        /// stored as "  ABCDEFGHI", keeping its leading spaces.
        /// </summary>
        public string SSN {
            get {
                return _sSN;
            }
            set {
                // The test is strictly greater than, so a value of exactly 11 characters goes to
                // the else branch, where trimming can still shorten it.
                if ((value.Length > 11)) {
                    _sSN = value.Substring(0, 11);
                }
                else {
                    // With AutoTrimFields off, an empty string becomes 11 spaces; with it on, it
                    // stays empty.
                    _sSN = GetAutoTrimmedField(value, 11);
                }
            }
        }

        /// <summary>
        /// Offsets 11 to 18, width 8; when parsing, this is the second slice, taken at cursor 12.
        /// </summary>
        public string DOB {
            get {
                return _dOB;
            }
            set {
                if ((value.Length > 8)) {
                    _dOB = value.Substring(0, 8);
                }
                else {
                    _dOB = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Offsets 19 to 26, width 8. The value is kept as text; nothing here checks or converts
        /// its characters.
        /// </summary>
        public string CaseDate {
            get {
                return _caseDate;
            }
            set {
                if ((value.Length > 8)) {
                    _caseDate = value.Substring(0, 8);
                }
                else {
                    _caseDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Offsets 27 to 31, width 5. The value is stored as given; nothing in this class derives
        /// it from the name fields.
        /// </summary>
        public string SoundexKey {
            get {
                return _soundexKey;
            }
            set {
                if ((value.Length > 5)) {
                    _soundexKey = value.Substring(0, 5);
                }
                else {
                    _soundexKey = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Offsets 32 to 51, width 20. A 23-character value keeps its first 20 characters. A
        /// 3-character value becomes those 3 characters plus 17 spaces with trimming off, or stays
        /// as its trimmed self with trimming on.
        /// </summary>
        public string LastName {
            get {
                return _lastName;
            }
            set {
                if ((value.Length > 20)) {
                    _lastName = value.Substring(0, 20);
                }
                else {
                    _lastName = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Offsets 52 to 65, width 14. With trimming on, spaces inside the value survive, because
        /// Trim only strips the ends.
        /// </summary>
        public string FirstName {
            get {
                return _firstName;
            }
            set {
                if ((value.Length > 14)) {
                    _firstName = value.Substring(0, 14);
                }
                else {
                    _firstName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Offsets 66 to 79, width 14. It follows FirstName with no separator, so FirstName's
        /// padding runs straight into this field in the record.
        /// </summary>
        public string MiddleName {
            get {
                return _middleName;
            }
            set {
                if ((value.Length > 14)) {
                    _middleName = value.Substring(0, 14);
                }
                else {
                    _middleName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Offsets 80 to 83, width 4. A 5-character value loses its last character without any
        /// error.
        /// </summary>
        public string NameQual {
            get {
                return _nameQual;
            }
            set {
                if ((value.Length > 4)) {
                    _nameQual = value.Substring(0, 4);
                }
                else {
                    _nameQual = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Offsets 84 to 89, width 6. Leading spaces count toward the width when writing, but with
        /// trimming on they are lost when the record is read back.
        /// </summary>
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

        /// <summary>
        /// Offsets 90 to 114, width 25. This is the first field a 100-character record cannot fill,
        /// so parsing such a record leaves it and everything after it blank.
        /// </summary>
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

        /// <summary>
        /// Offsets 115 to 118, width 4. The setter does not change case or spelling; it only cuts,
        /// trims or pads.
        /// </summary>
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

        /// <summary>
        /// Offsets 119 to 123, width 5; when parsing, it is read at cursor 120.
        /// </summary>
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

        /// <summary>
        /// Offsets 124 to 126, width 3. A value longer than 3 characters keeps only its first 3.
        /// </summary>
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

        /// <summary>
        /// Offsets 127 to 151, width 25. It has the same width as StreetName, but each setter
        /// repeats its own 25.
        /// </summary>
        public string City {
            get {
                return _city;
            }
            set {
                if ((value.Length > 25)) {
                    _city = value.Substring(0, 25);
                }
                else {
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Offsets 152 to 153, width 2. A 3-character value keeps only its first 2 characters.
        /// </summary>
        public string State {
            get {
                return _state;
            }
            set {
                if ((value.Length > 2)) {
                    _state = value.Substring(0, 2);
                }
                else {
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Offsets 154 to 163, width 10. The value is text, so leading zeros are kept, and padding
        /// is added only on the right.
        /// </summary>
        public string Zip {
            get {
                return _zip;
            }
            set {
                if ((value.Length > 10)) {
                    _zip = value.Substring(0, 10);
                }
                else {
                    _zip = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Offsets 164 to 169, width 6; when parsing, it is read at cursor 165.
        /// </summary>
        public string Zone {
            get {
                return _zone;
            }
            set {
                if ((value.Length > 6)) {
                    _zone = value.Substring(0, 6);
                }
                else {
                    _zone = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Offsets 170 to 183, width 14. Any punctuation in the value counts toward the 14
        /// characters.
        /// </summary>
        public string HomeTel {
            get {
                return _homeTel;
            }
            set {
                if ((value.Length > 14)) {
                    _homeTel = value.Substring(0, 14);
                }
                else {
                    _homeTel = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Offsets 184 to 185, width 2. It is kept separate from State; setting one does not affect
        /// the other.
        /// </summary>
        public string LicenseState {
            get {
                return _licenseState;
            }
            set {
                if ((value.Length > 2)) {
                    _licenseState = value.Substring(0, 2);
                }
                else {
                    _licenseState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Offsets 186 to 215, width 30; a 31-character value loses its final character.
        /// </summary>
        public string LicenseNum {
            get {
                return _licenseNum;
            }
            set {
                if ((value.Length > 30)) {
                    _licenseNum = value.Substring(0, 30);
                }
                else {
                    _licenseNum = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Offset 216, width 1. For one-character fields, a longer string keeps only its first
        /// character, and with trimming on, a single space becomes an empty string.
        /// </summary>
        public string Sex {
            get {
                return _sex;
            }
            set {
                if ((value.Length > 1)) {
                    _sex = value.Substring(0, 1);
                }
                else {
                    _sex = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offset 217, width 1; the second of four adjacent one-character fields starting at 216.
        /// </summary>
        public string Race {
            get {
                return _race;
            }
            set {
                if ((value.Length > 1)) {
                    _race = value.Substring(0, 1);
                }
                else {
                    _race = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offset 218, width 1; when parsing, it is read at cursor 219.
        /// </summary>
        public string Ethnicity {
            get {
                return _ethnicity;
            }
            set {
                if ((value.Length > 1)) {
                    _ethnicity = value.Substring(0, 1);
                }
                else {
                    _ethnicity = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offset 219, width 1; the last of the four one-character fields that run from 216.
        /// </summary>
        public string ResidentStatus {
            get {
                return _residentStatus;
            }
            set {
                if ((value.Length > 1)) {
                    _residentStatus = value.Substring(0, 1);
                }
                else {
                    _residentStatus = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offsets 220 to 222, width 3. The value is kept as text, not parsed as a number, so any
        /// three characters are accepted.
        /// </summary>
        public string Height {
            get {
                return _height;
            }
            set {
                if ((value.Length > 3)) {
                    _height = value.Substring(0, 3);
                }
                else {
                    _height = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 223 to 225, width 3; a 4-digit value keeps only its first 3 characters.
        /// </summary>
        public string Weight {
            get {
                return _weight;
            }
            set {
                if ((value.Length > 3)) {
                    _weight = value.Substring(0, 3);
                }
                else {
                    _weight = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 226 to 228, width 3; when parsing, it is read at cursor 227.
        /// </summary>
        public string Hair {
            get {
                return _hair;
            }
            set {
                if ((value.Length > 3)) {
                    _hair = value.Substring(0, 3);
                }
                else {
                    _hair = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 229 to 231, width 3.
        /// </summary>
        public string Eyes {
            get {
                return _eyes;
            }
            set {
                if ((value.Length > 3)) {
                    _eyes = value.Substring(0, 3);
                }
                else {
                    _eyes = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 232 to 234, width 3; with trimming on, "A  " is stored as "A".
        /// </summary>
        public string Body {
            get {
                return _body;
            }
            set {
                if ((value.Length > 3)) {
                    _body = value.Substring(0, 3);
                }
                else {
                    _body = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 235 to 237, width 3.
        /// </summary>
        public string Speech {
            get {
                return _speech;
            }
            set {
                if ((value.Length > 3)) {
                    _speech = value.Substring(0, 3);
                }
                else {
                    _speech = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 238 to 240, width 3; when parsing, it is read at cursor 239.
        /// </summary>
        public string Complexion {
            get {
                return _complexion;
            }
            set {
                if ((value.Length > 3)) {
                    _complexion = value.Substring(0, 3);
                }
                else {
                    _complexion = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 241 to 243, width 3.
        /// </summary>
        public string Ears {
            get {
                return _ears;
            }
            set {
                if ((value.Length > 3)) {
                    _ears = value.Substring(0, 3);
                }
                else {
                    _ears = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 244 to 246, width 3.
        /// </summary>
        public string Face {
            get {
                return _face;
            }
            set {
                if ((value.Length > 3)) {
                    _face = value.Substring(0, 3);
                }
                else {
                    _face = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 247 to 249, width 3.
        /// </summary>
        public string Nose {
            get {
                return _nose;
            }
            set {
                if ((value.Length > 3)) {
                    _nose = value.Substring(0, 3);
                }
                else {
                    _nose = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 250 to 252, width 3. This is the last of eleven consecutive 3-character fields
        /// starting with Height at 220 (220 + 11 × 3 = 253, where Glasses starts).
        /// </summary>
        public string FacialHair {
            get {
                return _facialHair;
            }
            set {
                if ((value.Length > 3)) {
                    _facialHair = value.Substring(0, 3);
                }
                else {
                    _facialHair = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offset 253, width 1; the first of ten one-character fields that end at offset 262.
        /// </summary>
        public string Glasses {
            get {
                return _glasses;
            }
            set {
                if ((value.Length > 1)) {
                    _glasses = value.Substring(0, 1);
                }
                else {
                    _glasses = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offset 254, width 1.
        /// </summary>
        public string Handed {
            get {
                return _handed;
            }
            set {
                if ((value.Length > 1)) {
                    _handed = value.Substring(0, 1);
                }
                else {
                    _handed = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offset 255, width 1. Whatever single character is given is stored; the setter does not
        /// limit it to particular letters.
        /// </summary>
        public string CautionYN {
            get {
                return _cautionYN;
            }
            set {
                if ((value.Length > 1)) {
                    _cautionYN = value.Substring(0, 1);
                }
                else {
                    _cautionYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offset 256, width 1.
        /// </summary>
        public string SuicidalYN {
            get {
                return _suicidalYN;
            }
            set {
                if ((value.Length > 1)) {
                    _suicidalYN = value.Substring(0, 1);
                }
                else {
                    _suicidalYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offset 257, width 1; when parsing, it is read at cursor 258.
        /// </summary>
        public string SexOffenderYN {
            get {
                return _sexOffenderYN;
            }
            set {
                if ((value.Length > 1)) {
                    _sexOffenderYN = value.Substring(0, 1);
                }
                else {
                    _sexOffenderYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offset 258, width 1. It is converted like every other field, so data placed here
        /// survives a round trip.
        /// </summary>
        public string Future1YN {
            get {
                return _future1YN;
            }
            set {
                if ((value.Length > 1)) {
                    _future1YN = value.Substring(0, 1);
                }
                else {
                    _future1YN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offset 259, width 1.
        /// </summary>
        public string Future2YN {
            get {
                return _future2YN;
            }
            set {
                if ((value.Length > 1)) {
                    _future2YN = value.Substring(0, 1);
                }
                else {
                    _future2YN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offset 260, width 1.
        /// </summary>
        public string Future3YN {
            get {
                return _future3YN;
            }
            set {
                if ((value.Length > 1)) {
                    _future3YN = value.Substring(0, 1);
                }
                else {
                    _future3YN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offset 261, width 1.
        /// </summary>
        public string Future4YN {
            get {
                return _future4YN;
            }
            set {
                if ((value.Length > 1)) {
                    _future4YN = value.Substring(0, 1);
                }
                else {
                    _future4YN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offset 262, width 1; the last of the ten one-character fields that start at Glasses.
        /// </summary>
        public string DupNameOnFileYN {
            get {
                return _dupNameOnFileYN;
            }
            set {
                if ((value.Length > 1)) {
                    _dupNameOnFileYN = value.Substring(0, 1);
                }
                else {
                    _dupNameOnFileYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offsets 263 to 276, width 14; it starts right after the one-character run, at 262 + 1.
        /// </summary>
        public string StateID {
            get {
                return _stateID;
            }
            set {
                if ((value.Length > 14)) {
                    _stateID = value.Substring(0, 14);
                }
                else {
                    _stateID = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Offsets 277 to 291, width 15; a 16-character value loses its final character.
        /// </summary>
        public string FBINum {
            get {
                return _fBINum;
            }
            set {
                if ((value.Length > 15)) {
                    _fBINum = value.Substring(0, 15);
                }
                else {
                    _fBINum = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// Offset 292, width 1.
        /// </summary>
        public string PhotographsYN {
            get {
                return _photographsYN;
            }
            set {
                if ((value.Length > 1)) {
                    _photographsYN = value.Substring(0, 1);
                }
                else {
                    _photographsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offset 293, width 1; when parsing, it is read at cursor 294.
        /// </summary>
        public string FingerPrintsYN {
            get {
                return _fingerPrintsYN;
            }
            set {
                if ((value.Length > 1)) {
                    _fingerPrintsYN = value.Substring(0, 1);
                }
                else {
                    _fingerPrintsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offsets 294 to 303, width 10.
        /// </summary>
        public string NCICPrintIndexL {
            get {
                return _nCICPrintIndexL;
            }
            set {
                if ((value.Length > 10)) {
                    _nCICPrintIndexL = value.Substring(0, 10);
                }
                else {
                    _nCICPrintIndexL = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Offsets 304 to 313, width 10; it immediately follows NCICPrintIndexL with the same
        /// width.
        /// </summary>
        public string NCICPrintIndexR {
            get {
                return _nCICPrintIndexR;
            }
            set {
                if ((value.Length > 10)) {
                    _nCICPrintIndexR = value.Substring(0, 10);
                }
                else {
                    _nCICPrintIndexR = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Offsets 314 to 315, width 2.
        /// </summary>
        public string HenryClass1 {
            get {
                return _henryClass1;
            }
            set {
                if ((value.Length > 2)) {
                    _henryClass1 = value.Substring(0, 2);
                }
                else {
                    _henryClass1 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Offsets 316 to 317, width 2.
        /// </summary>
        public string HenryClass2 {
            get {
                return _henryClass2;
            }
            set {
                if ((value.Length > 2)) {
                    _henryClass2 = value.Substring(0, 2);
                }
                else {
                    _henryClass2 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Offsets 318 to 327, width 10.
        /// </summary>
        public string HenryForm1 {
            get {
                return _henryForm1;
            }
            set {
                if ((value.Length > 10)) {
                    _henryForm1 = value.Substring(0, 10);
                }
                else {
                    _henryForm1 = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Offsets 328 to 337, width 10; when parsing, it is read at cursor 329.
        /// </summary>
        public string HenryForm2 {
            get {
                return _henryForm2;
            }
            set {
                if ((value.Length > 10)) {
                    _henryForm2 = value.Substring(0, 10);
                }
                else {
                    _henryForm2 = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Offsets 338 to 344, width 7.
        /// </summary>
        public string MergedByID {
            get {
                return _mergedByID;
            }
            set {
                if ((value.Length > 7)) {
                    _mergedByID = value.Substring(0, 7);
                }
                else {
                    _mergedByID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Offsets 345 to 352, width 8. Like the other dates, it is kept as 8 characters of text
        /// and is not checked.
        /// </summary>
        public string MergedDate {
            get {
                return _mergedDate;
            }
            set {
                if ((value.Length > 8)) {
                    _mergedDate = value.Substring(0, 8);
                }
                else {
                    _mergedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Offsets 353 to 363, width 11, the same width as SSN; the two values are stored
        /// independently.
        /// </summary>
        public string MergedWithSSN {
            get {
                return _mergedWithSSN;
            }
            set {
                if ((value.Length > 11)) {
                    _mergedWithSSN = value.Substring(0, 11);
                }
                else {
                    _mergedWithSSN = GetAutoTrimmedField(value, 11);
                }
            }
        }

        /// <summary>
        /// Offsets 364 to 370, width 7.
        /// </summary>
        public string ChangedByID {
            get {
                return _changedByID;
            }
            set {
                if ((value.Length > 7)) {
                    _changedByID = value.Substring(0, 7);
                }
                else {
                    _changedByID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Offsets 371 to 378, width 8.
        /// </summary>
        public string ChangedDate {
            get {
                return _changedDate;
            }
            set {
                if ((value.Length > 8)) {
                    _changedDate = value.Substring(0, 8);
                }
                else {
                    _changedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Offsets 379 to 389, width 11; assigning it does not change SSN.
        /// </summary>
        public string ChangedFromSSN {
            get {
                return _changedFromSSN;
            }
            set {
                if ((value.Length > 11)) {
                    _changedFromSSN = value.Substring(0, 11);
                }
                else {
                    _changedFromSSN = GetAutoTrimmedField(value, 11);
                }
            }
        }

        /// <summary>
        /// Offsets 390 to 397, width 8. The class never fills this in by itself; it only changes
        /// when assigned or parsed.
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
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Offsets 398 to 401, width 4; a 6-character value keeps only its first 4 characters.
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
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Offsets 402 to 408, width 7.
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
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Offsets 409 to 418, width 10.
        /// </summary>
        public string ModifiedAgency {
            get {
                return _modifiedAgency;
            }
            set {
                if ((value.Length > 10)) {
                    _modifiedAgency = value.Substring(0, 10);
                }
                else {
                    _modifiedAgency = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Offsets 419 to 426, width 8. Nothing in this class sets it automatically when a record
        /// is built.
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
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Offsets 427 to 430, width 4.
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
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Offsets 431 to 437, width 7.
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
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Offsets 438 to 447, width 10. The property name has no d, and the lookups use the same
        /// spelling.
        /// </summary>
        public string CreateAgency {
            get {
                return _createAgency;
            }
            set {
                if ((value.Length > 10)) {
                    _createAgency = value.Substring(0, 10);
                }
                else {
                    _createAgency = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Offsets 448 to 467, width 20; when parsing, it is read at cursor 449.
        /// </summary>
        public string CaseNum {
            get {
                return _caseNum;
            }
            set {
                if ((value.Length > 20)) {
                    _caseNum = value.Substring(0, 20);
                }
                else {
                    _caseNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Offsets 468 to 477, width 10.
        /// </summary>
        public string ChangedAgency {
            get {
                return _changedAgency;
            }
            set {
                if ((value.Length > 10)) {
                    _changedAgency = value.Substring(0, 10);
                }
                else {
                    _changedAgency = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Offsets 478 to 487, width 10.
        /// </summary>
        public string MergedAgency {
            get {
                return _mergedAgency;
            }
            set {
                if ((value.Length > 10)) {
                    _mergedAgency = value.Substring(0, 10);
                }
                else {
                    _mergedAgency = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Offsets 488 to 497, width 10.
        /// </summary>
        public string LocalID {
            get {
                return _localID;
            }
            set {
                if ((value.Length > 10)) {
                    _localID = value.Substring(0, 10);
                }
                else {
                    _localID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Offsets 498 to 515, width 18; a 20-character value loses its last 2 characters.
        /// </summary>
        public string ImportID {
            get {
                return _importID;
            }
            set {
                if ((value.Length > 18)) {
                    _importID = value.Substring(0, 18);
                }
                else {
                    _importID = GetAutoTrimmedField(value, 18);
                }
            }
        }

        /// <summary>
        /// Offsets 516 to 519, width 4. It is kept separate from DOB; setting one does not update
        /// the other.
        /// </summary>
        public string DOBYr {
            get {
                return _dOBYr;
            }
            set {
                if ((value.Length > 4)) {
                    _dOBYr = value.Substring(0, 4);
                }
                else {
                    _dOBYr = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Offset 520, width 1.
        /// </summary>
        public string ExcludeLineupYN {
            get {
                return _excludeLineupYN;
            }
            set {
                if ((value.Length > 1)) {
                    _excludeLineupYN = value.Substring(0, 1);
                }
                else {
                    _excludeLineupYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offset 521, width 1.
        /// </summary>
        public string PrivateYN {
            get {
                return _privateYN;
            }
            set {
                if ((value.Length > 1)) {
                    _privateYN = value.Substring(0, 1);
                }
                else {
                    _privateYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Offsets 522 to 524, width 3, kept separately from Height.
        /// </summary>
        public string HeightMax {
            get {
                return _heightMax;
            }
            set {
                if ((value.Length > 3)) {
                    _heightMax = value.Substring(0, 3);
                }
                else {
                    _heightMax = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 525 to 527, width 3, kept separately from Weight.
        /// </summary>
        public string WeightMax {
            get {
                return _weightMax;
            }
            set {
                if ((value.Length > 3)) {
                    _weightMax = value.Substring(0, 3);
                }
                else {
                    _weightMax = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Offsets 528 to 627, width 100. Filler is parsed and rebuilt like any other field, so
        /// text in these 100 characters of an incoming record survives a round trip, trimmed if
        /// AutoTrimFields is on.
        /// </summary>
        public string Filler {
            get {
                return _filler;
            }
            set {
                if ((value.Length > 100)) {
                    _filler = value.Substring(0, 100);
                }
                else {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }

        /// <summary>
        /// Offsets 628 to 635, width 8; when parsing, it is read at cursor 629.
        /// </summary>
        public string LicenseExpDate {
            get {
                return _licenseExpDate;
            }
            set {
                if ((value.Length > 8)) {
                    _licenseExpDate = value.Substring(0, 8);
                }
                else {
                    _licenseExpDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Offsets 636 to 660, width 25.
        /// </summary>
        public string InsCompanyName {
            get {
                return _insCompanyName;
            }
            set {
                if ((value.Length > 25)) {
                    _insCompanyName = value.Substring(0, 25);
                }
                else {
                    _insCompanyName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Offsets 661 to 680, width 20.
        /// </summary>
        public string InsPolicyNum {
            get {
                return _insPolicyNum;
            }
            set {
                if ((value.Length > 20)) {
                    _insPolicyNum = value.Substring(0, 20);
                }
                else {
                    _insPolicyNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Offsets 681 to 705, width 25; the last field. After its slice, the cursor reaches 707,
        /// past a 706-character record, and is set to -1.
        /// </summary>
        public string LicenseStatus {
            get {
                return _licenseStatus;
            }
            set {
                if ((value.Length > 25)) {
                    _licenseStatus = value.Substring(0, 25);
                }
                else {
                    _licenseStatus = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Sets every field through its setter with an empty string, so the result depends on
        /// AutoTrimFields. With it off, each field becomes spaces of its width and the record reads
        /// as 706 spaces; with it on, each field becomes an empty string.
        /// </summary>
        public void tClearRec() {
            for (short fieldNum = 0; (fieldNum <= (this.tFieldCount - 1)); fieldNum++) {
                this.tSetFieldValue(fieldNum, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer string and parsing that string into this
        /// object. Values are therefore trimmed or padded under this object's AutoTrimFields, not
        /// the source's.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if ((sourceRecObj != null)) {
                    // Types are compared by short Name only, without the namespace. A subclass
                    // with a different name fails the test and clears this record.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name)) {
                        // The property is looked up on this object's type and read from the
                        // source. Reading it runs the source's getter, which rebuilds the source's
                        // own _recordToBuild buffer.
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                    }
                    else {
                        // A mismatched source clears this record: parsing an empty string fails at
                        // the first slice, so every field is set to an empty string (spaces when
                        // trimming is off).
                        this.tRecBuffer = string.Empty;
                    }
                }
                else {
                    // A null source takes the same path, leaving this record cleared rather than
                    // unchanged.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch (Exception ) {
                // Any exception from the reflection call or from parsing ends in the same cleared
                // state, so a failure shows only as a cleared record.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Implements IDisposable. No resources are released; it only records the disposal, and
        /// SuppressFinalize tells the runtime to skip finalization for this object.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the first call changes state; repeated Dispose calls have no further effect.
        /// </summary>
        private void Dispose(bool disposing) {
            if (!this._disposed) {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Every property setter calls this for values no longer than the field's width. With
        /// trimming on, Trim strips whitespace from both ends, so " AB " becomes "AB". With
        /// trimming off, PadRight adds spaces on the right up to fieldLength, so "AB" with width 5
        /// becomes "AB" plus 3 spaces, and a value already at full width is returned unchanged.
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
        /// Must run before the first AddToRecord of a build, because _recordToBuild keeps its
        /// content between getter calls.
        /// </summary>
        private void PrepAddToRecord() {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece to that width; zero or a negative value, such as
        /// the -1 the getter passes, appends it unchanged. PadRight never shortens, so a piece
        /// longer than fieldLength would make the record wider.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            if ((fieldLength > 0)) {
                this._recordToBuild = (this._recordToBuild + field.PadRight(fieldLength));
            }
            else {
                this._recordToBuild = (this._recordToBuild + field);
            }
        }

        /// <summary>
        /// Must be called before GetField. It resets the cursor to 1, the 1-based position of the
        /// record's first character.
        /// </summary>
        private void PrepGetField(string entireRecord) {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor forward by that amount; a
        /// zero or negative length takes everything that remains. Example with a 706-character
        /// record: the cursor starts at 1, SSN takes Substring(0, 11) and the cursor moves to 12,
        /// then DOB takes Substring(11, 8) and the cursor moves to 20.
        /// </summary>
        private string GetField(short fieldLength) {
            string fieldFetch = string.Empty;
            try {
                // Once the cursor is -1, no slicing happens and an empty string is returned, so
                // every later field reads as empty.
                if ((this._nextStartField > 0)) {
                    if ((fieldLength > 0)) {
                        fieldFetch = _recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // Marks the end as soon as the cursor passes the last character. After the
                        // final field, the cursor equals Length + 1, so parsing ends without an
                        // exception.
                        if ((this._nextStartField > this._recordToSplit.Length)) {
                            this._nextStartField = -1;
                        }
                    }
                    else {
                        // Takes the rest of the record from the cursor and then closes parsing,
                        // because nothing can follow an open-ended slice.
                        fieldFetch = _recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch (Exception ) {
                // Substring throws when the slice runs past the end of the record or the record is
                // null. The field and every field after it then come back empty, never partial.
                this._nextStartField = -1;
                return string.Empty;
            }
            return fieldFetch;
        }

        /// <summary>
        /// Pads a shorter build up to smallestLength; the Substring after PadRight cannot cut
        /// anything, because the padded string is exactly that long. A build at or above the
        /// length, or a length of zero or less, is returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string myRec = string.Empty;
            if ((_recordToBuild.Length < smallestLength)) {
                if ((smallestLength > 0)) {
                    myRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else {
                    myRec = _recordToBuild;
                }
            }
            else {
                myRec = _recordToBuild;
            }
            return myRec;
        }
    }
}
