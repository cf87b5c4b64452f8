/*
 * Holds one fixed-width text record of 45 indexed fields as string properties and converts between
 * those properties and a single record string. Each fixed-field setter caps its value at the
 * field's width, then trims it or pads it with spaces depending on AutoTrimFields. The tRecBuffer
 * getter walks the fields in index order through PrepAddToRecord, AddToRecord and GetRecord,
 * padding each fixed field to its width and appending VarPortion unpadded. The tRecBuffer setter
 * cuts a string back into fields in the same order through PrepGetField and GetField, which share
 * a read cursor. The index-based lookups (tFieldName, tFieldByName, tFieldStartPosition,
 * tFieldLength, tGetFieldValue, tSetFieldValue) must all map each index to the same field.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Reg.
    /// </summary>
    [Serializable]
    public class Reg : IDisposable, IZalveroCommonObject
    {
        #region Private Declarations
        /// <summary>
        /// Only Dispose(bool) reads or writes this flag; the other members behave the same before
        /// and after Dispose.
        /// </summary>
        private bool _disposed;
        #endregion

        #region Properties

        /// <summary>
        /// Defaults to false, so a new instance pads every short value set through a fixed-field
        /// property out to its field width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Indicates if the tRecBuffer property is to trim fields as it builds the string or use the field length to correctly pad spaces.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [automatic trim fields]; otherwise, <c>false</c>.
        /// </value>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag is stored before the re-parse below so that the parse applies the new
                // mode rather than the old one.
                _autoTrimFields = value;
                // The self-assignment rebuilds the record string from the current values and
                // parses it back, which sends every field through its setter under the new mode.
                // For example, with LastName holding "SMITH" plus 15 spaces, switching to true
                // makes the getter emit those 20 characters and the setter trim them to "SMITH";
                // switching back to false pads it out to 20 again.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Gets the total number of fields in the imported record.
        /// </summary>
        /// <value>
        /// The t field count.
        /// </value>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Gets the length of the t fixed rec.
        /// </summary>
        /// <value>
        /// The length of the t fixed rec.
        /// </value>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Gets or sets the entire record string.
        /// </summary>
        /// <value>
        /// The t record buffer.
        /// </value>
        public string tRecBuffer
        {

            get
            {
                // Resets the build buffer; without it, text from the previous read of tRecBuffer
                // would stay in front of this record.
                PrepAddToRecord();

                // Index order fixes the layout: each field lands right after the one before it, so
                // its offset is the sum of the earlier widths and not the value from
                // tFieldStartPosition.
                for (short l_iter = 0; l_iter <= tFieldCount - 1; l_iter++)
                {
                    if (tFieldName(l_iter) != "VarPortion")
                    {
                        // Because the setters cap every fixed value at its width, PadRight here
                        // only adds spaces, and each fixed field contributes exactly tFieldLength
                        // characters. For example, State "PA" stays "PA", and Jur "7" becomes "7"
                        // plus 2 spaces.
                        AddToRecord(tGetFieldValue(l_iter).PadRight(tFieldLength(l_iter)), 0);
                    }
                    else
                    {
                        if (tFieldName(l_iter) == "VarPortion")
                        {
                            // VarPortion is appended with no padding and no cap, so the record
                            // grows by its full length.
                            AddToRecord(tGetFieldValue(l_iter), 0);
                        }
                    }
                }
                // The fixed widths add up to 1024 (filler_variable_section starts at 530 and has
                // width 494), so the result is 1024 characters plus the length of VarPortion. For
                // example, a 6-character VarPortion gives 1030 characters.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the incoming string and sets the read cursor to 1, its first character;
                // this must come before any GetField call.
                PrepGetField(value);

                for (short l_iter = 0; l_iter <= tFieldCount - 1; l_iter++)
                {
                    if (tFieldName(l_iter) != "VarPortion")
                    {
                        // Each fixed field takes the next tFieldLength characters. With a
                        // 500-character input, fields 0 to 38 are read in full, and CampusExt,
                        // which needs offsets 496 to 502, makes Substring fail, so it and every
                        // later field are set to empty input.
                        tSetFieldValue(l_iter, GetField(tFieldLength(l_iter)));
                    }
                    else
                    {
                        if (tFieldName(l_iter) == "VarPortion")
                        {
                            // Length 0 asks GetField for everything from the cursor onward. That
                            // is offset 1024 and beyond when the input is longer than 1024
                            // characters, and empty input when the input is 1024 characters or
                            // shorter.
                            tSetFieldValue(l_iter, GetField(0));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Field index 0: one character at offset 0. Like every fixed field, it starts as an empty
        /// string, so before anything is set, tRecBuffer still emits a space for it through
        /// PadRight.
        /// </summary>
        private string _registrationCategory = string.Empty;
        /// <summary>
        /// Gets or sets the registration category.
        /// </summary>
        /// <value>
        /// The registration category.
        /// </value>
        public string RegistrationCategory
        {
            get
            {
                return _registrationCategory;
            }
            set
            {
                // Every fixed-field setter follows this pattern: a value longer than the width is
                // cut to its leading characters and stored without passing through
                // GetAutoTrimmedField. It therefore is not trimmed even when AutoTrimFields is
                // true; here " AB" is stored as " ". A null value throws NullReferenceException at
                // the Length check.
                if (value.Length > 1)
                {
                    _registrationCategory = value.Substring(0, 1);
                    return;
                }

                // A value no longer than the width is trimmed or padded. With AutoTrimFields
                // false, an empty string becomes a single space; with it true, " " becomes an
                // empty string.
                _registrationCategory = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field index 1: width 20 at offsets 1 to 20. A 25-character input keeps its first 20
        /// characters; an 8-character input gets 12 trailing spaces unless AutoTrimFields is true.
        /// </summary>
        private string _registrationNum = string.Empty;
        /// <summary>
        /// Gets or sets the registration number.
        /// </summary>
        /// <value>
        /// The registration number.
        /// </value>
        public string RegistrationNum
        {
            get
            {
                return _registrationNum;
            }
            set
            {
                if (value.Length > 20)
                {
                    _registrationNum = value.Substring(0, 20);
                    return;
                }

                _registrationNum = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Field index 2: width 20 at offsets 21 to 40; the cap of 20 in the setter must match
        /// tFieldLength(2).
        /// </summary>
        private string _lastName = string.Empty;
        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        /// <value>
        /// The last name.
        /// </value>
        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                if (value.Length > 20)
                {
                    _lastName = value.Substring(0, 20);
                    return;
                }

                _lastName = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Field index 3: width 14 at offsets 41 to 54. A 16-character first name loses its last 2
        /// characters.
        /// </summary>
        private string _firstName = string.Empty;
        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        /// <value>
        /// The first name.
        /// </value>
        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                if (value.Length > 14)
                {
                    _firstName = value.Substring(0, 14);
                    return;
                }

                _firstName = GetAutoTrimmedField(value, 14);
            }
        }

        /// <summary>
        /// Field index 4: width 14 at offsets 55 to 68; the same cap as FirstName, kept in step
        /// with tFieldLength(4).
        /// </summary>
        private string _middleName = string.Empty;
        /// <summary>
        /// Gets or sets the middle name.
        /// </summary>
        /// <value>
        /// The middle name.
        /// </value>
        public string MiddleName
        {
            get
            {
                return _middleName;
            }
            set
            {
                if (value.Length > 14)
                {
                    _middleName = value.Substring(0, 14);
                    return;
                }

                _middleName = GetAutoTrimmedField(value, 14);
            }
        }

        /// <summary>
        /// Field index 5: width 5 at offsets 69 to 73.
        /// </summary>
        private string _nameQual = string.Empty;
        /// <summary>
        /// Gets or sets the name qualifier.
        /// </summary>
        /// <value>
        /// The name qualifier.
        /// </value>
        public string NameQual
        {
            get
            {
                return _nameQual;
            }
            set
            {
                if (value.Length > 5)
                {
                    _nameQual = value.Substring(0, 5);
                    return;
                }

                _nameQual = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field index 6: width 6 at offsets 74 to 79. The value is kept as text; in trim mode,
        /// leading spaces are removed as well as trailing ones, so "  12" becomes "12" and is
        /// written left-aligned.
        /// </summary>
        private string _streetNum = string.Empty;
        /// <summary>
        /// Gets or sets the street number.
        /// </summary>
        /// <value>
        /// The street number.
        /// </value>
        public string StreetNum
        {
            get
            {
                return _streetNum;
            }
            set
            {
                if (value.Length > 6)
                {
                    _streetNum = value.Substring(0, 6);
                    return;
                }

                _streetNum = GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary>
        /// Field index 7: width 25 at offsets 80 to 104.
        /// </summary>
        private string _streetName = string.Empty;
        /// <summary>
        /// Gets or sets the name of the street.
        /// </summary>
        /// <value>
        /// The name of the street.
        /// </value>
        public string StreetName
        {
            get
            {
                return _streetName;
            }
            set
            {
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                    return;
                }

                _streetName = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field index 8: width 4 at offsets 105 to 108.
        /// </summary>
        private string _streetSuf = string.Empty;
        /// <summary>
        /// Gets or sets the street suffix.
        /// </summary>
        /// <value>
        /// The street suffix.
        /// </value>
        public string StreetSuf
        {
            get
            {
                return _streetSuf;
            }
            set
            {
                if (value.Length > 4)
                {
                    _streetSuf = value.Substring(0, 4);
                    return;
                }

                _streetSuf = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field index 9: width 5 at offsets 109 to 113.
        /// </summary>
        private string _streetApt = string.Empty;
        /// <summary>
        /// Gets or sets the street apt.
        /// </summary>
        /// <value>
        /// The street apt.
        /// </value>
        public string StreetApt
        {
            get
            {
                return _streetApt;
            }
            set
            {
                if (value.Length > 5)
                {
                    _streetApt = value.Substring(0, 5);
                    return;
                }

                _streetApt = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field index 10: width 3 at offsets 114 to 116.
        /// </summary>
        private string _jur = string.Empty;
        /// <summary>
        /// Gets or sets the jur.
        /// </summary>
        /// <value>
        /// The jur.
        /// </value>
        public string Jur
        {
            get
            {
                return _jur;
            }
            set
            {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                    return;
                }

                _jur = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field index 11: width 25 at offsets 117 to 141.
        /// </summary>
        private string _city = string.Empty;
        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>
        /// The city.
        /// </value>
        public string City
        {
            get
            {
                return _city;
            }
            set
            {
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                    return;
                }

                _city = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field index 12: width 2 at offsets 142 to 143. A single-letter value is padded to two
        /// characters unless AutoTrimFields is true.
        /// </summary>
        private string _state = string.Empty;
        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        public string State
        {
            get
            {
                return _state;
            }
            set
            {
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                    return;
                }

                _state = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field index 13: width 10 at offsets 144 to 153.
        /// </summary>
        private string _zip = string.Empty;
        /// <summary>
        /// Gets or sets the zip.
        /// </summary>
        /// <value>
        /// The zip.
        /// </value>
        public string Zip
        {
            get
            {
                return _zip;
            }
            set
            {
                if (value.Length > 10)
                {
                    _zip = value.Substring(0, 10);
                    return;
                }

                _zip = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field index 14: width 14 at offsets 154 to 167; stored as text with no format check.
        /// </summary>
        private string _homeTel = string.Empty;
        /// <summary>
        /// Gets or sets the home tel.
        /// </summary>
        /// <value>
        /// The home tel.
        /// </value>
        public string HomeTel
        {
            get
            {
                return _homeTel;
            }
            set
            {
                if (value.Length > 14)
                {
                    _homeTel = value.Substring(0, 14);
                    return;
                }

                _homeTel = GetAutoTrimmedField(value, 14);
            }
        }

        /// <summary>
        /// Field index 15: width 11 at offsets 168 to 178; stored as given, with only the width cap
        /// applied.
        /// </summary>
        private string _sSN = string.Empty;
        /// <summary>
        /// Gets or sets the SSN.
        /// </summary>
        /// <value>
        /// The SSN.
        /// </value>
        public string SSN
        {
            get
            {
                return _sSN;
            }
            set
            {
                if (value.Length > 11)
                {
                    _sSN = value.Substring(0, 11);
                    return;
                }

                _sSN = GetAutoTrimmedField(value, 11);
            }
        }

        /// <summary>
        /// Field index 16: width 8 at offsets 179 to 186. The setter applies no date check, so any
        /// text up to 8 characters is accepted.
        /// </summary>
        private string _dOB = string.Empty;
        /// <summary>
        /// Gets or sets the DOB.
        /// </summary>
        /// <value>
        /// The DOB.
        /// </value>
        public string DOB
        {
            get
            {
                return _dOB;
            }
            set
            {
                if (value.Length > 8)
                {
                    _dOB = value.Substring(0, 8);
                    return;
                }

                _dOB = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Field index 17: one character at offset 187.
        /// </summary>
        private string _sex = string.Empty;
        /// <summary>
        /// Gets or sets the sex.
        /// </summary>
        /// <value>
        /// The sex.
        /// </value>
        public string Sex
        {
            get
            {
                return _sex;
            }
            set
            {
                if (value.Length > 1)
                {
                    _sex = value.Substring(0, 1);
                    return;
                }

                _sex = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field index 18: width 7 at offsets 188 to 194. It is held as text and never parsed as a
        /// number, so a longer amount is cut on the right, not rounded.
        /// </summary>
        private string _registrationCost = string.Empty;
        /// <summary>
        /// Gets or sets the registration cost.
        /// </summary>
        /// <value>
        /// The registration cost.
        /// </value>
        public string RegistrationCost
        {
            get
            {
                return _registrationCost;
            }
            set
            {
                if (value.Length > 7)
                {
                    _registrationCost = value.Substring(0, 7);
                    return;
                }

                _registrationCost = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Field index 19: width 8 at offsets 195 to 202; text only, with no date parsing.
        /// </summary>
        private string _purchaseDate = string.Empty;
        /// <summary>
        /// Gets or sets the purchase date.
        /// </summary>
        /// <value>
        /// The purchase date.
        /// </value>
        public string PurchaseDate
        {
            get
            {
                return _purchaseDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _purchaseDate = value.Substring(0, 8);
                    return;
                }

                _purchaseDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Field index 20: width 4 at offsets 203 to 206.
        /// </summary>
        private string _purchaseTime = string.Empty;
        /// <summary>
        /// Gets or sets the purchase time.
        /// </summary>
        /// <value>
        /// The purchase time.
        /// </value>
        public string PurchaseTime
        {
            get
            {
                return _purchaseTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _purchaseTime = value.Substring(0, 4);
                    return;
                }

                _purchaseTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field index 21: width 8 at offsets 207 to 214.
        /// </summary>
        private string _expDate = string.Empty;
        /// <summary>
        /// Gets or sets the exp date.
        /// </summary>
        /// <value>
        /// The exp date.
        /// </value>
        public string ExpDate
        {
            get
            {
                return _expDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _expDate = value.Substring(0, 8);
                    return;
                }

                _expDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Field index 22: width 3 at offsets 215 to 217.
        /// </summary>
        private string _troop = string.Empty;
        /// <summary>
        /// Gets or sets the troop.
        /// </summary>
        /// <value>
        /// The troop.
        /// </value>
        public string Troop
        {
            get
            {
                return _troop;
            }
            set
            {
                if (value.Length > 3)
                {
                    _troop = value.Substring(0, 3);
                    return;
                }

                _troop = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field index 23: width 3 at offsets 218 to 220.
        /// </summary>
        private string _barracks = string.Empty;
        /// <summary>
        /// Gets or sets the barracks.
        /// </summary>
        /// <value>
        /// The barracks.
        /// </value>
        public string Barracks
        {
            get
            {
                return _barracks;
            }
            set
            {
                if (value.Length > 3)
                {
                    _barracks = value.Substring(0, 3);
                    return;
                }

                _barracks = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field index 24: width 2 at offsets 221 to 222.
        /// </summary>
        private string _streetPreDir = string.Empty;
        /// <summary>
        /// Gets or sets the street pre-direction.
        /// </summary>
        /// <value>
        /// The street pre-direction.
        /// </value>
        public string StreetPreDir
        {
            get
            {
                return _streetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                    return;
                }

                _streetPreDir = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field index 25: width 2 at offsets 223 to 224.
        /// </summary>
        private string _streetPostDir = string.Empty;
        /// <summary>
        /// Gets or sets the street post-direction.
        /// </summary>
        /// <value>
        /// The street post-direction.
        /// </value>
        public string StreetPostDir
        {
            get
            {
                return _streetPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                    return;
                }

                _streetPostDir = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field index 26: width 50 at offsets 225 to 274. It takes part in the layout like any
        /// other field, so its 50 characters are written even when the value is empty, and removing
        /// it would shift every later offset.
        /// </summary>
        private string _filler_fixed_section = string.Empty;
        /// <summary>
        /// Gets or sets the filler_fixed_section.
        /// </summary>
        /// <value>
        /// The filler_fixed_section.
        /// </value>
        public string filler_fixed_section
        {
            get
            {
                return _filler_fixed_section;
            }
            set
            {
                if (value.Length > 50)
                {
                    _filler_fixed_section = value.Substring(0, 50);
                    return;
                }

                _filler_fixed_section = GetAutoTrimmedField(value, 50);
            }
        }

        /// <summary>
        /// Field index 27: width 60 at offsets 275 to 334, the widest field before the
        /// filler_variable_section.
        /// </summary>
        private string _desc = string.Empty;
        /// <summary>
        /// Gets or sets the desc.
        /// </summary>
        /// <value>
        /// The desc.
        /// </value>
        public string Desc
        {
            get
            {
                return _desc;
            }
            set
            {
                if (value.Length > 60)
                {
                    _desc = value.Substring(0, 60);
                    return;
                }

                _desc = GetAutoTrimmedField(value, 60);
            }
        }

        /// <summary>
        /// Field index 28: width 20 at offsets 335 to 354.
        /// </summary>
        private string _make = string.Empty;
        /// <summary>
        /// Gets or sets the make.
        /// </summary>
        /// <value>
        /// The make.
        /// </value>
        public string Make
        {
            get
            {
                return _make;
            }
            set
            {
                if (value.Length > 20)
                {
                    _make = value.Substring(0, 20);
                    return;
                }

                _make = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Field index 29: width 20 at offsets 355 to 374.
        /// </summary>
        private string _model = string.Empty;
        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        public string Model
        {
            get
            {
                return _model;
            }
            set
            {
                if (value.Length > 20)
                {
                    _model = value.Substring(0, 20);
                    return;
                }

                _model = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Field index 30: width 3 at offsets 375 to 377.
        /// </summary>
        private string _color1 = string.Empty;
        /// <summary>
        /// Gets or sets the color1.
        /// </summary>
        /// <value>
        /// The color1.
        /// </value>
        public string Color1
        {
            get
            {
                return _color1;
            }
            set
            {
                if (value.Length > 3)
                {
                    _color1 = value.Substring(0, 3);
                    return;
                }

                _color1 = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field index 31: width 20 at offsets 378 to 397.
        /// </summary>
        private string _serialNum = string.Empty;
        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>
        /// The serial number.
        /// </value>
        public string SerialNum
        {
            get
            {
                return _serialNum;
            }
            set
            {
                if (value.Length > 20)
                {
                    _serialNum = value.Substring(0, 20);
                    return;
                }

                _serialNum = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Field index 32: width 7 at offsets 398 to 404; text, cut on the right like
        /// RegistrationCost.
        /// </summary>
        private string _eSTValue = string.Empty;
        /// <summary>
        /// Gets or sets the EST value.
        /// </summary>
        /// <value>
        /// The EST value.
        /// </value>
        public string ESTValue
        {
            get
            {
                return _eSTValue;
            }
            set
            {
                if (value.Length > 7)
                {
                    _eSTValue = value.Substring(0, 7);
                    return;
                }

                _eSTValue = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Field index 33: width 2 at offsets 405 to 406.
        /// </summary>
        private string _speeds = string.Empty;
        /// <summary>
        /// Gets or sets the speeds.
        /// </summary>
        /// <value>
        /// The speeds.
        /// </value>
        public string Speeds
        {
            get
            {
                return _speeds;
            }
            set
            {
                if (value.Length > 2)
                {
                    _speeds = value.Substring(0, 2);
                    return;
                }

                _speeds = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field index 34: width 4 at offsets 407 to 410.
        /// </summary>
        private string _year = string.Empty;
        /// <summary>
        /// Gets or sets the year.
        /// </summary>
        /// <value>
        /// The year.
        /// </value>
        public string Year
        {
            get
            {
                return _year;
            }
            set
            {
                if (value.Length > 4)
                {
                    _year = value.Substring(0, 4);
                    return;
                }

                _year = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field index 35: width 20 at offsets 411 to 430.
        /// </summary>
        private string _aCBRcode = string.Empty;
        /// <summary>
        /// Gets or sets the ACBRcode.
        /// </summary>
        /// <value>
        /// The ACBRcode.
        /// </value>
        public string ACBRcode
        {
            get
            {
                return _aCBRcode;
            }
            set
            {
                if (value.Length > 20)
                {
                    _aCBRcode = value.Substring(0, 20);
                    return;
                }

                _aCBRcode = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Field index 36: one character at offset 431.
        /// </summary>
        private string _personDesigSDAX = string.Empty;
        /// <summary>
        /// Gets or sets the personDesigSDAX.
        /// </summary>
        /// <value>
        /// The personDesigSDAX.
        /// </value>
        public string PersonDesigSDAX
        {
            get
            {
                return _personDesigSDAX;
            }
            set
            {
                if (value.Length > 1)
                {
                    _personDesigSDAX = value.Substring(0, 1);
                    return;
                }

                _personDesigSDAX = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field index 37: width 50 at offsets 432 to 481.
        /// </summary>
        private string _campusOfficeResidence = string.Empty;
        /// <summary>
        /// Gets or sets the campus office residence.
        /// </summary>
        /// <value>
        /// The campus office residence.
        /// </value>
        public string CampusOfficeResidence
        {
            get
            {
                return _campusOfficeResidence;
            }
            set
            {
                if (value.Length > 50)
                {
                    _campusOfficeResidence = value.Substring(0, 50);
                    return;
                }

                _campusOfficeResidence = GetAutoTrimmedField(value, 50);
            }
        }

        /// <summary>
        /// Field index 38: width 14 at offsets 482 to 495.
        /// </summary>
        private string _campusTel = string.Empty;
        /// <summary>
        /// Gets or sets the campus tel.
        /// </summary>
        /// <value>
        /// The campus tel.
        /// </value>
        public string CampusTel
        {
            get
            {
                return _campusTel;
            }
            set
            {
                if (value.Length > 14)
                {
                    _campusTel = value.Substring(0, 14);
                    return;
                }

                _campusTel = GetAutoTrimmedField(value, 14);
            }
        }

        /// <summary>
        /// Field index 39: width 7 at offsets 496 to 502.
        /// </summary>
        private string _campusExt = string.Empty;
        /// <summary>
        /// Gets or sets the campus ext.
        /// </summary>
        /// <value>
        /// The campus ext.
        /// </value>
        public string CampusExt
        {
            get
            {
                return _campusExt;
            }
            set
            {
                if (value.Length > 7)
                {
                    _campusExt = value.Substring(0, 7);
                    return;
                }

                _campusExt = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Field index 40: width 20 at offsets 503 to 522.
        /// </summary>
        private string _studentID = string.Empty;
        /// <summary>
        /// Gets or sets the student ID.
        /// </summary>
        /// <value>
        /// The student ID.
        /// </value>
        public string StudentID
        {
            get
            {
                return _studentID;
            }
            set
            {
                if (value.Length > 20)
                {
                    _studentID = value.Substring(0, 20);
                    return;
                }

                _studentID = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Field index 41: one character at offset 523.
        /// </summary>
        private string _personTypeRCOF = string.Empty;
        /// <summary>
        /// Gets or sets the person type rcof.
        /// </summary>
        /// <value>
        /// The person type rcof.
        /// </value>
        public string PersonTypeRCOF
        {
            get
            {
                return _personTypeRCOF;
            }
            set
            {
                if (value.Length > 1)
                {
                    _personTypeRCOF = value.Substring(0, 1);
                    return;
                }

                _personTypeRCOF = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field index 42: width 6 at offsets 524 to 529.
        /// </summary>
        private string _graduatingDate = string.Empty;
        /// <summary>
        /// Gets or sets the graduating date.
        /// </summary>
        /// <value>
        /// The graduating date.
        /// </value>
        public string GraduatingDate
        {
            get
            {
                return _graduatingDate;
            }
            set
            {
                if (value.Length > 6)
                {
                    _graduatingDate = value.Substring(0, 6);
                    return;
                }

                _graduatingDate = GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary>
        /// Field index 43: width 494 at offsets 530 to 1023. It is the last fixed field, and its
        /// end at 1024 equals _fixedRecordLength.
        /// </summary>
        private string _filler_variable_section = string.Empty;
        /// <summary>
        /// Gets or sets the filler_variable_section.
        /// </summary>
        /// <value>
        /// The filler_variable_section.
        /// </value>
        public string filler_variable_section
        {
            get
            {
                return _filler_variable_section;
            }
            set
            {
                if (value.Length > 494)
                {
                    _filler_variable_section = value.Substring(0, 494);
                    return;
                }

                _filler_variable_section = GetAutoTrimmedField(value, 494);
            }
        }

        /// <summary>
        /// Field index 44: starts at offset 1024 and runs to the end of the record string.
        /// </summary>
        private string _varPortion = string.Empty;
        /// <summary>
        /// Gets or sets the var portion.
        /// </summary>
        /// <value>
        /// The var portion.
        /// </value>
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                // Stored exactly as given, with no cap, trim or padding, so AutoTrimFields has no
                // effect here; a null value is accepted.
                _varPortion = value;
            }
        }
        #endregion

        #region Configuration

        /// <summary>
        /// Equals the sum of the fixed widths and tFieldStartPosition(44). It is used as the
        /// minimum length GetRecord pads to.
        /// </summary>
        private short _fixedRecordLength = 1024;
        /// <summary>
        /// Indexes run 0 to 44. The tRecBuffer loops stop at tFieldCount - 1, so this must change
        /// together with the index switches.
        /// </summary>
        private int _fieldCount = 45;

        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Reg"/> class.
        /// </summary>
        public Reg()
        {

        }

        /// <summary>
        /// Releases the object.
        /// </summary>
        public void Dispose()
        {
            // Dispose(bool) only sets _disposed; this class holds no other resource that it
            // releases.
            Dispose(true);
            // Tells the runtime not to run a finalizer for this instance.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        private void Dispose(bool disposing)
        {
            // A second call finds the flag already set and leaves it unchanged.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region Field Access
        /// <summary>
        /// Retrieves the name of a record's field from the specified position (<paramref name="fieldNumber" />).
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            // tRecBuffer compares these names with "VarPortion", so the string for index 44 must
            // stay exactly that.
            switch (fieldNumber)
            {
                case 0:
                    return "RegistrationCategory";
                case 1:
                    return "RegistrationNum";
                case 2:
                    return "LastName";
                case 3:
                    return "FirstName";
                case 4:
                    return "MiddleName";
                case 5:
                    return "NameQual";
                case 6:
                    return "StreetNum";
                case 7:
                    return "StreetName";
                case 8:
                    return "StreetSuf";
                case 9:
                    return "StreetApt";
                case 10:
                    return "Jur";
                case 11:
                    return "City";
                case 12:
                    return "State";
                case 13:
                    return "Zip";
                case 14:
                    return "HomeTel";
                case 15:
                    return "SSN";
                case 16:
                    return "DOB";
                case 17:
                    return "Sex";
                case 18:
                    return "RegistrationCost";
                case 19:
                    return "PurchaseDate";
                case 20:
                    return "PurchaseTime";
                case 21:
                    return "ExpDate";
                case 22:
                    return "Troop";
                case 23:
                    return "Barracks";
                case 24:
                    return "StreetPreDir";
                case 25:
                    return "StreetPostDir";
                case 26:
                    return "filler_fixed_section";
                case 27:
                    return "Desc";
                case 28:
                    return "Make";
                case 29:
                    return "Model";
                case 30:
                    return "Color1";
                case 31:
                    return "SerialNum";
                case 32:
                    return "ESTValue";
                case 33:
                    return "Speeds";
                case 34:
                    return "Year";
                case 35:
                    return "ACBRcode";
                case 36:
                    return "PersonDesigSDAX";
                case 37:
                    return "CampusOfficeResidence";
                case 38:
                    return "CampusTel";
                case 39:
                    return "CampusExt";
                case 40:
                    return "StudentID";
                case 41:
                    return "PersonTypeRCOF";
                case 42:
                    return "GraduatingDate";
                case 43:
                    return "filler_variable_section";
                case 44:
                    return "VarPortion";
                default:
                    // Any index outside 0 to 44 gives an empty string.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the position of a record's field with the specified name (<paramref name="fieldName" />).
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            // The match is case-sensitive; an unknown or null name falls through to -1.
            switch (fieldName)
            {
                case "RegistrationCategory":
                    return 0;
                case "RegistrationNum":
                    return 1;
                case "LastName":
                    return 2;
                case "FirstName":
                    return 3;
                case "MiddleName":
                    return 4;
                case "NameQual":
                    return 5;
                case "StreetNum":
                    return 6;
                case "StreetName":
                    return 7;
                case "StreetSuf":
                    return 8;
                case "StreetApt":
                    return 9;
                case "Jur":
                    return 10;
                case "City":
                    return 11;
                case "State":
                    return 12;
                case "Zip":
                    return 13;
                case "HomeTel":
                    return 14;
                case "SSN":
                    return 15;
                case "DOB":
                    return 16;
                case "Sex":
                    return 17;
                case "RegistrationCost":
                    return 18;
                case "PurchaseDate":
                    return 19;
                case "PurchaseTime":
                    return 20;
                case "ExpDate":
                    return 21;
                case "Troop":
                    return 22;
                case "Barracks":
                    return 23;
                case "StreetPreDir":
                    return 24;
                case "StreetPostDir":
                    return 25;
                case "filler_fixed_section":
                    return 26;
                case "Desc":
                    return 27;
                case "Make":
                    return 28;
                case "Model":
                    return 29;
                case "Color1":
                    return 30;
                case "SerialNum":
                    return 31;
                case "ESTValue":
                    return 32;
                case "Speeds":
                    return 33;
                case "Year":
                    return 34;
                case "ACBRcode":
                    return 35;
                case "PersonDesigSDAX":
                    return 36;
                case "CampusOfficeResidence":
                    return 37;
                case "CampusTel":
                    return 38;
                case "CampusExt":
                    return 39;
                case "StudentID":
                    return 40;
                case "PersonTypeRCOF":
                    return 41;
                case "GraduatingDate":
                    return 42;
                case "filler_variable_section":
                    return 43;
                case "VarPortion":
                    return 44;
                default:
                    // -1 is outside the index range, so callers can test for it before using the
                    // result with the other lookups.
                    return -1;
            }
        }

        /// <summary>
        /// Returns the start position of a record's field from the specified position (<paramref name="fieldNumber" />).
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // The offsets are zero-based and cumulative: each one is the previous offset plus the
            // previous width, for example 21 = 1 + 20 for LastName.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 21;
                case 3:
                    return 41;
                case 4:
                    return 55;
                case 5:
                    return 69;
                case 6:
                    return 74;
                case 7:
                    return 80;
                case 8:
                    return 105;
                case 9:
                    return 109;
                case 10:
                    return 114;
                case 11:
                    return 117;
                case 12:
                    return 142;
                case 13:
                    return 144;
                case 14:
                    return 154;
                case 15:
                    return 168;
                case 16:
                    return 179;
                case 17:
                    return 187;
                case 18:
                    return 188;
                case 19:
                    return 195;
                case 20:
                    return 203;
                case 21:
                    return 207;
                case 22:
                    return 215;
                case 23:
                    return 218;
                case 24:
                    return 221;
                case 25:
                    return 223;
                case 26:
                    return 225;
                case 27:
                    return 275;
                case 28:
                    return 335;
                case 29:
                    return 355;
                case 30:
                    return 375;
                case 31:
                    return 378;
                case 32:
                    return 398;
                case 33:
                    return 405;
                case 34:
                    return 407;
                case 35:
                    return 411;
                case 36:
                    return 431;
                case 37:
                    return 432;
                case 38:
                    return 482;
                case 39:
                    return 496;
                case 40:
                    return 503;
                case 41:
                    return 523;
                case 42:
                    return 524;
                case 43:
                    return 530;
                case 44:
                    // VarPortion starts right after the fixed portion, at _fixedRecordLength.
                    return 1024;
                default:
                    // An unknown index gives 0, the same as index 0, so this result alone does not
                    // show that the index was invalid.
                    return 0;
            }
        }

        /// <summary>
        /// Returns the length of a record's field from the specified position (<paramref name="fieldNumber" />).
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber)
        {
            // Each width here must equal the cap in that field's property setter, or tRecBuffer
            // and the setters will disagree about field sizes.
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 20;
                case 2:
                    return 20;
                case 3:
                    return 14;
                case 4:
                    return 14;
                case 5:
                    return 5;
                case 6:
                    return 6;
                case 7:
                    return 25;
                case 8:
                    return 4;
                case 9:
                    return 5;
                case 10:
                    return 3;
                case 11:
                    return 25;
                case 12:
                    return 2;
                case 13:
                    return 10;
                case 14:
                    return 14;
                case 15:
                    return 11;
                case 16:
                    return 8;
                case 17:
                    return 1;
                case 18:
                    return 7;
                case 19:
                    return 8;
                case 20:
                    return 4;
                case 21:
                    return 8;
                case 22:
                    return 3;
                case 23:
                    return 3;
                case 24:
                    return 2;
                case 25:
                    return 2;
                case 26:
                    return 50;
                case 27:
                    return 60;
                case 28:
                    return 20;
                case 29:
                    return 20;
                case 30:
                    return 3;
                case 31:
                    return 20;
                case 32:
                    return 7;
                case 33:
                    return 2;
                case 34:
                    return 4;
                case 35:
                    return 20;
                case 36:
                    return 1;
                case 37:
                    return 50;
                case 38:
                    return 14;
                case 39:
                    return 7;
                case 40:
                    return 20;
                case 41:
                    return 1;
                case 42:
                    return 6;
                case 43:
                    return 494;
                case 44:
                    // tRecBuffer does not apply this width; it reads and writes VarPortion without
                    // any length limit.
                    return 15360;
                default:
                    // An unknown index gives 0, which AddToRecord and GetField would treat as "no
                    // fixed length".
                    return 0;
            }
        }

        /// <summary>
        /// Gets the value of a record's field from the specified position (<paramref name="fieldNumber" />).
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which already includes trailing spaces in padding mode. An
            // unknown index gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return RegistrationCategory;
                case 1:
                    return RegistrationNum;
                case 2:
                    return LastName;
                case 3:
                    return FirstName;
                case 4:
                    return MiddleName;
                case 5:
                    return NameQual;
                case 6:
                    return StreetNum;
                case 7:
                    return StreetName;
                case 8:
                    return StreetSuf;
                case 9:
                    return StreetApt;
                case 10:
                    return Jur;
                case 11:
                    return City;
                case 12:
                    return State;
                case 13:
                    return Zip;
                case 14:
                    return HomeTel;
                case 15:
                    return SSN;
                case 16:
                    return DOB;
                case 17:
                    return Sex;
                case 18:
                    return RegistrationCost;
                case 19:
                    return PurchaseDate;
                case 20:
                    return PurchaseTime;
                case 21:
                    return ExpDate;
                case 22:
                    return Troop;
                case 23:
                    return Barracks;
                case 24:
                    return StreetPreDir;
                case 25:
                    return StreetPostDir;
                case 26:
                    return filler_fixed_section;
                case 27:
                    return Desc;
                case 28:
                    return Make;
                case 29:
                    return Model;
                case 30:
                    return Color1;
                case 31:
                    return SerialNum;
                case 32:
                    return ESTValue;
                case 33:
                    return Speeds;
                case 34:
                    return Year;
                case 35:
                    return ACBRcode;
                case 36:
                    return PersonDesigSDAX;
                case 37:
                    return CampusOfficeResidence;
                case 38:
                    return CampusTel;
                case 39:
                    return CampusExt;
                case 40:
                    return StudentID;
                case 41:
                    return PersonTypeRCOF;
                case 42:
                    return GraduatingDate;
                case 43:
                    return filler_variable_section;
                case 44:
                    return VarPortion;
                default:
                    // An index outside 0 to 44 returns an empty string rather than throwing.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Sets the value of a record's field from the specified position (<paramref name="fieldNumber" />).
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <param name="fieldValue">The field value.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigning through the properties applies each field's cap and trim or pad rule. An
            // unknown index matches no case and is silently ignored, and a null value throws from
            // every setter except VarPortion's.
            switch (fieldNumber)
            {
                case 0:
                    RegistrationCategory = fieldValue;
                    break;
                case 1:
                    RegistrationNum = fieldValue;
                    break;
                case 2:
                    LastName = fieldValue;
                    break;
                case 3:
                    FirstName = fieldValue;
                    break;
                case 4:
                    MiddleName = fieldValue;
                    break;
                case 5:
                    NameQual = fieldValue;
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
                    Jur = fieldValue;
                    break;
                case 11:
                    City = fieldValue;
                    break;
                case 12:
                    State = fieldValue;
                    break;
                case 13:
                    Zip = fieldValue;
                    break;
                case 14:
                    HomeTel = fieldValue;
                    break;
                case 15:
                    SSN = fieldValue;
                    break;
                case 16:
                    DOB = fieldValue;
                    break;
                case 17:
                    Sex = fieldValue;
                    break;
                case 18:
                    RegistrationCost = fieldValue;
                    break;
                case 19:
                    PurchaseDate = fieldValue;
                    break;
                case 20:
                    PurchaseTime = fieldValue;
                    break;
                case 21:
                    ExpDate = fieldValue;
                    break;
                case 22:
                    Troop = fieldValue;
                    break;
                case 23:
                    Barracks = fieldValue;
                    break;
                case 24:
                    StreetPreDir = fieldValue;
                    break;
                case 25:
                    StreetPostDir = fieldValue;
                    break;
                case 26:
                    filler_fixed_section = fieldValue;
                    break;
                case 27:
                    Desc = fieldValue;
                    break;
                case 28:
                    Make = fieldValue;
                    break;
                case 29:
                    Model = fieldValue;
                    break;
                case 30:
                    Color1 = fieldValue;
                    break;
                case 31:
                    SerialNum = fieldValue;
                    break;
                case 32:
                    ESTValue = fieldValue;
                    break;
                case 33:
                    Speeds = fieldValue;
                    break;
                case 34:
                    Year = fieldValue;
                    break;
                case 35:
                    ACBRcode = fieldValue;
                    break;
                case 36:
                    PersonDesigSDAX = fieldValue;
                    break;
                case 37:
                    CampusOfficeResidence = fieldValue;
                    break;
                case 38:
                    CampusTel = fieldValue;
                    break;
                case 39:
                    CampusExt = fieldValue;
                    break;
                case 40:
                    StudentID = fieldValue;
                    break;
                case 41:
                    PersonTypeRCOF = fieldValue;
                    break;
                case 42:
                    GraduatingDate = fieldValue;
                    break;
                case 43:
                    filler_variable_section = fieldValue;
                    break;
                case 44:
                    VarPortion = fieldValue;
                    break;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Clears the record.
        /// </summary>
        public void tClearRec()
        {
            // The loop runs through index 45 inclusive; 45 matches no case in tSetFieldValue, so
            // it changes nothing. In padding mode each fixed field ends up as spaces of its width,
            // and VarPortion ends up empty.
            for (short l_iter = 0; l_iter <= tFieldCount; l_iter++)
            {
                tSetFieldValue(l_iter, string.Empty);
            }
        }

        /// <summary>
        /// Clones the specified source record object.
        /// </summary>
        /// <param name="sourceRecObj">The source record object.</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source clears the record the same way as a mismatched type.
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, so a same-named class from another
                    // namespace passes. The reflective read below then fails on it, and the catch
                    // clears this record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The copy goes through the record string, so the source's fields arrive
                        // padded and are re-parsed under this instance's AutoTrimFields.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty string parses nothing, so every field receives empty
                        // input and is reset by its setter.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;                    
                }
            }
            catch
            {
                // Any failure during the copy leaves this record cleared rather than partly
                // copied.
                tRecBuffer = string.Empty;   
            }
        }

        /// <summary>
        /// Returns the field value trimmed or padded to the field length, depending on AutoTrimFields.
        /// </summary>
        /// <param name="fieldValue">The field value.</param>
        /// <param name="fieldLength">Length of the field.</param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Callers pass only values no longer than fieldLength, because longer ones are cut in
            // the setters first.
            if (_autoTrimFields)
            {
                // Trim removes both leading and trailing white space, so "  MD " becomes "MD".
                return fieldValue.Trim();
            }

            // The result is exactly fieldLength characters; for example, "A" with width 2 becomes
            // "A ".
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Holds the string being parsed; set by PrepGetField and read by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// A one-based position of the next character to read. Any value of 0 or less means the
        /// input is used up, so a GetField call before PrepGetField also returns an empty string.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Gets the field.
        /// </summary>
        /// <param name="fieldLength">Length of the field.</param>
        /// <returns></returns>
        private string GetField(short fieldLength)
        {
            string fieldToReturn = string.Empty;

            try
            {
                // Once the cursor is spent, every further call returns an empty string without
                // touching the input.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based, so one is subtracted. For example, cursor 2 and
                        // length 20 read offsets 1 to 20, which is RegistrationNum.
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                        // Moves the cursor past the field just read so the next call starts where
                        // this one ended.
                        _nextStartField += fieldLength;

                        // With a 1024-character input, the cursor reaches 1025 after field 43 and
                        // is marked spent, so VarPortion gets an empty string. With a longer
                        // input, the cursor stays at 1025 for the VarPortion read.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Length 0 takes the rest of the input and ends the parse.
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when too few characters remain or when the input is null. The
                // partly available field is dropped, not shortened; with a 500-character input,
                // CampusExt gets an empty string instead of its 4 available characters.
                _nextStartField = -1;
                return string.Empty;
            }

            return fieldToReturn;
        }

        /// <summary>
        /// Preps the get field.
        /// </summary>
        /// <param name="entireRecord">The entire record.</param>
        private void PrepGetField(string entireRecord)
        {
            // Resets the shared parse state; GetField depends on this call coming first.
            _recordToSplit = entireRecord;
            // Starts at 1, not 0, because GetField treats values of 0 or less as "nothing left".
            _nextStartField = 1;
        }

       	/// <summary>
       	/// Accumulates the record being built; it is null until PrepAddToRecord first runs.
       	/// </summary>
       	private string _recordToBuild;

		/// <summary>
		/// Gets the record.
		/// </summary>
		/// <param name="smallestLength">The smallest length.</param>
		/// <returns></returns>
		private string GetRecord(short smallestLength)
		{
			string recordToReturn = string.Empty;

			// Pads only when the built text is shorter than smallestLength. The tRecBuffer getter
			// calls PrepAddToRecord first, so the buffer is not null here.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// PadRight brings the text up to exactly smallestLength, so the Substring
					// keeps all of it; for example, 1000 built characters gain 24 spaces to make
					// 1024.
					recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordToReturn = _recordToBuild;
				}
			}
			else
			{
				// Text already at or over the minimum is returned whole, so a record carrying
				// VarPortion is not cut back to 1024.
				recordToReturn = _recordToBuild;
			}

			return recordToReturn;
		}

		/// <summary>
		/// Adds to record.
		/// </summary>
		/// <param name="field">The field.</param>
		/// <param name="fieldLength">Length of the field.</param>
		private void AddToRecord(string field, short fieldLength)
		{
			// This pads but never cuts, so a field longer than fieldLength is appended in full.
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				// Used by tRecBuffer for every field, since the padding is done before the call; a
				// null VarPortion adds nothing to the string.
				_recordToBuild += field;
			}
		}

		/// <summary>
		/// Preps the add to record.
		/// </summary>
		private void PrepAddToRecord()
		{
			// Must run before the first AddToRecord of each build; otherwise GetRecord would read
			// a null or stale buffer.
			_recordToBuild = string.Empty;
		}
        #endregion
    }
}
