/*
 * Holds one visitor record as 48 fixed-width text fields that together make up a 468-character
 * line, and converts between those fields and that line. Each field has a property whose setter
 * cuts over-long input to the field width and then either trims or right-pads it, depending on
 * AutoTrimFields. The numbered lookups (name, start, length, get, set) map an index from 0 to 47
 * onto those properties, so that loops can walk the layout in order. Reading tRecBuffer joins
 * every field padded to its width. Assigning tRecBuffer slices the input from left to right by
 * field length and sends each slice through the same setters. The build and split passes keep
 * their progress in shared private fields, so each pass must finish before another starts on the
 * same instance.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{

    /// <summary>
    /// Represents a fixed-length visitor record.
    /// </summary>
    [Serializable()]
    public class Visitor : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Dispose(bool) sets this to true on every call. Only that method reads or writes it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Defaults to false, so a new object right-pads values to their widths until
        /// AutoTrimFields is turned on.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// 468 is the sum of all 48 widths: Filler starts at 368 and is 100 wide. GetRecord pads a
        /// shorter built line up to this length.
        /// </summary>
        private short _fixedRecordLength = 468;
        /// <summary>
        /// Must match the cases 0 to 47 in the numbered lookup switches, because every record loop
        /// runs its index from 0 to this value minus one.
        /// </summary>
        private int _fieldCount = 48;
        /// <summary>
        /// Each backing field starts as an empty string rather than padded to its width. Reading a
        /// property before any assignment therefore returns an empty string, even when
        /// AutoTrimFields is false.
        /// </summary>
        private string _visitorNum = string.Empty; // 4
        private string _visitType = string.Empty; // 1
        private string _notUsed = string.Empty; // 1
        private string _inBuildingYN = string.Empty; // 1
        private string _signInDate = string.Empty; // 8
        private string _signInTime = string.Empty; // 4
        private string _signOutTime = string.Empty; // 4
        private string _lockerNum = string.Empty; // 10
        private string _lockerCharge = string.Empty; // 6
        private string _agencyCode = string.Empty; // 10
        private string _respID = string.Empty; // 7
        private string _modifiedID = string.Empty; // 7
        private string _signedOutByID = string.Empty; // 7
        private string _jailNum = string.Empty; // 20
        private string _lastName = string.Empty; // 20
        private string _firstName = string.Empty; // 14
        private string _middleName = string.Empty; // 14
        private string _nameQual = string.Empty; // 4
        private string _streetNum = string.Empty; // 6
        private string _streetName = string.Empty; // 25
        private string _streetSuf = string.Empty; // 4
        private string _streetApt = string.Empty; // 5
        private string _jur = string.Empty; // 3
        private string _city = string.Empty; // 25
        private string _state = string.Empty; // 2
        private string _zip = string.Empty; // 10
        private string _homeTel = string.Empty; // 14
        private string _sSN = string.Empty; // 11
        private string _dOB = string.Empty; // 8
        private string _age = string.Empty; // 4
        private string _juvenile = string.Empty; // 1
        private string _sex = string.Empty; // 1
        private string _race = string.Empty; // 1
        private string _ethnicity = string.Empty; // 1
        private string _comments = string.Empty; // 60
        private string _troop = string.Empty; // 3
        private string _barracks = string.Empty; // 3
        private string _visitStatus = string.Empty; // 1
        private string _visitorType = string.Empty; // 2
        private string _walkInYN = string.Empty; // 1
        private string _createdDate = string.Empty; // 8
        private string _createdTime = string.Empty; // 4
        private string _createdID = string.Empty; // 7
        private string _modifiedDate = string.Empty; // 8
        private string _modifiedTime = string.Empty; // 4
        private string _streetPreDir = string.Empty; // 2
        private string _streetPostDir = string.Empty; // 2
        /// <summary>
        /// Filler is the last and widest slot. When a tRecBuffer value is longer than 468
        /// characters, the extra characters are ignored, because parsing stops after this field's
        /// 100 characters.
        /// </summary>
        private string _filler = string.Empty; // 100

        /// <summary>
        /// Affects only the values held in the properties. The line produced by reading tRecBuffer
        /// is padded to full width either way.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            // The self-assignment of tRecBuffer below first builds the padded 468-character line
            // from the current values. It then splits that line back through every property
            // setter, which now trims or pads according to the new flag. For example, turning the
            // flag on changes a stored LastName of 'A' plus 19 spaces into 'A'.
            set
            {
                // The flag must be stored before the round trip, because the setters read it to
                // choose between trimming and padding.
                this._autoTrimFields = value;
                // re-trim all variables
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Returns the number of fields in this record.
        /// </summary>
        public int tFieldCount
        {
            get { return this._fieldCount; }
        }

        /// <summary>
        /// Returns the fixed length of this record.
        /// </summary>
        public short tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        /// <summary>
        /// Returns the entire record, as a string, or sets the entire record by parsing the input string and them setting the record fields.
        /// </summary>
        public string tRecBuffer
        {
            // The getter depends on the shared build buffer, which PrepAddToRecord empties first.
            // Without that reset, the text from an earlier read would come before this one.
            get
            {
                // build  entire record to be returned
                PrepAddToRecord();
                // Fields are appended in index order. The record layout therefore follows the
                // order of the switch cases; tFieldStartPosition is not consulted.
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // Each value is padded to its width before AddToRecord is called with length
                    // 0, which appends it unchanged. The setters already cap values at the width,
                    // so each field adds exactly its width; for example, a trimmed VisitorNum of
                    // '12' becomes '12  '.
                    if (this.tFieldName(i) != "VarPortion")
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), 0);
                    else if (this.tFieldName(i) == "VarPortion")
                        AddToRecord(this.tGetFieldValue(i), -1);
                }

                // With all 48 fields at full width the line is already 468 characters long, so
                // GetRecord returns it unchanged.
                return GetRecord(this.tFixedRecLen);
            }
            // break entire record out into individual fields, trimming field values as they are set
            set
            {
                // Resets the read position to the first character. Assigning null or a line that
                // is too short does not throw, because GetField absorbs the failure.
                PrepGetField(value);
                // Each field takes the next tFieldLength characters in order and passes through
                // its property setter, so the current AutoTrimFields setting is applied to the
                // parsed values.
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // For a 10-character input, fields 0 to 3 take characters 0 to 6. Field 4 then
                    // needs 8 more characters, the slice fails, and field 4 and every later field
                    // receive an empty string. The 3 leftover characters are dropped.
                    if (this.tFieldName(i) != "VarPortion")
                        this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
                    else if (this.tFieldName(i) == "VarPortion")
                        this.tSetFieldValue(i, GetField(-1));
                }
            }
        }

        /// <summary>
        /// Field 0, at offset 0, width 4. Longer input keeps its first 4 characters, so '12345'
        /// becomes '1234'. Shorter input is trimmed or padded by GetAutoTrimmedField. A null value
        /// throws on the Length check.
        /// </summary>
        public string VisitorNum
        {
            get { return this._visitorNum; }
            set
            {
                // The cut branch does not call GetAutoTrimmedField. With AutoTrimFields on, a cut
                // value such as ' 12345' therefore keeps its leading space and becomes ' 123'.
                if (value.Length > 4)
                    this._visitorNum = value.Substring(0, 4);
                else
                    this._visitorNum = GetAutoTrimmedField(value , 4);
            }
        }

        /// <summary>
        /// Field 1, at offset 4, width 1. Only the first character of any input is kept. An empty
        /// input becomes one space unless AutoTrimFields is on.
        /// </summary>
        public string VisitType
        {
            get { return this._visitType; }
            set
            {
                if (value.Length > 1)
                    this._visitType = value.Substring(0, 1);
                else
                    this._visitType = GetAutoTrimmedField(value , 1);
            }
        }

        /// <summary>
        /// Field 2, at offset 5, width 1. It is parsed and written back like every other field, so
        /// its character survives a tRecBuffer round trip.
        /// </summary>
        public string NotUsed
        {
            get { return this._notUsed; }
            set
            {
                if (value.Length > 1)
                    this._notUsed = value.Substring(0, 1);
                else
                    this._notUsed = GetAutoTrimmedField(value , 1);
            }
        }

        /// <summary>
        /// Field 3, at offset 6, width 1. The setter checks only the length, so any single
        /// character is accepted.
        /// </summary>
        public string InBuildingYN
        {
            get { return this._inBuildingYN; }
            set
            {
                if (value.Length > 1)
                    this._inBuildingYN = value.Substring(0, 1);
                else
                    this._inBuildingYN = GetAutoTrimmedField(value , 1);
            }
        }

        /// <summary>
        /// Field 4, at offset 7, width 8. Only the length is checked, so any 8 characters are
        /// stored without validation.
        /// </summary>
        public string SignInDate
        {
            get { return this._signInDate; }
            set
            {
                if (value.Length > 8)
                    this._signInDate = value.Substring(0, 8);
                else
                    this._signInDate = GetAutoTrimmedField(value , 8);
            }
        }

        /// <summary>
        /// Field 5, at offset 15, width 4. With AutoTrimFields off, a 3-character value gains one
        /// trailing space.
        /// </summary>
        public string SignInTime
        {
            get { return this._signInTime; }
            set
            {
                if (value.Length > 4)
                    this._signInTime = value.Substring(0, 4);
                else
                    this._signInTime = GetAutoTrimmedField(value , 4);
            }
        }

        /// <summary>
        /// Field 6, at offset 19, width 4. Truncation keeps the leftmost characters, so a
        /// 5-character input loses its last character.
        /// </summary>
        public string SignOutTime
        {
            get { return this._signOutTime; }
            set
            {
                if (value.Length > 4)
                    this._signOutTime = value.Substring(0, 4);
                else
                    this._signOutTime = GetAutoTrimmedField(value , 4);
            }
        }

        /// <summary>
        /// Field 7, at offset 23, width 10. An input of exactly 10 characters takes the
        /// GetAutoTrimmedField branch, so it can still be trimmed when AutoTrimFields is on.
        /// </summary>
        public string LockerNum
        {
            get { return this._lockerNum; }
            set
            {
                if (value.Length > 10)
                    this._lockerNum = value.Substring(0, 10);
                else
                    this._lockerNum = GetAutoTrimmedField(value , 10);
            }
        }

        /// <summary>
        /// Field 8, at offset 33, width 6. The value is held as text, with no numeric parsing.
        /// </summary>
        public string LockerCharge
        {
            get { return this._lockerCharge; }
            set
            {
                if (value.Length > 6)
                    this._lockerCharge = value.Substring(0, 6);
                else
                    this._lockerCharge = GetAutoTrimmedField(value , 6);
            }
        }

        /// <summary>
        /// Field 9, at offset 39, width 10. With padding on, 'AB' is stored as 'AB' followed by 8
        /// spaces.
        /// </summary>
        public string AgencyCode
        {
            get { return this._agencyCode; }
            set
            {
                if (value.Length > 10)
                    this._agencyCode = value.Substring(0, 10);
                else
                    this._agencyCode = GetAutoTrimmedField(value , 10);
            }
        }

        /// <summary>
        /// Field 10, at offset 49, width 7. RespID, ModifiedID and SignedOutByID sit back to back
        /// at offsets 49, 56 and 63, each 7 wide.
        /// </summary>
        public string RespID
        {
            get { return this._respID; }
            set
            {
                if (value.Length > 7)
                    this._respID = value.Substring(0, 7);
                else
                    this._respID = GetAutoTrimmedField(value , 7);
            }
        }

        /// <summary>
        /// Field 11, at offset 56, width 7. It sits early in the line, while ModifiedDate and
        /// ModifiedTime are fields 43 and 44 near the end.
        /// </summary>
        public string ModifiedID
        {
            get { return this._modifiedID; }
            set
            {
                if (value.Length > 7)
                    this._modifiedID = value.Substring(0, 7);
                else
                    this._modifiedID = GetAutoTrimmedField(value , 7);
            }
        }

        /// <summary>
        /// Field 12, at offset 63, width 7. Its last character is at offset 69, just before JailNum
        /// at 70.
        /// </summary>
        public string SignedOutByID
        {
            get { return this._signedOutByID; }
            set
            {
                if (value.Length > 7)
                    this._signedOutByID = value.Substring(0, 7);
                else
                    this._signedOutByID = GetAutoTrimmedField(value , 7);
            }
        }

        /// <summary>
        /// Field 13, at offset 70, width 20. A 25-character input keeps characters 0 to 19.
        /// </summary>
        public string JailNum
        {
            get { return this._jailNum; }
            set
            {
                if (value.Length > 20)
                    this._jailNum = value.Substring(0, 20);
                else
                    this._jailNum = GetAutoTrimmedField(value , 20);
            }
        }

        /// <summary>
        /// Field 14, at offset 90, width 20. With AutoTrimFields on, Trim removes white space at
        /// both ends, not only the trailing padding.
        /// </summary>
        public string LastName
        {
            get { return this._lastName; }
            set
            {
                if (value.Length > 20)
                    this._lastName = value.Substring(0, 20);
                else
                    this._lastName = GetAutoTrimmedField(value , 20);
            }
        }

        /// <summary>
        /// Field 15, at offset 110, width 14. A 14-character value is stored whole, while a
        /// 15-character value loses its last character.
        /// </summary>
        public string FirstName
        {
            get { return this._firstName; }
            set
            {
                if (value.Length > 14)
                    this._firstName = value.Substring(0, 14);
                else
                    this._firstName = GetAutoTrimmedField(value , 14);
            }
        }

        /// <summary>
        /// Field 16, at offset 124, width 14. An empty value becomes 14 spaces when padding is on
        /// and stays empty when trimming is on.
        /// </summary>
        public string MiddleName
        {
            get { return this._middleName; }
            set
            {
                if (value.Length > 14)
                    this._middleName = value.Substring(0, 14);
                else
                    this._middleName = GetAutoTrimmedField(value , 14);
            }
        }

        /// <summary>
        /// Field 17, at offset 138, width 4. Values up to 4 characters are stored whole, padded or
        /// trimmed as the flag says.
        /// </summary>
        public string NameQual
        {
            get { return this._nameQual; }
            set
            {
                if (value.Length > 4)
                    this._nameQual = value.Substring(0, 4);
                else
                    this._nameQual = GetAutoTrimmedField(value , 4);
            }
        }

        /// <summary>
        /// Field 18, at offset 142, width 6. The value is held as text, so leading zeros and
        /// letters are kept.
        /// </summary>
        public string StreetNum
        {
            get { return this._streetNum; }
            set
            {
                if (value.Length > 6)
                    this._streetNum = value.Substring(0, 6);
                else
                    this._streetNum = GetAutoTrimmedField(value , 6);
            }
        }

        /// <summary>
        /// Field 19, at offset 148, width 25. It is one of the two 25-wide fields; City is the
        /// other.
        /// </summary>
        public string StreetName
        {
            get { return this._streetName; }
            set
            {
                if (value.Length > 25)
                    this._streetName = value.Substring(0, 25);
                else
                    this._streetName = GetAutoTrimmedField(value , 25);
            }
        }

        /// <summary>
        /// Field 20, at offset 173, width 4. It follows StreetName directly in the line.
        /// </summary>
        public string StreetSuf
        {
            get { return this._streetSuf; }
            set
            {
                if (value.Length > 4)
                    this._streetSuf = value.Substring(0, 4);
                else
                    this._streetSuf = GetAutoTrimmedField(value , 4);
            }
        }

        /// <summary>
        /// Field 21, at offset 177, width 5. Six or more characters are cut to the first 5.
        /// </summary>
        public string StreetApt
        {
            get { return this._streetApt; }
            set
            {
                if (value.Length > 5)
                    this._streetApt = value.Substring(0, 5);
                else
                    this._streetApt = GetAutoTrimmedField(value , 5);
            }
        }

        /// <summary>
        /// Field 22, at offset 182, width 3. It lies between StreetApt and City in the line.
        /// </summary>
        public string Jur
        {
            get { return this._jur; }
            set
            {
                if (value.Length > 3)
                    this._jur = value.Substring(0, 3);
                else
                    this._jur = GetAutoTrimmedField(value , 3);
            }
        }

        /// <summary>
        /// Field 23, at offset 185, width 25. A 30-character input keeps its first 25 characters.
        /// </summary>
        public string City
        {
            get { return this._city; }
            set
            {
                if (value.Length > 25)
                    this._city = value.Substring(0, 25);
                else
                    this._city = GetAutoTrimmedField(value , 25);
            }
        }

        /// <summary>
        /// Field 24, at offset 210, width 2. 'ABC' is cut to 'AB'.
        /// </summary>
        public string State
        {
            get { return this._state; }
            set
            {
                if (value.Length > 2)
                    this._state = value.Substring(0, 2);
                else
                    this._state = GetAutoTrimmedField(value , 2);
            }
        }

        /// <summary>
        /// Field 25, at offset 212, width 10. With AutoTrimFields off, a 5-character value is
        /// padded with 5 spaces.
        /// </summary>
        public string Zip
        {
            get { return this._zip; }
            set
            {
                if (value.Length > 10)
                    this._zip = value.Substring(0, 10);
                else
                    this._zip = GetAutoTrimmedField(value , 10);
            }
        }

        /// <summary>
        /// Field 26, at offset 222, width 14. Only the length is checked, so punctuation is kept as
        /// entered.
        /// </summary>
        public string HomeTel
        {
            get { return this._homeTel; }
            set
            {
                if (value.Length > 14)
                    this._homeTel = value.Substring(0, 14);
                else
                    this._homeTel = GetAutoTrimmedField(value , 14);
            }
        }

        /// <summary>
        /// Field 27, at offset 236, width 11. It is held as text and checked only for length.
        /// </summary>
        public string SSN
        {
            get { return this._sSN; }
            set
            {
                if (value.Length > 11)
                    this._sSN = value.Substring(0, 11);
                else
                    this._sSN = GetAutoTrimmedField(value , 11);
            }
        }

        /// <summary>
        /// Field 28, at offset 247, width 8. It is stored as text, with no conversion.
        /// </summary>
        public string DOB
        {
            get { return this._dOB; }
            set
            {
                if (value.Length > 8)
                    this._dOB = value.Substring(0, 8);
                else
                    this._dOB = GetAutoTrimmedField(value , 8);
            }
        }

        /// <summary>
        /// Field 29, at offset 255, width 4. It is stored as given; this class does not compute it
        /// from DOB.
        /// </summary>
        public string Age
        {
            get { return this._age; }
            set
            {
                if (value.Length > 4)
                    this._age = value.Substring(0, 4);
                else
                    this._age = GetAutoTrimmedField(value , 4);
            }
        }

        /// <summary>
        /// Field 30, at offset 259, width 1. This class does not derive it from Age or DOB.
        /// </summary>
        public string Juvenile
        {
            get { return this._juvenile; }
            set
            {
                if (value.Length > 1)
                    this._juvenile = value.Substring(0, 1);
                else
                    this._juvenile = GetAutoTrimmedField(value , 1);
            }
        }

        /// <summary>
        /// Field 31, at offset 260, width 1. It is one of four consecutive 1-wide fields that start
        /// at offset 259.
        /// </summary>
        public string Sex
        {
            get { return this._sex; }
            set
            {
                if (value.Length > 1)
                    this._sex = value.Substring(0, 1);
                else
                    this._sex = GetAutoTrimmedField(value , 1);
            }
        }

        /// <summary>
        /// Field 32, at offset 261, width 1. Only the first character of the input is kept.
        /// </summary>
        public string Race
        {
            get { return this._race; }
            set
            {
                if (value.Length > 1)
                    this._race = value.Substring(0, 1);
                else
                    this._race = GetAutoTrimmedField(value , 1);
            }
        }

        /// <summary>
        /// Field 33, at offset 262, width 1. It is the last of the four 1-wide fields before
        /// Comments.
        /// </summary>
        public string Ethnicity
        {
            get { return this._ethnicity; }
            set
            {
                if (value.Length > 1)
                    this._ethnicity = value.Substring(0, 1);
                else
                    this._ethnicity = GetAutoTrimmedField(value , 1);
            }
        }

        /// <summary>
        /// Field 34, at offset 263, width 60. Longer text is cut at 60 characters without any
        /// error.
        /// </summary>
        public string Comments
        {
            get { return this._comments; }
            set
            {
                if (value.Length > 60)
                    this._comments = value.Substring(0, 60);
                else
                    this._comments = GetAutoTrimmedField(value , 60);
            }
        }

        /// <summary>
        /// Field 35, at offset 323, width 3. It sits directly after the 60-character Comments
        /// field.
        /// </summary>
        public string Troop
        {
            get { return this._troop; }
            set
            {
                if (value.Length > 3)
                    this._troop = value.Substring(0, 3);
                else
                    this._troop = GetAutoTrimmedField(value , 3);
            }
        }

        /// <summary>
        /// Field 36, at offset 326, width 3. It follows Troop, which has the same width.
        /// </summary>
        public string Barracks
        {
            get { return this._barracks; }
            set
            {
                if (value.Length > 3)
                    this._barracks = value.Substring(0, 3);
                else
                    this._barracks = GetAutoTrimmedField(value , 3);
            }
        }

        /// <summary>
        /// Field 37, at offset 329, width 1. Any single character is accepted.
        /// </summary>
        public string VisitStatus
        {
            get { return this._visitStatus; }
            set
            {
                if (value.Length > 1)
                    this._visitStatus = value.Substring(0, 1);
                else
                    this._visitStatus = GetAutoTrimmedField(value , 1);
            }
        }

        /// <summary>
        /// Field 38, at offset 330, width 2. This is a separate slot from VisitType, which is field
        /// 1 and only 1 wide.
        /// </summary>
        public string VisitorType
        {
            get { return this._visitorType; }
            set
            {
                if (value.Length > 2)
                    this._visitorType = value.Substring(0, 2);
                else
                    this._visitorType = GetAutoTrimmedField(value , 2);
            }
        }

        /// <summary>
        /// Field 39, at offset 332, width 1. An empty input becomes a single space when padding is
        /// on.
        /// </summary>
        public string WalkInYN
        {
            get { return this._walkInYN; }
            set
            {
                if (value.Length > 1)
                    this._walkInYN = value.Substring(0, 1);
                else
                    this._walkInYN = GetAutoTrimmedField(value , 1);
            }
        }

        /// <summary>
        /// Field 40, at offset 333, width 8. It is stored as text, with no validation.
        /// </summary>
        public string CreatedDate
        {
            get { return this._createdDate; }
            set
            {
                if (value.Length > 8)
                    this._createdDate = value.Substring(0, 8);
                else
                    this._createdDate = GetAutoTrimmedField(value , 8);
            }
        }

        /// <summary>
        /// Field 41, at offset 341, width 4. It follows CreatedDate directly.
        /// </summary>
        public string CreatedTime
        {
            get { return this._createdTime; }
            set
            {
                if (value.Length > 4)
                    this._createdTime = value.Substring(0, 4);
                else
                    this._createdTime = GetAutoTrimmedField(value , 4);
            }
        }

        /// <summary>
        /// Field 42, at offset 345, width 7. It has the same width as the other ID fields.
        /// </summary>
        public string CreatedID
        {
            get { return this._createdID; }
            set
            {
                if (value.Length > 7)
                    this._createdID = value.Substring(0, 7);
                else
                    this._createdID = GetAutoTrimmedField(value , 7);
            }
        }

        /// <summary>
        /// Field 43, at offset 352, width 8. It is separate from ModifiedID, which is at offset 56.
        /// </summary>
        public string ModifiedDate
        {
            get { return this._modifiedDate; }
            set
            {
                if (value.Length > 8)
                    this._modifiedDate = value.Substring(0, 8);
                else
                    this._modifiedDate = GetAutoTrimmedField(value , 8);
            }
        }

        /// <summary>
        /// Field 44, at offset 360, width 4. Five characters are cut to the first 4.
        /// </summary>
        public string ModifiedTime
        {
            get { return this._modifiedTime; }
            set
            {
                if (value.Length > 4)
                    this._modifiedTime = value.Substring(0, 4);
                else
                    this._modifiedTime = GetAutoTrimmedField(value , 4);
            }
        }

        /// <summary>
        /// Field 45, at offset 364, width 2. It is stored near the end of the line rather than next
        /// to StreetName.
        /// </summary>
        public string StreetPreDir
        {
            get { return this._streetPreDir; }
            set
            {
                if (value.Length > 2)
                    this._streetPreDir = value.Substring(0, 2);
                else
                    this._streetPreDir = GetAutoTrimmedField(value , 2);
            }
        }

        /// <summary>
        /// Field 46, at offset 366, width 2. It ends at offset 367, just before Filler.
        /// </summary>
        public string StreetPostDir
        {
            get { return this._streetPostDir; }
            set
            {
                if (value.Length > 2)
                    this._streetPostDir = value.Substring(0, 2);
                else
                    this._streetPostDir = GetAutoTrimmedField(value , 2);
            }
        }

        /// <summary>
        /// Field 47, at offset 368, width 100. Its end at 468 sets the fixed record length.
        /// </summary>
        public string Filler
        {
            get { return this._filler; }
            set
            {
                if (value.Length > 100)
                    this._filler = value.Substring(0, 100);
                else
                    this._filler = GetAutoTrimmedField(value , 100);
            }
        }

        #region class methods
        /// <summary>
        /// Default constructor.
        /// </summary>
        public Visitor()
        {
            }
        #endregion // class methods

        #region IDisposable implementation
        /// <summary>
        /// Performs the required business to clean up 
        /// resources used by this type.
        /// </summary>
        public void Dispose()
        {
            // Calls the private overload with true, then calls GC.SuppressFinalize so the runtime
            // skips finalization for this instance.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Perform the disposal rule.
        /// </summary>
        /// <param name="disposing">Indicates if control object is being used</param>
        private void Dispose(bool disposing)
        {
            if (this._disposed == false)
            {
            }

            // Runs on every call, so repeated calls only set the flag to true again. No other
            // member checks this flag, so the properties and tRecBuffer keep working after
            // Dispose.
            this._disposed = true;
        }
        #endregion // IDisposable implementation

        #region Record field methods
        /// <summary>
        /// Returns the name of the record field as a string when a numeric field count value is supplied.
        /// </summary>
        /// <param name="fieldNumber">Zero based short value indicating field number in the structure</param>
        /// <returns>Field name as string</returns>
        public string tFieldName(short fieldNumber)
        {
            // Maps an index to the property name that tFieldByName accepts. Any index outside 0 to
            // 47, including negative ones, falls through to an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "VisitorNum";

                case 1:
                    return "VisitType";

                case 2:
                    return "NotUsed";

                case 3:
                    return "InBuildingYN";

                case 4:
                    return "SignInDate";

                case 5:
                    return "SignInTime";

                case 6:
                    return "SignOutTime";

                case 7:
                    return "LockerNum";

                case 8:
                    return "LockerCharge";

                case 9:
                    return "AgencyCode";

                case 10:
                    return "RespID";

                case 11:
                    return "ModifiedID";

                case 12:
                    return "SignedOutByID";

                case 13:
                    return "JailNum";

                case 14:
                    return "LastName";

                case 15:
                    return "FirstName";

                case 16:
                    return "MiddleName";

                case 17:
                    return "NameQual";

                case 18:
                    return "StreetNum";

                case 19:
                    return "StreetName";

                case 20:
                    return "StreetSuf";

                case 21:
                    return "StreetApt";

                case 22:
                    return "Jur";

                case 23:
                    return "City";

                case 24:
                    return "State";

                case 25:
                    return "Zip";

                case 26:
                    return "HomeTel";

                case 27:
                    return "SSN";

                case 28:
                    return "DOB";

                case 29:
                    return "Age";

                case 30:
                    return "Juvenile";

                case 31:
                    return "Sex";

                case 32:
                    return "Race";

                case 33:
                    return "Ethnicity";

                case 34:
                    return "Comments";

                case 35:
                    return "Troop";

                case 36:
                    return "Barracks";

                case 37:
                    return "VisitStatus";

                case 38:
                    return "VisitorType";

                case 39:
                    return "WalkInYN";

                case 40:
                    return "CreatedDate";

                case 41:
                    return "CreatedTime";

                case 42:
                    return "CreatedID";

                case 43:
                    return "ModifiedDate";

                case 44:
                    return "ModifiedTime";

                case 45:
                    return "StreetPreDir";

                case 46:
                    return "StreetPostDir";

                case 47:
                    return "Filler";
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the number of the field in the structure when that field name is supplied as a string.
        /// </summary>
        /// <param name="fieldName">Field name as string</param>
        /// <returns>Zero based short value indicating field number in the structure</returns>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive, as with any C# string switch, so 'lastname'
            // returns -1. A null name matches no case and also returns -1, without throwing.
            switch (fieldName)
            {
                case "VisitorNum":
                    return 0;

                case "VisitType":
                    return 1;

                case "NotUsed":
                    return 2;

                case "InBuildingYN":
                    return 3;

                case "SignInDate":
                    return 4;

                case "SignInTime":
                    return 5;

                case "SignOutTime":
                    return 6;

                case "LockerNum":
                    return 7;

                case "LockerCharge":
                    return 8;

                case "AgencyCode":
                    return 9;

                case "RespID":
                    return 10;

                case "ModifiedID":
                    return 11;

                case "SignedOutByID":
                    return 12;

                case "JailNum":
                    return 13;

                case "LastName":
                    return 14;

                case "FirstName":
                    return 15;

                case "MiddleName":
                    return 16;

                case "NameQual":
                    return 17;

                case "StreetNum":
                    return 18;

                case "StreetName":
                    return 19;

                case "StreetSuf":
                    return 20;

                case "StreetApt":
                    return 21;

                case "Jur":
                    return 22;

                case "City":
                    return 23;

                case "State":
                    return 24;

                case "Zip":
                    return 25;

                case "HomeTel":
                    return 26;

                case "SSN":
                    return 27;

                case "DOB":
                    return 28;

                case "Age":
                    return 29;

                case "Juvenile":
                    return 30;

                case "Sex":
                    return 31;

                case "Race":
                    return 32;

                case "Ethnicity":
                    return 33;

                case "Comments":
                    return 34;

                case "Troop":
                    return 35;

                case "Barracks":
                    return 36;

                case "VisitStatus":
                    return 37;

                case "VisitorType":
                    return 38;

                case "WalkInYN":
                    return 39;

                case "CreatedDate":
                    return 40;

                case "CreatedTime":
                    return 41;

                case "CreatedID":
                    return 42;

                case "ModifiedDate":
                    return 43;

                case "ModifiedTime":
                    return 44;

                case "StreetPreDir":
                    return 45;

                case "StreetPostDir":
                    return 46;

                case "Filler":
                    return 47;
            }

            // if we didnt find the field by now, signal it...
            return -1;
        }

        /// <summary>
        /// Returns the character position of the start of the field in the structure when the 
        /// numeric number of the field in the structure is supplied.
        /// </summary>
        /// <param name="fieldNumber">Zero based short value indicating field number in the structure</param>
        /// <returns>Zero based short value of the character position in the structure where this field begins</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // These are zero-based offsets, each equal to the previous field's start plus its
            // width; for example, field 5 starts at 7 + 8 = 15. tRecBuffer walks the fields by
            // length instead of using this table, so changing any width means updating every later
            // start here as well.
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 4;

                case 2:
                    return 5;

                case 3:
                    return 6;

                case 4:
                    return 7;

                case 5:
                    return 15;

                case 6:
                    return 19;

                case 7:
                    return 23;

                case 8:
                    return 33;

                case 9:
                    return 39;

                case 10:
                    return 49;

                case 11:
                    return 56;

                case 12:
                    return 63;

                case 13:
                    return 70;

                case 14:
                    return 90;

                case 15:
                    return 110;

                case 16:
                    return 124;

                case 17:
                    return 138;

                case 18:
                    return 142;

                case 19:
                    return 148;

                case 20:
                    return 173;

                case 21:
                    return 177;

                case 22:
                    return 182;

                case 23:
                    return 185;

                case 24:
                    return 210;

                case 25:
                    return 212;

                case 26:
                    return 222;

                case 27:
                    return 236;

                case 28:
                    return 247;

                case 29:
                    return 255;

                case 30:
                    return 259;

                case 31:
                    return 260;

                case 32:
                    return 261;

                case 33:
                    return 262;

                case 34:
                    return 263;

                case 35:
                    return 323;

                case 36:
                    return 326;

                case 37:
                    return 329;

                case 38:
                    return 330;

                case 39:
                    return 332;

                case 40:
                    return 333;

                case 41:
                    return 341;

                case 42:
                    return 345;

                case 43:
                    return 352;

                case 44:
                    return 360;

                case 45:
                    return 364;

                case 46:
                    return 366;

                case 47:
                    return 368;
            }

            // An unknown index returns 0, the same value as field 0, so this result alone cannot
            // tell the two apart.
            return 0;
        }

        /// <summary>
        /// Returns the length of an indicated field in the record when the field number in the structure is supplied.
        /// </summary>
        /// <param name="fieldNumber">Zero based short value indicating field number in the structure</param>
        /// <returns>Short value indicating the length of the given field</returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both building and parsing in tRecBuffer. They must match the
            // limits in the property setters, and their total of 468 must match the fixed record
            // length.
            switch (fieldNumber)
            {
                case 0:
                    return 4;

                case 1:
                    return 1;

                case 2:
                    return 1;

                case 3:
                    return 1;

                case 4:
                    return 8;

                case 5:
                    return 4;

                case 6:
                    return 4;

                case 7:
                    return 10;

                case 8:
                    return 6;

                case 9:
                    return 10;

                case 10:
                    return 7;

                case 11:
                    return 7;

                case 12:
                    return 7;

                case 13:
                    return 20;

                case 14:
                    return 20;

                case 15:
                    return 14;

                case 16:
                    return 14;

                case 17:
                    return 4;

                case 18:
                    return 6;

                case 19:
                    return 25;

                case 20:
                    return 4;

                case 21:
                    return 5;

                case 22:
                    return 3;

                case 23:
                    return 25;

                case 24:
                    return 2;

                case 25:
                    return 10;

                case 26:
                    return 14;

                case 27:
                    return 11;

                case 28:
                    return 8;

                case 29:
                    return 4;

                case 30:
                    return 1;

                case 31:
                    return 1;

                case 32:
                    return 1;

                case 33:
                    return 1;

                case 34:
                    return 60;

                case 35:
                    return 3;

                case 36:
                    return 3;

                case 37:
                    return 1;

                case 38:
                    return 2;

                case 39:
                    return 1;

                case 40:
                    return 8;

                case 41:
                    return 4;

                case 42:
                    return 7;

                case 43:
                    return 8;

                case 44:
                    return 4;

                case 45:
                    return 2;

                case 46:
                    return 2;

                case 47:
                    return 100;
            }

            // An unknown index gets width 0.
            return 0;
        }

        /// <summary>
        /// Returns a string representation of a field's value
        /// </summary>
        /// <param name="fieldNumber">Zero based numeric value indicating the field number in the structure</param>
        /// <returns>Field value converted to a string</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which is unpadded when AutoTrimFields is on; the
            // tRecBuffer getter pads it back to the field's width.
            switch (fieldNumber)
            {
                case 0:
                    return this.VisitorNum;

                case 1:
                    return this.VisitType;

                case 2:
                    return this.NotUsed;

                case 3:
                    return this.InBuildingYN;

                case 4:
                    return this.SignInDate;

                case 5:
                    return this.SignInTime;

                case 6:
                    return this.SignOutTime;

                case 7:
                    return this.LockerNum;

                case 8:
                    return this.LockerCharge;

                case 9:
                    return this.AgencyCode;

                case 10:
                    return this.RespID;

                case 11:
                    return this.ModifiedID;

                case 12:
                    return this.SignedOutByID;

                case 13:
                    return this.JailNum;

                case 14:
                    return this.LastName;

                case 15:
                    return this.FirstName;

                case 16:
                    return this.MiddleName;

                case 17:
                    return this.NameQual;

                case 18:
                    return this.StreetNum;

                case 19:
                    return this.StreetName;

                case 20:
                    return this.StreetSuf;

                case 21:
                    return this.StreetApt;

                case 22:
                    return this.Jur;

                case 23:
                    return this.City;

                case 24:
                    return this.State;

                case 25:
                    return this.Zip;

                case 26:
                    return this.HomeTel;

                case 27:
                    return this.SSN;

                case 28:
                    return this.DOB;

                case 29:
                    return this.Age;

                case 30:
                    return this.Juvenile;

                case 31:
                    return this.Sex;

                case 32:
                    return this.Race;

                case 33:
                    return this.Ethnicity;

                case 34:
                    return this.Comments;

                case 35:
                    return this.Troop;

                case 36:
                    return this.Barracks;

                case 37:
                    return this.VisitStatus;

                case 38:
                    return this.VisitorType;

                case 39:
                    return this.WalkInYN;

                case 40:
                    return this.CreatedDate;

                case 41:
                    return this.CreatedTime;

                case 42:
                    return this.CreatedID;

                case 43:
                    return this.ModifiedDate;

                case 44:
                    return this.ModifiedTime;

                case 45:
                    return this.StreetPreDir;

                case 46:
                    return this.StreetPostDir;

                case 47:
                    return this.Filler;
            }

            // An unknown index reads as an empty string instead of throwing.
            return string.Empty;
        }

        /// <summary>
        /// Sets a field value.
        /// </summary>
        /// <param name="fieldNumber">Zero based numeric value indicating the field number in the structure</param>
        /// <param name="fieldValue">Field value converted to a string to be set</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Each case assigns through the property, so the same cut, trim and pad rules apply as
            // with direct assignment. An index outside 0 to 47 matches no case, and the call does
            // nothing. A null value throws in the setter's Length check.
            switch (fieldNumber)
            {
                case 0:
                    this.VisitorNum = fieldValue;
                    break;

                case 1:
                    this.VisitType = fieldValue;
                    break;

                case 2:
                    this.NotUsed = fieldValue;
                    break;

                case 3:
                    this.InBuildingYN = fieldValue;
                    break;

                case 4:
                    this.SignInDate = fieldValue;
                    break;

                case 5:
                    this.SignInTime = fieldValue;
                    break;

                case 6:
                    this.SignOutTime = fieldValue;
                    break;

                case 7:
                    this.LockerNum = fieldValue;
                    break;

                case 8:
                    this.LockerCharge = fieldValue;
                    break;

                case 9:
                    this.AgencyCode = fieldValue;
                    break;

                case 10:
                    this.RespID = fieldValue;
                    break;

                case 11:
                    this.ModifiedID = fieldValue;
                    break;

                case 12:
                    this.SignedOutByID = fieldValue;
                    break;

                case 13:
                    this.JailNum = fieldValue;
                    break;

                case 14:
                    this.LastName = fieldValue;
                    break;

                case 15:
                    this.FirstName = fieldValue;
                    break;

                case 16:
                    this.MiddleName = fieldValue;
                    break;

                case 17:
                    this.NameQual = fieldValue;
                    break;

                case 18:
                    this.StreetNum = fieldValue;
                    break;

                case 19:
                    this.StreetName = fieldValue;
                    break;

                case 20:
                    this.StreetSuf = fieldValue;
                    break;

                case 21:
                    this.StreetApt = fieldValue;
                    break;

                case 22:
                    this.Jur = fieldValue;
                    break;

                case 23:
                    this.City = fieldValue;
                    break;

                case 24:
                    this.State = fieldValue;
                    break;

                case 25:
                    this.Zip = fieldValue;
                    break;

                case 26:
                    this.HomeTel = fieldValue;
                    break;

                case 27:
                    this.SSN = fieldValue;
                    break;

                case 28:
                    this.DOB = fieldValue;
                    break;

                case 29:
                    this.Age = fieldValue;
                    break;

                case 30:
                    this.Juvenile = fieldValue;
                    break;

                case 31:
                    this.Sex = fieldValue;
                    break;

                case 32:
                    this.Race = fieldValue;
                    break;

                case 33:
                    this.Ethnicity = fieldValue;
                    break;

                case 34:
                    this.Comments = fieldValue;
                    break;

                case 35:
                    this.Troop = fieldValue;
                    break;

                case 36:
                    this.Barracks = fieldValue;
                    break;

                case 37:
                    this.VisitStatus = fieldValue;
                    break;

                case 38:
                    this.VisitorType = fieldValue;
                    break;

                case 39:
                    this.WalkInYN = fieldValue;
                    break;

                case 40:
                    this.CreatedDate = fieldValue;
                    break;

                case 41:
                    this.CreatedTime = fieldValue;
                    break;

                case 42:
                    this.CreatedID = fieldValue;
                    break;

                case 43:
                    this.ModifiedDate = fieldValue;
                    break;

                case 44:
                    this.ModifiedTime = fieldValue;
                    break;

                case 45:
                    this.StreetPreDir = fieldValue;
                    break;

                case 46:
                    this.StreetPostDir = fieldValue;
                    break;

                case 47:
                    this.Filler = fieldValue;
                    break;
            }

        }

        /// <summary>
        /// Clears the record to empty strings.
        /// </summary>
        public void tClearRec()
        {
            // Each field passes through its setter with an empty string. The result is an empty
            // string when AutoTrimFields is on, or spaces of the field's width when it is off;
            // either way, reading tRecBuffer afterwards gives 468 spaces.
            for (short i = 0; i <= this.tFieldCount - 1; i++)
                this.tSetFieldValue(i, string.Empty);
        }

        /// <summary>
        /// Copies fields from one structure to this structure.
        /// </summary>
        /// <param name="sourceRecObj">Source record as an object reference</param>
        public void tClone(object sourceRecObj)
        {
            // The copy goes through the source's tRecBuffer text. The source's values are padded,
            // then parsed again under this instance's AutoTrimFields setting, not the source's.
            try
            {
                // Only Type.Name is compared. A null source, or a type with a different short
                // name, clears this record instead of leaving it unchanged.
                if (sourceRecObj != null)
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        this.tRecBuffer = string.Empty;
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                // Any exception from reflection or parsing also clears the record, for example
                // GetValue rejecting an object of another type that has the same short name.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion // Record field methods

        #region Record methods
        /// <summary>
        /// Trims the given field based on whether or not "AutoTrimFields" property is true.
        /// </summary>
        /// <param name="fieldValue">Field value to trim or pad</param>
        /// <param name="fieldLength">Length to pad the field to when not trimming</param>
        /// <returns>Trimmed or padded field value</returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes white space at both ends. PadRight only adds spaces and never shortens,
            // which is why the property setters cut over-long values before calling this method.
            // With width 4, ' 12 ' becomes '12' when trimming, and '12' becomes '12  ' when
            // padding.
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Working buffer for the tRecBuffer getter. AddToRecord fills it after PrepAddToRecord,
        /// and GetRecord reads it once. As an ordinary field of a Serializable class, it is
        /// included in formatter serialization.
        /// </summary>
        private string _recordToBuild = string.Empty;

        /// <summary>
        /// Prepares for a record building operation.
        /// </summary>
        private void PrepAddToRecord()
        {
            // Without this reset, each read of tRecBuffer would return the previous result with
            // another 468 characters appended.
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Adds a field to the record buffer
        /// </summary>
        /// <param name="field">Field to be added to the record buffer</param>
        /// <param name="fieldLength">Length to definesize of field to add to the buffer</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the value to that width but never cuts it. A length of zero
            // or less appends the value as given, which is the path the tRecBuffer getter uses
            // because it pads beforehand.
            if (fieldLength > 0)
                this._recordToBuild += field.PadRight(fieldLength);
            else
                this._recordToBuild += field;
        }

        /// <summary>
        /// Holds the input line from PrepGetField until the last GetField call of a parse.
        /// </summary>
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// One-based position of the next character to read. A value of -1 means the line is used
        /// up or a slice failed; after that, GetField returns only empty strings until PrepGetField
        /// resets it.
        /// </summary>
        private short _nextStartField = 1;

        /// <summary>
        /// Preps for a record breaking operation.
        /// </summary>
        /// <param name="entireRecord">A record as a string</param>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The reset to 1 is needed because a completed parse leaves the position at -1, which
            // would make every field empty.
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns a field from a record buffer.
        /// </summary>
        /// <param name="fieldLength">Length of field to return from the buffer</param>
        /// <returns>Field sized string</returns>
        private string GetField(short fieldLength)
        {
            var TempField = string.Empty;

            try
            {
                // A position of -1 skips all slicing, so TempField stays empty for this field and
                // every later one.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring takes a zero-based start, hence the minus one. If fewer than
                        // fieldLength characters remain, it throws and the catch below handles it.
                        TempField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;

                        // Once the position passes the end of the line, it becomes -1 so that
                        // later calls return empty strings. For example, it reaches 469 after
                        // Filler on a 468-character line.
                        if (this._nextStartField > this._recordToSplit.Length)
                            this._nextStartField = -1;
                    }
                    else
                    {
                        // A length of zero or less takes everything from the current position to
                        // the end and finishes the parse.
                        TempField = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A short or null input ends up here. The partial characters of the failing field
                // are discarded, and the parse is marked as finished.
                this._nextStartField = -1;
                return string.Empty;
            }

            return TempField;
        }

        /// <summary>
        /// Returns a string representing a record from the record building buffer.
        /// </summary>
        /// <param name="smallestLength">Smallest legal size in bytes that a record can legally be</param>
        /// <returns>String representing a record, padded to the smallest legal length</returns>
        private string GetRecord(short smallestLength)
        {
            var TempRecord = string.Empty;

            // Only a line shorter than smallestLength changes: it is padded to exactly that
            // length, so 460 built characters gain 8 trailing spaces. A line of that length or
            // longer is returned whole, without being cut.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    TempRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    TempRecord = this._recordToBuild;
            }
            else
                TempRecord = this._recordToBuild;

            return TempRecord;
        }
        #endregion // Record methods

    }
}
