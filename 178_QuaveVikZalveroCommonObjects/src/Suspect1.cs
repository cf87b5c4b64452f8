/*
 * Holds one record of 97 string fields that maps to a fixed-width text line of 566 characters.
 * Each property caps its value at the field's width, then trims it or pads it with spaces
 * according to AutoTrimFields. The tRecBuffer getter visits fields 0 to 96 in order and joins each
 * value, padded to its tFieldLength width, through PrepAddToRecord, AddToRecord and GetRecord. The
 * setter visits the same order, cutting consecutive slices with PrepGetField and GetField and
 * storing each through tSetFieldValue. All the numbered lookup switches must use the same index
 * order for those loops to line up.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;
namespace QuaveVik.Zalvero.Common.Objects
{

    /// <summary>
    /// Marks the class for runtime serialization, which covers every instance field, including the
    /// private build and parse buffers as well as the field values and the trim flag.
    /// </summary>
    [Serializable()]
    public class Suspect1 : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by the private Dispose overload so that any later call to it returns at once.
        /// </summary>
        private bool _disposed;
        #region "Auto-Size Logic"
        /// <summary>
        /// Chooses how a property setter stores a value that fits its width. True stores it with
        /// white space trimmed from both ends, and false stores it padded with spaces to the full
        /// width. It starts false, so a new object pads.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Changing this also rewrites every stored value under the new mode, because the setter
        /// pushes the current record back through tRecBuffer right after storing the flag.
        /// </summary>
        public bool AutoTrimFields
		{
			get
			{
				return this._autoTrimFields;
			}
			set
			{
				this._autoTrimFields = value;
				// This self-assignment is a round trip, not a no-op. The getter builds the
				// 566-character line from the current values, and the setter parses it and
				// reassigns each field through its property, which now applies the new mode. For
				// example, LastName holding "ABC" padded to 20 characters becomes "ABC" once the
				// flag is set to true, and it goes back to 20 characters when the flag is set to
				// false. Leading spaces are removed too, because trimming calls Trim.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
        #endregion
        /// <summary>
		/// Returns the count of fields in the class.
		/// </summary>
        public int tFieldCount
        {
            get
            {
                // Returns the 97 held in _fieldCount, which is one more than the highest index
                // (96) handled by every lookup switch. The tRecBuffer loops and tClearRec run over
                // indexes 0 to tFieldCount - 1.
                return this._fieldCount;
            }
        }
        /// <summary>
		/// Returns the fixed length of the class data for use in record sets.
		/// </summary>
        public short tFixedRecLen
        {
            get
            {
                // Returns 566 from _fixedRecordLength, which equals the last field's start of 549
                // plus its width of 17. The tRecBuffer getter passes it to GetRecord as the
                // minimum length of the built line.
                return this._fixedRecordLength;
            }
        }
        /// <summary>
		/// Represents the entire class and is used along with the construstor to fill and get the class outside the class.
		/// </summary>
        public string tRecBuffer
        {
            get
            {
                // Resets the shared build buffer. Without this reset, each read would append to
                // whatever an earlier read had built, and the line would grow on every call.
                this.PrepAddToRecord();
                // Fields are visited in index order 0 to 96, which is also their left-to-right
                // order in the line, so the offsets in tFieldStartPosition follow from the widths
                // in tFieldLength.
                for (short _Idx = 0; _Idx <= this.tFieldCount - 1; _Idx++)
                {
                    // A field whose name differs from "VarPortion" is written at its fixed width.
                    if (this.tFieldName(_Idx) != "VarPortion")
                    {
                        // PadRight only widens a string and never cuts it, so the column stays
                        // exactly tFieldLength wide only because every property setter has already
                        // limited its value to that width. An empty value becomes a run of spaces
                        // here: for example, an empty Seq becomes three spaces, so a new object
                        // reads back as 566 spaces. The -1 tells AddToRecord not to pad a second
                        // time.
                        this.AddToRecord(this.tGetFieldValue(_Idx).PadRight(System.Convert.ToInt32(this.tFieldLength(_Idx))), -1);
                    }
                    else
                        if (this.tFieldName(_Idx) == "VarPortion")
                    {
                        // A field named "VarPortion" is appended as it is, with no padding, so its
                        // width in the line follows the length of its value.
                        this.AddToRecord(this.tGetFieldValue(_Idx), -1);
                    }
                }
                // GetRecord pads the joined line to at least 566 characters. When every field
                // already has its full width, the line is exactly 566 long and comes back
                // unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Stores the incoming line and moves the parse cursor to its first character. The
                // loop below depends on this reset, because GetField reads from wherever the
                // cursor last stopped.
                this.PrepGetField(value);
                // Uses the same order as the getter, so a line produced by the getter parses back
                // into the same field values.
                for (short _Idx = 0; _Idx <= this.tFieldCount - 1; _Idx++)
                {
                    if (this.tFieldName(_Idx) != "VarPortion")
                    {
                        // Each field takes the next tFieldLength characters from the cursor. If
                        // the line ends too early, GetField returns an empty string for the field
                        // that no longer fits and for every field after it. For example, a
                        // 30-character line fills IncidentNum (20) and Seq (3), but LastName needs
                        // 20 characters and only 7 are left, so LastName and all later fields are
                        // set empty. A null line also leaves every field empty, because GetField
                        // catches the failure.
                        this.tSetFieldValue(_Idx, this.GetField(this.tFieldLength(_Idx)));
                    }
                    else
                        if (this.tFieldName(_Idx) == "VarPortion")
                    {
                        // A field named "VarPortion" takes every character that remains after the
                        // cursor, because GetField(-1) reads to the end of the line.
                        this.tSetFieldValue(_Idx, this.GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// Width of a full line, 566 characters, which is the sum of all 97 widths in tFieldLength
        /// and the value GetRecord pads the built line up to.
        /// </summary>
        private short _fixedRecordLength = 566;
        /// <summary>
        /// Count of fields, matching the 97 cases (0 to 96) in each lookup switch. Raising it
        /// without adding cases would make the loops visit indexes for which the switches return
        /// empty names, zero widths and empty values.
        /// </summary>
        private int _fieldCount = 97;
        #region "Public Fields"

        /// <summary>
        /// Backing fields start as string.Empty rather than padded, so reading a property on a new
        /// object returns an empty string until something is assigned.
        /// </summary>
        private string _incidentNum = string.Empty;
        /// <summary>
        /// Field 0, at characters 0 to 19 of tRecBuffer and 20 wide; tFieldByName("IncidentNum")
        /// returns 0. Every property below follows the same two-step setter rule, each with its own
        /// width.
        /// </summary>
        public String IncidentNum
        {
            get
            {
                return _incidentNum;
            }
            set
            {
                // A value longer than the width is cut to its first 20 characters and stored as
                // is, skipping GetAutoTrimmedField. So even with AutoTrimFields on, a cut value
                // keeps any spaces at its edges: if the 20th of 22 characters is a space, that
                // trailing space stays. Assigning null throws a NullReferenceException here,
                // because Length is read before any other check.
                if (value.Length > 20)
                {
                    _incidentNum = value.Substring(0, 20);
                    return;
                }
                // A value of 20 characters or fewer is trimmed when AutoTrimFields is true;
                // otherwise it is padded with spaces to exactly 20. For example, "A1" becomes "A1"
                // followed by 18 spaces.
                _incidentNum = this.GetAutoTrimmedField(value, 20);
            }
        }
        private string _seq = string.Empty;
        /// <summary>
        /// Field 1, at characters 20 to 22 and 3 wide. An assigned "12345" is stored as "123", and
        /// "7" becomes "7" plus two spaces while AutoTrimFields is false.
        /// </summary>
        public String Seq
        {
            get
            {
                return _seq;
            }
            set
            {
                if (value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                    return;
                }
                _seq = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _lastName = string.Empty;
        /// <summary>
        /// Field 2, at characters 23 to 42 and 20 wide. tFieldByName("LastName") returns 2, which
        /// tGetFieldValue and tSetFieldValue map back to this property, so the name and index
        /// lookups stay in step.
        /// </summary>
        public String LastName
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
                _lastName = this.GetAutoTrimmedField(value, 20);
            }
        }
        private string _firstName = string.Empty;
        /// <summary>
        /// Field 3, at characters 43 to 56 and 14 wide. A 16-character value keeps its first 14
        /// characters and drops the last two without trimming.
        /// </summary>
        public String FirstName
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
                _firstName = this.GetAutoTrimmedField(value, 14);
            }
        }
        private string _middleName = string.Empty;
        /// <summary>
        /// Field 4, at characters 57 to 70 and 14 wide, the same width as FirstName. It is padded
        /// to 14 spaces when empty and AutoTrimFields is false.
        /// </summary>
        public String MiddleName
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
                _middleName = this.GetAutoTrimmedField(value, 14);
            }
        }
        private string _nameQual = string.Empty;
        /// <summary>
        /// Field 5, at characters 71 to 74 and 4 wide. "AB" is stored as "AB" plus two spaces while
        /// padding is active, or as "AB" when trimming is active.
        /// </summary>
        public String NameQual
        {
            get
            {
                return _nameQual;
            }
            set
            {
                if (value.Length > 4)
                {
                    _nameQual = value.Substring(0, 4);
                    return;
                }
                _nameQual = this.GetAutoTrimmedField(value, 4);
            }
        }
        private string _streetNum = string.Empty;
        /// <summary>
        /// Field 6, at characters 75 to 80 and 6 wide. The value is plain text, so digits are
        /// neither checked nor aligned right, and a short value is padded on the right like any
        /// other.
        /// </summary>
        public String StreetNum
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
                _streetNum = this.GetAutoTrimmedField(value, 6);
            }
        }
        private string _streetName = string.Empty;
        /// <summary>
        /// Field 7, at characters 81 to 105 and 25 wide; it and City are the widest columns of the
        /// address group. A 30-character value loses its last 5 characters.
        /// </summary>
        public String StreetName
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
                _streetName = this.GetAutoTrimmedField(value, 25);
            }
        }
        private string _streetSuf = string.Empty;
        /// <summary>
        /// Field 8, at characters 106 to 109 and 4 wide. Longer input keeps only its first four
        /// characters.
        /// </summary>
        public String StreetSuf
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
                _streetSuf = this.GetAutoTrimmedField(value, 4);
            }
        }
        private string _streetApt = string.Empty;
        /// <summary>
        /// Field 9, at characters 110 to 114 and 5 wide. It is the last of the four street columns
        /// that sit together at fields 6 to 9.
        /// </summary>
        public String StreetApt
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
                _streetApt = this.GetAutoTrimmedField(value, 5);
            }
        }
        private string _jur = string.Empty;
        /// <summary>
        /// Field 10, at characters 115 to 117 and 3 wide. "ABCD" is stored as "ABC".
        /// </summary>
        public String Jur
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
                _jur = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _city = string.Empty;
        /// <summary>
        /// Field 11, at characters 118 to 142 and 25 wide. Under AutoTrimFields, leading spaces are
        /// trimmed as well as trailing ones, so "  AB" is stored as "AB".
        /// </summary>
        public String City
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
                _city = this.GetAutoTrimmedField(value, 25);
            }
        }
        private string _state = string.Empty;
        /// <summary>
        /// Field 12, at characters 143 to 144 and 2 wide. "ABC" is stored as "AB", and "A" becomes
        /// "A" plus one space while AutoTrimFields is false.
        /// </summary>
        public String State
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
                _state = this.GetAutoTrimmedField(value, 2);
            }
        }
        private string _zip = string.Empty;
        /// <summary>
        /// Field 13, at characters 145 to 154 and 10 wide. No format is enforced: any text of up to
        /// 10 characters is accepted as it is.
        /// </summary>
        public String Zip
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
                _zip = this.GetAutoTrimmedField(value, 10);
            }
        }
        private string _homeTel = string.Empty;
        /// <summary>
        /// Field 14, at characters 155 to 168 and 14 wide. It is stored as text, so any separators
        /// in the value count toward the 14 characters.
        /// </summary>
        public String HomeTel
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
                _homeTel = this.GetAutoTrimmedField(value, 14);
            }
        }
        private string _sSN = string.Empty;
        /// <summary>
        /// Field 15, at characters 169 to 179 and 11 wide. It is stored as plain text with no check
        /// on its content beyond the width cap.
        /// </summary>
        public String SSN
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
                _sSN = this.GetAutoTrimmedField(value, 11);
            }
        }
        private string _dOB = string.Empty;
        /// <summary>
        /// Field 16, at characters 180 to 187 and 8 wide. It is kept as text, so no date parsing or
        /// validation happens in this class.
        /// </summary>
        public String DOB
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
                _dOB = this.GetAutoTrimmedField(value, 8);
            }
        }
        private string _age = string.Empty;
        /// <summary>
        /// Field 17, at characters 188 to 191 and 4 wide. It holds a text value, not a number, so
        /// it is padded on the right like every other field.
        /// </summary>
        public String Age
        {
            get
            {
                return _age;
            }
            set
            {
                if (value.Length > 4)
                {
                    _age = value.Substring(0, 4);
                    return;
                }
                _age = this.GetAutoTrimmedField(value, 4);
            }
        }
        private string _juvenile = string.Empty;
        /// <summary>
        /// Field 18, the single character at position 192. Any longer value keeps only its first
        /// character, and an empty one becomes a single space while padding.
        /// </summary>
        public String Juvenile
        {
            get
            {
                return _juvenile;
            }
            set
            {
                if (value.Length > 1)
                {
                    _juvenile = value.Substring(0, 1);
                    return;
                }
                _juvenile = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _sex = string.Empty;
        /// <summary>
        /// Field 19, the single character at position 193. tFieldLength(19) returns 1, matching the
        /// cap of 1 used here.
        /// </summary>
        public String Sex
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
                _sex = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _race = string.Empty;
        /// <summary>
        /// Field 20, at position 194 and 1 wide. Race2 to Race6 (fields 90 to 94) are separate
        /// one-character columns near the end of the line, not continuations of this one.
        /// </summary>
        public String Race
        {
            get
            {
                return _race;
            }
            set
            {
                if (value.Length > 1)
                {
                    _race = value.Substring(0, 1);
                    return;
                }
                _race = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _ethnicity = string.Empty;
        /// <summary>
        /// Field 21, at position 195 and 1 wide. A two-character value is cut to its first
        /// character without trimming.
        /// </summary>
        public String Ethnicity
        {
            get
            {
                return _ethnicity;
            }
            set
            {
                if (value.Length > 1)
                {
                    _ethnicity = value.Substring(0, 1);
                    return;
                }
                _ethnicity = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _residentStatus = string.Empty;
        /// <summary>
        /// Field 22, at position 196 and 1 wide. With AutoTrimFields on, a single space assigned
        /// here is stored as an empty string, but tRecBuffer still writes one space for it.
        /// </summary>
        public String ResidentStatus
        {
            get
            {
                return _residentStatus;
            }
            set
            {
                if (value.Length > 1)
                {
                    _residentStatus = value.Substring(0, 1);
                    return;
                }
                _residentStatus = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _licenseState = string.Empty;
        /// <summary>
        /// Field 23, at characters 197 to 198 and 2 wide. It has the same width as State but is a
        /// separate column.
        /// </summary>
        public String LicenseState
        {
            get
            {
                return _licenseState;
            }
            set
            {
                if (value.Length > 2)
                {
                    _licenseState = value.Substring(0, 2);
                    return;
                }
                _licenseState = this.GetAutoTrimmedField(value, 2);
            }
        }
        private string _licenseNum = string.Empty;
        /// <summary>
        /// Field 24, at characters 199 to 228 and 30 wide, the second widest column after
        /// SuspectID's 32.
        /// </summary>
        public String LicenseNum
        {
            get
            {
                return _licenseNum;
            }
            set
            {
                if (value.Length > 30)
                {
                    _licenseNum = value.Substring(0, 30);
                    return;
                }
                _licenseNum = this.GetAutoTrimmedField(value, 30);
            }
        }
        private string _cautionYN = string.Empty;
        /// <summary>
        /// Field 25, at position 229 and 1 wide. The value is not limited to particular letters:
        /// any single character is stored.
        /// </summary>
        public String CautionYN
        {
            get
            {
                return _cautionYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _cautionYN = value.Substring(0, 1);
                    return;
                }
                _cautionYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _height = string.Empty;
        /// <summary>
        /// Field 26, at characters 230 to 232 and 3 wide. HeightMax (field 80) is a separate
        /// 3-character column much later in the line.
        /// </summary>
        public String Height
        {
            get
            {
                return _height;
            }
            set
            {
                if (value.Length > 3)
                {
                    _height = value.Substring(0, 3);
                    return;
                }
                _height = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _weight = string.Empty;
        /// <summary>
        /// Field 27, at characters 233 to 235 and 3 wide. WeightMax (field 81) is stored separately
        /// at 475 to 477.
        /// </summary>
        public String Weight
        {
            get
            {
                return _weight;
            }
            set
            {
                if (value.Length > 3)
                {
                    _weight = value.Substring(0, 3);
                    return;
                }
                _weight = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _hair = string.Empty;
        /// <summary>
        /// Field 28, at characters 236 to 238 and 3 wide. This property and the next eight are
        /// consecutive 3-character columns that run up to position 262.
        /// </summary>
        public String Hair
        {
            get
            {
                return _hair;
            }
            set
            {
                if (value.Length > 3)
                {
                    _hair = value.Substring(0, 3);
                    return;
                }
                _hair = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _eyes = string.Empty;
        /// <summary>
        /// Field 29, at characters 239 to 241 and 3 wide. "ABCD" is stored as "ABC".
        /// </summary>
        public String Eyes
        {
            get
            {
                return _eyes;
            }
            set
            {
                if (value.Length > 3)
                {
                    _eyes = value.Substring(0, 3);
                    return;
                }
                _eyes = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _body = string.Empty;
        /// <summary>
        /// Field 30, at characters 242 to 244 and 3 wide.
        /// </summary>
        public String Body
        {
            get
            {
                return _body;
            }
            set
            {
                if (value.Length > 3)
                {
                    _body = value.Substring(0, 3);
                    return;
                }
                _body = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _speech = string.Empty;
        /// <summary>
        /// Field 31, at characters 245 to 247 and 3 wide.
        /// </summary>
        public String Speech
        {
            get
            {
                return _speech;
            }
            set
            {
                if (value.Length > 3)
                {
                    _speech = value.Substring(0, 3);
                    return;
                }
                _speech = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _complexion = string.Empty;
        /// <summary>
        /// Field 32, at characters 248 to 250 and 3 wide.
        /// </summary>
        public String Complexion
        {
            get
            {
                return _complexion;
            }
            set
            {
                if (value.Length > 3)
                {
                    _complexion = value.Substring(0, 3);
                    return;
                }
                _complexion = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _ears = string.Empty;
        /// <summary>
        /// Field 33, at characters 251 to 253 and 3 wide.
        /// </summary>
        public String Ears
        {
            get
            {
                return _ears;
            }
            set
            {
                if (value.Length > 3)
                {
                    _ears = value.Substring(0, 3);
                    return;
                }
                _ears = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _face = string.Empty;
        /// <summary>
        /// Field 34, at characters 254 to 256 and 3 wide.
        /// </summary>
        public String Face
        {
            get
            {
                return _face;
            }
            set
            {
                if (value.Length > 3)
                {
                    _face = value.Substring(0, 3);
                    return;
                }
                _face = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _nose = string.Empty;
        /// <summary>
        /// Field 35, at characters 257 to 259 and 3 wide.
        /// </summary>
        public String Nose
        {
            get
            {
                return _nose;
            }
            set
            {
                if (value.Length > 3)
                {
                    _nose = value.Substring(0, 3);
                    return;
                }
                _nose = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _facialHair = string.Empty;
        /// <summary>
        /// Field 36, at characters 260 to 262 and 3 wide, the last of the 3-character run that
        /// starts at Hair.
        /// </summary>
        public String FacialHair
        {
            get
            {
                return _facialHair;
            }
            set
            {
                if (value.Length > 3)
                {
                    _facialHair = value.Substring(0, 3);
                    return;
                }
                _facialHair = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _glasses = string.Empty;
        /// <summary>
        /// Field 37, at position 263 and 1 wide. Longer input keeps only its first character.
        /// </summary>
        public String Glasses
        {
            get
            {
                return _glasses;
            }
            set
            {
                if (value.Length > 1)
                {
                    _glasses = value.Substring(0, 1);
                    return;
                }
                _glasses = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _handed = string.Empty;
        /// <summary>
        /// Field 38, at position 264 and 1 wide.
        /// </summary>
        public String Handed
        {
            get
            {
                return _handed;
            }
            set
            {
                if (value.Length > 1)
                {
                    _handed = value.Substring(0, 1);
                    return;
                }
                _handed = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _filler1 = string.Empty;
        /// <summary>
        /// Field 39, at position 265 and 1 wide. It is read and written like any named field, so
        /// whatever the line holds at this position survives a tRecBuffer round trip.
        /// </summary>
        public String Filler1
        {
            get
            {
                return _filler1;
            }
            set
            {
                if (value.Length > 1)
                {
                    _filler1 = value.Substring(0, 1);
                    return;
                }
                _filler1 = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _filler2 = string.Empty;
        /// <summary>
        /// Field 40, at characters 266 to 275 and 10 wide. It is also preserved through tRecBuffer
        /// round trips and emptied by tClearRec, like the named fields.
        /// </summary>
        public String Filler2
        {
            get
            {
                return _filler2;
            }
            set
            {
                if (value.Length > 10)
                {
                    _filler2 = value.Substring(0, 10);
                    return;
                }
                _filler2 = this.GetAutoTrimmedField(value, 10);
            }
        }
        private string _stateID = string.Empty;
        /// <summary>
        /// Field 41, at characters 276 to 289 and 14 wide. A longer value keeps its first 14
        /// characters.
        /// </summary>
        public String StateID
        {
            get
            {
                return _stateID;
            }
            set
            {
                if (value.Length > 14)
                {
                    _stateID = value.Substring(0, 14);
                    return;
                }
                _stateID = this.GetAutoTrimmedField(value, 14);
            }
        }
        private string _fBINum = string.Empty;
        /// <summary>
        /// Field 42, at characters 290 to 304 and 15 wide.
        /// </summary>
        public String FBINum
        {
            get
            {
                return _fBINum;
            }
            set
            {
                if (value.Length > 15)
                {
                    _fBINum = value.Substring(0, 15);
                    return;
                }
                _fBINum = this.GetAutoTrimmedField(value, 15);
            }
        }
        private string _fingerPrintIndexL = string.Empty;
        /// <summary>
        /// Field 43, at characters 305 to 314 and 10 wide.
        /// </summary>
        public String FingerPrintIndexL
        {
            get
            {
                return _fingerPrintIndexL;
            }
            set
            {
                if (value.Length > 10)
                {
                    _fingerPrintIndexL = value.Substring(0, 10);
                    return;
                }
                _fingerPrintIndexL = this.GetAutoTrimmedField(value, 10);
            }
        }
        private string _fingerPrintIndexR = string.Empty;
        /// <summary>
        /// Field 44, at characters 315 to 324 and 10 wide, directly after FingerPrintIndexL.
        /// </summary>
        public String FingerPrintIndexR
        {
            get
            {
                return _fingerPrintIndexR;
            }
            set
            {
                if (value.Length > 10)
                {
                    _fingerPrintIndexR = value.Substring(0, 10);
                    return;
                }
                _fingerPrintIndexR = this.GetAutoTrimmedField(value, 10);
            }
        }
        private string _henryClass1 = string.Empty;
        /// <summary>
        /// Field 45, at characters 325 to 326 and 2 wide.
        /// </summary>
        public String HenryClass1
        {
            get
            {
                return _henryClass1;
            }
            set
            {
                if (value.Length > 2)
                {
                    _henryClass1 = value.Substring(0, 2);
                    return;
                }
                _henryClass1 = this.GetAutoTrimmedField(value, 2);
            }
        }
        private string _henryClass2 = string.Empty;
        /// <summary>
        /// Field 46, at characters 327 to 328 and 2 wide, directly after HenryClass1.
        /// </summary>
        public String HenryClass2
        {
            get
            {
                return _henryClass2;
            }
            set
            {
                if (value.Length > 2)
                {
                    _henryClass2 = value.Substring(0, 2);
                    return;
                }
                _henryClass2 = this.GetAutoTrimmedField(value, 2);
            }
        }
        private string _fingerPrintsYN = string.Empty;
        /// <summary>
        /// Field 47, at position 329 and 1 wide.
        /// </summary>
        public String FingerPrintsYN
        {
            get
            {
                return _fingerPrintsYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _fingerPrintsYN = value.Substring(0, 1);
                    return;
                }
                _fingerPrintsYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _photographsYN = string.Empty;
        /// <summary>
        /// Field 48, at position 330 and 1 wide.
        /// </summary>
        public String PhotographsYN
        {
            get
            {
                return _photographsYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _photographsYN = value.Substring(0, 1);
                    return;
                }
                _photographsYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _arrestingOffenseNum = string.Empty;
        /// <summary>
        /// Field 49, at characters 331 to 332 and 2 wide. The value is text, so "7" is stored as
        /// "7" plus a space when padding, not as "07".
        /// </summary>
        public String ArrestingOffenseNum
        {
            get
            {
                return _arrestingOffenseNum;
            }
            set
            {
                if (value.Length > 2)
                {
                    _arrestingOffenseNum = value.Substring(0, 2);
                    return;
                }
                _arrestingOffenseNum = this.GetAutoTrimmedField(value, 2);
            }
        }
        private string _armedWith1 = string.Empty;
        /// <summary>
        /// Field 50, at characters 333 to 335 and 3 wide.
        /// </summary>
        public String ArmedWith1
        {
            get
            {
                return _armedWith1;
            }
            set
            {
                if (value.Length > 3)
                {
                    _armedWith1 = value.Substring(0, 3);
                    return;
                }
                _armedWith1 = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _armedWith2 = string.Empty;
        /// <summary>
        /// Field 51, at characters 336 to 338 and 3 wide, a separate column from ArmedWith1.
        /// </summary>
        public String ArmedWith2
        {
            get
            {
                return _armedWith2;
            }
            set
            {
                if (value.Length > 3)
                {
                    _armedWith2 = value.Substring(0, 3);
                    return;
                }
                _armedWith2 = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _createdInArrest = string.Empty;
        /// <summary>
        /// Field 52, at position 339 and 1 wide.
        /// </summary>
        public String CreatedInArrest
        {
            get
            {
                return _createdInArrest;
            }
            set
            {
                if (value.Length > 1)
                {
                    _createdInArrest = value.Substring(0, 1);
                    return;
                }
                _createdInArrest = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _runawayYN = string.Empty;
        /// <summary>
        /// Field 53, at position 340 and 1 wide.
        /// </summary>
        public String RunawayYN
        {
            get
            {
                return _runawayYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _runawayYN = value.Substring(0, 1);
                    return;
                }
                _runawayYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _missingPersonYN = string.Empty;
        /// <summary>
        /// Field 54, at position 341 and 1 wide.
        /// </summary>
        public String MissingPersonYN
        {
            get
            {
                return _missingPersonYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _missingPersonYN = value.Substring(0, 1);
                    return;
                }
                _missingPersonYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _stateRefStatus = string.Empty;
        /// <summary>
        /// Field 55, at position 342 and 1 wide. Together with StateRefDate and StateRefNum it
        /// forms a 1-8-10 group of widths, repeated by the NCICRef fields 58 to 60.
        /// </summary>
        public String StateRefStatus
        {
            get
            {
                return _stateRefStatus;
            }
            set
            {
                if (value.Length > 1)
                {
                    _stateRefStatus = value.Substring(0, 1);
                    return;
                }
                _stateRefStatus = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _stateRefDate = string.Empty;
        /// <summary>
        /// Field 56, at characters 343 to 350 and 8 wide. It is stored as text with no date checks.
        /// </summary>
        public String StateRefDate
        {
            get
            {
                return _stateRefDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _stateRefDate = value.Substring(0, 8);
                    return;
                }
                _stateRefDate = this.GetAutoTrimmedField(value, 8);
            }
        }
        private string _stateRefNum = string.Empty;
        /// <summary>
        /// Field 57, at characters 351 to 360 and 10 wide.
        /// </summary>
        public String StateRefNum
        {
            get
            {
                return _stateRefNum;
            }
            set
            {
                if (value.Length > 10)
                {
                    _stateRefNum = value.Substring(0, 10);
                    return;
                }
                _stateRefNum = this.GetAutoTrimmedField(value, 10);
            }
        }
        private string _nCICRefStatus = string.Empty;
        /// <summary>
        /// Field 58, at position 361 and 1 wide.
        /// </summary>
        public String NCICRefStatus
        {
            get
            {
                return _nCICRefStatus;
            }
            set
            {
                if (value.Length > 1)
                {
                    _nCICRefStatus = value.Substring(0, 1);
                    return;
                }
                _nCICRefStatus = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _nCICRefDate = string.Empty;
        /// <summary>
        /// Field 59, at characters 362 to 369 and 8 wide. It is stored as text.
        /// </summary>
        public String NCICRefDate
        {
            get
            {
                return _nCICRefDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _nCICRefDate = value.Substring(0, 8);
                    return;
                }
                _nCICRefDate = this.GetAutoTrimmedField(value, 8);
            }
        }
        private string _nCICRefNum = string.Empty;
        /// <summary>
        /// Field 60, at characters 370 to 379 and 10 wide.
        /// </summary>
        public String NCICRefNum
        {
            get
            {
                return _nCICRefNum;
            }
            set
            {
                if (value.Length > 10)
                {
                    _nCICRefNum = value.Substring(0, 10);
                    return;
                }
                _nCICRefNum = this.GetAutoTrimmedField(value, 10);
            }
        }
        private string _generalDescriptionCode = string.Empty;
        /// <summary>
        /// Field 61, at characters 380 to 382 and 3 wide. This property and the six code properties
        /// after it form a run of 3-character columns that ends at position 400.
        /// </summary>
        public String GeneralDescriptionCode
        {
            get
            {
                return _generalDescriptionCode;
            }
            set
            {
                if (value.Length > 3)
                {
                    _generalDescriptionCode = value.Substring(0, 3);
                    return;
                }
                _generalDescriptionCode = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _hatCode = string.Empty;
        /// <summary>
        /// Field 62, at characters 383 to 385 and 3 wide.
        /// </summary>
        public String HatCode
        {
            get
            {
                return _hatCode;
            }
            set
            {
                if (value.Length > 3)
                {
                    _hatCode = value.Substring(0, 3);
                    return;
                }
                _hatCode = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _shirtCode = string.Empty;
        /// <summary>
        /// Field 63, at characters 386 to 388 and 3 wide.
        /// </summary>
        public String ShirtCode
        {
            get
            {
                return _shirtCode;
            }
            set
            {
                if (value.Length > 3)
                {
                    _shirtCode = value.Substring(0, 3);
                    return;
                }
                _shirtCode = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _coatCode = string.Empty;
        /// <summary>
        /// Field 64, at characters 389 to 391 and 3 wide.
        /// </summary>
        public String CoatCode
        {
            get
            {
                return _coatCode;
            }
            set
            {
                if (value.Length > 3)
                {
                    _coatCode = value.Substring(0, 3);
                    return;
                }
                _coatCode = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _pantsSkirtCode = string.Empty;
        /// <summary>
        /// Field 65, at characters 392 to 394 and 3 wide.
        /// </summary>
        public String PantsSkirtCode
        {
            get
            {
                return _pantsSkirtCode;
            }
            set
            {
                if (value.Length > 3)
                {
                    _pantsSkirtCode = value.Substring(0, 3);
                    return;
                }
                _pantsSkirtCode = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _shoesCode = string.Empty;
        /// <summary>
        /// Field 66, at characters 395 to 397 and 3 wide.
        /// </summary>
        public String ShoesCode
        {
            get
            {
                return _shoesCode;
            }
            set
            {
                if (value.Length > 3)
                {
                    _shoesCode = value.Substring(0, 3);
                    return;
                }
                _shoesCode = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _maskCode = string.Empty;
        /// <summary>
        /// Field 67, at characters 398 to 400 and 3 wide, the last of the code run.
        /// </summary>
        public String MaskCode
        {
            get
            {
                return _maskCode;
            }
            set
            {
                if (value.Length > 3)
                {
                    _maskCode = value.Substring(0, 3);
                    return;
                }
                _maskCode = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _suicidalYN = string.Empty;
        /// <summary>
        /// Field 68, at position 401 and 1 wide.
        /// </summary>
        public String SuicidalYN
        {
            get
            {
                return _suicidalYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _suicidalYN = value.Substring(0, 1);
                    return;
                }
                _suicidalYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _sexOffenderYN = string.Empty;
        /// <summary>
        /// Field 69, at position 402 and 1 wide.
        /// </summary>
        public String SexOffenderYN
        {
            get
            {
                return _sexOffenderYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _sexOffenderYN = value.Substring(0, 1);
                    return;
                }
                _sexOffenderYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _henryForm1 = string.Empty;
        /// <summary>
        /// Field 70, at characters 403 to 412 and 10 wide.
        /// </summary>
        public String HenryForm1
        {
            get
            {
                return _henryForm1;
            }
            set
            {
                if (value.Length > 10)
                {
                    _henryForm1 = value.Substring(0, 10);
                    return;
                }
                _henryForm1 = this.GetAutoTrimmedField(value, 10);
            }
        }
        private string _henryForm2 = string.Empty;
        /// <summary>
        /// Field 71, at characters 413 to 422 and 10 wide.
        /// </summary>
        public String HenryForm2
        {
            get
            {
                return _henryForm2;
            }
            set
            {
                if (value.Length > 10)
                {
                    _henryForm2 = value.Substring(0, 10);
                    return;
                }
                _henryForm2 = this.GetAutoTrimmedField(value, 10);
            }
        }
        private string _iBRdirty = string.Empty;
        /// <summary>
        /// Field 72, at position 423 and 1 wide. It is an ordinary string field here: this class
        /// changes it only when it is assigned directly, through tSetFieldValue, or through
        /// tRecBuffer.
        /// </summary>
        public String IBRdirty
        {
            get
            {
                return _iBRdirty;
            }
            set
            {
                if (value.Length > 1)
                {
                    _iBRdirty = value.Substring(0, 1);
                    return;
                }
                _iBRdirty = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _localID = string.Empty;
        /// <summary>
        /// Field 73, at characters 424 to 433 and 10 wide.
        /// </summary>
        public String LocalID
        {
            get
            {
                return _localID;
            }
            set
            {
                if (value.Length > 10)
                {
                    _localID = value.Substring(0, 10);
                    return;
                }
                _localID = this.GetAutoTrimmedField(value, 10);
            }
        }
        private string _createdDate = string.Empty;
        /// <summary>
        /// Field 74, at characters 434 to 441 and 8 wide. It is stored as text, and the class never
        /// fills it in by itself.
        /// </summary>
        public String CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                    return;
                }
                _createdDate = this.GetAutoTrimmedField(value, 8);
            }
        }
        private string _createdTime = string.Empty;
        /// <summary>
        /// Field 75, at characters 442 to 445 and 4 wide.
        /// </summary>
        public String CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                    return;
                }
                _createdTime = this.GetAutoTrimmedField(value, 4);
            }
        }
        private string _createdID = string.Empty;
        /// <summary>
        /// Field 76, at characters 446 to 452 and 7 wide. An 8-character value loses its last
        /// character.
        /// </summary>
        public String CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                    return;
                }
                _createdID = this.GetAutoTrimmedField(value, 7);
            }
        }
        private string _modifiedDate = string.Empty;
        /// <summary>
        /// Field 77, at characters 453 to 460 and 8 wide. It is stored as text and is not updated
        /// automatically when other fields change.
        /// </summary>
        public String ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                    return;
                }
                _modifiedDate = this.GetAutoTrimmedField(value, 8);
            }
        }
        private string _modifiedTime = string.Empty;
        /// <summary>
        /// Field 78, at characters 461 to 464 and 4 wide.
        /// </summary>
        public String ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                    return;
                }
                _modifiedTime = this.GetAutoTrimmedField(value, 4);
            }
        }
        private string _modifiedID = string.Empty;
        /// <summary>
        /// Field 79, at characters 465 to 471 and 7 wide, the same width as CreatedID.
        /// </summary>
        public String ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                    return;
                }
                _modifiedID = this.GetAutoTrimmedField(value, 7);
            }
        }
        private string _heightMax = string.Empty;
        /// <summary>
        /// Field 80, at characters 472 to 474 and 3 wide. It is not compared with Height in any
        /// way.
        /// </summary>
        public String HeightMax
        {
            get
            {
                return _heightMax;
            }
            set
            {
                if (value.Length > 3)
                {
                    _heightMax = value.Substring(0, 3);
                    return;
                }
                _heightMax = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _weightMax = string.Empty;
        /// <summary>
        /// Field 81, at characters 475 to 477 and 3 wide. It is not compared with Weight in any
        /// way.
        /// </summary>
        public String WeightMax
        {
            get
            {
                return _weightMax;
            }
            set
            {
                if (value.Length > 3)
                {
                    _weightMax = value.Substring(0, 3);
                    return;
                }
                _weightMax = this.GetAutoTrimmedField(value, 3);
            }
        }
        private string _probationControlNumber = string.Empty;
        /// <summary>
        /// Field 82, at characters 478 to 497 and 20 wide.
        /// </summary>
        public String ProbationControlNumber
        {
            get
            {
                return _probationControlNumber;
            }
            set
            {
                if (value.Length > 20)
                {
                    _probationControlNumber = value.Substring(0, 20);
                    return;
                }
                _probationControlNumber = this.GetAutoTrimmedField(value, 20);
            }
        }
        private string _suspectID = string.Empty;
        /// <summary>
        /// Field 83, at characters 498 to 529 and 32 wide, the widest column. A 36-character value
        /// keeps its first 32 characters.
        /// </summary>
        public String SuspectID
        {
            get
            {
                return _suspectID;
            }
            set
            {
                if (value.Length > 32)
                {
                    _suspectID = value.Substring(0, 32);
                    return;
                }
                _suspectID = this.GetAutoTrimmedField(value, 32);
            }
        }
        private string _excludeFromDataShare = string.Empty;
        /// <summary>
        /// Field 84, at position 530 and 1 wide.
        /// </summary>
        public String ExcludeFromDataShare
        {
            get
            {
                return _excludeFromDataShare;
            }
            set
            {
                if (value.Length > 1)
                {
                    _excludeFromDataShare = value.Substring(0, 1);
                    return;
                }
                _excludeFromDataShare = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _militaryActiveDutyYN = string.Empty;
        /// <summary>
        /// Field 85, at position 531 and 1 wide.
        /// </summary>
        public String MilitaryActiveDutyYN
        {
            get
            {
                return _militaryActiveDutyYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _militaryActiveDutyYN = value.Substring(0, 1);
                    return;
                }
                _militaryActiveDutyYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _foreignNationalYN = string.Empty;
        /// <summary>
        /// Field 86, at position 532 and 1 wide.
        /// </summary>
        public String ForeignNationalYN
        {
            get
            {
                return _foreignNationalYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _foreignNationalYN = value.Substring(0, 1);
                    return;
                }
                _foreignNationalYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _countryOfOrigin = string.Empty;
        /// <summary>
        /// Field 87, at characters 533 to 534 and 2 wide.
        /// </summary>
        public String CountryOfOrigin
        {
            get
            {
                return _countryOfOrigin;
            }
            set
            {
                if (value.Length > 2)
                {
                    _countryOfOrigin = value.Substring(0, 2);
                    return;
                }
                _countryOfOrigin = this.GetAutoTrimmedField(value, 2);
            }
        }
        private string _streetPreDir = string.Empty;
        /// <summary>
        /// Field 88, at characters 535 to 536 and 2 wide. It sits near the end of the line even
        /// though the other street parts are fields 6 to 9: the index order, not the grouping by
        /// name, sets its position.
        /// </summary>
        public String StreetPreDir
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
                _streetPreDir = this.GetAutoTrimmedField(value, 2);
            }
        }
        private string _streetPostDir = string.Empty;
        /// <summary>
        /// Field 89, at characters 537 to 538 and 2 wide.
        /// </summary>
        public String StreetPostDir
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
                _streetPostDir = this.GetAutoTrimmedField(value, 2);
            }
        }
        private string _race2 = string.Empty;
        /// <summary>
        /// Field 90, at position 539 and 1 wide.
        /// </summary>
        public String Race2
        {
            get
            {
                return _race2;
            }
            set
            {
                if (value.Length > 1)
                {
                    _race2 = value.Substring(0, 1);
                    return;
                }
                _race2 = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _race3 = string.Empty;
        /// <summary>
        /// Field 91, at position 540 and 1 wide.
        /// </summary>
        public String Race3
        {
            get
            {
                return _race3;
            }
            set
            {
                if (value.Length > 1)
                {
                    _race3 = value.Substring(0, 1);
                    return;
                }
                _race3 = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _race4 = string.Empty;
        /// <summary>
        /// Field 92, at position 541 and 1 wide.
        /// </summary>
        public String Race4
        {
            get
            {
                return _race4;
            }
            set
            {
                if (value.Length > 1)
                {
                    _race4 = value.Substring(0, 1);
                    return;
                }
                _race4 = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _race5 = string.Empty;
        /// <summary>
        /// Field 93, at position 542 and 1 wide.
        /// </summary>
        public String Race5
        {
            get
            {
                return _race5;
            }
            set
            {
                if (value.Length > 1)
                {
                    _race5 = value.Substring(0, 1);
                    return;
                }
                _race5 = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _race6 = string.Empty;
        /// <summary>
        /// Field 94, at position 543 and 1 wide, the last of the Race2 to Race6 run.
        /// </summary>
        public String Race6
        {
            get
            {
                return _race6;
            }
            set
            {
                if (value.Length > 1)
                {
                    _race6 = value.Substring(0, 1);
                    return;
                }
                _race6 = this.GetAutoTrimmedField(value, 1);
            }
        }
        private string _county = string.Empty;
        /// <summary>
        /// Field 95, at characters 544 to 548 and 5 wide.
        /// </summary>
        public String County
        {
            get
            {
                return _county;
            }
            set
            {
                if (value.Length > 5)
                {
                    _county = value.Substring(0, 5);
                    return;
                }
                _county = this.GetAutoTrimmedField(value, 5);
            }
        }
        private string _filler = string.Empty;
        /// <summary>
        /// Field 96 and the last field, at characters 549 to 565 and 17 wide. Its end at 565 is why
        /// the full record is 566 characters long.
        /// </summary>
        public String Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 17)
                {
                    _filler = value.Substring(0, 17);
                    return;
                }
                _filler = this.GetAutoTrimmedField(value, 17);
            }
        }
        #endregion

        #region "Constructors and Destructors"

        /// <summary>
        /// Creates a record with every field empty and AutoTrimFields false. Loading a whole line
        /// takes a separate assignment to tRecBuffer.
        /// </summary>
        public Suspect1()
        {
        }
        #endregion

        #region "Housekeeping"

		/// <summary>
		/// Public call to dispose the class that provides for suppressing the finalize by the Garbage Collector.
		/// </summary>
        public void Dispose()
        {
            // Dispose of this class.
            this.Dispose(true);

            // Take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            System.GC.SuppressFinalize(this);
        }
		/// <summary>
		/// Internal Dispose routine that marks the class as disposed.
		/// </summary>
		/// <param name="disposing">Use this flag to determine whether we are disposing of managed or unmanaged resources.</param>
        private void Dispose(bool disposing)
        {
            // A repeated call returns here, so disposing twice has no further effect.
            if (_disposed)
            {
                return;
            }
            // Setting the flag is the only work done; the class holds only strings, flags and
            // numbers, with no disposable members.
            _disposed = true;

        }
        #endregion
        #region "Field Helper Methods"

        /// <summary>
		/// Returns the string name of the field based on the class.
		/// </summary>
		/// <param name="fieldNumber">Zero based term.</param>
        public string tFieldName(short fieldNumber)
        {
            // Maps an index to its property name. The names match the property identifiers
            // exactly, so passing the result to tFieldByName gives the same index back.
            switch (fieldNumber)
            {
                case 0:
                    return "IncidentNum";
                case 1:
                    return "Seq";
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
                    return "Age";
                case 18:
                    return "Juvenile";
                case 19:
                    return "Sex";
                case 20:
                    return "Race";
                case 21:
                    return "Ethnicity";
                case 22:
                    return "ResidentStatus";
                case 23:
                    return "LicenseState";
                case 24:
                    return "LicenseNum";
                case 25:
                    return "CautionYN";
                case 26:
                    return "Height";
                case 27:
                    return "Weight";
                case 28:
                    return "Hair";
                case 29:
                    return "Eyes";
                case 30:
                    return "Body";
                case 31:
                    return "Speech";
                case 32:
                    return "Complexion";
                case 33:
                    return "Ears";
                case 34:
                    return "Face";
                case 35:
                    return "Nose";
                case 36:
                    return "FacialHair";
                case 37:
                    return "Glasses";
                case 38:
                    return "Handed";
                case 39:
                    return "Filler1";
                case 40:
                    return "Filler2";
                case 41:
                    return "StateID";
                case 42:
                    return "FBINum";
                case 43:
                    return "FingerPrintIndexL";
                case 44:
                    return "FingerPrintIndexR";
                case 45:
                    return "HenryClass1";
                case 46:
                    return "HenryClass2";
                case 47:
                    return "FingerPrintsYN";
                case 48:
                    return "PhotographsYN";
                case 49:
                    return "ArrestingOffenseNum";
                case 50:
                    return "ArmedWith1";
                case 51:
                    return "ArmedWith2";
                case 52:
                    return "CreatedInArrest";
                case 53:
                    return "RunawayYN";
                case 54:
                    return "MissingPersonYN";
                case 55:
                    return "StateRefStatus";
                case 56:
                    return "StateRefDate";
                case 57:
                    return "StateRefNum";
                case 58:
                    return "NCICRefStatus";
                case 59:
                    return "NCICRefDate";
                case 60:
                    return "NCICRefNum";
                case 61:
                    return "GeneralDescriptionCode";
                case 62:
                    return "HatCode";
                case 63:
                    return "ShirtCode";
                case 64:
                    return "CoatCode";
                case 65:
                    return "PantsSkirtCode";
                case 66:
                    return "ShoesCode";
                case 67:
                    return "MaskCode";
                case 68:
                    return "SuicidalYN";
                case 69:
                    return "SexOffenderYN";
                case 70:
                    return "HenryForm1";
                case 71:
                    return "HenryForm2";
                case 72:
                    return "IBRdirty";
                case 73:
                    return "LocalID";
                case 74:
                    return "CreatedDate";
                case 75:
                    return "CreatedTime";
                case 76:
                    return "CreatedID";
                case 77:
                    return "ModifiedDate";
                case 78:
                    return "ModifiedTime";
                case 79:
                    return "ModifiedID";
                case 80:
                    return "HeightMax";
                case 81:
                    return "WeightMax";
                case 82:
                    return "ProbationControlNumber";
                case 83:
                    return "SuspectID";
                case 84:
                    return "ExcludeFromDataShare";
                case 85:
                    return "MilitaryActiveDutyYN";
                case 86:
                    return "ForeignNationalYN";
                case 87:
                    return "CountryOfOrigin";
                case 88:
                    return "StreetPreDir";
                case 89:
                    return "StreetPostDir";
                case 90:
                    return "Race2";
                case 91:
                    return "Race3";
                case 92:
                    return "Race4";
                case 93:
                    return "Race5";
                case 94:
                    return "Race6";
                case 95:
                    return "County";
                case 96:
                    return "Filler";
            }
            // An index outside 0 to 96, including a negative one, gives an empty string rather
            // than an exception.
            return string.Empty;
        }

		/// <summary>
		/// Returns the field number based on the given field name for a given record class.
		/// </summary>
		/// <param name="fieldName">name of the field to find the number for</param>
		/// <returns>Zero based number of the field position in the record class</returns>
		public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive, as with any C# string switch, so "lastname"
            // and " LastName" do not match.
            switch (fieldName)
            {
                case "IncidentNum":
                    return 0;
                case "Seq":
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
                case "Age":
                    return 17;
                case "Juvenile":
                    return 18;
                case "Sex":
                    return 19;
                case "Race":
                    return 20;
                case "Ethnicity":
                    return 21;
                case "ResidentStatus":
                    return 22;
                case "LicenseState":
                    return 23;
                case "LicenseNum":
                    return 24;
                case "CautionYN":
                    return 25;
                case "Height":
                    return 26;
                case "Weight":
                    return 27;
                case "Hair":
                    return 28;
                case "Eyes":
                    return 29;
                case "Body":
                    return 30;
                case "Speech":
                    return 31;
                case "Complexion":
                    return 32;
                case "Ears":
                    return 33;
                case "Face":
                    return 34;
                case "Nose":
                    return 35;
                case "FacialHair":
                    return 36;
                case "Glasses":
                    return 37;
                case "Handed":
                    return 38;
                case "Filler1":
                    return 39;
                case "Filler2":
                    return 40;
                case "StateID":
                    return 41;
                case "FBINum":
                    return 42;
                case "FingerPrintIndexL":
                    return 43;
                case "FingerPrintIndexR":
                    return 44;
                case "HenryClass1":
                    return 45;
                case "HenryClass2":
                    return 46;
                case "FingerPrintsYN":
                    return 47;
                case "PhotographsYN":
                    return 48;
                case "ArrestingOffenseNum":
                    return 49;
                case "ArmedWith1":
                    return 50;
                case "ArmedWith2":
                    return 51;
                case "CreatedInArrest":
                    return 52;
                case "RunawayYN":
                    return 53;
                case "MissingPersonYN":
                    return 54;
                case "StateRefStatus":
                    return 55;
                case "StateRefDate":
                    return 56;
                case "StateRefNum":
                    return 57;
                case "NCICRefStatus":
                    return 58;
                case "NCICRefDate":
                    return 59;
                case "NCICRefNum":
                    return 60;
                case "GeneralDescriptionCode":
                    return 61;
                case "HatCode":
                    return 62;
                case "ShirtCode":
                    return 63;
                case "CoatCode":
                    return 64;
                case "PantsSkirtCode":
                    return 65;
                case "ShoesCode":
                    return 66;
                case "MaskCode":
                    return 67;
                case "SuicidalYN":
                    return 68;
                case "SexOffenderYN":
                    return 69;
                case "HenryForm1":
                    return 70;
                case "HenryForm2":
                    return 71;
                case "IBRdirty":
                    return 72;
                case "LocalID":
                    return 73;
                case "CreatedDate":
                    return 74;
                case "CreatedTime":
                    return 75;
                case "CreatedID":
                    return 76;
                case "ModifiedDate":
                    return 77;
                case "ModifiedTime":
                    return 78;
                case "ModifiedID":
                    return 79;
                case "HeightMax":
                    return 80;
                case "WeightMax":
                    return 81;
                case "ProbationControlNumber":
                    return 82;
                case "SuspectID":
                    return 83;
                case "ExcludeFromDataShare":
                    return 84;
                case "MilitaryActiveDutyYN":
                    return 85;
                case "ForeignNationalYN":
                    return 86;
                case "CountryOfOrigin":
                    return 87;
                case "StreetPreDir":
                    return 88;
                case "StreetPostDir":
                    return 89;
                case "Race2":
                    return 90;
                case "Race3":
                    return 91;
                case "Race4":
                    return 92;
                case "Race5":
                    return 93;
                case "Race6":
                    return 94;
                case "County":
                    return 95;
                case "Filler":
                    return 96;
            }
            // -1 marks an unknown or null name. Passed on to the other lookups, it gives an empty
            // name, start 0, width 0 and an empty value, and tSetFieldValue ignores it.
            return -1;
        }
        /// <summary>
		/// Returns the Zero based beginning position for a given field number in the class.
		/// </summary>
		/// <param name="fieldNumber">zero based index of a fieldin the class</param>
		/// <returns>Position in the class where the field being requested begins</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are zero-based, and each equals the previous offset plus the previous width:
            // for example, LastName starts at 23 = 20 (IncidentNum) + 3 (Seq). The tRecBuffer
            // setter does not read this table; it walks the fields in order with a one-based
            // cursor. A change to a width in tFieldLength therefore also needs every later offset
            // here shifted.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 23;
                case 3:
                    return 43;
                case 4:
                    return 57;
                case 5:
                    return 71;
                case 6:
                    return 75;
                case 7:
                    return 81;
                case 8:
                    return 106;
                case 9:
                    return 110;
                case 10:
                    return 115;
                case 11:
                    return 118;
                case 12:
                    return 143;
                case 13:
                    return 145;
                case 14:
                    return 155;
                case 15:
                    return 169;
                case 16:
                    return 180;
                case 17:
                    return 188;
                case 18:
                    return 192;
                case 19:
                    return 193;
                case 20:
                    return 194;
                case 21:
                    return 195;
                case 22:
                    return 196;
                case 23:
                    return 197;
                case 24:
                    return 199;
                case 25:
                    return 229;
                case 26:
                    return 230;
                case 27:
                    return 233;
                case 28:
                    return 236;
                case 29:
                    return 239;
                case 30:
                    return 242;
                case 31:
                    return 245;
                case 32:
                    return 248;
                case 33:
                    return 251;
                case 34:
                    return 254;
                case 35:
                    return 257;
                case 36:
                    return 260;
                case 37:
                    return 263;
                case 38:
                    return 264;
                case 39:
                    return 265;
                case 40:
                    return 266;
                case 41:
                    return 276;
                case 42:
                    return 290;
                case 43:
                    return 305;
                case 44:
                    return 315;
                case 45:
                    return 325;
                case 46:
                    return 327;
                case 47:
                    return 329;
                case 48:
                    return 330;
                case 49:
                    return 331;
                case 50:
                    return 333;
                case 51:
                    return 336;
                case 52:
                    return 339;
                case 53:
                    return 340;
                case 54:
                    return 341;
                case 55:
                    return 342;
                case 56:
                    return 343;
                case 57:
                    return 351;
                case 58:
                    return 361;
                case 59:
                    return 362;
                case 60:
                    return 370;
                case 61:
                    return 380;
                case 62:
                    return 383;
                case 63:
                    return 386;
                case 64:
                    return 389;
                case 65:
                    return 392;
                case 66:
                    return 395;
                case 67:
                    return 398;
                case 68:
                    return 401;
                case 69:
                    return 402;
                case 70:
                    return 403;
                case 71:
                    return 413;
                case 72:
                    return 423;
                case 73:
                    return 424;
                case 74:
                    return 434;
                case 75:
                    return 442;
                case 76:
                    return 446;
                case 77:
                    return 453;
                case 78:
                    return 461;
                case 79:
                    return 465;
                case 80:
                    return 472;
                case 81:
                    return 475;
                case 82:
                    return 478;
                case 83:
                    return 498;
                case 84:
                    return 530;
                case 85:
                    return 531;
                case 86:
                    return 532;
                case 87:
                    return 533;
                case 88:
                    return 535;
                case 89:
                    return 537;
                case 90:
                    return 539;
                case 91:
                    return 540;
                case 92:
                    return 541;
                case 93:
                    return 542;
                case 94:
                    return 543;
                case 95:
                    return 544;
                case 96:
                    return 549;
            }
            // An unknown index returns 0, the same value as field 0, so this result alone cannot
            // tell the two apart.
            return 0;
        }
        /// <summary>
		/// Returns the length of the field for a given field number in the class
		/// </summary>
		/// <param name="fieldNumber">Chosen field to select the length of</param>
		/// <returns>Returns the length of the chosen field</returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both directions of tRecBuffer and equal the caps in the matching
            // property setters. If they differed, a stored value could be wider or narrower than
            // its column and shift every later field in the line.
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 3;
                case 2:
                    return 20;
                case 3:
                    return 14;
                case 4:
                    return 14;
                case 5:
                    return 4;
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
                    return 4;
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
                    return 2;
                case 24:
                    return 30;
                case 25:
                    return 1;
                case 26:
                    return 3;
                case 27:
                    return 3;
                case 28:
                    return 3;
                case 29:
                    return 3;
                case 30:
                    return 3;
                case 31:
                    return 3;
                case 32:
                    return 3;
                case 33:
                    return 3;
                case 34:
                    return 3;
                case 35:
                    return 3;
                case 36:
                    return 3;
                case 37:
                    return 1;
                case 38:
                    return 1;
                case 39:
                    return 1;
                case 40:
                    return 10;
                case 41:
                    return 14;
                case 42:
                    return 15;
                case 43:
                    return 10;
                case 44:
                    return 10;
                case 45:
                    return 2;
                case 46:
                    return 2;
                case 47:
                    return 1;
                case 48:
                    return 1;
                case 49:
                    return 2;
                case 50:
                    return 3;
                case 51:
                    return 3;
                case 52:
                    return 1;
                case 53:
                    return 1;
                case 54:
                    return 1;
                case 55:
                    return 1;
                case 56:
                    return 8;
                case 57:
                    return 10;
                case 58:
                    return 1;
                case 59:
                    return 8;
                case 60:
                    return 10;
                case 61:
                    return 3;
                case 62:
                    return 3;
                case 63:
                    return 3;
                case 64:
                    return 3;
                case 65:
                    return 3;
                case 66:
                    return 3;
                case 67:
                    return 3;
                case 68:
                    return 1;
                case 69:
                    return 1;
                case 70:
                    return 10;
                case 71:
                    return 10;
                case 72:
                    return 1;
                case 73:
                    return 10;
                case 74:
                    return 8;
                case 75:
                    return 4;
                case 76:
                    return 7;
                case 77:
                    return 8;
                case 78:
                    return 4;
                case 79:
                    return 7;
                case 80:
                    return 3;
                case 81:
                    return 3;
                case 82:
                    return 20;
                case 83:
                    return 32;
                case 84:
                    return 1;
                case 85:
                    return 1;
                case 86:
                    return 1;
                case 87:
                    return 2;
                case 88:
                    return 2;
                case 89:
                    return 2;
                case 90:
                    return 1;
                case 91:
                    return 1;
                case 92:
                    return 1;
                case 93:
                    return 1;
                case 94:
                    return 1;
                case 95:
                    return 5;
                case 96:
                    return 17;
            }
            // An unknown index returns 0. In the tRecBuffer setter, a width of 0 would make
            // GetField take the whole rest of the line.
            return 0;
        }
        /// <summary>
		/// Returns the string representation of the chosen field based on the zero based number of the field and record class.
		/// </summary>
		/// <param name="fieldNumber">Zero based number of the field to retrieve the string value of</param>
		/// <returns>the string representaion of the chosen field</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value. With AutoTrimFields false it is already padded to its full
            // width; with it true it may be shorter, so a caller that needs a fixed column pads
            // it, as the tRecBuffer getter does.
            switch (fieldNumber)
            {
                case 0:
                    return this.IncidentNum;
                case 1:
                    return this.Seq;
                case 2:
                    return this.LastName;
                case 3:
                    return this.FirstName;
                case 4:
                    return this.MiddleName;
                case 5:
                    return this.NameQual;
                case 6:
                    return this.StreetNum;
                case 7:
                    return this.StreetName;
                case 8:
                    return this.StreetSuf;
                case 9:
                    return this.StreetApt;
                case 10:
                    return this.Jur;
                case 11:
                    return this.City;
                case 12:
                    return this.State;
                case 13:
                    return this.Zip;
                case 14:
                    return this.HomeTel;
                case 15:
                    return this.SSN;
                case 16:
                    return this.DOB;
                case 17:
                    return this.Age;
                case 18:
                    return this.Juvenile;
                case 19:
                    return this.Sex;
                case 20:
                    return this.Race;
                case 21:
                    return this.Ethnicity;
                case 22:
                    return this.ResidentStatus;
                case 23:
                    return this.LicenseState;
                case 24:
                    return this.LicenseNum;
                case 25:
                    return this.CautionYN;
                case 26:
                    return this.Height;
                case 27:
                    return this.Weight;
                case 28:
                    return this.Hair;
                case 29:
                    return this.Eyes;
                case 30:
                    return this.Body;
                case 31:
                    return this.Speech;
                case 32:
                    return this.Complexion;
                case 33:
                    return this.Ears;
                case 34:
                    return this.Face;
                case 35:
                    return this.Nose;
                case 36:
                    return this.FacialHair;
                case 37:
                    return this.Glasses;
                case 38:
                    return this.Handed;
                case 39:
                    return this.Filler1;
                case 40:
                    return this.Filler2;
                case 41:
                    return this.StateID;
                case 42:
                    return this.FBINum;
                case 43:
                    return this.FingerPrintIndexL;
                case 44:
                    return this.FingerPrintIndexR;
                case 45:
                    return this.HenryClass1;
                case 46:
                    return this.HenryClass2;
                case 47:
                    return this.FingerPrintsYN;
                case 48:
                    return this.PhotographsYN;
                case 49:
                    return this.ArrestingOffenseNum;
                case 50:
                    return this.ArmedWith1;
                case 51:
                    return this.ArmedWith2;
                case 52:
                    return this.CreatedInArrest;
                case 53:
                    return this.RunawayYN;
                case 54:
                    return this.MissingPersonYN;
                case 55:
                    return this.StateRefStatus;
                case 56:
                    return this.StateRefDate;
                case 57:
                    return this.StateRefNum;
                case 58:
                    return this.NCICRefStatus;
                case 59:
                    return this.NCICRefDate;
                case 60:
                    return this.NCICRefNum;
                case 61:
                    return this.GeneralDescriptionCode;
                case 62:
                    return this.HatCode;
                case 63:
                    return this.ShirtCode;
                case 64:
                    return this.CoatCode;
                case 65:
                    return this.PantsSkirtCode;
                case 66:
                    return this.ShoesCode;
                case 67:
                    return this.MaskCode;
                case 68:
                    return this.SuicidalYN;
                case 69:
                    return this.SexOffenderYN;
                case 70:
                    return this.HenryForm1;
                case 71:
                    return this.HenryForm2;
                case 72:
                    return this.IBRdirty;
                case 73:
                    return this.LocalID;
                case 74:
                    return this.CreatedDate;
                case 75:
                    return this.CreatedTime;
                case 76:
                    return this.CreatedID;
                case 77:
                    return this.ModifiedDate;
                case 78:
                    return this.ModifiedTime;
                case 79:
                    return this.ModifiedID;
                case 80:
                    return this.HeightMax;
                case 81:
                    return this.WeightMax;
                case 82:
                    return this.ProbationControlNumber;
                case 83:
                    return this.SuspectID;
                case 84:
                    return this.ExcludeFromDataShare;
                case 85:
                    return this.MilitaryActiveDutyYN;
                case 86:
                    return this.ForeignNationalYN;
                case 87:
                    return this.CountryOfOrigin;
                case 88:
                    return this.StreetPreDir;
                case 89:
                    return this.StreetPostDir;
                case 90:
                    return this.Race2;
                case 91:
                    return this.Race3;
                case 92:
                    return this.Race4;
                case 93:
                    return this.Race5;
                case 94:
                    return this.Race6;
                case 95:
                    return this.County;
                case 96:
                    return this.Filler;
            }
            // An out-of-range index gives an empty string, the same as a field that holds nothing.
            return string.Empty;
        }
        /// <summary>
		/// Sets the string value of a field based on the zero based term and a string data value.
		/// </summary>
		/// <param name="fieldNumber">Zero based number of the field also known as tableterm elsewhere in ZALVERO.</param>
		/// <param name="fieldValue">Sring representation of the value of the field being passed.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the public properties, so each value is capped and then trimmed or
            // padded exactly as a direct assignment would be. A null fieldValue for a known index
            // throws from that property's setter, and an index with no case leaves every field
            // unchanged.
            switch (fieldNumber)
            {
                case 0:
                    this.IncidentNum = fieldValue;
                    break;
                case 1:
                    this.Seq = fieldValue;
                    break;
                case 2:
                    this.LastName = fieldValue;
                    break;
                case 3:
                    this.FirstName = fieldValue;
                    break;
                case 4:
                    this.MiddleName = fieldValue;
                    break;
                case 5:
                    this.NameQual = fieldValue;
                    break;
                case 6:
                    this.StreetNum = fieldValue;
                    break;
                case 7:
                    this.StreetName = fieldValue;
                    break;
                case 8:
                    this.StreetSuf = fieldValue;
                    break;
                case 9:
                    this.StreetApt = fieldValue;
                    break;
                case 10:
                    this.Jur = fieldValue;
                    break;
                case 11:
                    this.City = fieldValue;
                    break;
                case 12:
                    this.State = fieldValue;
                    break;
                case 13:
                    this.Zip = fieldValue;
                    break;
                case 14:
                    this.HomeTel = fieldValue;
                    break;
                case 15:
                    this.SSN = fieldValue;
                    break;
                case 16:
                    this.DOB = fieldValue;
                    break;
                case 17:
                    this.Age = fieldValue;
                    break;
                case 18:
                    this.Juvenile = fieldValue;
                    break;
                case 19:
                    this.Sex = fieldValue;
                    break;
                case 20:
                    this.Race = fieldValue;
                    break;
                case 21:
                    this.Ethnicity = fieldValue;
                    break;
                case 22:
                    this.ResidentStatus = fieldValue;
                    break;
                case 23:
                    this.LicenseState = fieldValue;
                    break;
                case 24:
                    this.LicenseNum = fieldValue;
                    break;
                case 25:
                    this.CautionYN = fieldValue;
                    break;
                case 26:
                    this.Height = fieldValue;
                    break;
                case 27:
                    this.Weight = fieldValue;
                    break;
                case 28:
                    this.Hair = fieldValue;
                    break;
                case 29:
                    this.Eyes = fieldValue;
                    break;
                case 30:
                    this.Body = fieldValue;
                    break;
                case 31:
                    this.Speech = fieldValue;
                    break;
                case 32:
                    this.Complexion = fieldValue;
                    break;
                case 33:
                    this.Ears = fieldValue;
                    break;
                case 34:
                    this.Face = fieldValue;
                    break;
                case 35:
                    this.Nose = fieldValue;
                    break;
                case 36:
                    this.FacialHair = fieldValue;
                    break;
                case 37:
                    this.Glasses = fieldValue;
                    break;
                case 38:
                    this.Handed = fieldValue;
                    break;
                case 39:
                    this.Filler1 = fieldValue;
                    break;
                case 40:
                    this.Filler2 = fieldValue;
                    break;
                case 41:
                    this.StateID = fieldValue;
                    break;
                case 42:
                    this.FBINum = fieldValue;
                    break;
                case 43:
                    this.FingerPrintIndexL = fieldValue;
                    break;
                case 44:
                    this.FingerPrintIndexR = fieldValue;
                    break;
                case 45:
                    this.HenryClass1 = fieldValue;
                    break;
                case 46:
                    this.HenryClass2 = fieldValue;
                    break;
                case 47:
                    this.FingerPrintsYN = fieldValue;
                    break;
                case 48:
                    this.PhotographsYN = fieldValue;
                    break;
                case 49:
                    this.ArrestingOffenseNum = fieldValue;
                    break;
                case 50:
                    this.ArmedWith1 = fieldValue;
                    break;
                case 51:
                    this.ArmedWith2 = fieldValue;
                    break;
                case 52:
                    this.CreatedInArrest = fieldValue;
                    break;
                case 53:
                    this.RunawayYN = fieldValue;
                    break;
                case 54:
                    this.MissingPersonYN = fieldValue;
                    break;
                case 55:
                    this.StateRefStatus = fieldValue;
                    break;
                case 56:
                    this.StateRefDate = fieldValue;
                    break;
                case 57:
                    this.StateRefNum = fieldValue;
                    break;
                case 58:
                    this.NCICRefStatus = fieldValue;
                    break;
                case 59:
                    this.NCICRefDate = fieldValue;
                    break;
                case 60:
                    this.NCICRefNum = fieldValue;
                    break;
                case 61:
                    this.GeneralDescriptionCode = fieldValue;
                    break;
                case 62:
                    this.HatCode = fieldValue;
                    break;
                case 63:
                    this.ShirtCode = fieldValue;
                    break;
                case 64:
                    this.CoatCode = fieldValue;
                    break;
                case 65:
                    this.PantsSkirtCode = fieldValue;
                    break;
                case 66:
                    this.ShoesCode = fieldValue;
                    break;
                case 67:
                    this.MaskCode = fieldValue;
                    break;
                case 68:
                    this.SuicidalYN = fieldValue;
                    break;
                case 69:
                    this.SexOffenderYN = fieldValue;
                    break;
                case 70:
                    this.HenryForm1 = fieldValue;
                    break;
                case 71:
                    this.HenryForm2 = fieldValue;
                    break;
                case 72:
                    this.IBRdirty = fieldValue;
                    break;
                case 73:
                    this.LocalID = fieldValue;
                    break;
                case 74:
                    this.CreatedDate = fieldValue;
                    break;
                case 75:
                    this.CreatedTime = fieldValue;
                    break;
                case 76:
                    this.CreatedID = fieldValue;
                    break;
                case 77:
                    this.ModifiedDate = fieldValue;
                    break;
                case 78:
                    this.ModifiedTime = fieldValue;
                    break;
                case 79:
                    this.ModifiedID = fieldValue;
                    break;
                case 80:
                    this.HeightMax = fieldValue;
                    break;
                case 81:
                    this.WeightMax = fieldValue;
                    break;
                case 82:
                    this.ProbationControlNumber = fieldValue;
                    break;
                case 83:
                    this.SuspectID = fieldValue;
                    break;
                case 84:
                    this.ExcludeFromDataShare = fieldValue;
                    break;
                case 85:
                    this.MilitaryActiveDutyYN = fieldValue;
                    break;
                case 86:
                    this.ForeignNationalYN = fieldValue;
                    break;
                case 87:
                    this.CountryOfOrigin = fieldValue;
                    break;
                case 88:
                    this.StreetPreDir = fieldValue;
                    break;
                case 89:
                    this.StreetPostDir = fieldValue;
                    break;
                case 90:
                    this.Race2 = fieldValue;
                    break;
                case 91:
                    this.Race3 = fieldValue;
                    break;
                case 92:
                    this.Race4 = fieldValue;
                    break;
                case 93:
                    this.Race5 = fieldValue;
                    break;
                case 94:
                    this.Race6 = fieldValue;
                    break;
                case 95:
                    this.County = fieldValue;
                    break;
                case 96:
                    this.Filler = fieldValue;
                    break;
            }
        }

		/// <summary>
		/// Clears the fields of the record class of all values and sets them to String.Empty.
		/// </summary>
        public void tClearRec()
        {
            // Empties each of the 97 fields through tSetFieldValue, so the result depends on
            // AutoTrimFields. False leaves every property holding spaces at its full width, so
            // LastName becomes 20 spaces; true leaves empty strings. Either way, tRecBuffer then
            // reads back as 566 spaces.
            for (short _Idx = 0; _Idx <= this.tFieldCount - 1; _Idx++)
            {
                this.tSetFieldValue(_Idx, string.Empty);
            }
        }
        /// <summary>
		/// Perform a field by field clone of a matching object type.
		/// </summary>
		/// <param name="sourceRecObj">Record object of the same type to copy from.</param>
        public void tClone(object sourceRecObj)
        {
            // Any exception while copying, such as a failing reflection call, falls to the catch,
            // which clears this record. A failed clone therefore ends with an emptied record.
            try
            {
                // A null source leaves this record emptied rather than unchanged.
                if (sourceRecObj != null)
                {
                    // Types are compared by their simple Name only, so a class with the same name
                    // in another namespace passes this check. If the reflection call then fails,
                    // the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source's whole line through the tRecBuffer property found on
                        // this object's type, then parses it into this object. The copy therefore
                        // goes through the fixed-width format: the source's getter pads each
                        // value, and this object's setters trim or pad it again under its own
                        // AutoTrimFields.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty line empties every field: the first GetField call
                        // fails on the zero-length string, and every later call returns empty.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion
        #region "Data Access Helper Methods"
        /// <summary>
        /// Only called with values that already fit the width. Trim removes white space at both
        /// ends, so "  AB " becomes "AB". PadRight adds spaces on the right only and never cuts, so
        /// "AB" at width 4 becomes "AB" plus two spaces.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }
        #endregion
        #region "Build/Parse Helper Methods"
        /// <summary>
        /// Build buffer shared by PrepAddToRecord, AddToRecord and GetRecord. It lives on the
        /// instance, so one build has to finish before the next one starts on the same object.
        /// </summary>
        private string _recordToBuild;
        private void PrepAddToRecord()
        {
            // Has to run before the first AddToRecord; otherwise the new line would be appended to
            // the one built last time.
            this._recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive fieldLength pads the field on the right up to that width but never cuts a
        /// longer field. Zero or a negative value, such as the -1 the tRecBuffer getter passes,
        /// appends the field unchanged, because the getter has already padded it.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }
        /// <summary>
        /// The line being parsed. PrepGetField sets it, and each GetField call reads from it at the
        /// cursor.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character to read. A value of -1 means the line is used
        /// up or a read failed, after which every GetField call returns an empty string.
        /// </summary>
        private short _nextStartField;
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor is one-based, so GetField subtracts 1 before it calls Substring.
            this._nextStartField = 1;
        }
        private string GetField(short fieldLength)
        {
            string _Record = string.Empty;
            try
            {
                // A cursor of -1 skips all the work and returns the empty _Record, so fields past
                // the end of the line come back empty.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // For example, cursor 21 with width 3 reads zero-based indexes 20 to 22.
                        // Substring throws when fewer than fieldLength characters remain, and the
                        // catch then returns empty, so a partial last field is dropped rather than
                        // returned short.
                        _Record = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Once the cursor passes the last character, it is set to -1. With a
                        // 566-character line this happens right after Filler, when the cursor
                        // reaches 567; characters past 566 in a longer line are never read.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A width of zero or less takes everything from the cursor to the end of
                        // the line and then marks the line as used up.
                        _Record = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure, including a null line or a field running past the end, stops all
                // further reading for this parse.
                this._nextStartField = -1;
                return string.Empty;
            }
            return _Record;
        }
        /// <summary>
        /// Pads the built line on the right up to smallestLength. A line already that long or
        /// longer is returned unchanged and is never cut. For example, a 500-character build
        /// returns 566 characters, the last 66 of them spaces. A smallestLength of zero or less
        /// returns the build as it is.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string _Record = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _Record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _Record = this._recordToBuild;
                }
            }
            else
            {
                _Record = this._recordToBuild;
            }
            return _Record;
        }
        #endregion
    }
}
