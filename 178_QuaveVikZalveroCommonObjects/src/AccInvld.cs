/*
 * Maps one fixed-width text record of 41 fields to string properties and back. Four parallel
 * switch tables give each field index its name, zero-based start offset and width. tGetFieldValue
 * and tSetFieldValue route an index to the matching property, so callers can loop over fields
 * generically. Reading tRecBuffer pads fields 0 to 39 to their widths and joins them into a
 * 1368-character fixed part, then appends the unpadded VarPortion tail. Writing tRecBuffer walks a
 * cursor through the incoming string and passes each slice through the property setters, whose
 * truncate, pad or trim rules (set by AutoTrimFields) decide what every stored value looks like.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// State is one backing string per field plus three scratch fields shared by the build and
    /// split helpers. A tRecBuffer read or write must finish before the next one starts on the same
    /// instance.
    /// </summary>
    [Serializable()]
    public class AccInvld : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by the first Dispose(bool) call, so a later call finds it true and does nothing
        /// more.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// False by default: setters then right-pad values shorter than the width with spaces, so a
        /// stored value is exactly its field width. When true, setters trim whitespace from both
        /// ends instead.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Width of the fixed part. Fields 0 to 38 total 378 characters and Variable adds 990,
        /// giving 1368. tRecBuffer pads its output to at least this length.
        /// </summary>
        private short _fixedRecordLength = 1368;
        /// <summary>
        /// Fields are indexed 0 to 40. The last one, VarPortion, is the open-ended tail after the
        /// fixed part.
        /// </summary>
        private int _fieldCount = 41;
        /// <summary>
        /// Backing stores for each field, all starting as empty strings. Every later write goes
        /// through the matching property setter, so each holds a value cut or padded to the field
        /// width, or a trimmed one when auto-trim is on.
        /// </summary>
        private string _accidentNum = string.Empty;
        private string _personNum = string.Empty;
        private string _ownerRecord = string.Empty;
        private string _accidentDate = string.Empty;
        private string _involvedType = string.Empty;
        private string _vehNum = string.Empty;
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
        private string _sSN = string.Empty;
        private string _dOB = string.Empty;
        private string _age = string.Empty;
        private string _sex = string.Empty;
        private string _injuredYNFatal = string.Empty;
        private string _homeTel = string.Empty;
        private string _workTel = string.Empty;
        private string _licenseState = string.Empty;
        private string _licenseNum = string.Empty;
        private string _licenseClass = string.Empty;
        private string _insuranceCo = string.Empty;
        private string _policyNum = string.Empty;
        private string _citation1 = string.Empty;
        private string _citation2 = string.Empty;
        private string _ownerInfoYNS = string.Empty;
        private string _injuryStringLen = string.Empty;
        private string _dispatchCarNum = string.Empty;
        private string _eyes = string.Empty;
        private string _streetPreDir = string.Empty;
        private string _streetPostDir = string.Empty;
        private string _fixedFiller = string.Empty;
        /// <summary>
        /// Field 39, the 990-character block that ends the fixed part at offset 1368.
        /// </summary>
        private string _variable = string.Empty;
        /// <summary>
        /// Whatever follows the fixed part; its setter puts no limit on its length.
        /// </summary>
        private string _varPortion = string.Empty;
        /// <summary>
        /// Input string being split by GetField; set by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position in _recordToSplit. A value of -1 means the input is used up or a
        /// slice failed, and from then on GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Output accumulated by AddToRecord; emptied by PrepAddToRecord and read by GetRecord.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Fields start as unpadded empty strings. A new record's tRecBuffer is still 1368
        /// characters, because the getter pads every fixed field.
        /// </summary>
        public AccInvld()
        {
        }

        /// <summary>
        /// Runs the shared Dispose(bool) path and tells the garbage collector not to finalize this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only marks the instance disposed on the first call. The record owns nothing but strings,
        /// so there is nothing else to release.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed) {
                _disposed = true;
            }
        }
        /// <summary>
        /// Index-to-name table whose names equal the property names and the strings tFieldByName
        /// accepts, so tFieldByName(tFieldName(i)) returns i for 0 to 40. tRecBuffer compares these
        /// names to single out VarPortion. Any other index yields an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return "AccidentNum";
                case 1:
                    return "PersonNum";
                case 2:
                    return "OwnerRecord";
                case 3:
                    return "AccidentDate";
                case 4:
                    return "InvolvedType";
                case 5:
                    return "VehNum";
                case 6:
                    return "LastName";
                case 7:
                    return "FirstName";
                case 8:
                    return "MiddleName";
                case 9:
                    return "NameQual";
                case 10:
                    return "StreetNum";
                case 11:
                    return "StreetName";
                case 12:
                    return "StreetSuf";
                case 13:
                    return "StreetApt";
                case 14:
                    return "Jur";
                case 15:
                    return "City";
                case 16:
                    return "State";
                case 17:
                    return "Zip";
                case 18:
                    return "SSN";
                case 19:
                    return "DOB";
                case 20:
                    return "Age";
                case 21:
                    return "Sex";
                case 22:
                    return "InjuredYNFatal";
                case 23:
                    return "HomeTel";
                case 24:
                    return "WorkTel";
                case 25:
                    return "LicenseState";
                case 26:
                    return "LicenseNum";
                case 27:
                    return "LicenseClass";
                case 28:
                    return "InsuranceCo";
                case 29:
                    return "PolicyNum";
                case 30:
                    return "Citation1";
                case 31:
                    return "Citation2";
                case 32:
                    return "OwnerInfoYNS";
                case 33:
                    return "InjuryStringLen";
                case 34:
                    return "DispatchCarNum";
                case 35:
                    return "Eyes";
                case 36:
                    return "StreetPreDir";
                case 37:
                    return "StreetPostDir";
                case 38:
                    return "FixedFiller";
                case 39:
                    return "Variable";
                case 40:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName using an exact, case-sensitive match: "City" gives 15 but "city"
        /// gives -1. A null name also falls to the default and gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName) {
                case "AccidentNum":
                    return 0;
                case "PersonNum":
                    return 1;
                case "OwnerRecord":
                    return 2;
                case "AccidentDate":
                    return 3;
                case "InvolvedType":
                    return 4;
                case "VehNum":
                    return 5;
                case "LastName":
                    return 6;
                case "FirstName":
                    return 7;
                case "MiddleName":
                    return 8;
                case "NameQual":
                    return 9;
                case "StreetNum":
                    return 10;
                case "StreetName":
                    return 11;
                case "StreetSuf":
                    return 12;
                case "StreetApt":
                    return 13;
                case "Jur":
                    return 14;
                case "City":
                    return 15;
                case "State":
                    return 16;
                case "Zip":
                    return 17;
                case "SSN":
                    return 18;
                case "DOB":
                    return 19;
                case "Age":
                    return 20;
                case "Sex":
                    return 21;
                case "InjuredYNFatal":
                    return 22;
                case "HomeTel":
                    return 23;
                case "WorkTel":
                    return 24;
                case "LicenseState":
                    return 25;
                case "LicenseNum":
                    return 26;
                case "LicenseClass":
                    return 27;
                case "InsuranceCo":
                    return 28;
                case "PolicyNum":
                    return 29;
                case "Citation1":
                    return 30;
                case "Citation2":
                    return 31;
                case "OwnerInfoYNS":
                    return 32;
                case "InjuryStringLen":
                    return 33;
                case "DispatchCarNum":
                    return 34;
                case "Eyes":
                    return 35;
                case "StreetPreDir":
                    return 36;
                case "StreetPostDir":
                    return 37;
                case "FixedFiller":
                    return 38;
                case "Variable":
                    return 39;
                case "VarPortion":
                    return 40;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field. Each start is the previous start plus the previous
        /// width, e.g. PersonNum at 20 = 0 + 20 and OwnerRecord at 23 = 20 + 3. Variable starts at
        /// 378 and ends at 378 + 990 = 1368, where VarPortion begins. An unknown index gives 0, the
        /// same as field 0. tRecBuffer does not read this table; its offsets come from
        /// concatenation order, so the two must be kept in step.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 23;
                case 3:
                    return 24;
                case 4:
                    return 32;
                case 5:
                    return 33;
                case 6:
                    return 35;
                case 7:
                    return 55;
                case 8:
                    return 69;
                case 9:
                    return 83;
                case 10:
                    return 88;
                case 11:
                    return 94;
                case 12:
                    return 119;
                case 13:
                    return 123;
                case 14:
                    return 128;
                case 15:
                    return 131;
                case 16:
                    return 156;
                case 17:
                    return 158;
                case 18:
                    return 168;
                case 19:
                    return 179;
                case 20:
                    return 187;
                case 21:
                    return 191;
                case 22:
                    return 192;
                case 23:
                    return 193;
                case 24:
                    return 207;
                case 25:
                    return 221;
                case 26:
                    return 223;
                case 27:
                    return 253;
                case 28:
                    return 273;
                case 29:
                    return 298;
                case 30:
                    return 318;
                case 31:
                    return 338;
                case 32:
                    return 358;
                case 33:
                    return 359;
                case 34:
                    return 362;
                case 35:
                    return 364;
                case 36:
                    return 367;
                case 37:
                    return 369;
                case 38:
                    return 371;
                case 39:
                    return 378;
                case 40:
                    return 1368;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field in characters. The same numbers are hard-coded as limits in each
        /// property setter and drive padding and slicing in tRecBuffer, so a change here must be
        /// repeated there and in tFieldStartPosition. tRecBuffer does not use VarPortion's entry
        /// and treats that field as open-ended. An unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 20;
                case 1:
                    return 3;
                case 2:
                    return 1;
                case 3:
                    return 8;
                case 4:
                    return 1;
                case 5:
                    return 2;
                case 6:
                    return 20;
                case 7:
                    return 14;
                case 8:
                    return 14;
                case 9:
                    return 5;
                case 10:
                    return 6;
                case 11:
                    return 25;
                case 12:
                    return 4;
                case 13:
                    return 5;
                case 14:
                    return 3;
                case 15:
                    return 25;
                case 16:
                    return 2;
                case 17:
                    return 10;
                case 18:
                    return 11;
                case 19:
                    return 8;
                case 20:
                    return 4;
                case 21:
                    return 1;
                case 22:
                    return 1;
                case 23:
                    return 14;
                case 24:
                    return 14;
                case 25:
                    return 2;
                case 26:
                    return 30;
                case 27:
                    return 20;
                case 28:
                    return 25;
                case 29:
                    return 20;
                case 30:
                    return 20;
                case 31:
                    return 20;
                case 32:
                    return 1;
                case 33:
                    return 3;
                case 34:
                    return 2;
                case 35:
                    return 3;
                case 36:
                    return 2;
                case 37:
                    return 2;
                case 38:
                    return 7;
                case 39:
                    return 990;
                case 40:
                    return 15016;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the public getters, so values come back as stored: padded to width or
        /// trimmed, depending on AutoTrimFields when they were set. An unknown index returns an
        /// empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return AccidentNum;
                case 1:
                    return PersonNum;
                case 2:
                    return OwnerRecord;
                case 3:
                    return AccidentDate;
                case 4:
                    return InvolvedType;
                case 5:
                    return VehNum;
                case 6:
                    return LastName;
                case 7:
                    return FirstName;
                case 8:
                    return MiddleName;
                case 9:
                    return NameQual;
                case 10:
                    return StreetNum;
                case 11:
                    return StreetName;
                case 12:
                    return StreetSuf;
                case 13:
                    return StreetApt;
                case 14:
                    return Jur;
                case 15:
                    return City;
                case 16:
                    return State;
                case 17:
                    return Zip;
                case 18:
                    return SSN;
                case 19:
                    return DOB;
                case 20:
                    return Age;
                case 21:
                    return Sex;
                case 22:
                    return InjuredYNFatal;
                case 23:
                    return HomeTel;
                case 24:
                    return WorkTel;
                case 25:
                    return LicenseState;
                case 26:
                    return LicenseNum;
                case 27:
                    return LicenseClass;
                case 28:
                    return InsuranceCo;
                case 29:
                    return PolicyNum;
                case 30:
                    return Citation1;
                case 31:
                    return Citation2;
                case 32:
                    return OwnerInfoYNS;
                case 33:
                    return InjuryStringLen;
                case 34:
                    return DispatchCarNum;
                case 35:
                    return Eyes;
                case 36:
                    return StreetPreDir;
                case 37:
                    return StreetPostDir;
                case 38:
                    return FixedFiller;
                case 39:
                    return Variable;
                case 40:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the public setters, so truncation and padding or trimming apply exactly
        /// as for a direct property assignment. An index outside 0 to 40 matches no case and
        /// changes nothing. A null value throws from the Length check in fields 0 to 39, but
        /// VarPortion stores it.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber) {
                case 0:
                    AccidentNum = fieldValue;
                    break;
                case 1:
                    PersonNum = fieldValue;
                    break;
                case 2:
                    OwnerRecord = fieldValue;
                    break;
                case 3:
                    AccidentDate = fieldValue;
                    break;
                case 4:
                    InvolvedType = fieldValue;
                    break;
                case 5:
                    VehNum = fieldValue;
                    break;
                case 6:
                    LastName = fieldValue;
                    break;
                case 7:
                    FirstName = fieldValue;
                    break;
                case 8:
                    MiddleName = fieldValue;
                    break;
                case 9:
                    NameQual = fieldValue;
                    break;
                case 10:
                    StreetNum = fieldValue;
                    break;
                case 11:
                    StreetName = fieldValue;
                    break;
                case 12:
                    StreetSuf = fieldValue;
                    break;
                case 13:
                    StreetApt = fieldValue;
                    break;
                case 14:
                    Jur = fieldValue;
                    break;
                case 15:
                    City = fieldValue;
                    break;
                case 16:
                    State = fieldValue;
                    break;
                case 17:
                    Zip = fieldValue;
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
                    Sex = fieldValue;
                    break;
                case 22:
                    InjuredYNFatal = fieldValue;
                    break;
                case 23:
                    HomeTel = fieldValue;
                    break;
                case 24:
                    WorkTel = fieldValue;
                    break;
                case 25:
                    LicenseState = fieldValue;
                    break;
                case 26:
                    LicenseNum = fieldValue;
                    break;
                case 27:
                    LicenseClass = fieldValue;
                    break;
                case 28:
                    InsuranceCo = fieldValue;
                    break;
                case 29:
                    PolicyNum = fieldValue;
                    break;
                case 30:
                    Citation1 = fieldValue;
                    break;
                case 31:
                    Citation2 = fieldValue;
                    break;
                case 32:
                    OwnerInfoYNS = fieldValue;
                    break;
                case 33:
                    InjuryStringLen = fieldValue;
                    break;
                case 34:
                    DispatchCarNum = fieldValue;
                    break;
                case 35:
                    Eyes = fieldValue;
                    break;
                case 36:
                    StreetPreDir = fieldValue;
                    break;
                case 37:
                    StreetPostDir = fieldValue;
                    break;
                case 38:
                    FixedFiller = fieldValue;
                    break;
                case 39:
                    Variable = fieldValue;
                    break;
                case 40:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Resets each field by writing an empty string through its setter. With auto-trim off,
        /// each fixed field becomes spaces of its width (LastName becomes 20 spaces); with it on,
        /// each becomes empty. VarPortion ends up empty either way.
        /// </summary>
        public void tClearRec()
        {
            // The loop runs up to tFieldCount itself, and index 41 matches no case in
            // tSetFieldValue.
            for (short i = 0; i <= tFieldCount; i++) {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing that string here. The copy
        /// therefore follows this instance's AutoTrimFields setting, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try {
                if (sourceRecObj != null) {
                    // Compares only the short type name. The property is looked up on this
                    // instance's type and read from the source, so a different type sharing the
                    // name makes GetValue throw and lands in the catch.
                    if (sourceRecObj.GetType().Name == this.GetType().Name) {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        // Assigning an empty buffer makes the first slice fail, so every field is
                        // reset the same way tClearRec does it.
                        tRecBuffer = string.Empty;
                    }
                } else {
                    // A null source is treated like a mismatched type: the record is cleared.
                    tRecBuffer = string.Empty;
                }
            } catch {

                // Any exception from the reflection lookup or the cast ends in the same cleared
                // state as a mismatched type.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Changing the mode re-applies it to values already stored.
        /// </summary>
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set {
                _autoTrimFields = value;
                // The self-assignment round-trips the record: the getter packs the current values
                // and the setter sends each slice through its property again. Turning the flag on
                // trims existing values; turning it off pads them back to width. Leading spaces
                // removed by trimming are not restored. VarPortion passes through unchanged.
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// Fixed at 41; the build and split loops run from 0 to tFieldCount - 1.
        /// </summary>
        public int tFieldCount {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Minimum length of the string tRecBuffer returns: 1368.
        /// </summary>
        public short tFixedRecLen {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Reading builds the whole record from the current field values; writing splits a string
        /// back into them. Both use the shared scratch fields.
        /// </summary>
        public string tRecBuffer {
            get {
                string workingBuffer = string.Empty;

                // Must run first. Without it, _recordToBuild would still hold the previous build
                // and the new fields would be appended after it.
                PrepAddToRecord();
                for (short i = 0; i <= (tFieldCount - 1); i++) {
                    if (tFieldName(i) != "VarPortion") {
                        // Padding happens here because AddToRecord receives -1 and appends as-is.
                        // Setters already cap each value at its width, so each fixed field fills
                        // exactly its width and lands at the offset in tFieldStartPosition. For
                        // example, a trimmed "MAIN" in StreetName is followed by 21 spaces.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    } else if (tFieldName(i) == "VarPortion") {
                        // The tail is appended without padding, so the result is 1368 characters
                        // plus VarPortion's length, with no upper bound.
                        AddToRecord(tGetFieldValue(i), -1);
                    }

                }
                // Because the fixed fields already total 1368 characters, GetRecord's padding has
                // nothing to add. A longer result that includes VarPortion is returned whole.
                return GetRecord(tFixedRecLen);
            }
            // Splits the input left to right in field order. GetField's cursor carries the
            // position between calls, so the loop's order must match the order of the widths.
            set {
                PrepGetField(value);
                for (short i = 0; i <= (tFieldCount - 1); i++) {
                    if (tFieldName(i) != "VarPortion") {
                        // Each slice goes through its property setter, so with auto-trim on the
                        // record's trailing padding is trimmed away. If the input ends inside a
                        // fixed field, that field and all later ones get empty strings. For a
                        // 30-character input, AccidentNum (0-19), PersonNum (20-22) and
                        // OwnerRecord (23) are read, but AccidentDate would need 24-31; the slice
                        // fails, and fields 3 onward are set from empty strings.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    } else if (tFieldName(i) == "VarPortion") {
                        // VarPortion takes everything after offset 1368. An input of exactly 1368
                        // characters has already used up the cursor after Variable, so VarPortion
                        // gets an empty string.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Every fixed-width property follows this pattern. A value longer than the width is cut to
        /// its first width characters and stored without trimming, even with auto-trim on. A
        /// shorter or equal value goes to GetAutoTrimmedField. A null value throws on value.Length.
        /// </summary>
        public string AccidentNum {
            get { return _accidentNum; }
            set {
                if (value.Length > 20) {
                    // A cut value keeps any spaces within its first 20 characters, because this
                    // branch skips GetAutoTrimmedField.
                    _accidentNum = value.Substring(0, 20);
                } else {
                    _accidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Width 3 at offset 20: with auto-trim off, "7" is stored as "7" followed by two spaces.
        /// </summary>
        public string PersonNum {
            get { return _personNum; }
            set {
                if (value.Length > 3) {
                    _personNum = value.Substring(0, 3);
                } else {
                    _personNum = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string OwnerRecord {
            get { return _ownerRecord; }
            set {
                if (value.Length > 1) {
                    _ownerRecord = value.Substring(0, 1);
                } else {
                    _ownerRecord = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Width 8 at offset 24. The value is stored as text with no date parsing or validation.
        /// </summary>
        public string AccidentDate {
            get { return _accidentDate; }
            set {
                if (value.Length > 8) {
                    _accidentDate = value.Substring(0, 8);
                } else {
                    _accidentDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string InvolvedType {
            get { return _involvedType; }
            set {
                if (value.Length > 1) {
                    _involvedType = value.Substring(0, 1);
                } else {
                    _involvedType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Width 2 at offset 33: "123" is cut to "12".
        /// </summary>
        public string VehNum {
            get { return _vehNum; }
            set {
                if (value.Length > 2) {
                    _vehNum = value.Substring(0, 2);
                } else {
                    _vehNum = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Width 20 at offset 35, directly after VehNum.
        /// </summary>
        public string LastName {
            get { return _lastName; }
            set {
                if (value.Length > 20) {
                    _lastName = value.Substring(0, 20);
                } else {
                    _lastName = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string FirstName {
            get { return _firstName; }
            set {
                if (value.Length > 14) {
                    _firstName = value.Substring(0, 14);
                } else {
                    _firstName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string MiddleName {
            get { return _middleName; }
            set {
                if (value.Length > 14) {
                    _middleName = value.Substring(0, 14);
                } else {
                    _middleName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string NameQual {
            get { return _nameQual; }
            set {
                if (value.Length > 5) {
                    _nameQual = value.Substring(0, 5);
                } else {
                    _nameQual = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string StreetNum {
            get { return _streetNum; }
            set {
                if (value.Length > 6) {
                    _streetNum = value.Substring(0, 6);
                } else {
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string StreetName {
            get { return _streetName; }
            set {
                if (value.Length > 25) {
                    _streetName = value.Substring(0, 25);
                } else {
                    _streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string StreetSuf {
            get { return _streetSuf; }
            set {
                if (value.Length > 4) {
                    _streetSuf = value.Substring(0, 4);
                } else {
                    _streetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string StreetApt {
            get { return _streetApt; }
            set {
                if (value.Length > 5) {
                    _streetApt = value.Substring(0, 5);
                } else {
                    _streetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Width 3 at offset 128, between StreetApt and City.
        /// </summary>
        public string Jur {
            get { return _jur; }
            set {
                if (value.Length > 3) {
                    _jur = value.Substring(0, 3);
                } else {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string City {
            get { return _city; }
            set {
                if (value.Length > 25) {
                    _city = value.Substring(0, 25);
                } else {
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Width 2 at offset 156, followed by Zip at 158.
        /// </summary>
        public string State {
            get { return _state; }
            set {
                if (value.Length > 2) {
                    _state = value.Substring(0, 2);
                } else {
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Width 10 at offset 158, so Zip occupies offsets 158 to 167.
        /// </summary>
        public string Zip {
            get { return _zip; }
            set {
                if (value.Length > 10) {
                    _zip = value.Substring(0, 10);
                } else {
                    _zip = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Width 11 at offset 168. The value is plain text, so any separators count toward the 11
        /// characters.
        /// </summary>
        public string SSN {
            get { return _sSN; }
            set {
                if (value.Length > 11) {
                    _sSN = value.Substring(0, 11);
                } else {
                    _sSN = GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string DOB {
            get { return _dOB; }
            set {
                if (value.Length > 8) {
                    _dOB = value.Substring(0, 8);
                } else {
                    _dOB = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Text of width 4 at offset 187, not a number; no range check is applied.
        /// </summary>
        public string Age {
            get { return _age; }
            set {
                if (value.Length > 4) {
                    _age = value.Substring(0, 4);
                } else {
                    _age = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string Sex {
            get { return _sex; }
            set {
                if (value.Length > 1) {
                    _sex = value.Substring(0, 1);
                } else {
                    _sex = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// One-character flag at offset 192; a longer value keeps only its first character.
        /// </summary>
        public string InjuredYNFatal {
            get { return _injuredYNFatal; }
            set {
                if (value.Length > 1) {
                    _injuredYNFatal = value.Substring(0, 1);
                } else {
                    _injuredYNFatal = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string HomeTel {
            get { return _homeTel; }
            set {
                if (value.Length > 14) {
                    _homeTel = value.Substring(0, 14);
                } else {
                    _homeTel = GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string WorkTel {
            get { return _workTel; }
            set {
                if (value.Length > 14) {
                    _workTel = value.Substring(0, 14);
                } else {
                    _workTel = GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string LicenseState {
            get { return _licenseState; }
            set {
                if (value.Length > 2) {
                    _licenseState = value.Substring(0, 2);
                } else {
                    _licenseState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// The widest fixed field before Variable: 30 characters at offset 223.
        /// </summary>
        public string LicenseNum {
            get { return _licenseNum; }
            set {
                if (value.Length > 30) {
                    _licenseNum = value.Substring(0, 30);
                } else {
                    _licenseNum = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string LicenseClass {
            get { return _licenseClass; }
            set {
                if (value.Length > 20) {
                    _licenseClass = value.Substring(0, 20);
                } else {
                    _licenseClass = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string InsuranceCo {
            get { return _insuranceCo; }
            set {
                if (value.Length > 25) {
                    _insuranceCo = value.Substring(0, 25);
                } else {
                    _insuranceCo = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string PolicyNum {
            get { return _policyNum; }
            set {
                if (value.Length > 20) {
                    _policyNum = value.Substring(0, 20);
                } else {
                    _policyNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string Citation1 {
            get { return _citation1; }
            set {
                if (value.Length > 20) {
                    _citation1 = value.Substring(0, 20);
                } else {
                    _citation1 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string Citation2 {
            get { return _citation2; }
            set {
                if (value.Length > 20) {
                    _citation2 = value.Substring(0, 20);
                } else {
                    _citation2 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// One-character flag at offset 358.
        /// </summary>
        public string OwnerInfoYNS {
            get { return _ownerInfoYNS; }
            set {
                if (value.Length > 1) {
                    _ownerInfoYNS = value.Substring(0, 1);
                } else {
                    _ownerInfoYNS = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string InjuryStringLen {
            get { return _injuryStringLen; }
            set {
                if (value.Length > 3) {
                    _injuryStringLen = value.Substring(0, 3);
                } else {
                    _injuryStringLen = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string DispatchCarNum {
            get { return _dispatchCarNum; }
            set {
                if (value.Length > 2) {
                    _dispatchCarNum = value.Substring(0, 2);
                } else {
                    _dispatchCarNum = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string Eyes {
            get { return _eyes; }
            set {
                if (value.Length > 3) {
                    _eyes = value.Substring(0, 3);
                } else {
                    _eyes = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Width 2 at offset 367, followed by StreetPostDir at 369.
        /// </summary>
        public string StreetPreDir {
            get { return _streetPreDir; }
            set {
                if (value.Length > 2) {
                    _streetPreDir = value.Substring(0, 2);
                } else {
                    _streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string StreetPostDir {
            get { return _streetPostDir; }
            set {
                if (value.Length > 2) {
                    _streetPostDir = value.Substring(0, 2);
                } else {
                    _streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Seven characters at offset 371, the last of fields 0 to 38, which together fill offsets
        /// 0 to 377.
        /// </summary>
        public string FixedFiller {
            get { return _fixedFiller; }
            set {
                if (value.Length > 7) {
                    _fixedFiller = value.Substring(0, 7);
                } else {
                    _fixedFiller = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// 990 characters at offset 378, ending the fixed part at 1368. It uses the same cut-or-pad
        /// rule as the shorter fields.
        /// </summary>
        public string Variable {
            get { return _variable; }
            set {
                if (value.Length > 990) {
                    _variable = value.Substring(0, 990);
                } else {
                    _variable = GetAutoTrimmedField(value, 990);
                }
            }
        }

        /// <summary>
        /// Unlike the other fields, it has no width limit, no padding and no trimming. Whatever is
        /// assigned is stored as-is, and a null adds nothing when tRecBuffer appends it.
        /// </summary>
        public string VarPortion {
            get { return _varPortion; }
            set { _varPortion = value; }
        }

        /// <summary>
        /// Applies only to values that already fit their width. With auto-trim on, whitespace is
        /// removed from both ends, so " AB " becomes "AB". With it off, the value is right-padded,
        /// so "AB" in a width-4 field becomes "AB" plus two spaces. PadRight never shortens a
        /// value.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields) {
                return fieldValue.Trim();
            } else {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Starts a new build by emptying the accumulator.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends one field. A positive width pads the field first; a zero or negative width
        /// appends it unchanged. tRecBuffer always passes -1 and pads beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0) {
                _recordToBuild += field.PadRight(fieldLength);
            } else {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// Starts a split: stores the input and puts the one-based cursor on its first character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters from the cursor and advances it. A width of zero
        /// or less returns the whole remainder instead. Once the cursor is -1, every call returns
        /// an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string output = string.Empty;

            try {
                if ((_nextStartField > 0)) {
                    if (fieldLength > 0) {
                        // The cursor is one-based, hence the - 1. The first call reads
                        // Substring(0, 20) and leaves the cursor at 21.
                        output = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;
                        // Moving past the last character marks the input as used up. With a
                        // 1368-character input, the cursor is 1369 after Variable and becomes -1.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        // Reads from the cursor to the end; the cursor then stops, since nothing
                        // is left.
                        output = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            } catch {

                // Substring throws when a slice would run past the end or the input is null. The
                // field comes back empty and the cursor stops, so a partial trailing field is
                // dropped rather than shortened.
                _nextStartField = -1;
                return string.Empty;
            }
            return output;
        }

        /// <summary>
        /// Pads the built record up to smallestLength when it is shorter and smallestLength is
        /// positive. It never truncates, so a record longer than the minimum is returned whole.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string output = string.Empty;
            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    // PadRight yields exactly smallestLength characters, so the Substring keeps
                    // the whole padded string.
                    output = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    output = _recordToBuild;
                }
            } else {
                output = _recordToBuild;
            }
            return output;
        }
    }
}
