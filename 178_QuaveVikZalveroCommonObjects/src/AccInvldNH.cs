/*
 * Maps one fixed-width text record of 96 fields onto string properties and back again. Reading
 * tRecBuffer pads each of the first 95 stored values to its width from tFieldLength and joins them
 * in field order into a 1368-character fixed part, then appends VarPortion unchanged. Assigning
 * tRecBuffer walks the same order with a cursor: it cuts each width off the input and hands
 * whatever is left to VarPortion. Each property setter caps the value at its field width and then
 * trims or right-pads it according to AutoTrimFields. The index-keyed tables for name, start,
 * length, get and set must stay in step with each other and with the setter limits, because the
 * buffer code finds every field only by its index.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects {
    /// <summary>
    /// Marked serializable, so the scratch fields used during buffer conversion are serialized
    /// along with the field values.
    /// </summary>
    [Serializable]
    public class AccInvldNH : IDisposable, IZalveroCommonObject {
        /// <summary>
        /// Width of the fixed part: the widths of fields 0 to 94 added up, ending where Filler ends
        /// (775 + 593 = 1368). It is also the offset tFieldStartPosition reports for VarPortion.
        /// </summary>
        private readonly short _fixedRecordLength = 1368;
        /// <summary>
        /// Counts VarPortion too. The buffer loops run over indexes 0 to 95 from this value, so
        /// adding a field means raising it and extending all five index tables.
        /// </summary>
        private readonly int _fieldCount = 96;
        /// <summary>
        /// False by default, so setters right-pad values to full width until AutoTrimFields is
        /// turned on.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Backing fields start empty rather than padded, so a new object's properties read as
        /// empty strings until set; tRecBuffer still pads them to width when it builds a record.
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
        private string _licenceClass = string.Empty;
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
        private string _injurySeverity = string.Empty;
        private string _ejectionCode = string.Empty;
        private string _restraintSystem = string.Empty;
        private string _locOfMostSevereInj = string.Empty;
        private string _injPositionInVeh = string.Empty;
        private string _takenToCode = string.Empty;
        private string _takenToDesc = string.Empty;
        private string _takenByCode = string.Empty;
        private string _takenByDesc = string.Empty;
        private string _ambulance = string.Empty;
        private string _pedBicyclistAction = string.Empty;
        private string _vehOccupiedCode = string.Empty;
        private string _year = string.Empty;
        private string _make = string.Empty;
        private string _style = string.Empty;
        private string _model = string.Empty;
        private string _color1 = string.Empty;
        private string _color2 = string.Empty;
        private string _vIN = string.Empty;
        private string _regState = string.Empty;
        private string _regNum = string.Empty;
        private string _plateType = string.Empty;
        private string _regExpDate = string.Empty;
        private string _towedToCode = string.Empty;
        private string _towedToDesc = string.Empty;
        private string _towedByCode = string.Empty;
        private string _towedByDesc = string.Empty;
        private string _direction = string.Empty;
        private string _priorAction = string.Empty;
        private string _contributingFactors = string.Empty;
        private string _vehType = string.Empty;
        private string _defects = string.Empty;
        private string _trailerYear = string.Empty;
        private string _trailerMake = string.Empty;
        private string _trailerStyle = string.Empty;
        private string _trailerModel = string.Empty;
        private string _trailerColor1 = string.Empty;
        private string _trailerColor2 = string.Empty;
        private string _trailerVIN = string.Empty;
        private string _trailerRegState = string.Empty;
        private string _trailerRegNum = string.Empty;
        private string _trailerPlateType = string.Empty;
        private string _trailerRegExpDate = string.Empty;
        private string _hazmat = string.Empty;
        private string _commercial = string.Empty;
        private string _hazmatCode = string.Empty;
        private string _mVRrecom = string.Empty;
        private string _summond = string.Empty;
        private string _restrictComplied = string.Empty;
        private string _arrested = string.Empty;
        private string _physicalCondition = string.Empty;
        private string _visionObscurement = string.Empty;
        private string _chargedWith = string.Empty;
        private string _insuranceCard = string.Empty;
        private string _pointOfImpact = string.Empty;
        /// <summary>
        /// Backing store for the 593-character Filler, the last fixed-width field (offsets 775 to
        /// 1367).
        /// </summary>
        private string _filler = string.Empty;
        /// <summary>
        /// Holds everything past offset 1368. Unlike the other backing fields, it has no width
        /// limit and is never padded or trimmed.
        /// </summary>
        private string _varPortion = string.Empty;
        /// <summary>
        /// Input record kept by PrepGetField, from which GetField cuts pieces during a tRecBuffer
        /// assignment.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based cursor into _recordToSplit. GetField sets it to -1 once the input is used up or
        /// a cut fails, and every later GetField call then returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Output accumulator: PrepAddToRecord resets it, AddToRecord grows it and GetRecord reads
        /// it while the tRecBuffer getter runs.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Switches every fixed field between trimmed storage and full-width storage; VarPortion is
        /// not affected.
        /// </summary>
        public bool AutoTrimFields {
            get => _autoTrimFields;
            set {
                _autoTrimFields = value;
                // Round-trips the record: the getter rebuilds the buffer from the current values,
                // and the setter parses it again, sending every fixed field back through its
                // setter so existing values take on the new mode. The flag must be set before this
                // line, or the re-parse would use the old mode. Example: after trimming is turned
                // on, a City stored as "ABC" plus 22 spaces becomes "ABC".
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Field count including VarPortion (96); tRecBuffer and tClearRec use it as their loop
        /// bound.
        /// </summary>
        public int tFieldCount => _fieldCount;

        /// <summary>
        /// Length of the fixed part, 1368 characters; the tRecBuffer getter passes it to GetRecord
        /// as the minimum length.
        /// </summary>
        public short tFixedRecLen => _fixedRecordLength;

        /// <summary>
        /// Whole-record view: reading serializes the current field values, and assigning parses a
        /// record into them. The getter and the setter share the scratch fields, so one conversion
        /// must finish before another starts on the same instance.
        /// </summary>
        public string tRecBuffer {
            get {
                var record = string.Empty;
                // Clears the accumulator so that text from an earlier build does not end up in
                // this one.
                PrepAddToRecord();
                // Walks fields 0 to 95 in index order. This order, not tFieldStartPosition,
                // decides where each field lands, so the two must agree.
                for (short @field = 0; @field <= tFieldCount - 1; @field++) {
                    // VarPortion is matched by name and appended as it is; its tFieldLength of
                    // 15016 is not used here. Every other value is padded to its width. Setters
                    // cap stored values at that width, so each field adds exactly its width and
                    // the fixed part comes to 1368 characters.
                    if (tFieldName(@field) != "VarPortion")
                        AddToRecord(tGetFieldValue(@field).PadRight(tFieldLength(@field)), -1);
                    else if (tFieldName(@field) == "VarPortion")
                        AddToRecord(tGetFieldValue(@field), -1);
                }

                // The fixed part already reaches 1368 characters, so GetRecord returns the build
                // unchanged, together with any VarPortion text.
                return GetRecord(tFixedRecLen);
            }
            // Assigning parses from left to right. An input that ends before a field's last
            // character loses that field and every field after it.
            set {
                // Stores the input and puts the cursor at position 1. A null input makes the first
                // Substring call fail inside GetField's catch, so every field is set from an empty
                // string.
                PrepGetField(value);
                for (short @field = 0; @field <= tFieldCount - 1; @field++) {
                    // Fixed fields take exactly their width from the cursor, and VarPortion takes
                    // the rest. With a 1400-character input, fields 0 to 94 cover characters 0 to
                    // 1367, the cursor stops at 1369, and VarPortion receives the last 32
                    // characters. With exactly 1368 characters, the cursor passes the end after
                    // Filler and VarPortion becomes empty.
                    if (tFieldName(@field) != "VarPortion")
                        tSetFieldValue(@field, GetField(tFieldLength(@field)));
                    else if (tFieldName(@field) == "VarPortion")
                        tSetFieldValue(@field, GetField(-1));
                }
            }
        }

        /// <summary>
        /// Field 0, offsets 0 to 19. Values longer than 20 characters are cut to their first 20
        /// without trimming, even when AutoTrimFields is on; values of 20 or fewer go through
        /// GetAutoTrimmedField. The setter reads value.Length, so it needs a non-null string.
        /// </summary>
        public string AccidentNum {
            get => _accidentNum;
            set {
                // The test is strictly greater than, so a value of exactly 20 characters takes the
                // other branch. Example: a 25-character value keeps characters 0 to 19; an
                // 18-character value is padded to 20, or loses its surrounding spaces when
                // trimming is on. Every other width-capped setter below follows this pattern with
                // its own width.
                if (value.Length > 20) {
                    _accidentNum = value.Substring(0, 20);
                } else {
                    _accidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 1, offsets 20 to 22, three characters wide.
        /// </summary>
        public string PersonNum {
            get => _personNum;
            set {
                if (value.Length > 3) {
                    _personNum = value.Substring(0, 3);
                } else {
                    _personNum = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 2, a single character at offset 23; a longer value keeps only its first character.
        /// </summary>
        public string OwnerRecord {
            get => _ownerRecord;
            set {
                if (value.Length > 1) {
                    _ownerRecord = value.Substring(0, 1);
                } else {
                    _ownerRecord = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 3, offsets 24 to 31, eight characters wide. It is the first field lost when an
        /// input is shorter than 32 characters.
        /// </summary>
        public string AccidentDate {
            get => _accidentDate;
            set {
                if (value.Length > 8) {
                    _accidentDate = value.Substring(0, 8);
                } else {
                    _accidentDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 4, a single character at offset 32.
        /// </summary>
        public string InvolvedType {
            get => _involvedType;
            set {
                if (value.Length > 1) {
                    _involvedType = value.Substring(0, 1);
                } else {
                    _involvedType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 5, offsets 33 to 34, two characters wide.
        /// </summary>
        public string VehNum {
            get => _vehNum;
            set {
                if (value.Length > 2) {
                    _vehNum = value.Substring(0, 2);
                } else {
                    _vehNum = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 6, offsets 35 to 54, twenty characters wide.
        /// </summary>
        public string LastName {
            get => _lastName;
            set {
                if (value.Length > 20) {
                    _lastName = value.Substring(0, 20);
                } else {
                    _lastName = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 7, offsets 55 to 68, fourteen characters wide.
        /// </summary>
        public string FirstName {
            get => _firstName;
            set {
                if (value.Length > 14) {
                    _firstName = value.Substring(0, 14);
                } else {
                    _firstName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Field 8, offsets 69 to 82, fourteen characters wide.
        /// </summary>
        public string MiddleName {
            get => _middleName;
            set {
                if (value.Length > 14) {
                    _middleName = value.Substring(0, 14);
                } else {
                    _middleName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Field 9, offsets 83 to 87, five characters wide.
        /// </summary>
        public string NameQual {
            get => _nameQual;
            set {
                if (value.Length > 5) {
                    _nameQual = value.Substring(0, 5);
                } else {
                    _nameQual = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 10, offsets 88 to 93, six characters wide.
        /// </summary>
        public string StreetNum {
            get => _streetNum;
            set {
                if (value.Length > 6) {
                    _streetNum = value.Substring(0, 6);
                } else {
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Field 11, offsets 94 to 118, twenty-five characters wide.
        /// </summary>
        public string StreetName {
            get => _streetName;
            set {
                if (value.Length > 25) {
                    _streetName = value.Substring(0, 25);
                } else {
                    _streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 12, offsets 119 to 122, four characters wide.
        /// </summary>
        public string StreetSuf {
            get => _streetSuf;
            set {
                if (value.Length > 4) {
                    _streetSuf = value.Substring(0, 4);
                } else {
                    _streetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 13, offsets 123 to 127, five characters wide.
        /// </summary>
        public string StreetApt {
            get => _streetApt;
            set {
                if (value.Length > 5) {
                    _streetApt = value.Substring(0, 5);
                } else {
                    _streetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 14, offsets 128 to 130, three characters wide.
        /// </summary>
        public string Jur {
            get => _jur;
            set {
                if (value.Length > 3) {
                    _jur = value.Substring(0, 3);
                } else {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 15, offsets 131 to 155, twenty-five characters wide.
        /// </summary>
        public string City {
            get => _city;
            set {
                if (value.Length > 25) {
                    _city = value.Substring(0, 25);
                } else {
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 16, offsets 156 to 157, two characters wide; "ABC" would be stored as "AB".
        /// </summary>
        public string State {
            get => _state;
            set {
                if (value.Length > 2) {
                    _state = value.Substring(0, 2);
                } else {
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 17, offsets 158 to 167, ten characters wide.
        /// </summary>
        public string Zip {
            get => _zip;
            set {
                if (value.Length > 10) {
                    _zip = value.Substring(0, 10);
                } else {
                    _zip = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 18, offsets 168 to 178, eleven characters wide.
        /// </summary>
        public string SSN {
            get => _sSN;
            set {
                if (value.Length > 11) {
                    _sSN = value.Substring(0, 11);
                } else {
                    _sSN = GetAutoTrimmedField(value, 11);
                }
            }
        }

        /// <summary>
        /// Field 19, offsets 179 to 186, eight characters wide.
        /// </summary>
        public string DOB {
            get => _dOB;
            set {
                if (value.Length > 8) {
                    _dOB = value.Substring(0, 8);
                } else {
                    _dOB = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 20, offsets 187 to 190, four characters wide; the value is kept as text, not as a
        /// number.
        /// </summary>
        public string Age {
            get => _age;
            set {
                if (value.Length > 4) {
                    _age = value.Substring(0, 4);
                } else {
                    _age = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 21, a single character at offset 191.
        /// </summary>
        public string Sex {
            get => _sex;
            set {
                if (value.Length > 1) {
                    _sex = value.Substring(0, 1);
                } else {
                    _sex = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 22, a single character at offset 192.
        /// </summary>
        public string InjuredYNFatal {
            get => _injuredYNFatal;
            set {
                if (value.Length > 1) {
                    _injuredYNFatal = value.Substring(0, 1);
                } else {
                    _injuredYNFatal = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 23, offsets 193 to 206, fourteen characters wide.
        /// </summary>
        public string HomeTel {
            get => _homeTel;
            set {
                if (value.Length > 14) {
                    _homeTel = value.Substring(0, 14);
                } else {
                    _homeTel = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Field 24, offsets 207 to 220, fourteen characters wide.
        /// </summary>
        public string WorkTel {
            get => _workTel;
            set {
                if (value.Length > 14) {
                    _workTel = value.Substring(0, 14);
                } else {
                    _workTel = GetAutoTrimmedField(value, 14);
                }
            }
        }

        /// <summary>
        /// Field 25, offsets 221 to 222, two characters wide.
        /// </summary>
        public string LicenseState {
            get => _licenseState;
            set {
                if (value.Length > 2) {
                    _licenseState = value.Substring(0, 2);
                } else {
                    _licenseState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 26, offsets 223 to 252, thirty characters wide.
        /// </summary>
        public string LicenseNum {
            get => _licenseNum;
            set {
                if (value.Length > 30) {
                    _licenseNum = value.Substring(0, 30);
                } else {
                    _licenseNum = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Field 27, offsets 253 to 272, twenty characters wide.
        /// </summary>
        public string LicenceClass {
            get => _licenceClass;
            set {
                if (value.Length > 20) {
                    _licenceClass = value.Substring(0, 20);
                } else {
                    _licenceClass = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 28, offsets 273 to 297, twenty-five characters wide.
        /// </summary>
        public string InsuranceCo {
            get => _insuranceCo;
            set {
                if (value.Length > 25) {
                    _insuranceCo = value.Substring(0, 25);
                } else {
                    _insuranceCo = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Field 29, offsets 298 to 317, twenty characters wide.
        /// </summary>
        public string PolicyNum {
            get => _policyNum;
            set {
                if (value.Length > 20) {
                    _policyNum = value.Substring(0, 20);
                } else {
                    _policyNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 30, offsets 318 to 337, twenty characters wide.
        /// </summary>
        public string Citation1 {
            get => _citation1;
            set {
                if (value.Length > 20) {
                    _citation1 = value.Substring(0, 20);
                } else {
                    _citation1 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 31, offsets 338 to 357, twenty characters wide.
        /// </summary>
        public string Citation2 {
            get => _citation2;
            set {
                if (value.Length > 20) {
                    _citation2 = value.Substring(0, 20);
                } else {
                    _citation2 = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 32, a single character at offset 358.
        /// </summary>
        public string OwnerInfoYNS {
            get => _ownerInfoYNS;
            set {
                if (value.Length > 1) {
                    _ownerInfoYNS = value.Substring(0, 1);
                } else {
                    _ownerInfoYNS = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 33, offsets 359 to 361, three characters wide; it is stored as text and not used
        /// to size anything here.
        /// </summary>
        public string InjuryStringLen {
            get => _injuryStringLen;
            set {
                if (value.Length > 3) {
                    _injuryStringLen = value.Substring(0, 3);
                } else {
                    _injuryStringLen = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 34, offsets 362 to 363, two characters wide.
        /// </summary>
        public string DispatchCarNum {
            get => _dispatchCarNum;
            set {
                if (value.Length > 2) {
                    _dispatchCarNum = value.Substring(0, 2);
                } else {
                    _dispatchCarNum = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 35, offsets 364 to 366, three characters wide.
        /// </summary>
        public string Eyes {
            get => _eyes;
            set {
                if (value.Length > 3) {
                    _eyes = value.Substring(0, 3);
                } else {
                    _eyes = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 36, offsets 367 to 368, two characters wide.
        /// </summary>
        public string StreetPreDir {
            get => _streetPreDir;
            set {
                if (value.Length > 2) {
                    _streetPreDir = value.Substring(0, 2);
                } else {
                    _streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 37, offsets 369 to 370, two characters wide.
        /// </summary>
        public string StreetPostDir {
            get => _streetPostDir;
            set {
                if (value.Length > 2) {
                    _streetPostDir = value.Substring(0, 2);
                } else {
                    _streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 38, offsets 371 to 377, seven characters wide. It is handled like any other field,
        /// so its content survives a round trip through tRecBuffer.
        /// </summary>
        public string FixedFiller {
            get => _fixedFiller;
            set {
                if (value.Length > 7) {
                    _fixedFiller = value.Substring(0, 7);
                } else {
                    _fixedFiller = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 39, offsets 378 to 379, two characters wide.
        /// </summary>
        public string InjurySeverity {
            get => _injurySeverity;
            set {
                if (value.Length > 2) {
                    _injurySeverity = value.Substring(0, 2);
                } else {
                    _injurySeverity = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 40, offsets 380 to 381, two characters wide.
        /// </summary>
        public string EjectionCode {
            get => _ejectionCode;
            set {
                if (value.Length > 2) {
                    _ejectionCode = value.Substring(0, 2);
                } else {
                    _ejectionCode = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 41, offsets 382 to 383, two characters wide.
        /// </summary>
        public string RestraintSystem {
            get => _restraintSystem;
            set {
                if (value.Length > 2) {
                    _restraintSystem = value.Substring(0, 2);
                } else {
                    _restraintSystem = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 42, offsets 384 to 385, two characters wide.
        /// </summary>
        public string LocOfMostSevereInj {
            get => _locOfMostSevereInj;
            set {
                if (value.Length > 2) {
                    _locOfMostSevereInj = value.Substring(0, 2);
                } else {
                    _locOfMostSevereInj = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 43, offsets 386 to 387, two characters wide.
        /// </summary>
        public string InjPositionInVeh {
            get => _injPositionInVeh;
            set {
                if (value.Length > 2) {
                    _injPositionInVeh = value.Substring(0, 2);
                } else {
                    _injPositionInVeh = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 44, offsets 388 to 392, five characters wide.
        /// </summary>
        public string TakenToCode {
            get => _takenToCode;
            set {
                if (value.Length > 5) {
                    _takenToCode = value.Substring(0, 5);
                } else {
                    _takenToCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 45, offsets 393 to 422, thirty characters wide.
        /// </summary>
        public string TakenToDesc {
            get => _takenToDesc;
            set {
                if (value.Length > 30) {
                    _takenToDesc = value.Substring(0, 30);
                } else {
                    _takenToDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Field 46, offsets 423 to 427, five characters wide.
        /// </summary>
        public string TakenByCode {
            get => _takenByCode;
            set {
                if (value.Length > 5) {
                    _takenByCode = value.Substring(0, 5);
                } else {
                    _takenByCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 47, offsets 428 to 457, thirty characters wide.
        /// </summary>
        public string TakenByDesc {
            get => _takenByDesc;
            set {
                if (value.Length > 30) {
                    _takenByDesc = value.Substring(0, 30);
                } else {
                    _takenByDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Field 48, a single character at offset 458.
        /// </summary>
        public string Ambulance {
            get => _ambulance;
            set {
                if (value.Length > 1) {
                    _ambulance = value.Substring(0, 1);
                } else {
                    _ambulance = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 49, offsets 459 to 460, two characters wide.
        /// </summary>
        public string PedBicyclistAction {
            get => _pedBicyclistAction;
            set {
                if (value.Length > 2) {
                    _pedBicyclistAction = value.Substring(0, 2);
                } else {
                    _pedBicyclistAction = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 50, a single character at offset 461.
        /// </summary>
        public string VehOccupiedCode {
            get => _vehOccupiedCode;
            set {
                if (value.Length > 1) {
                    _vehOccupiedCode = value.Substring(0, 1);
                } else {
                    _vehOccupiedCode = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 51, offsets 462 to 465, four characters wide; it is kept as text.
        /// </summary>
        public string Year {
            get => _year;
            set {
                if (value.Length > 4) {
                    _year = value.Substring(0, 4);
                } else {
                    _year = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 52, offsets 466 to 469, four characters wide.
        /// </summary>
        public string Make {
            get => _make;
            set {
                if (value.Length > 4) {
                    _make = value.Substring(0, 4);
                } else {
                    _make = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 53, offsets 470 to 471, two characters wide.
        /// </summary>
        public string Style {
            get => _style;
            set {
                if (value.Length > 2) {
                    _style = value.Substring(0, 2);
                } else {
                    _style = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 54, offsets 472 to 501, thirty characters wide.
        /// </summary>
        public string Model {
            get => _model;
            set {
                if (value.Length > 30) {
                    _model = value.Substring(0, 30);
                } else {
                    _model = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Field 55, offsets 502 to 504, three characters wide.
        /// </summary>
        public string Color1 {
            get => _color1;
            set {
                if (value.Length > 3) {
                    _color1 = value.Substring(0, 3);
                } else {
                    _color1 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 56, offsets 505 to 507, three characters wide.
        /// </summary>
        public string Color2 {
            get => _color2;
            set {
                if (value.Length > 3) {
                    _color2 = value.Substring(0, 3);
                } else {
                    _color2 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 57, offsets 508 to 524, seventeen characters wide.
        /// </summary>
        public string VIN {
            get => _vIN;
            set {
                if (value.Length > 17) {
                    _vIN = value.Substring(0, 17);
                } else {
                    _vIN = GetAutoTrimmedField(value, 17);
                }
            }
        }

        /// <summary>
        /// Field 58, offsets 525 to 526, two characters wide.
        /// </summary>
        public string RegState {
            get => _regState;
            set {
                if (value.Length > 2) {
                    _regState = value.Substring(0, 2);
                } else {
                    _regState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 59, offsets 527 to 538, twelve characters wide.
        /// </summary>
        public string RegNum {
            get => _regNum;
            set {
                if (value.Length > 12) {
                    _regNum = value.Substring(0, 12);
                } else {
                    _regNum = GetAutoTrimmedField(value, 12);
                }
            }
        }

        /// <summary>
        /// Field 60, offsets 539 to 548, ten characters wide.
        /// </summary>
        public string PlateType {
            get => _plateType;
            set {
                if (value.Length > 10) {
                    _plateType = value.Substring(0, 10);
                } else {
                    _plateType = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 61, offsets 549 to 556, eight characters wide.
        /// </summary>
        public string RegExpDate {
            get => _regExpDate;
            set {
                if (value.Length > 8) {
                    _regExpDate = value.Substring(0, 8);
                } else {
                    _regExpDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 62, offsets 557 to 561, five characters wide.
        /// </summary>
        public string TowedToCode {
            get => _towedToCode;
            set {
                if (value.Length > 5) {
                    _towedToCode = value.Substring(0, 5);
                } else {
                    _towedToCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 63, offsets 562 to 591, thirty characters wide.
        /// </summary>
        public string TowedToDesc {
            get => _towedToDesc;
            set {
                if (value.Length > 30) {
                    _towedToDesc = value.Substring(0, 30);
                } else {
                    _towedToDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Field 64, offsets 592 to 596, five characters wide.
        /// </summary>
        public string TowedByCode {
            get => _towedByCode;
            set {
                if (value.Length > 5) {
                    _towedByCode = value.Substring(0, 5);
                } else {
                    _towedByCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 65, offsets 597 to 626, thirty characters wide.
        /// </summary>
        public string TowedByDesc {
            get => _towedByDesc;
            set {
                if (value.Length > 30) {
                    _towedByDesc = value.Substring(0, 30);
                } else {
                    _towedByDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Field 66, offsets 627 to 628, two characters wide.
        /// </summary>
        public string Direction {
            get => _direction;
            set {
                if (value.Length > 2) {
                    _direction = value.Substring(0, 2);
                } else {
                    _direction = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 67, offsets 629 to 630, two characters wide.
        /// </summary>
        public string PriorAction {
            get => _priorAction;
            set {
                if (value.Length > 2) {
                    _priorAction = value.Substring(0, 2);
                } else {
                    _priorAction = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 68, offsets 631 to 632, two characters wide; only one two-character value fits.
        /// </summary>
        public string ContributingFactors {
            get => _contributingFactors;
            set {
                if (value.Length > 2) {
                    _contributingFactors = value.Substring(0, 2);
                } else {
                    _contributingFactors = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 69, offsets 633 to 634, two characters wide.
        /// </summary>
        public string VehType {
            get => _vehType;
            set {
                if (value.Length > 2) {
                    _vehType = value.Substring(0, 2);
                } else {
                    _vehType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 70, offsets 635 to 636, two characters wide.
        /// </summary>
        public string Defects {
            get => _defects;
            set {
                if (value.Length > 2) {
                    _defects = value.Substring(0, 2);
                } else {
                    _defects = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 71, offsets 637 to 640, four characters wide; the trailer fields repeat the
        /// vehicle widths from Year onward.
        /// </summary>
        public string TrailerYear {
            get => _trailerYear;
            set {
                if (value.Length > 4) {
                    _trailerYear = value.Substring(0, 4);
                } else {
                    _trailerYear = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 72, offsets 641 to 644, four characters wide.
        /// </summary>
        public string TrailerMake {
            get => _trailerMake;
            set {
                if (value.Length > 4) {
                    _trailerMake = value.Substring(0, 4);
                } else {
                    _trailerMake = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 73, offsets 645 to 646, two characters wide.
        /// </summary>
        public string TrailerStyle {
            get => _trailerStyle;
            set {
                if (value.Length > 2) {
                    _trailerStyle = value.Substring(0, 2);
                } else {
                    _trailerStyle = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 74, offsets 647 to 676, thirty characters wide.
        /// </summary>
        public string TrailerModel {
            get => _trailerModel;
            set {
                if (value.Length > 30) {
                    _trailerModel = value.Substring(0, 30);
                } else {
                    _trailerModel = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Field 75, offsets 677 to 679, three characters wide.
        /// </summary>
        public string TrailerColor1 {
            get => _trailerColor1;
            set {
                if (value.Length > 3) {
                    _trailerColor1 = value.Substring(0, 3);
                } else {
                    _trailerColor1 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 76, offsets 680 to 682, three characters wide.
        /// </summary>
        public string TrailerColor2 {
            get => _trailerColor2;
            set {
                if (value.Length > 3) {
                    _trailerColor2 = value.Substring(0, 3);
                } else {
                    _trailerColor2 = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 77, offsets 683 to 699, seventeen characters wide.
        /// </summary>
        public string TrailerVIN {
            get => _trailerVIN;
            set {
                if (value.Length > 17) {
                    _trailerVIN = value.Substring(0, 17);
                } else {
                    _trailerVIN = GetAutoTrimmedField(value, 17);
                }
            }
        }

        /// <summary>
        /// Field 78, offsets 700 to 701, two characters wide.
        /// </summary>
        public string TrailerRegState {
            get => _trailerRegState;
            set {
                if (value.Length > 2) {
                    _trailerRegState = value.Substring(0, 2);
                } else {
                    _trailerRegState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 79, offsets 702 to 713, twelve characters wide.
        /// </summary>
        public string TrailerRegNum {
            get => _trailerRegNum;
            set {
                if (value.Length > 12) {
                    _trailerRegNum = value.Substring(0, 12);
                } else {
                    _trailerRegNum = GetAutoTrimmedField(value, 12);
                }
            }
        }

        /// <summary>
        /// Field 80, offsets 714 to 723, ten characters wide.
        /// </summary>
        public string TrailerPlateType {
            get => _trailerPlateType;
            set {
                if (value.Length > 10) {
                    _trailerPlateType = value.Substring(0, 10);
                } else {
                    _trailerPlateType = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 81, offsets 724 to 731, eight characters wide.
        /// </summary>
        public string TrailerRegExpDate {
            get => _trailerRegExpDate;
            set {
                if (value.Length > 8) {
                    _trailerRegExpDate = value.Substring(0, 8);
                } else {
                    _trailerRegExpDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 82, a single character at offset 732.
        /// </summary>
        public string Hazmat {
            get => _hazmat;
            set {
                if (value.Length > 1) {
                    _hazmat = value.Substring(0, 1);
                } else {
                    _hazmat = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 83, a single character at offset 733.
        /// </summary>
        public string Commercial {
            get => _commercial;
            set {
                if (value.Length > 1) {
                    _commercial = value.Substring(0, 1);
                } else {
                    _commercial = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 84, offsets 734 to 743, ten characters wide.
        /// </summary>
        public string HazmatCode {
            get => _hazmatCode;
            set {
                if (value.Length > 10) {
                    _hazmatCode = value.Substring(0, 10);
                } else {
                    _hazmatCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 85, a single character at offset 744.
        /// </summary>
        public string MVRrecom {
            get => _mVRrecom;
            set {
                if (value.Length > 1) {
                    _mVRrecom = value.Substring(0, 1);
                } else {
                    _mVRrecom = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 86, a single character at offset 745.
        /// </summary>
        public string Summond {
            get => _summond;
            set {
                if (value.Length > 1) {
                    _summond = value.Substring(0, 1);
                } else {
                    _summond = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 87, a single character at offset 746.
        /// </summary>
        public string RestrictComplied {
            get => _restrictComplied;
            set {
                if (value.Length > 1) {
                    _restrictComplied = value.Substring(0, 1);
                } else {
                    _restrictComplied = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 88, a single character at offset 747.
        /// </summary>
        public string Arrested {
            get => _arrested;
            set {
                if (value.Length > 1) {
                    _arrested = value.Substring(0, 1);
                } else {
                    _arrested = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 89, offsets 748 to 749, two characters wide.
        /// </summary>
        public string PhysicalCondition {
            get => _physicalCondition;
            set {
                if (value.Length > 2) {
                    _physicalCondition = value.Substring(0, 2);
                } else {
                    _physicalCondition = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 90, offsets 750 to 751, two characters wide.
        /// </summary>
        public string VisionObscurement {
            get => _visionObscurement;
            set {
                if (value.Length > 2) {
                    _visionObscurement = value.Substring(0, 2);
                } else {
                    _visionObscurement = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 91, offsets 752 to 771, twenty characters wide.
        /// </summary>
        public string ChargedWith {
            get => _chargedWith;
            set {
                if (value.Length > 20) {
                    _chargedWith = value.Substring(0, 20);
                } else {
                    _chargedWith = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 92, a single character at offset 772.
        /// </summary>
        public string InsuranceCard {
            get => _insuranceCard;
            set {
                if (value.Length > 1) {
                    _insuranceCard = value.Substring(0, 1);
                } else {
                    _insuranceCard = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 93, offsets 773 to 774, two characters wide.
        /// </summary>
        public string PointOfImpact {
            get => _pointOfImpact;
            set {
                if (value.Length > 2) {
                    _pointOfImpact = value.Substring(0, 2);
                } else {
                    _pointOfImpact = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 94, offsets 775 to 1367, the widest field at 593 characters. Its end closes the
        /// fixed part at 1368.
        /// </summary>
        public string Filler {
            get => _filler;
            set {
                if (value.Length > 593) {
                    _filler = value.Substring(0, 593);
                } else {
                    _filler = GetAutoTrimmedField(value, 593);
                }
            }
        }

        /// <summary>
        /// Field 95, from offset 1368 to the end of the record. The setter stores the value as
        /// given, with no cap, padding or trimming, so AutoTrimFields has no effect on it.
        /// </summary>
        public string VarPortion {
            get => _varPortion;
            set => _varPortion = value;
        }

        /// <summary>
        /// Only marks the object as disposed. No resource is released, and no other member checks
        /// the flag, so properties and tRecBuffer keep working afterwards.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool _disposed;

        /// <summary>
        /// The guard makes repeated calls harmless; the disposing argument is not read.
        /// </summary>
        private void Dispose(bool disposing) {
            if (_disposed) return;
            _disposed = true;
        }

        /// <summary>
        /// Index-to-name table. tRecBuffer uses it to pick out VarPortion, and the names equal the
        /// property names. Indexes outside 0 to 95 return an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
                case 0: return "AccidentNum";
                case 1: return "PersonNum";
                case 2: return "OwnerRecord";
                case 3: return "AccidentDate";
                case 4: return "InvolvedType";
                case 5: return "VehNum";
                case 6: return "LastName";
                case 7: return "FirstName";
                case 8: return "MiddleName";
                case 9: return "NameQual";
                case 10: return "StreetNum";
                case 11: return "StreetName";
                case 12: return "StreetSuf";
                case 13: return "StreetApt";
                case 14: return "Jur";
                case 15: return "City";
                case 16: return "State";
                case 17: return "Zip";
                case 18: return "SSN";
                case 19: return "DOB";
                case 20: return "Age";
                case 21: return "Sex";
                case 22: return "InjuredYNFatal";
                case 23: return "HomeTel";
                case 24: return "WorkTel";
                case 25: return "LicenseState";
                case 26: return "LicenseNum";
                case 27: return "LicenceClass";
                case 28: return "InsuranceCo";
                case 29: return "PolicyNum";
                case 30: return "Citation1";
                case 31: return "Citation2";
                case 32: return "OwnerInfoYNS";
                case 33: return "InjuryStringLen";
                case 34: return "DispatchCarNum";
                case 35: return "Eyes";
                case 36: return "StreetPreDir";
                case 37: return "StreetPostDir";
                case 38: return "FixedFiller";
                case 39: return "InjurySeverity";
                case 40: return "EjectionCode";
                case 41: return "RestraintSystem";
                case 42: return "LocOfMostSevereInj";
                case 43: return "InjPositionInVeh";
                case 44: return "TakenToCode";
                case 45: return "TakenToDesc";
                case 46: return "TakenByCode";
                case 47: return "TakenByDesc";
                case 48: return "Ambulance";
                case 49: return "PedBicyclistAction";
                case 50: return "VehOccupiedCode";
                case 51: return "Year";
                case 52: return "Make";
                case 53: return "Style";
                case 54: return "Model";
                case 55: return "Color1";
                case 56: return "Color2";
                case 57: return "VIN";
                case 58: return "RegState";
                case 59: return "RegNum";
                case 60: return "PlateType";
                case 61: return "RegExpDate";
                case 62: return "TowedToCode";
                case 63: return "TowedToDesc";
                case 64: return "TowedByCode";
                case 65: return "TowedByDesc";
                case 66: return "Direction";
                case 67: return "PriorAction";
                case 68: return "ContributingFactors";
                case 69: return "VehType";
                case 70: return "Defects";
                case 71: return "TrailerYear";
                case 72: return "TrailerMake";
                case 73: return "TrailerStyle";
                case 74: return "TrailerModel";
                case 75: return "TrailerColor1";
                case 76: return "TrailerColor2";
                case 77: return "TrailerVIN";
                case 78: return "TrailerRegState";
                case 79: return "TrailerRegNum";
                case 80: return "TrailerPlateType";
                case 81: return "TrailerRegExpDate";
                case 82: return "Hazmat";
                case 83: return "Commercial";
                case 84: return "HazmatCode";
                case 85: return "MVRrecom";
                case 86: return "Summond";
                case 87: return "RestrictComplied";
                case 88: return "Arrested";
                case 89: return "PhysicalCondition";
                case 90: return "VisionObscurement";
                case 91: return "ChargedWith";
                case 92: return "InsuranceCard";
                case 93: return "PointOfImpact";
                case 94: return "Filler";
                // tRecBuffer compares against this exact string to give the last field its
                // unbounded handling, so the string must match what the getter and setter test
                // for.
                case 95: return "VarPortion";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. Matching is ordinal and case-sensitive, so "accidentnum" returns
        /// -1, as does any unknown name.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "AccidentNum": return 0;
                case "PersonNum": return 1;
                case "OwnerRecord": return 2;
                case "AccidentDate": return 3;
                case "InvolvedType": return 4;
                case "VehNum": return 5;
                case "LastName": return 6;
                case "FirstName": return 7;
                case "MiddleName": return 8;
                case "NameQual": return 9;
                case "StreetNum": return 10;
                case "StreetName": return 11;
                case "StreetSuf": return 12;
                case "StreetApt": return 13;
                case "Jur": return 14;
                case "City": return 15;
                case "State": return 16;
                case "Zip": return 17;
                case "SSN": return 18;
                case "DOB": return 19;
                case "Age": return 20;
                case "Sex": return 21;
                case "InjuredYNFatal": return 22;
                case "HomeTel": return 23;
                case "WorkTel": return 24;
                case "LicenseState": return 25;
                case "LicenseNum": return 26;
                case "LicenceClass": return 27;
                case "InsuranceCo": return 28;
                case "PolicyNum": return 29;
                case "Citation1": return 30;
                case "Citation2": return 31;
                case "OwnerInfoYNS": return 32;
                case "InjuryStringLen": return 33;
                case "DispatchCarNum": return 34;
                case "Eyes": return 35;
                case "StreetPreDir": return 36;
                case "StreetPostDir": return 37;
                case "FixedFiller": return 38;
                case "InjurySeverity": return 39;
                case "EjectionCode": return 40;
                case "RestraintSystem": return 41;
                case "LocOfMostSevereInj": return 42;
                case "InjPositionInVeh": return 43;
                case "TakenToCode": return 44;
                case "TakenToDesc": return 45;
                case "TakenByCode": return 46;
                case "TakenByDesc": return 47;
                case "Ambulance": return 48;
                case "PedBicyclistAction": return 49;
                case "VehOccupiedCode": return 50;
                case "Year": return 51;
                case "Make": return 52;
                case "Style": return 53;
                case "Model": return 54;
                case "Color1": return 55;
                case "Color2": return 56;
                case "VIN": return 57;
                case "RegState": return 58;
                case "RegNum": return 59;
                case "PlateType": return 60;
                case "RegExpDate": return 61;
                case "TowedToCode": return 62;
                case "TowedToDesc": return 63;
                case "TowedByCode": return 64;
                case "TowedByDesc": return 65;
                case "Direction": return 66;
                case "PriorAction": return 67;
                case "ContributingFactors": return 68;
                case "VehType": return 69;
                case "Defects": return 70;
                case "TrailerYear": return 71;
                case "TrailerMake": return 72;
                case "TrailerStyle": return 73;
                case "TrailerModel": return 74;
                case "TrailerColor1": return 75;
                case "TrailerColor2": return 76;
                case "TrailerVIN": return 77;
                case "TrailerRegState": return 78;
                case "TrailerRegNum": return 79;
                case "TrailerPlateType": return 80;
                case "TrailerRegExpDate": return 81;
                case "Hazmat": return 82;
                case "Commercial": return 83;
                case "HazmatCode": return 84;
                case "MVRrecom": return 85;
                case "Summond": return 86;
                case "RestrictComplied": return 87;
                case "Arrested": return 88;
                case "PhysicalCondition": return 89;
                case "VisionObscurement": return 90;
                case "ChargedWith": return 91;
                case "InsuranceCard": return 92;
                case "PointOfImpact": return 93;
                case "Filler": return 94;
                case "VarPortion": return 95;
                default: return -1;
            }
        }

        /// <summary>
        /// 0-based offset of each field. Each entry is the previous offset plus the previous width,
        /// for example PersonNum at 0 + 20 = 20 and AccidentDate at 23 + 1 = 24. tRecBuffer does
        /// not read this table, so any change to a width must be carried into every later offset
        /// here by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber) {
                case 0: return 0;
                case 1: return 20;
                case 2: return 23;
                case 3: return 24;
                case 4: return 32;
                case 5: return 33;
                case 6: return 35;
                case 7: return 55;
                case 8: return 69;
                case 9: return 83;
                case 10: return 88;
                case 11: return 94;
                case 12: return 119;
                case 13: return 123;
                case 14: return 128;
                case 15: return 131;
                case 16: return 156;
                case 17: return 158;
                case 18: return 168;
                case 19: return 179;
                case 20: return 187;
                case 21: return 191;
                case 22: return 192;
                case 23: return 193;
                case 24: return 207;
                case 25: return 221;
                case 26: return 223;
                case 27: return 253;
                case 28: return 273;
                case 29: return 298;
                case 30: return 318;
                case 31: return 338;
                case 32: return 358;
                case 33: return 359;
                case 34: return 362;
                case 35: return 364;
                case 36: return 367;
                case 37: return 369;
                case 38: return 371;
                case 39: return 378;
                case 40: return 380;
                case 41: return 382;
                case 42: return 384;
                case 43: return 386;
                case 44: return 388;
                case 45: return 393;
                case 46: return 423;
                case 47: return 428;
                case 48: return 458;
                case 49: return 459;
                case 50: return 461;
                case 51: return 462;
                case 52: return 466;
                case 53: return 470;
                case 54: return 472;
                case 55: return 502;
                case 56: return 505;
                case 57: return 508;
                case 58: return 525;
                case 59: return 527;
                case 60: return 539;
                case 61: return 549;
                case 62: return 557;
                case 63: return 562;
                case 64: return 592;
                case 65: return 597;
                case 66: return 627;
                case 67: return 629;
                case 68: return 631;
                case 69: return 633;
                case 70: return 635;
                case 71: return 637;
                case 72: return 641;
                case 73: return 645;
                case 74: return 647;
                case 75: return 677;
                case 76: return 680;
                case 77: return 683;
                case 78: return 700;
                case 79: return 702;
                case 80: return 714;
                case 81: return 724;
                case 82: return 732;
                case 83: return 733;
                case 84: return 734;
                case 85: return 744;
                case 86: return 745;
                case 87: return 746;
                case 88: return 747;
                case 89: return 748;
                case 90: return 750;
                case 91: return 752;
                case 92: return 772;
                case 93: return 773;
                case 94: return 775;
                // VarPortion starts right after Filler: 775 + 593 = 1368, which equals
                // tFixedRecLen.
                case 95: return 1368;
                // Unknown indexes return 0, the same as field 0, so a caller cannot tell them
                // apart by this result alone.
                default: return 0;
            }
        }

        /// <summary>
        /// Width of each field. The tRecBuffer getter pads to it and the setter cuts by it, and
        /// each entry must equal the limit written into the matching property setter.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0: return 20;
                case 1: return 3;
                case 2: return 1;
                case 3: return 8;
                case 4: return 1;
                case 5: return 2;
                case 6: return 20;
                case 7: return 14;
                case 8: return 14;
                case 9: return 5;
                case 10: return 6;
                case 11: return 25;
                case 12: return 4;
                case 13: return 5;
                case 14: return 3;
                case 15: return 25;
                case 16: return 2;
                case 17: return 10;
                case 18: return 11;
                case 19: return 8;
                case 20: return 4;
                case 21: return 1;
                case 22: return 1;
                case 23: return 14;
                case 24: return 14;
                case 25: return 2;
                case 26: return 30;
                case 27: return 20;
                case 28: return 25;
                case 29: return 20;
                case 30: return 20;
                case 31: return 20;
                case 32: return 1;
                case 33: return 3;
                case 34: return 2;
                case 35: return 3;
                case 36: return 2;
                case 37: return 2;
                case 38: return 7;
                case 39: return 2;
                case 40: return 2;
                case 41: return 2;
                case 42: return 2;
                case 43: return 2;
                case 44: return 5;
                case 45: return 30;
                case 46: return 5;
                case 47: return 30;
                case 48: return 1;
                case 49: return 2;
                case 50: return 1;
                case 51: return 4;
                case 52: return 4;
                case 53: return 2;
                case 54: return 30;
                case 55: return 3;
                case 56: return 3;
                case 57: return 17;
                case 58: return 2;
                case 59: return 12;
                case 60: return 10;
                case 61: return 8;
                case 62: return 5;
                case 63: return 30;
                case 64: return 5;
                case 65: return 30;
                case 66: return 2;
                case 67: return 2;
                case 68: return 2;
                case 69: return 2;
                case 70: return 2;
                case 71: return 4;
                case 72: return 4;
                case 73: return 2;
                case 74: return 30;
                case 75: return 3;
                case 76: return 3;
                case 77: return 17;
                case 78: return 2;
                case 79: return 12;
                case 80: return 10;
                case 81: return 8;
                case 82: return 1;
                case 83: return 1;
                case 84: return 10;
                case 85: return 1;
                case 86: return 1;
                case 87: return 1;
                case 88: return 1;
                case 89: return 2;
                case 90: return 2;
                case 91: return 20;
                case 92: return 1;
                case 93: return 2;
                // Filler's width fills the gap from offset 775 up to the fixed end at 1368.
                case 94: return 593;
                // tRecBuffer handles VarPortion by name and does not use this figure, and the
                // VarPortion setter imposes no limit either.
                case 95: return 15016;
                // Unknown indexes report a width of 0.
                default: return 0;
            }
        }

        /// <summary>
        /// Reads a field by index through its property getter, so values come back exactly as
        /// stored: capped, and trimmed or full width according to AutoTrimFields when they were
        /// set. Unknown indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0: return AccidentNum;
                case 1: return PersonNum;
                case 2: return OwnerRecord;
                case 3: return AccidentDate;
                case 4: return InvolvedType;
                case 5: return VehNum;
                case 6: return LastName;
                case 7: return FirstName;
                case 8: return MiddleName;
                case 9: return NameQual;
                case 10: return StreetNum;
                case 11: return StreetName;
                case 12: return StreetSuf;
                case 13: return StreetApt;
                case 14: return Jur;
                case 15: return City;
                case 16: return State;
                case 17: return Zip;
                case 18: return SSN;
                case 19: return DOB;
                case 20: return Age;
                case 21: return Sex;
                case 22: return InjuredYNFatal;
                case 23: return HomeTel;
                case 24: return WorkTel;
                case 25: return LicenseState;
                case 26: return LicenseNum;
                case 27: return LicenceClass;
                case 28: return InsuranceCo;
                case 29: return PolicyNum;
                case 30: return Citation1;
                case 31: return Citation2;
                case 32: return OwnerInfoYNS;
                case 33: return InjuryStringLen;
                case 34: return DispatchCarNum;
                case 35: return Eyes;
                case 36: return StreetPreDir;
                case 37: return StreetPostDir;
                case 38: return FixedFiller;
                case 39: return InjurySeverity;
                case 40: return EjectionCode;
                case 41: return RestraintSystem;
                case 42: return LocOfMostSevereInj;
                case 43: return InjPositionInVeh;
                case 44: return TakenToCode;
                case 45: return TakenToDesc;
                case 46: return TakenByCode;
                case 47: return TakenByDesc;
                case 48: return Ambulance;
                case 49: return PedBicyclistAction;
                case 50: return VehOccupiedCode;
                case 51: return Year;
                case 52: return Make;
                case 53: return Style;
                case 54: return Model;
                case 55: return Color1;
                case 56: return Color2;
                case 57: return VIN;
                case 58: return RegState;
                case 59: return RegNum;
                case 60: return PlateType;
                case 61: return RegExpDate;
                case 62: return TowedToCode;
                case 63: return TowedToDesc;
                case 64: return TowedByCode;
                case 65: return TowedByDesc;
                case 66: return Direction;
                case 67: return PriorAction;
                case 68: return ContributingFactors;
                case 69: return VehType;
                case 70: return Defects;
                case 71: return TrailerYear;
                case 72: return TrailerMake;
                case 73: return TrailerStyle;
                case 74: return TrailerModel;
                case 75: return TrailerColor1;
                case 76: return TrailerColor2;
                case 77: return TrailerVIN;
                case 78: return TrailerRegState;
                case 79: return TrailerRegNum;
                case 80: return TrailerPlateType;
                case 81: return TrailerRegExpDate;
                case 82: return Hazmat;
                case 83: return Commercial;
                case 84: return HazmatCode;
                case 85: return MVRrecom;
                case 86: return Summond;
                case 87: return RestrictComplied;
                case 88: return Arrested;
                case 89: return PhysicalCondition;
                case 90: return VisionObscurement;
                case 91: return ChargedWith;
                case 92: return InsuranceCard;
                case 93: return PointOfImpact;
                case 94: return Filler;
                case 95: return VarPortion;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Writes a field by index through its property setter, so the width cap and the trim or
        /// pad rules apply just as for direct assignment. Unknown indexes are ignored without
        /// error. A null value throws from a setter's Length check, except for VarPortion, which
        /// stores it as given.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0: AccidentNum = fieldValue; break;
                case 1: PersonNum = fieldValue; break;
                case 2: OwnerRecord = fieldValue; break;
                case 3: AccidentDate = fieldValue; break;
                case 4: InvolvedType = fieldValue; break;
                case 5: VehNum = fieldValue; break;
                case 6: LastName = fieldValue; break;
                case 7: FirstName = fieldValue; break;
                case 8: MiddleName = fieldValue; break;
                case 9: NameQual = fieldValue; break;
                case 10: StreetNum = fieldValue; break;
                case 11: StreetName = fieldValue; break;
                case 12: StreetSuf = fieldValue; break;
                case 13: StreetApt = fieldValue; break;
                case 14: Jur = fieldValue; break;
                case 15: City = fieldValue; break;
                case 16: State = fieldValue; break;
                case 17: Zip = fieldValue; break;
                case 18: SSN = fieldValue; break;
                case 19: DOB = fieldValue; break;
                case 20: Age = fieldValue; break;
                case 21: Sex = fieldValue; break;
                case 22: InjuredYNFatal = fieldValue; break;
                case 23: HomeTel = fieldValue; break;
                case 24: WorkTel = fieldValue; break;
                case 25: LicenseState = fieldValue; break;
                case 26: LicenseNum = fieldValue; break;
                case 27: LicenceClass = fieldValue; break;
                case 28: InsuranceCo = fieldValue; break;
                case 29: PolicyNum = fieldValue; break;
                case 30: Citation1 = fieldValue; break;
                case 31: Citation2 = fieldValue; break;
                case 32: OwnerInfoYNS = fieldValue; break;
                case 33: InjuryStringLen = fieldValue; break;
                case 34: DispatchCarNum = fieldValue; break;
                case 35: Eyes = fieldValue; break;
                case 36: StreetPreDir = fieldValue; break;
                case 37: StreetPostDir = fieldValue; break;
                case 38: FixedFiller = fieldValue; break;
                case 39: InjurySeverity = fieldValue; break;
                case 40: EjectionCode = fieldValue; break;
                case 41: RestraintSystem = fieldValue; break;
                case 42: LocOfMostSevereInj = fieldValue; break;
                case 43: InjPositionInVeh = fieldValue; break;
                case 44: TakenToCode = fieldValue; break;
                case 45: TakenToDesc = fieldValue; break;
                case 46: TakenByCode = fieldValue; break;
                case 47: TakenByDesc = fieldValue; break;
                case 48: Ambulance = fieldValue; break;
                case 49: PedBicyclistAction = fieldValue; break;
                case 50: VehOccupiedCode = fieldValue; break;
                case 51: Year = fieldValue; break;
                case 52: Make = fieldValue; break;
                case 53: Style = fieldValue; break;
                case 54: Model = fieldValue; break;
                case 55: Color1 = fieldValue; break;
                case 56: Color2 = fieldValue; break;
                case 57: VIN = fieldValue; break;
                case 58: RegState = fieldValue; break;
                case 59: RegNum = fieldValue; break;
                case 60: PlateType = fieldValue; break;
                case 61: RegExpDate = fieldValue; break;
                case 62: TowedToCode = fieldValue; break;
                case 63: TowedToDesc = fieldValue; break;
                case 64: TowedByCode = fieldValue; break;
                case 65: TowedByDesc = fieldValue; break;
                case 66: Direction = fieldValue; break;
                case 67: PriorAction = fieldValue; break;
                case 68: ContributingFactors = fieldValue; break;
                case 69: VehType = fieldValue; break;
                case 70: Defects = fieldValue; break;
                case 71: TrailerYear = fieldValue; break;
                case 72: TrailerMake = fieldValue; break;
                case 73: TrailerStyle = fieldValue; break;
                case 74: TrailerModel = fieldValue; break;
                case 75: TrailerColor1 = fieldValue; break;
                case 76: TrailerColor2 = fieldValue; break;
                case 77: TrailerVIN = fieldValue; break;
                case 78: TrailerRegState = fieldValue; break;
                case 79: TrailerRegNum = fieldValue; break;
                case 80: TrailerPlateType = fieldValue; break;
                case 81: TrailerRegExpDate = fieldValue; break;
                case 82: Hazmat = fieldValue; break;
                case 83: Commercial = fieldValue; break;
                case 84: HazmatCode = fieldValue; break;
                case 85: MVRrecom = fieldValue; break;
                case 86: Summond = fieldValue; break;
                case 87: RestrictComplied = fieldValue; break;
                case 88: Arrested = fieldValue; break;
                case 89: PhysicalCondition = fieldValue; break;
                case 90: VisionObscurement = fieldValue; break;
                case 91: ChargedWith = fieldValue; break;
                case 92: InsuranceCard = fieldValue; break;
                case 93: PointOfImpact = fieldValue; break;
                case 94: Filler = fieldValue; break;
                case 95: VarPortion = fieldValue; break;
            }
        }

        /// <summary>
        /// Empties every field. Fixed fields become full-width blanks, or empty strings when
        /// AutoTrimFields is on, and VarPortion becomes empty.
        /// </summary>
        public void tClearRec() {
            // The loop runs up to tFieldCount inclusive; index 96 matches no case in
            // tSetFieldValue and changes nothing.
            for (var idx = (short) 0; idx <= tFieldCount; idx++) {
                tSetFieldValue(idx, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by round-tripping its buffer: the source's tRecBuffer string is
        /// parsed into this object's fields. This object's AutoTrimFields setting, not the
        /// source's, decides how the copied values are stored.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if (sourceRecObj != null) {
                    // Types are matched by short name only, without the namespace. The tRecBuffer
                    // property info comes from this object's type and is invoked on the source
                    // through reflection.
                    if (sourceRecObj.GetType().Name == GetType().Name) {
                        tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        // A source whose type name differs clears this record, since parsing an
                        // empty buffer sets every field from an empty string.
                        tRecBuffer = string.Empty;
                    }
                } else {
                    // A null source clears the record the same way.
                    tRecBuffer = string.Empty;
                }
            } catch {
                // Any exception during the reflective read or the parse is swallowed and also
                // leaves the record cleared.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Applies the storage mode to a value no longer than its width. Trimming removes leading
        /// and trailing whitespace, and padding adds trailing spaces up to the width. Example for a
        /// 5-wide field: " ab " becomes "ab" when trimming and " ab  " when padding.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Starts a new build; the tRecBuffer getter calls it before the first AddToRecord.
        /// </summary>
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends one piece to the build. A positive length pads the piece to that width first;
        /// zero or a negative length, such as the -1 that tRecBuffer passes, appends it unchanged.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            if (fieldLength > 0) {
                _recordToBuild += field.PadRight(fieldLength);
            } else {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// Prepares a parse, so that later GetField calls cut consecutive pieces from this record.
        /// </summary>
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            // The cursor is 1-based, so GetField subtracts 1 before each Substring call.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next piece of the record being parsed and advances the cursor. A positive
        /// length takes that many characters; zero or a negative length takes the remainder and
        /// ends the parse.
        /// </summary>
        private string GetField(short fieldLength) {
            var answer = string.Empty;
            try {
                // A cursor of -1 marks the input as used up, so every remaining field reads as
                // empty.
                if (_nextStartField <= 0) return answer;
                if (fieldLength > 0) {
                    // Example: with the cursor at 21 and a length of 3, this takes characters 20
                    // to 22 and moves the cursor to 24.
                    answer = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                    _nextStartField += fieldLength;
                    // Moving past the end is not an error; it only marks that nothing is left, so
                    // a record that ends right after Filler gives VarPortion an empty string.
                    if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;
                } else {
                    // The remainder call for VarPortion takes everything from the cursor onward
                    // and closes the parse.
                    answer = _recordToSplit.Substring(_nextStartField - 1);
                    _nextStartField = -1;
                }
            } catch {
                // A piece that runs past the end, or a null record, makes Substring throw. The
                // piece is returned empty and the parse is closed, so later fields are empty too.
                _nextStartField = -1;
                return string.Empty;
            }

            return answer;
        }

        /// <summary>
        /// Returns the build right-padded with spaces to at least smallestLength. A longer build is
        /// returned whole and never truncated, and a minimum of zero or less returns it unchanged.
        /// </summary>
        private string GetRecord(short smallestLength) {
            var answer = string.Empty;
            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    // Example: a 1000-character build with a minimum of 1368 gains 368 trailing
                    // spaces; the Substring after PadRight keeps the length at exactly 1368.
                    answer = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    answer = _recordToBuild;
                }
            } else {
                answer = _recordToBuild;
            }

            return answer;
        }
    }
}
