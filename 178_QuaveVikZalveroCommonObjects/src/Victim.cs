/*
 * Holds one victim record as 85 string fields and converts it to and from a 572-character
 * fixed-width text buffer. Each field has an entry under the same field number in parallel switch
 * tables for name, start, width and value get/set. tRecBuffer walks those tables in order, joining
 * padded values through PrepAddToRecord, AddToRecord and GetRecord, or slicing an incoming buffer
 * through PrepGetField and GetField. The property setters cap every value at its field width and
 * then either pad it or, when AutoTrimFields is on, trim it, so the stored form depends on the
 * mode in force when the value was set. The builder and splitter keep their progress in instance
 * fields (_recordToBuild, _recordToSplit, _nextStartField), so each Prep call must come before its
 * matching Add or Get sequence, and one conversion must finish before another starts on the same
 * object.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Current Victim Record
    /// </summary>
    [Serializable]
    public class Victim : IDisposable, IZalveroCommonObject
    {
        #region Disposal/Auto-trim
        /// <summary>
        /// Becomes true on the first Dispose call; later calls find it set and change nothing.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Chooses how property setters store values that fit their width: trimmed of surrounding
        /// whitespace when true, right-padded to the full width when false, which is the default.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Enable auto-trimming fields. Turning on will cause fields to be automatically trimmed as they are populated.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set {
                // The flag is set before the round trip below because the property setters read it
                // while the fields are redistributed.
                _autoTrimFields = value;
                // Reading and then rewriting the buffer sends every field back through its
                // property setter, so values already stored are converted to the new mode. Turning
                // trimming on changes LastName "SMITH" plus 15 blanks into "SMITH", and turning it
                // off pads it back to 20 characters. Leading blanks are removed as well when
                // trimming turns on, because Trim works on both ends.
                tRecBuffer = tRecBuffer;
            }
        }
        #endregion

        #region miscellaneous record declarations and functions

        /// <summary>
        /// Sum of all field widths: Filler, the last field, starts at 542 and is 30 wide, so 542 +
        /// 30 = 572. The tRecBuffer getter passes it to GetRecord as the minimum buffer length, so
        /// it has to change together with any width in tFieldLength.
        /// </summary>
        private const short _fixedRecordLength = 572;
        /// <summary>
        /// Number of cases in each field table (field numbers 0 to 84). The loops in tRecBuffer and
        /// tClearRec run over exactly this many numbers, so adding a field means extending every
        /// table and this count together.
        /// </summary>
        private const int _fieldCount = 85;

        /// <summary>
        /// Only marks the object as disposed; nothing else is released, and the field values stay
        /// readable afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Count of fields in the record.
        /// </summary>
        public int tFieldCount { get { return _fieldCount; } }
        /// <summary>
        /// Length of fixed field area of the record.  The variable field area can be extracted using the tFixedRecLen method as a position marker.
        /// </summary>
        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// Whole record access field. May only Get the record buffer if all properties of the record 
        ///are matched correctly with their datatype and size. Put in the whole record buffer to automatically distribute into the individual data fields.
        /// </summary>
        /// <value>The T rec buffer.</value>
        public string tRecBuffer
        {
            // Builds the buffer from scratch on every read, so it reflects the current property
            // values rather than the last buffer assigned.
            get
            {
                // Empties the string left from an earlier read; without this step the new fields
                // would be appended after the old record.
                PrepAddToRecord();
                // Fields are appended in field-number order, which is also the order of their
                // start positions, so the text of field i lands at tFieldStartPosition(i).
                for(short i = 0; i <= tFieldCount - 1; i++)
                {
                    if(tFieldName(i) != "VarPortion")
                    {
                        // Values stored while AutoTrimFields is on can be shorter than their
                        // width, so they are padded here, and the -1 tells AddToRecord not to pad
                        // again. Every setter caps its value at the width listed in tFieldLength,
                        // so PadRight yields exactly that many characters; for example, Seq "7"
                        // becomes "7" plus two blanks.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if(tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // With all 85 fields at full width the built string is already 572 characters, so
                // GetRecord returns it unchanged; its padding branch applies only if the built
                // text falls short.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the incoming text and rewinds the one-based read cursor to its first
                // character.
                PrepGetField(value);
                // Fields are read back in the same order the getter writes them, each GetField
                // call consuming the next tFieldLength(i) characters.
                for(short i = 0; i <= tFieldCount - 1; i++)
                {
                    if(tFieldName(i) != "VarPortion")
                    {
                        // Each slice goes through tSetFieldValue and so through the property
                        // setter, which trims or pads it according to AutoTrimFields. If the
                        // buffer is too short for a field, that field and every later one get an
                        // empty input. With a 100-character buffer, LastName (positions 70 to 89)
                        // is read, but FirstName needs positions 90 to 103, so FirstName and all
                        // fields after it are set from empty strings. A null buffer clears every
                        // field the same way, because the failed Substring call is caught in
                        // GetField.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if(tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Maps a field number to its name, and numbers outside 0 to 84 give an empty string. Its
        /// numbering is shared with tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue
        /// and tSetFieldValue, so a field moved in one table has to move in all of them.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch(fieldNumber)
            {
                //primary key field(s)
                case 0: return "IncidentNum";
                case 1: return "Seq";
                //remaining fields
                case 2: return "VictimType";
                case 3: return "Confidential";
                case 4: return "BusinessName";
                case 5: return "LastName";
                case 6: return "FirstName";
                case 7: return "MiddleName";
                case 8: return "NameQual";
                case 9: return "StreetNum";
                case 10: return "StreetName";
                case 11: return "StreetSuf";
                case 12: return "StreetApt";
                case 13: return "Jur";
                case 14: return "City";
                case 15: return "State";
                case 16: return "Zip";
                case 17: return "HomeTel";
                case 18: return "SSN";
                case 19: return "DOB";
                case 20: return "Age";
                case 21: return "Juvenile";
                case 22: return "Sex";
                case 23: return "Race";
                case 24: return "Ethnicity";
                case 25: return "ResidentStatus";
                case 26: return "Bias1";
                case 27: return "Bias2";
                case 28: return "Employer";
                case 29: return "WorkTel";
                case 30: return "VictimInjured";
                case 31: return "Injury1";
                case 32: return "Injury2";
                case 33: return "Injury3";
                case 34: return "Injury4";
                case 35: return "Injury5";
                case 36: return "TakenToCode";
                case 37: return "TakenToDesc";
                case 38: return "TakenByCode";
                case 39: return "TakenByDesc";
                case 40: return "Physician";
                case 41: return "TreatedDate";
                case 42: return "TreatedTime";
                case 43: return "CreatedInArrest";
                case 44: return "LEOKAIncidentType";
                case 45: return "LEOKAAssignmentType";
                case 46: return "LEOKAActivityType";
                case 47: return "LEOKAOfficerCleared";
                case 48: return "IBRdirty";
                case 49: return "LEOKAbodyArmor";
                case 50: return "LEOKAarmorPrevent";
                case 51: return "LEOKAoffenderUseOfficerWeapon";
                case 52: return "LEOKAofficerAwareWeapon";
                case 53: return "LEOKAoffenderDischarge";
                case 54: return "LEOKAfeetDistance";
                case 55: return "LEOKAofficerDischarge";
                case 56: return "LEOKAOffenderInjured";
                case 57: return "LEOKAoffenderInjuryExtent";
                case 58: return "LEOKAofficerExperience";
                case 59: return "CreatedDate";
                case 60: return "CreatedTime";
                case 61: return "CreatedID";
                case 62: return "ModifiedDate";
                case 63: return "ModifiedTime";
                case 64: return "ModifiedID";
                case 65: return "VictimRightsYN";
                case 66: return "LevelOfInjury";
                case 67: return "VictimMedicalTreatment";
                case 68: return "LEOKAoriOutsideJur";
                case 69: return "DeceasedIndicator";
                case 70: return "VictimID";
                case 71: return "ExcludeFromDataShare";
                case 72: return "StreetPreDir";
                case 73: return "StreetPostDir";
                case 74: return "LocationOfInjury1";
                case 75: return "LocationOfInjury2";
                case 76: return "LocationOfInjury3";
                case 77: return "LocationOfInjury4";
                case 78: return "LocationOfInjury5";
                case 79: return "Race2";
                case 80: return "Race3";
                case 81: return "Race4";
                case 82: return "Race5";
                case 83: return "Race6";
                case 84: return "Filler";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The string switch matches exactly and is case-sensitive, so
        /// "lastname" returns -1 just as an unknown name does. A -1 passed on reads back as an
        /// empty string from tGetFieldValue and is ignored by tSetFieldValue.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch(fieldName)
            {
                case "IncidentNum": return 0;
                case "Seq": return 1;
                case "VictimType": return 2;
                case "Confidential": return 3;
                case "BusinessName": return 4;
                case "LastName": return 5;
                case "FirstName": return 6;
                case "MiddleName": return 7;
                case "NameQual": return 8;
                case "StreetNum": return 9;
                case "StreetName": return 10;
                case "StreetSuf": return 11;
                case "StreetApt": return 12;
                case "Jur": return 13;
                case "City": return 14;
                case "State": return 15;
                case "Zip": return 16;
                case "HomeTel": return 17;
                case "SSN": return 18;
                case "DOB": return 19;
                case "Age": return 20;
                case "Juvenile": return 21;
                case "Sex": return 22;
                case "Race": return 23;
                case "Ethnicity": return 24;
                case "ResidentStatus": return 25;
                case "Bias1": return 26;
                case "Bias2": return 27;
                case "Employer": return 28;
                case "WorkTel": return 29;
                case "VictimInjured": return 30;
                case "Injury1": return 31;
                case "Injury2": return 32;
                case "Injury3": return 33;
                case "Injury4": return 34;
                case "Injury5": return 35;
                case "TakenToCode": return 36;
                case "TakenToDesc": return 37;
                case "TakenByCode": return 38;
                case "TakenByDesc": return 39;
                case "Physician": return 40;
                case "TreatedDate": return 41;
                case "TreatedTime": return 42;
                case "CreatedInArrest": return 43;
                case "LEOKAIncidentType": return 44;
                case "LEOKAAssignmentType": return 45;
                case "LEOKAActivityType": return 46;
                case "LEOKAOfficerCleared": return 47;
                case "IBRdirty": return 48;
                case "LEOKAbodyArmor": return 49;
                case "LEOKAarmorPrevent": return 50;
                case "LEOKAoffenderUseOfficerWeapon": return 51;
                case "LEOKAofficerAwareWeapon": return 52;
                case "LEOKAoffenderDischarge": return 53;
                case "LEOKAfeetDistance": return 54;
                case "LEOKAofficerDischarge": return 55;
                case "LEOKAOffenderInjured": return 56;
                case "LEOKAoffenderInjuryExtent": return 57;
                case "LEOKAofficerExperience": return 58;
                case "CreatedDate": return 59;
                case "CreatedTime": return 60;
                case "CreatedID": return 61;
                case "ModifiedDate": return 62;
                case "ModifiedTime": return 63;
                case "ModifiedID": return 64;
                case "VictimRightsYN": return 65;
                case "LevelOfInjury": return 66;
                case "VictimMedicalTreatment": return 67;
                case "LEOKAoriOutsideJur": return 68;
                case "DeceasedIndicator": return 69;
                case "VictimID": return 70;
                case "ExcludeFromDataShare": return 71;
                case "StreetPreDir": return 72;
                case "StreetPostDir": return 73;
                case "LocationOfInjury1": return 74;
                case "LocationOfInjury2": return 75;
                case "LocationOfInjury3": return 76;
                case "LocationOfInjury4": return 77;
                case "LocationOfInjury5": return 78;
                case "Race2": return 79;
                case "Race3": return 80;
                case "Race4": return 81;
                case "Race5": return 82;
                case "Race6": return 83;
                case "Filler": return 84;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field in the buffer. Each entry equals the previous offset
        /// plus the previous width; for example, BusinessName at 25 plus its 45 characters gives
        /// LastName its start of 70. tRecBuffer does not read this table, because its layout comes
        /// from the widths and the field order, so this table and tFieldLength must be changed
        /// together.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0: return 0;
                case 1: return 20;
                case 2: return 23;
                case 3: return 24;
                case 4: return 25;
                case 5: return 70;
                case 6: return 90;
                case 7: return 104;
                case 8: return 118;
                case 9: return 122;
                case 10: return 128;
                case 11: return 153;
                case 12: return 157;
                case 13: return 162;
                case 14: return 165;
                case 15: return 190;
                case 16: return 192;
                case 17: return 202;
                case 18: return 216;
                case 19: return 227;
                case 20: return 235;
                case 21: return 239;
                case 22: return 240;
                case 23: return 241;
                case 24: return 242;
                case 25: return 243;
                case 26: return 245;
                case 27: return 247;
                case 28: return 249;
                case 29: return 279;
                case 30: return 293;
                case 31: return 294;
                case 32: return 296;
                case 33: return 298;
                case 34: return 299;
                case 35: return 301;
                case 36: return 303;
                case 37: return 308;
                case 38: return 338;
                case 39: return 343;
                case 40: return 366;
                case 41: return 396;
                case 42: return 404;
                case 43: return 408;
                case 44: return 409;
                case 45: return 412;
                case 46: return 415;
                case 47: return 418;
                case 48: return 419;
                case 49: return 420;
                case 50: return 421;
                case 51: return 422;
                case 52: return 423;
                case 53: return 424;
                case 54: return 425;
                case 55: return 429;
                case 56: return 430;
                case 57: return 431;
                case 58: return 432;
                case 59: return 434;
                case 60: return 442;
                case 61: return 446;
                case 62: return 453;
                case 63: return 461;
                case 64: return 465;
                case 65: return 472;
                case 66: return 473;
                case 67: return 474;
                case 68: return 475;
                case 69: return 484;
                case 70: return 485;
                case 71: return 517;
                case 72: return 518;
                case 73: return 520;
                case 74: return 522;
                case 75: return 525;
                case 76: return 528;
                case 77: return 531;
                case 78: return 534;
                case 79: return 537;
                case 80: return 538;
                case 81: return 539;
                case 82: return 540;
                case 83: return 541;
                case 84: return 542;
                // Out-of-range numbers get 0, which is also IncidentNum's real start, so a 0 from
                // this method does not by itself show that the field exists.
                default: return 0;
            }
        }

        /// <summary>
        /// Width of each field in characters. tRecBuffer pads and slices by these values, and each
        /// property setter uses the same number as its cap.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0: return 20;
                case 1: return 3;
                case 2: return 1;
                case 3: return 1;
                case 4: return 45;
                case 5: return 20;
                case 6: return 14;
                case 7: return 14;
                case 8: return 4;
                case 9: return 6;
                case 10: return 25;
                case 11: return 4;
                case 12: return 5;
                case 13: return 3;
                case 14: return 25;
                case 15: return 2;
                case 16: return 10;
                case 17: return 14;
                case 18: return 11;
                case 19: return 8;
                case 20: return 4;
                case 21: return 1;
                case 22: return 1;
                case 23: return 1;
                case 24: return 1;
                case 25: return 2;
                case 26: return 2;
                case 27: return 2;
                case 28: return 30;
                case 29: return 14;
                case 30: return 1;
                case 31: return 2;
                case 32: return 2;
                case 33: return 1;
                case 34: return 2;
                case 35: return 2;
                case 36: return 5;
                case 37: return 30;
                case 38: return 5;
                case 39: return 23;
                case 40: return 30;
                case 41: return 8;
                case 42: return 4;
                case 43: return 1;
                case 44: return 3;
                case 45: return 3;
                case 46: return 3;
                case 47: return 1;
                case 48: return 1;
                case 49: return 1;
                case 50: return 1;
                case 51: return 1;
                case 52: return 1;
                case 53: return 1;
                case 54: return 4;
                case 55: return 1;
                case 56: return 1;
                case 57: return 1;
                case 58: return 2;
                case 59: return 8;
                case 60: return 4;
                case 61: return 7;
                case 62: return 8;
                case 63: return 4;
                case 64: return 7;
                case 65: return 1;
                case 66: return 1;
                case 67: return 1;
                case 68: return 9;
                case 69: return 1;
                case 70: return 32;
                case 71: return 1;
                case 72: return 2;
                case 73: return 2;
                case 74: return 3;
                case 75: return 3;
                case 76: return 3;
                case 77: return 3;
                case 78: return 3;
                case 79: return 1;
                case 80: return 1;
                case 81: return 1;
                case 82: return 1;
                case 83: return 1;
                case 84: return 30;
                // An unknown number gets width 0. Passed to GetField, a zero width would take the
                // branch that reads the whole rest of the buffer.
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the value in the form the property stored it. A value set while AutoTrimFields
        /// was off comes back padded, so City "SPRINGFIELD" returns with 14 trailing blanks to fill
        /// its 25 characters.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch(fieldNumber)
            {
                case 0: return IncidentNum;
                case 1: return Seq;
                case 2: return VictimType;
                case 3: return Confidential;
                case 4: return BusinessName;
                case 5: return LastName;
                case 6: return FirstName;
                case 7: return MiddleName;
                case 8: return NameQual;
                case 9: return StreetNum;
                case 10: return StreetName;
                case 11: return StreetSuf;
                case 12: return StreetApt;
                case 13: return Jur;
                case 14: return City;
                case 15: return State;
                case 16: return Zip;
                case 17: return HomeTel;
                case 18: return SSN;
                case 19: return DOB;
                case 20: return Age;
                case 21: return Juvenile;
                case 22: return Sex;
                case 23: return Race;
                case 24: return Ethnicity;
                case 25: return ResidentStatus;
                case 26: return Bias1;
                case 27: return Bias2;
                case 28: return Employer;
                case 29: return WorkTel;
                case 30: return VictimInjured;
                case 31: return Injury1;
                case 32: return Injury2;
                case 33: return Injury3;
                case 34: return Injury4;
                case 35: return Injury5;
                case 36: return TakenToCode;
                case 37: return TakenToDesc;
                case 38: return TakenByCode;
                case 39: return TakenByDesc;
                case 40: return Physician;
                case 41: return TreatedDate;
                case 42: return TreatedTime;
                case 43: return CreatedInArrest;
                case 44: return LEOKAIncidentType;
                case 45: return LEOKAAssignmentType;
                case 46: return LEOKAActivityType;
                case 47: return LEOKAOfficerCleared;
                case 48: return IBRdirty;
                case 49: return LEOKAbodyArmor;
                case 50: return LEOKAarmorPrevent;
                case 51: return LEOKAoffenderUseOfficerWeapon;
                case 52: return LEOKAofficerAwareWeapon;
                case 53: return LEOKAoffenderDischarge;
                case 54: return LEOKAfeetDistance;
                case 55: return LEOKAofficerDischarge;
                case 56: return LEOKAOffenderInjured;
                case 57: return LEOKAoffenderInjuryExtent;
                case 58: return LEOKAofficerExperience;
                case 59: return CreatedDate;
                case 60: return CreatedTime;
                case 61: return CreatedID;
                case 62: return ModifiedDate;
                case 63: return ModifiedTime;
                case 64: return ModifiedID;
                case 65: return VictimRightsYN;
                case 66: return LevelOfInjury;
                case 67: return VictimMedicalTreatment;
                case 68: return LEOKAoriOutsideJur;
                case 69: return DeceasedIndicator;
                case 70: return VictimID;
                case 71: return ExcludeFromDataShare;
                case 72: return StreetPreDir;
                case 73: return StreetPostDir;
                case 74: return LocationOfInjury1;
                case 75: return LocationOfInjury2;
                case 76: return LocationOfInjury3;
                case 77: return LocationOfInjury4;
                case 78: return LocationOfInjury5;
                case 79: return Race2;
                case 80: return Race3;
                case 81: return Race4;
                case 82: return Race5;
                case 83: return Race6;
                case 84: return Filler;
                // An unknown number gives an empty string rather than an exception.
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the public properties, so the width cap and the trim or pad rule apply
        /// here just as for direct assignment. A number outside 0 to 84 matches no case and changes
        /// nothing. A null fieldValue fails inside the setter when its Length is read.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch(fieldNumber)
            {
                case 0:
                    IncidentNum = fieldValue;
                    break;
                case 1:
                    Seq = fieldValue;
                    break;
                case 2:
                    VictimType = fieldValue;
                    break;
                case 3:
                    Confidential = fieldValue;
                    break;
                case 4:
                    BusinessName = fieldValue;
                    break;
                case 5:
                    LastName = fieldValue;
                    break;
                case 6:
                    FirstName = fieldValue;
                    break;
                case 7:
                    MiddleName = fieldValue;
                    break;
                case 8:
                    NameQual = fieldValue;
                    break;
                case 9:
                    StreetNum = fieldValue;
                    break;
                case 10:
                    StreetName = fieldValue;
                    break;
                case 11:
                    StreetSuf = fieldValue;
                    break;
                case 12:
                    StreetApt = fieldValue;
                    break;
                case 13:
                    Jur = fieldValue;
                    break;
                case 14:
                    City = fieldValue;
                    break;
                case 15:
                    State = fieldValue;
                    break;
                case 16:
                    Zip = fieldValue;
                    break;
                case 17:
                    HomeTel = fieldValue;
                    break;
                case 18:
                    SSN = fieldValue;
                    break;
                case 19:
                    DOB = fieldValue;
                    break;
                case 20:
                    Age = fieldValue;
                    break;
                case 21:
                    Juvenile = fieldValue;
                    break;
                case 22:
                    Sex = fieldValue;
                    break;
                case 23:
                    Race = fieldValue;
                    break;
                case 24:
                    Ethnicity = fieldValue;
                    break;
                case 25:
                    ResidentStatus = fieldValue;
                    break;
                case 26:
                    Bias1 = fieldValue;
                    break;
                case 27:
                    Bias2 = fieldValue;
                    break;
                case 28:
                    Employer = fieldValue;
                    break;
                case 29:
                    WorkTel = fieldValue;
                    break;
                case 30:
                    VictimInjured = fieldValue;
                    break;
                case 31:
                    Injury1 = fieldValue;
                    break;
                case 32:
                    Injury2 = fieldValue;
                    break;
                case 33:
                    Injury3 = fieldValue;
                    break;
                case 34:
                    Injury4 = fieldValue;
                    break;
                case 35:
                    Injury5 = fieldValue;
                    break;
                case 36:
                    TakenToCode = fieldValue;
                    break;
                case 37:
                    TakenToDesc = fieldValue;
                    break;
                case 38:
                    TakenByCode = fieldValue;
                    break;
                case 39:
                    TakenByDesc = fieldValue;
                    break;
                case 40:
                    Physician = fieldValue;
                    break;
                case 41:
                    TreatedDate = fieldValue;
                    break;
                case 42:
                    TreatedTime = fieldValue;
                    break;
                case 43:
                    CreatedInArrest = fieldValue;
                    break;
                case 44:
                    LEOKAIncidentType = fieldValue;
                    break;
                case 45:
                    LEOKAAssignmentType = fieldValue;
                    break;
                case 46:
                    LEOKAActivityType = fieldValue;
                    break;
                case 47:
                    LEOKAOfficerCleared = fieldValue;
                    break;
                case 48:
                    IBRdirty = fieldValue;
                    break;
                case 49:
                    LEOKAbodyArmor = fieldValue;
                    break;
                case 50:
                    LEOKAarmorPrevent = fieldValue;
                    break;
                case 51:
                    LEOKAoffenderUseOfficerWeapon = fieldValue;
                    break;
                case 52:
                    LEOKAofficerAwareWeapon = fieldValue;
                    break;
                case 53:
                    LEOKAoffenderDischarge = fieldValue;
                    break;
                case 54:
                    LEOKAfeetDistance = fieldValue;
                    break;
                case 55:
                    LEOKAofficerDischarge = fieldValue;
                    break;
                case 56:
                    LEOKAOffenderInjured = fieldValue;
                    break;
                case 57:
                    LEOKAoffenderInjuryExtent = fieldValue;
                    break;
                case 58:
                    LEOKAofficerExperience = fieldValue;
                    break;
                case 59:
                    CreatedDate = fieldValue;
                    break;
                case 60:
                    CreatedTime = fieldValue;
                    break;
                case 61:
                    CreatedID = fieldValue;
                    break;
                case 62:
                    ModifiedDate = fieldValue;
                    break;
                case 63:
                    ModifiedTime = fieldValue;
                    break;
                case 64:
                    ModifiedID = fieldValue;
                    break;
                case 65:
                    VictimRightsYN = fieldValue;
                    break;
                case 66:
                    LevelOfInjury = fieldValue;
                    break;
                case 67:
                    VictimMedicalTreatment = fieldValue;
                    break;
                case 68:
                    LEOKAoriOutsideJur = fieldValue;
                    break;
                case 69:
                    DeceasedIndicator = fieldValue;
                    break;
                case 70:
                    VictimID = fieldValue;
                    break;
                case 71:
                    ExcludeFromDataShare = fieldValue;
                    break;
                case 72:
                    StreetPreDir = fieldValue;
                    break;
                case 73:
                    StreetPostDir = fieldValue;
                    break;
                case 74:
                    LocationOfInjury1 = fieldValue;
                    break;
                case 75:
                    LocationOfInjury2 = fieldValue;
                    break;
                case 76:
                    LocationOfInjury3 = fieldValue;
                    break;
                case 77:
                    LocationOfInjury4 = fieldValue;
                    break;
                case 78:
                    LocationOfInjury5 = fieldValue;
                    break;
                case 79:
                    Race2 = fieldValue;
                    break;
                case 80:
                    Race3 = fieldValue;
                    break;
                case 81:
                    Race4 = fieldValue;
                    break;
                case 82:
                    Race5 = fieldValue;
                    break;
                case 83:
                    Race6 = fieldValue;
                    break;
                case 84:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to an empty string through its setter. With AutoTrimFields off each
        /// field becomes blanks of its full width (IncidentNum becomes 20 spaces), and with it on
        /// each becomes "". The buffer read afterwards is 572 blanks in both modes.
        /// </summary>
        public void tClearRec()
        {
            for(short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Clone buffer from record of same type.
        /// </summary>
        /// <param name="sourceRecObj">Source record object.</param>
        public void tClone(object sourceRecObj)
        {
            // The whole method sits inside a catch-all, so any failure while reading the source or
            // distributing its buffer leaves this object cleared instead of throwing.
            try
            {
                if(sourceRecObj != null)
                {
                    // Types are compared by simple name only, not by namespace. The source's
                    // tRecBuffer is then read by reflection through this object's own type, so if
                    // the source is a different class that only shares the name, GetValue throws
                    // and the catch below clears this record.
                    if(sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Copying through the buffer carries over every field, but each value
                        // passes through this object's setters, so the copy follows this object's
                        // AutoTrimFields mode, not the source's.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                        return;
                    }
                    else
                    {
                        // A source of another type clears this record: with an empty buffer the
                        // first GetField slice fails, so every field is set from an empty string.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears the record the same way.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // A failure during the copy also ends in a cleared record rather than a
                // half-copied one; any fields already set are overwritten by the reset.
                tRecBuffer = string.Empty;
            }
        }


        /// <summary>
        /// Called only for values that already fit the width. Trimming removes blanks from both
        /// ends, so "  12 " in the 6-wide StreetNum becomes "12", while without trimming it becomes
        /// "  12 " plus one blank. Values longer than the width skip this method and are cut
        /// without trimming.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the AddToRecord calls of one build, because AddToRecord only appends.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece to that width first; PadRight never shortens, so
        /// longer text goes in whole. Zero or a negative length appends the text as given, which is
        /// how the tRecBuffer getter calls it with values it has already padded.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
                return;
            }
            _recordToBuild = _recordToBuild + field;
        }

        /// <summary>
        /// Holds the buffer being split; together with _nextStartField it is the read state shared
        /// by PrepGetField and GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character to read. A value of -1 means the buffer is used
        /// up or a read failed, after which GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Starting at 1 rather than 0 matches the one-based cursor, which GetField converts back
        /// with "- 1".
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them; a length of zero
        /// or less returns the whole remainder and ends reading.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                // Once the cursor is -1, field stays empty, so every later call returns an empty
                // string without touching the buffer.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The "- 1" turns the one-based cursor into Substring's zero-based index.
                        // A slice that runs past the end throws instead of returning a partial
                        // field, so a trailing field that is only partly present is dropped whole.
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reaching exactly the end also ends reading: for a 572-character buffer
                        // the cursor becomes 573 after Filler and is then set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end of the buffer, so no later
                        // call can read more.
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any exception here, such as a null buffer or a slice past the end, stops further
                // reads and yields an empty field.
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        /// <summary>
        /// Collects the output of one getter pass between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Returns the built string unchanged when it reaches smallestLength, and otherwise pads it
        /// to exactly smallestLength. With 572, a 500-character build gains 72 blanks, while a
        /// 600-character build is returned whole, not cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string tempBuffer = string.Empty;
            if (_recordToBuild.Length >= smallestLength)
            {
                tempBuffer = _recordToBuild;
                return tempBuffer;
            }
            if (smallestLength > 0)
            {
                // The Substring after PadRight keeps exactly smallestLength characters; this
                // branch runs only on shorter text, so it never removes content.
                tempBuffer = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                return tempBuffer;
            }
            // A zero or negative smallestLength returns the text as built.
            tempBuffer = _recordToBuild;
            return tempBuffer;
        }

        #region field declarations and properties		

        /// <summary>
        /// Backing fields start as empty strings without passing through the setters, so on a new
        /// object every property reads "" rather than a padded value, even with AutoTrimFields off.
        /// The tRecBuffer getter still pads them to full width.
        /// </summary>
        private string _incidentNum = string.Empty;
        private string _seq = string.Empty;
        private string _victimType = string.Empty;
        private string _confidential = string.Empty;
        private string _businessName = string.Empty;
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
        private string _homeTel = string.Empty;
        private string _sSN = string.Empty;
        private string _dOB = string.Empty;
        private string _age = string.Empty;
        private string _juvenile = string.Empty;
        private string _sex = string.Empty;
        private string _race = string.Empty;
        private string _ethnicity = string.Empty;
        private string _residentStatus = string.Empty;
        private string _bias1 = string.Empty;
        private string _bias2 = string.Empty;
        private string _employer = string.Empty;
        private string _workTel = string.Empty;
        private string _victimInjured = string.Empty;
        private string _injury1 = string.Empty;
        private string _injury2 = string.Empty;
        private string _injury3 = string.Empty;
        private string _injury4 = string.Empty;
        private string _injury5 = string.Empty;
        private string _takenToCode = string.Empty;
        private string _takenToDesc = string.Empty;
        private string _takenByCode = string.Empty;
        private string _takenByDesc = string.Empty;
        private string _physician = string.Empty;
        private string _treatedDate = string.Empty;
        private string _treatedTime = string.Empty;
        private string _createdInArrest = string.Empty;
        private string _lEOKAIncidentType = string.Empty;
        private string _lEOKAAssignmentType = string.Empty;
        private string _lEOKAActivityType = string.Empty;
        private string _lEOKAOfficerCleared = string.Empty;
        private string _iBRdirty = string.Empty;
        private string _lEOKAbodyArmor = string.Empty;
        private string _lEOKAarmorPrevent = string.Empty;
        private string _lEOKAoffenderUseOfficerWeapon = string.Empty;
        private string _lEOKAofficerAwareWeapon = string.Empty;
        private string _lEOKAoffenderDischarge = string.Empty;
        private string _lEOKAfeetDistance = string.Empty;
        private string _lEOKAofficerDischarge = string.Empty;
        private string _lEOKAOffenderInjured = string.Empty;
        private string _lEOKAoffenderInjuryExtent = string.Empty;
        private string _lEOKAofficerExperience = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _victimRightsYN = string.Empty;
        private string _levelOfInjury = string.Empty;
        private string _victimMedicalTreatment = string.Empty;
        private string _lEOKAoriOutsideJur = string.Empty;
        private string _deceasedIndicator = string.Empty;
        private string _victimID = string.Empty;
        private string _excludeFromDataShare = string.Empty;
        private string _streetPreDir = string.Empty;
        private string _streetPostDir = string.Empty;
        private string _locationOfInjury1 = string.Empty;
        private string _locationOfInjury2 = string.Empty;
        private string _locationOfInjury3 = string.Empty;
        private string _locationOfInjury4 = string.Empty;
        private string _locationOfInjury5 = string.Empty;
        private string _race2 = string.Empty;
        private string _race3 = string.Empty;
        private string _race4 = string.Empty;
        private string _race5 = string.Empty;
        private string _race6 = string.Empty;
        private string _filler = string.Empty;

        #region properties

        /// <summary>
        /// Positions 0 to 19 of the buffer. Text longer than 20 is cut, and text that fits is
        /// trimmed or padded by GetAutoTrimmedField. Assigning null throws when Length is read, and
        /// the same holds for every property below.
        /// </summary>
        public string IncidentNum
        {
            get { return _incidentNum; }
            set {
                // The check uses the raw length before any trimming, so "ABC" followed by 20
                // blanks (23 characters) is cut to "ABC" plus 17 blanks even with trimming on.
                if(value.Length > 20)
                {
                    _incidentNum = value.Substring(0, 20);
                }
                else
                {
                    _incidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Positions 20 to 22. With trimming off, "7" is stored as "7" plus two blanks, and "1234"
        /// is cut to "123".
        /// </summary>
        public string Seq
        {
            get { return _seq; }
            set {
                if(value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Single character at position 23; longer text keeps only its first character, so "XY" is
        /// stored as "X".
        /// </summary>
        public string VictimType
        {
            get { return _victimType; }
            set {
                if(value.Length > 1)
                {
                    _victimType = value.Substring(0, 1);
                }
                else
                {
                    _victimType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Single character at position 24. An empty value is stored as one blank with trimming off
        /// and as "" with it on.
        /// </summary>
        public string Confidential
        {
            get { return _confidential; }
            set {
                if(value.Length > 1)
                {
                    _confidential = value.Substring(0, 1);
                }
                else
                {
                    _confidential = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Positions 25 to 69; at 45 characters this is the widest field in the record.
        /// </summary>
        public string BusinessName
        {
            get { return _businessName; }
            set {
                if(value.Length > 45)
                {
                    _businessName = value.Substring(0, 45);
                }
                else
                {
                    _businessName = GetAutoTrimmedField(value, 45);
                }
            }
        }

        /// <summary>
        /// Positions 70 to 89; a 25-character value keeps its first 20 characters, and that cut
        /// text is not trimmed.
        /// </summary>
        public string LastName
        {
            get { return _lastName; }
            set {
                if(value.Length > 20)
                {
                    _lastName = value.Substring(0, 20);
                }
                else
                {
                    _lastName = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Positions 90 to 103, 14 wide. A buffer that ends before position 104 leaves this field
        /// and all later ones empty.
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set {
                if(value.Length > 14)
                {
                    _firstName = value.Substring(0, 14);
                }
                else
                {
                    _firstName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Positions 104 to 117, the same 14-character width as FirstName.
        /// </summary>
        public string MiddleName
        {
            get { return _middleName; }
            set {
                if(value.Length > 14)
                {
                    _middleName = value.Substring(0, 14);
                }
                else
                {
                    _middleName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Positions 118 to 121, four characters wide.
        /// </summary>
        public string NameQual
        {
            get { return _nameQual; }
            set {
                if(value.Length > 4)
                {
                    _nameQual = value.Substring(0, 4);
                }
                else
                {
                    _nameQual = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Positions 122 to 127. The value is plain text, so leading zeros and letters are kept:
        /// "0012A" is stored as "0012A" plus one blank with trimming off.
        /// </summary>
        public string StreetNum
        {
            get { return _streetNum; }
            set {
                if(value.Length > 6)
                {
                    _streetNum = value.Substring(0, 6);
                }
                else
                {
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Positions 128 to 152, 25 wide.
        /// </summary>
        public string StreetName
        {
            get { return _streetName; }
            set {
                if(value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                }
                else
                {
                    _streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Positions 153 to 156.
        /// </summary>
        public string StreetSuf
        {
            get { return _streetSuf; }
            set {
                if(value.Length > 4)
                {
                    _streetSuf = value.Substring(0, 4);
                }
                else
                {
                    _streetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Positions 157 to 161, five characters wide.
        /// </summary>
        public string StreetApt
        {
            get { return _streetApt; }
            set {
                if(value.Length > 5)
                {
                    _streetApt = value.Substring(0, 5);
                }
                else
                {
                    _streetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Positions 162 to 164, three characters wide.
        /// </summary>
        public string Jur
        {
            get { return _jur; }
            set {
                if(value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Positions 165 to 189, 25 wide, the same width as StreetName.
        /// </summary>
        public string City
        {
            get { return _city; }
            set {
                if(value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Positions 190 and 191; longer text keeps its first two characters.
        /// </summary>
        public string State
        {
            get { return _state; }
            set {
                if(value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Positions 192 to 201. A value such as "12345-6789" fills all ten characters exactly, and
        /// anything longer is cut at ten.
        /// </summary>
        public string Zip
        {
            get { return _zip; }
            set {
                if(value.Length > 10)
                {
                    _zip = value.Substring(0, 10);
                }
                else
                {
                    _zip = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Positions 202 to 215, 14 wide, the same width as WorkTel.
        /// </summary>
        public string HomeTel
        {
            get { return _homeTel; }
            set {
                if(value.Length > 14)
                {
                    _homeTel = value.Substring(0, 14);
                }
                else
                {
                    _homeTel = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Positions 216 to 226, 11 wide. Only the width is enforced, not any format.
        /// </summary>
        public string SSN
        {
            get { return _sSN; }
            set {
                if(value.Length > 11)
                {
                    _sSN = value.Substring(0, 11);
                }
                else
                {
                    _sSN = GetAutoTrimmedField(value, 11);
                }
            }
        }

        /// <summary>
        /// Positions 227 to 234. Eight characters, the same width as TreatedDate, CreatedDate and
        /// ModifiedDate; the text is not parsed as a date here.
        /// </summary>
        public string DOB
        {
            get { return _dOB; }
            set {
                if(value.Length > 8)
                {
                    _dOB = value.Substring(0, 8);
                }
                else
                {
                    _dOB = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Positions 235 to 238. It is held as text, not a number, so "  7" becomes "7" with
        /// trimming on.
        /// </summary>
        public string Age
        {
            get { return _age; }
            set {
                if(value.Length > 4)
                {
                    _age = value.Substring(0, 4);
                }
                else
                {
                    _age = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Position 239, one character.
        /// </summary>
        public string Juvenile
        {
            get { return _juvenile; }
            set {
                if(value.Length > 1)
                {
                    _juvenile = value.Substring(0, 1);
                }
                else
                {
                    _juvenile = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 240, one character.
        /// </summary>
        public string Sex
        {
            get { return _sex; }
            set {
                if(value.Length > 1)
                {
                    _sex = value.Substring(0, 1);
                }
                else
                {
                    _sex = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 241. Race2 to Race6 are separate one-character fields at positions 537 to 541,
        /// far from this one.
        /// </summary>
        public string Race
        {
            get { return _race; }
            set {
                if(value.Length > 1)
                {
                    _race = value.Substring(0, 1);
                }
                else
                {
                    _race = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 242, one character.
        /// </summary>
        public string Ethnicity
        {
            get { return _ethnicity; }
            set {
                if(value.Length > 1)
                {
                    _ethnicity = value.Substring(0, 1);
                }
                else
                {
                    _ethnicity = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Positions 243 and 244.
        /// </summary>
        public string ResidentStatus
        {
            get { return _residentStatus; }
            set {
                if(value.Length > 2)
                {
                    _residentStatus = value.Substring(0, 2);
                }
                else
                {
                    _residentStatus = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Positions 245 and 246.
        /// </summary>
        public string Bias1
        {
            get { return _bias1; }
            set {
                if(value.Length > 2)
                {
                    _bias1 = value.Substring(0, 2);
                }
                else
                {
                    _bias1 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Positions 247 and 248, directly after Bias1.
        /// </summary>
        public string Bias2
        {
            get { return _bias2; }
            set {
                if(value.Length > 2)
                {
                    _bias2 = value.Substring(0, 2);
                }
                else
                {
                    _bias2 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Positions 249 to 278, 30 wide.
        /// </summary>
        public string Employer
        {
            get { return _employer; }
            set {
                if(value.Length > 30)
                {
                    _employer = value.Substring(0, 30);
                }
                else
                {
                    _employer = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Positions 279 to 292, 14 wide.
        /// </summary>
        public string WorkTel
        {
            get { return _workTel; }
            set {
                if(value.Length > 14)
                {
                    _workTel = value.Substring(0, 14);
                }
                else
                {
                    _workTel = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Position 293, one character.
        /// </summary>
        public string VictimInjured
        {
            get { return _victimInjured; }
            set {
                if(value.Length > 1)
                {
                    _victimInjured = value.Substring(0, 1);
                }
                else
                {
                    _victimInjured = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Positions 294 and 295; Injury1 to Injury5 sit back to back from 294 to 302.
        /// </summary>
        public string Injury1
        {
            get { return _injury1; }
            set {
                if(value.Length > 2)
                {
                    _injury1 = value.Substring(0, 2);
                }
                else
                {
                    _injury1 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Positions 296 and 297.
        /// </summary>
        public string Injury2
        {
            get { return _injury2; }
            set {
                if(value.Length > 2)
                {
                    _injury2 = value.Substring(0, 2);
                }
                else
                {
                    _injury2 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Position 298 only. This field is one character wide, so a two-character value keeps just
        /// its first character: "AB" becomes "A".
        /// </summary>
        public string Injury3
        {
            get { return _injury3; }
            set {
                if(value.Length > 1)
                {
                    _injury3 = value.Substring(0, 1);
                }
                else
                {
                    _injury3 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Positions 299 and 300.
        /// </summary>
        public string Injury4
        {
            get { return _injury4; }
            set {
                if(value.Length > 2)
                {
                    _injury4 = value.Substring(0, 2);
                }
                else
                {
                    _injury4 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Positions 301 and 302.
        /// </summary>
        public string Injury5
        {
            get { return _injury5; }
            set {
                if(value.Length > 2)
                {
                    _injury5 = value.Substring(0, 2);
                }
                else
                {
                    _injury5 = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Positions 303 to 307; TakenToDesc follows directly at 308.
        /// </summary>
        public string TakenToCode
        {
            get { return _takenToCode; }
            set {
                if(value.Length > 5)
                {
                    _takenToCode = value.Substring(0, 5);
                }
                else
                {
                    _takenToCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Positions 308 to 337, 30 wide.
        /// </summary>
        public string TakenToDesc
        {
            get { return _takenToDesc; }
            set {
                if(value.Length > 30)
                {
                    _takenToDesc = value.Substring(0, 30);
                }
                else
                {
                    _takenToDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Positions 338 to 342, five characters wide.
        /// </summary>
        public string TakenByCode
        {
            get { return _takenByCode; }
            set {
                if(value.Length > 5)
                {
                    _takenByCode = value.Substring(0, 5);
                }
                else
                {
                    _takenByCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Positions 343 to 365, 23 wide. TakenToDesc is 30 wide, so the same 28-character text
        /// fits there but is cut to 23 here.
        /// </summary>
        public string TakenByDesc
        {
            get { return _takenByDesc; }
            set {
                if(value.Length > 23)
                {
                    _takenByDesc = value.Substring(0, 23);
                }
                else
                {
                    _takenByDesc = GetAutoTrimmedField(value, 23);
                }
            }
        }

        /// <summary>
        /// Positions 366 to 395, 30 wide.
        /// </summary>
        public string Physician
        {
            get { return _physician; }
            set {
                if(value.Length > 30)
                {
                    _physician = value.Substring(0, 30);
                }
                else
                {
                    _physician = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Positions 396 to 403, eight characters.
        /// </summary>
        public string TreatedDate
        {
            get { return _treatedDate; }
            set {
                if(value.Length > 8)
                {
                    _treatedDate = value.Substring(0, 8);
                }
                else
                {
                    _treatedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Positions 404 to 407, four characters.
        /// </summary>
        public string TreatedTime
        {
            get { return _treatedTime; }
            set {
                if(value.Length > 4)
                {
                    _treatedTime = value.Substring(0, 4);
                }
                else
                {
                    _treatedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Position 408, one character.
        /// </summary>
        public string CreatedInArrest
        {
            get { return _createdInArrest; }
            set {
                if(value.Length > 1)
                {
                    _createdInArrest = value.Substring(0, 1);
                }
                else
                {
                    _createdInArrest = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Positions 409 to 411. This field and the next two are three characters wide each and run
        /// back to back up to position 417.
        /// </summary>
        public string LEOKAIncidentType
        {
            get { return _lEOKAIncidentType; }
            set {
                if(value.Length > 3)
                {
                    _lEOKAIncidentType = value.Substring(0, 3);
                }
                else
                {
                    _lEOKAIncidentType = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Positions 412 to 414.
        /// </summary>
        public string LEOKAAssignmentType
        {
            get { return _lEOKAAssignmentType; }
            set {
                if(value.Length > 3)
                {
                    _lEOKAAssignmentType = value.Substring(0, 3);
                }
                else
                {
                    _lEOKAAssignmentType = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Positions 415 to 417.
        /// </summary>
        public string LEOKAActivityType
        {
            get { return _lEOKAActivityType; }
            set {
                if(value.Length > 3)
                {
                    _lEOKAActivityType = value.Substring(0, 3);
                }
                else
                {
                    _lEOKAActivityType = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Position 418; from here to position 424 come seven one-character fields in a row.
        /// </summary>
        public string LEOKAOfficerCleared
        {
            get { return _lEOKAOfficerCleared; }
            set {
                if(value.Length > 1)
                {
                    _lEOKAOfficerCleared = value.Substring(0, 1);
                }
                else
                {
                    _lEOKAOfficerCleared = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 419, one character.
        /// </summary>
        public string IBRdirty
        {
            get { return _iBRdirty; }
            set {
                if(value.Length > 1)
                {
                    _iBRdirty = value.Substring(0, 1);
                }
                else
                {
                    _iBRdirty = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 420.
        /// </summary>
        public string LEOKAbodyArmor
        {
            get { return _lEOKAbodyArmor; }
            set {
                if(value.Length > 1)
                {
                    _lEOKAbodyArmor = value.Substring(0, 1);
                }
                else
                {
                    _lEOKAbodyArmor = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 421.
        /// </summary>
        public string LEOKAarmorPrevent
        {
            get { return _lEOKAarmorPrevent; }
            set {
                if(value.Length > 1)
                {
                    _lEOKAarmorPrevent = value.Substring(0, 1);
                }
                else
                {
                    _lEOKAarmorPrevent = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 422.
        /// </summary>
        public string LEOKAoffenderUseOfficerWeapon
        {
            get { return _lEOKAoffenderUseOfficerWeapon; }
            set {
                if(value.Length > 1)
                {
                    _lEOKAoffenderUseOfficerWeapon = value.Substring(0, 1);
                }
                else
                {
                    _lEOKAoffenderUseOfficerWeapon = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 423.
        /// </summary>
        public string LEOKAofficerAwareWeapon
        {
            get { return _lEOKAofficerAwareWeapon; }
            set {
                if(value.Length > 1)
                {
                    _lEOKAofficerAwareWeapon = value.Substring(0, 1);
                }
                else
                {
                    _lEOKAofficerAwareWeapon = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 424, the last of the run of one-character fields.
        /// </summary>
        public string LEOKAoffenderDischarge
        {
            get { return _lEOKAoffenderDischarge; }
            set {
                if(value.Length > 1)
                {
                    _lEOKAoffenderDischarge = value.Substring(0, 1);
                }
                else
                {
                    _lEOKAoffenderDischarge = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Positions 425 to 428. It is held as text of up to four characters, so "12345" is cut to
        /// "1234" rather than rejected.
        /// </summary>
        public string LEOKAfeetDistance
        {
            get { return _lEOKAfeetDistance; }
            set {
                if(value.Length > 4)
                {
                    _lEOKAfeetDistance = value.Substring(0, 4);
                }
                else
                {
                    _lEOKAfeetDistance = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Position 429.
        /// </summary>
        public string LEOKAofficerDischarge
        {
            get { return _lEOKAofficerDischarge; }
            set {
                if(value.Length > 1)
                {
                    _lEOKAofficerDischarge = value.Substring(0, 1);
                }
                else
                {
                    _lEOKAofficerDischarge = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 430.
        /// </summary>
        public string LEOKAOffenderInjured
        {
            get { return _lEOKAOffenderInjured; }
            set {
                if(value.Length > 1)
                {
                    _lEOKAOffenderInjured = value.Substring(0, 1);
                }
                else
                {
                    _lEOKAOffenderInjured = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 431.
        /// </summary>
        public string LEOKAoffenderInjuryExtent
        {
            get { return _lEOKAoffenderInjuryExtent; }
            set {
                if(value.Length > 1)
                {
                    _lEOKAoffenderInjuryExtent = value.Substring(0, 1);
                }
                else
                {
                    _lEOKAoffenderInjuryExtent = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Positions 432 and 433.
        /// </summary>
        public string LEOKAofficerExperience
        {
            get { return _lEOKAofficerExperience; }
            set {
                if(value.Length > 2)
                {
                    _lEOKAofficerExperience = value.Substring(0, 2);
                }
                else
                {
                    _lEOKAofficerExperience = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Positions 434 to 441, eight characters.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set {
                if(value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Positions 442 to 445, four characters.
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set {
                if(value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Positions 446 to 452, seven wide, the same width as ModifiedID.
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set {
                if(value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Positions 453 to 460.
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set {
                if(value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Positions 461 to 464.
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set {
                if(value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Positions 465 to 471.
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set {
                if(value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Position 472, one character.
        /// </summary>
        public string VictimRightsYN
        {
            get { return _victimRightsYN; }
            set {
                if(value.Length > 1)
                {
                    _victimRightsYN = value.Substring(0, 1);
                }
                else
                {
                    _victimRightsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 473.
        /// </summary>
        public string LevelOfInjury
        {
            get { return _levelOfInjury; }
            set {
                if(value.Length > 1)
                {
                    _levelOfInjury = value.Substring(0, 1);
                }
                else
                {
                    _levelOfInjury = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 474.
        /// </summary>
        public string VictimMedicalTreatment
        {
            get { return _victimMedicalTreatment; }
            set {
                if(value.Length > 1)
                {
                    _victimMedicalTreatment = value.Substring(0, 1);
                }
                else
                {
                    _victimMedicalTreatment = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Positions 475 to 483, nine characters wide.
        /// </summary>
        public string LEOKAoriOutsideJur
        {
            get { return _lEOKAoriOutsideJur; }
            set {
                if(value.Length > 9)
                {
                    _lEOKAoriOutsideJur = value.Substring(0, 9);
                }
                else
                {
                    _lEOKAoriOutsideJur = GetAutoTrimmedField(value, 9);
                }
            }
        }

        /// <summary>
        /// Position 484, one character.
        /// </summary>
        public string DeceasedIndicator
        {
            get { return _deceasedIndicator; }
            set {
                if(value.Length > 1)
                {
                    _deceasedIndicator = value.Substring(0, 1);
                }
                else
                {
                    _deceasedIndicator = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Positions 485 to 516, 32 wide; a 40-character value keeps its first 32 characters.
        /// </summary>
        public string VictimID
        {
            get { return _victimID; }
            set {
                if(value.Length > 32)
                {
                    _victimID = value.Substring(0, 32);
                }
                else
                {
                    _victimID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        /// <summary>
        /// Position 517, one character.
        /// </summary>
        public string ExcludeFromDataShare
        {
            get { return _excludeFromDataShare; }
            set {
                if(value.Length > 1)
                {
                    _excludeFromDataShare = value.Substring(0, 1);
                }
                else
                {
                    _excludeFromDataShare = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Positions 518 and 519.
        /// </summary>
        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set {
                if(value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Positions 520 and 521.
        /// </summary>
        public string StreetPostDir
        {
            get { return _streetPostDir; }
            set {
                if(value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Positions 522 to 524. The five LocationOfInjury fields are three characters wide each
        /// and fill positions 522 to 536.
        /// </summary>
        public string LocationOfInjury1
        {
            get { return _locationOfInjury1; }
            set {
                if(value.Length > 3)
                {
                    _locationOfInjury1 = value.Substring(0, 3);
                }
                else
                {
                    _locationOfInjury1 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Positions 525 to 527.
        /// </summary>
        public string LocationOfInjury2
        {
            get { return _locationOfInjury2; }
            set {
                if(value.Length > 3)
                {
                    _locationOfInjury2 = value.Substring(0, 3);
                }
                else
                {
                    _locationOfInjury2 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Positions 528 to 530.
        /// </summary>
        public string LocationOfInjury3
        {
            get { return _locationOfInjury3; }
            set {
                if(value.Length > 3)
                {
                    _locationOfInjury3 = value.Substring(0, 3);
                }
                else
                {
                    _locationOfInjury3 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Positions 531 to 533.
        /// </summary>
        public string LocationOfInjury4
        {
            get { return _locationOfInjury4; }
            set {
                if(value.Length > 3)
                {
                    _locationOfInjury4 = value.Substring(0, 3);
                }
                else
                {
                    _locationOfInjury4 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Positions 534 to 536.
        /// </summary>
        public string LocationOfInjury5
        {
            get { return _locationOfInjury5; }
            set {
                if(value.Length > 3)
                {
                    _locationOfInjury5 = value.Substring(0, 3);
                }
                else
                {
                    _locationOfInjury5 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Position 537; Race2 to Race6 fill positions 537 to 541, one character each.
        /// </summary>
        public string Race2
        {
            get { return _race2; }
            set {
                if(value.Length > 1)
                {
                    _race2 = value.Substring(0, 1);
                }
                else
                {
                    _race2 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 538.
        /// </summary>
        public string Race3
        {
            get { return _race3; }
            set {
                if(value.Length > 1)
                {
                    _race3 = value.Substring(0, 1);
                }
                else
                {
                    _race3 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 539.
        /// </summary>
        public string Race4
        {
            get { return _race4; }
            set {
                if(value.Length > 1)
                {
                    _race4 = value.Substring(0, 1);
                }
                else
                {
                    _race4 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 540.
        /// </summary>
        public string Race5
        {
            get { return _race5; }
            set {
                if(value.Length > 1)
                {
                    _race5 = value.Substring(0, 1);
                }
                else
                {
                    _race5 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Position 541.
        /// </summary>
        public string Race6
        {
            get { return _race6; }
            set {
                if(value.Length > 1)
                {
                    _race6 = value.Substring(0, 1);
                }
                else
                {
                    _race6 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Positions 542 to 571, the last 30 characters of the 572-character buffer. It is read and
        /// written like any other field, so text placed here survives a round trip through
        /// tRecBuffer.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set {
                if(value.Length > 30)
                {
                    _filler = value.Substring(0, 30);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 30);
                }
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
