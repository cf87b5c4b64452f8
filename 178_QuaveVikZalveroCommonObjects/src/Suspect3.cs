/*
 * Holds one fixed-width record of 504 characters, split into 41 text fields, and converts between
 * the whole record string and one property per field. Each property setter cuts its value to the
 * field's width, then trims it or pads it to that width, depending on AutoTrimFields. The
 * index-based methods (name, start offset, width, get and set) all use the same numbering from 0
 * to 40. tRecBuffer walks that numbering in order: its getter joins the padded fields into one
 * string, and its setter slices a string with a moving cursor and passes each slice back through
 * the setters. Changing AutoTrimFields, tClone and tClearRec also send every field through those
 * setters, so the trim mode in force at that moment decides how values are stored.
 */
using QuaveVik.Zalvero.Common.Enumerations;
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	#region Generated Code
    /// <summary>
    /// Binary serialization captures every instance field: the 41 field values, the trim flag, and
    /// also the parse cursor and build buffer used by tRecBuffer.
    /// </summary>
    [Serializable]
    public class Suspect3 : IDisposable, IZalveroCommonObject
    {
        #region Field Declarations
        /// <summary>
        /// The first Dispose call sets this to true, and later calls leave it unchanged.
        /// </summary>
        private bool _disposed;

        #region Private Constants
        /// <summary>
        /// Filler starts at offset 454 and is 50 wide, so the last field ends at 504, which matches
        /// this record width.
        /// </summary>
        private const short _fixedRecordLength = 504;
        /// <summary>
        /// Every loop over fields runs x from 0 to this value minus one, so the switch tables in
        /// tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue need a case for each index
        /// in that range.
        /// </summary>
        private const int _fieldCount = 41;
        #endregion

        #region Record Field Variables
        /// <summary>
        /// Backing fields start empty rather than padded, so on a fresh instance tRecBuffer pads
        /// each empty value to its width and returns 504 spaces.
        /// </summary>
        private string _incidentNum = string.Empty;
        private string _seq = string.Empty;
        private string _maritalStatus = string.Empty;
        private string _spouseLastName = string.Empty;
        private string _spouseFirstName = string.Empty;
        private string _spouseMiddleName = string.Empty;
        private string _fatherLastName = string.Empty;
        private string _fatherFirstName = string.Empty;
        private string _fatherMiddleName = string.Empty;
        private string _motherLastName = string.Empty;
        private string _motherFirstName = string.Empty;
        private string _motherMiddleName = string.Empty;
        private string _currentJob = string.Empty;
        private string _usualJob = string.Empty;
        private string _employerOrSchoolName = string.Empty;
        private string _employerTelNum = string.Empty;
        private string _streetNum = string.Empty;
        private string _streetName = string.Empty;
        private string _streetSuf = string.Empty;
        private string _streetApt = string.Empty;
        private string _jur = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _zip = string.Empty;
        private string _birthplace = string.Empty;
        private string _gangAffiliation = string.Empty;
        private string _maiden = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _gangGUID = string.Empty;
        private string _streetPreDir = string.Empty;
        private string _streetPostDir = string.Empty;
        private string _birthState = string.Empty;
        private string _birthCountry = string.Empty;
        private string _interpreterYN = string.Empty;
        private string _primaryLanguage = string.Empty;
        private string _filler = string.Empty;
        #endregion

        #region Utility Variables
        /// <summary>
        /// This defaults to false, so until it is changed the setters pad shorter values with
        /// spaces to the full field width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Holds the string being parsed by the tRecBuffer setter: PrepGetField sets it and
        /// GetField reads slices from it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// This is a 1-based read position into _recordToSplit. The value -1 means parsing ended or
        /// failed, and every later GetField call then returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the string for the tRecBuffer getter: PrepAddToRecord resets it and
        /// AddToRecord appends to it. The getter and the setter both use these shared members, so
        /// two calls on one instance must not overlap.
        /// </summary>
        private string _recordToBuild;
        #endregion
        #endregion

        #region Constructors

        /// <summary>
        /// Does no setup: every field stays an empty string until it is set, and trimming is off.
        /// </summary>
        public Suspect3()
        {
        }
        #endregion

        #region IDisposable interface
        /// <summary>
        /// Only records the disposed flag and releases nothing, so the properties and methods still
        /// work after Dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object.
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            // This check means a second Dispose call changes nothing.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        #region Properties
        public bool AutoTrimFields
        {
            set
            {
                // The flag is assigned before the round trip below, because the setters read it
                // while the fields are parsed again.
                _autoTrimFields = value;
                // Assigning the property to itself is a round trip: the getter writes the current
                // fields into 504 characters and the setter parses them back, so each stored value
                // goes through its property setter again under the new mode. Example: with
                // trimming turned on, a Seq stored as "7" followed by two spaces comes back as
                // "7"; turned off, "7" becomes "7" plus two spaces.
                this.tRecBuffer = this.tRecBuffer;
            }
            get
            {
                return _autoTrimFields;
            }
        }
        /// <summary>
        /// Exposes the 41-field constant that the loops in this class use as their bound.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        /// <summary>
        /// Exposes the 504-character width that the tRecBuffer getter uses as its minimum output
        /// length.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        public string tRecBuffer
        {
            get
            {
                // Empties the shared build buffer, so output from an earlier call does not end up
                // in front of this one.
                this.PrepAddToRecord();

                // Fields are appended in index order 0 to 40, so each lands at the offset listed
                // in tFieldStartPosition only while the widths add up in that order.
                for (short x = 0; x <= this.tFieldCount - 1; x++)
                {
                    // Each field here is padded to its width. A field named VarPortion would be
                    // appended unpadded, at whatever length it holds.
                    if (this.tFieldName(x) != "VarPortion")
                    {
                        // PadRight never shortens a string, so exact widths depend on the setters
                        // having already cut values to width; given that, the total is exactly
                        // 504. Passing -1 stops AddToRecord from padding a second time.
                        this.AddToRecord(this.tGetFieldValue(x).PadRight(this.tFieldLength(x)), FieldLength: -1);
                    }
                    else
                        if (this.tFieldName(x) == "VarPortion")
                        {
                            this.AddToRecord(this.tGetFieldValue(x), FieldLength: -1);
                        }
                }

                // A shorter result is padded with spaces up to 504 characters; a longer one is
                // returned as it is.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Stores the incoming string and sets the parse cursor to its first character.
                this.PrepGetField(value);

                // Slices are read in the same index order the getter writes them, and each slice
                // is exactly tFieldLength characters wide.
                for (short x = 0; x <= this.tFieldCount - 1; x++)
                {
                    if (this.tFieldName(x) != "VarPortion")
                    {
                        // Example: for a 504-character input, field 0 reads characters 0 to 19,
                        // field 1 reads 20 to 22, and so on up to Filler at 454 to 503. If the
                        // input ends partway through a field, that field and every later field are
                        // set to empty strings.
                        this.tSetFieldValue(x, this.GetField(this.tFieldLength(x)));
                    }
                    else
                        if (this.tFieldName(x) == "VarPortion")
                        {
                            // A VarPortion field would receive everything from the cursor to the
                            // end of the string.
                            this.tSetFieldValue(x, this.GetField(-1));
                        }
                }
            }
        }
        /// <summary>
        /// Field 0, at offsets 0 to 19 of the record, 20 wide.
        /// </summary>
        public string IncidentNum
        {
            set
            {
                // A value longer than 20 is cut to its first 20 characters without trimming, even
                // when AutoTrimFields is on. A shorter or equal value goes to GetAutoTrimmedField.
                // A null value throws at this Length check.
                if (value.Length > 20)
                {
                    _incidentNum = value.Substring(0, 20);
                }
                else
                {
                    // With trimming off, "A12" becomes "A12" plus 17 spaces; with trimming on, "
                    // A12 " becomes "A12".
                    _incidentNum = this.GetAutoTrimmedField(value, 20);
                }
            }
            get
            {
                return _incidentNum;
            }
        }
        /// <summary>
        /// Field 1, at offsets 20 to 22, 3 wide.
        /// </summary>
        public string Seq
        {
            set
            {
                // Example: "1234" is longer than 3, so it is stored as "123".
                if (value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                }
                else
                {
                    _seq = this.GetAutoTrimmedField(value, 3);
                }
            }
            get
            {
                return _seq;
            }
        }
        /// <summary>
        /// Field 2, the single character at offset 23.
        /// </summary>
        public string MaritalStatus
        {
            set
            {
                if (value.Length > 1)
                {
                    _maritalStatus = value.Substring(0, 1);
                }
                else
                {
                    // With trimming on, a single space becomes an empty string, so a stored value
                    // can be shorter than its width; the tRecBuffer getter pads it back out.
                    _maritalStatus = this.GetAutoTrimmedField(value, 1);
                }
            }
            get
            {
                return _maritalStatus;
            }
        }
        /// <summary>
        /// Field 3, at offsets 24 to 43, 20 wide.
        /// </summary>
        public string SpouseLastName
        {
            set
            {
                if (value.Length > 20)
                {
                    _spouseLastName = value.Substring(0, 20);
                }
                else
                {
                    _spouseLastName = this.GetAutoTrimmedField(value, 20);
                }
            }
            get
            {
                return _spouseLastName;
            }
        }
        /// <summary>
        /// Field 4, at offsets 44 to 57, 14 wide.
        /// </summary>
        public string SpouseFirstName
        {
            set
            {
                if (value.Length > 14)
                {
                    _spouseFirstName = value.Substring(0, 14);
                }
                else
                {
                    _spouseFirstName = this.GetAutoTrimmedField(value, 14);
                }
            }
            get
            {
                return _spouseFirstName;
            }
        }
        /// <summary>
        /// Field 5, at offsets 58 to 71, 14 wide.
        /// </summary>
        public string SpouseMiddleName
        {
            set
            {
                if (value.Length > 14)
                {
                    _spouseMiddleName = value.Substring(0, 14);
                }
                else
                {
                    _spouseMiddleName = this.GetAutoTrimmedField(value, 14);
                }
            }
            get
            {
                return _spouseMiddleName;
            }
        }
        /// <summary>
        /// Field 6, at offsets 72 to 91, 20 wide.
        /// </summary>
        public string FatherLastName
        {
            set
            {
                if (value.Length > 20)
                {
                    _fatherLastName = value.Substring(0, 20);
                }
                else
                {
                    _fatherLastName = this.GetAutoTrimmedField(value, 20);
                }
            }
            get
            {
                return _fatherLastName;
            }
        }
        /// <summary>
        /// Field 7, at offsets 92 to 105, 14 wide.
        /// </summary>
        public string FatherFirstName
        {
            set
            {
                if (value.Length > 14)
                {
                    _fatherFirstName = value.Substring(0, 14);
                }
                else
                {
                    _fatherFirstName = this.GetAutoTrimmedField(value, 14);
                }
            }
            get
            {
                return _fatherFirstName;
            }
        }
        /// <summary>
        /// Field 8, at offsets 106 to 119, 14 wide.
        /// </summary>
        public string FatherMiddleName
        {
            set
            {
                if (value.Length > 14)
                {
                    _fatherMiddleName = value.Substring(0, 14);
                }
                else
                {
                    _fatherMiddleName = this.GetAutoTrimmedField(value, 14);
                }
            }
            get
            {
                return _fatherMiddleName;
            }
        }
        /// <summary>
        /// Field 9, at offsets 120 to 139, 20 wide.
        /// </summary>
        public string MotherLastName
        {
            set
            {
                if (value.Length > 20)
                {
                    _motherLastName = value.Substring(0, 20);
                }
                else
                {
                    _motherLastName = this.GetAutoTrimmedField(value, 20);
                }
            }
            get
            {
                return _motherLastName;
            }
        }
        /// <summary>
        /// Field 10, at offsets 140 to 153, 14 wide.
        /// </summary>
        public string MotherFirstName
        {
            set
            {
                if (value.Length > 14)
                {
                    _motherFirstName = value.Substring(0, 14);
                }
                else
                {
                    _motherFirstName = this.GetAutoTrimmedField(value, 14);
                }
            }
            get
            {
                return _motherFirstName;
            }
        }
        /// <summary>
        /// Field 11, at offsets 154 to 167, 14 wide.
        /// </summary>
        public string MotherMiddleName
        {
            set
            {
                if (value.Length > 14)
                {
                    _motherMiddleName = value.Substring(0, 14);
                }
                else
                {
                    _motherMiddleName = this.GetAutoTrimmedField(value, 14);
                }
            }
            get
            {
                return _motherMiddleName;
            }
        }
        /// <summary>
        /// Field 12, at offsets 168 to 181, 14 wide.
        /// </summary>
        public string CurrentJob
        {
            set
            {
                if (value.Length > 14)
                {
                    _currentJob = value.Substring(0, 14);
                }
                else
                {
                    _currentJob = this.GetAutoTrimmedField(value, 14);
                }
            }
            get
            {
                return _currentJob;
            }
        }
        /// <summary>
        /// Field 13, at offsets 182 to 195, 14 wide.
        /// </summary>
        public string UsualJob
        {
            set
            {
                if (value.Length > 14)
                {
                    _usualJob = value.Substring(0, 14);
                }
                else
                {
                    _usualJob = this.GetAutoTrimmedField(value, 14);
                }
            }
            get
            {
                return _usualJob;
            }
        }
        /// <summary>
        /// Field 14, at offsets 196 to 225, 30 wide.
        /// </summary>
        public string EmployerOrSchoolName
        {
            set
            {
                if (value.Length > 30)
                {
                    _employerOrSchoolName = value.Substring(0, 30);
                }
                else
                {
                    _employerOrSchoolName = this.GetAutoTrimmedField(value, 30);
                }
            }
            get
            {
                return _employerOrSchoolName;
            }
        }
        /// <summary>
        /// Field 15, at offsets 226 to 239, 14 wide.
        /// </summary>
        public string EmployerTelNum
        {
            set
            {
                if (value.Length > 14)
                {
                    _employerTelNum = value.Substring(0, 14);
                }
                else
                {
                    _employerTelNum = this.GetAutoTrimmedField(value, 14);
                }
            }
            get
            {
                return _employerTelNum;
            }
        }
        /// <summary>
        /// Field 16, at offsets 240 to 245, 6 wide.
        /// </summary>
        public string StreetNum
        {
            set
            {
                if (value.Length > 6)
                {
                    _streetNum = value.Substring(0, 6);
                }
                else
                {
                    _streetNum = this.GetAutoTrimmedField(value, 6);
                }
            }
            get
            {
                return _streetNum;
            }
        }
        /// <summary>
        /// Field 17, at offsets 246 to 270, 25 wide.
        /// </summary>
        public string StreetName
        {
            set
            {
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                }
                else
                {
                    _streetName = this.GetAutoTrimmedField(value, 25);
                }
            }
            get
            {
                return _streetName;
            }
        }
        /// <summary>
        /// Field 18, at offsets 271 to 274, 4 wide.
        /// </summary>
        public string StreetSuf
        {
            set
            {
                if (value.Length > 4)
                {
                    _streetSuf = value.Substring(0, 4);
                }
                else
                {
                    _streetSuf = this.GetAutoTrimmedField(value, 4);
                }
            }
            get
            {
                return _streetSuf;
            }
        }
        /// <summary>
        /// Field 19, at offsets 275 to 279, 5 wide.
        /// </summary>
        public string StreetApt
        {
            set
            {
                if (value.Length > 5)
                {
                    _streetApt = value.Substring(0, 5);
                }
                else
                {
                    _streetApt = this.GetAutoTrimmedField(value, 5);
                }
            }
            get
            {
                return _streetApt;
            }
        }
        /// <summary>
        /// Field 20, at offsets 280 to 282, 3 wide.
        /// </summary>
        public string Jur
        {
            set
            {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = this.GetAutoTrimmedField(value, 3);
                }
            }
            get
            {
                return _jur;
            }
        }
        /// <summary>
        /// Field 21, at offsets 283 to 307, 25 wide.
        /// </summary>
        public string City
        {
            set
            {
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = this.GetAutoTrimmedField(value, 25);
                }
            }
            get
            {
                return _city;
            }
        }
        /// <summary>
        /// Field 22, at offsets 308 to 309, 2 wide.
        /// </summary>
        public string State
        {
            set
            {
                // With trimming on, " X" is not longer than 2, so it is trimmed to "X". "XY " is 3
                // long, so it is cut to "XY" and never reaches the trim.
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = this.GetAutoTrimmedField(value, 2);
                }
            }
            get
            {
                return _state;
            }
        }
        /// <summary>
        /// Field 23, at offsets 310 to 319, 10 wide.
        /// </summary>
        public string Zip
        {
            set
            {
                if (value.Length > 10)
                {
                    _zip = value.Substring(0, 10);
                }
                else
                {
                    _zip = this.GetAutoTrimmedField(value, 10);
                }
            }
            get
            {
                return _zip;
            }
        }
        /// <summary>
        /// Field 24, at offsets 320 to 349, 30 wide.
        /// </summary>
        public string Birthplace
        {
            set
            {
                if (value.Length > 30)
                {
                    _birthplace = value.Substring(0, 30);
                }
                else
                {
                    _birthplace = this.GetAutoTrimmedField(value, 30);
                }
            }
            get
            {
                return _birthplace;
            }
        }
        /// <summary>
        /// Field 25, at offsets 350 to 351, 2 wide.
        /// </summary>
        public string GangAffiliation
        {
            set
            {
                if (value.Length > 2)
                {
                    _gangAffiliation = value.Substring(0, 2);
                }
                else
                {
                    _gangAffiliation = this.GetAutoTrimmedField(value, 2);
                }
            }
            get
            {
                return _gangAffiliation;
            }
        }
        /// <summary>
        /// Field 26, at offsets 352 to 371, 20 wide.
        /// </summary>
        public string Maiden
        {
            set
            {
                if (value.Length > 20)
                {
                    _maiden = value.Substring(0, 20);
                }
                else
                {
                    _maiden = this.GetAutoTrimmedField(value, 20);
                }
            }
            get
            {
                return _maiden;
            }
        }
        /// <summary>
        /// Field 27, at offsets 372 to 379, 8 wide.
        /// </summary>
        public string CreatedDate
        {
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
            get
            {
                return _createdDate;
            }
        }
        /// <summary>
        /// Field 28, at offsets 380 to 383, 4 wide.
        /// </summary>
        public string CreatedTime
        {
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
            get
            {
                return _createdTime;
            }
        }
        /// <summary>
        /// Field 29, at offsets 384 to 390, 7 wide.
        /// </summary>
        public string CreatedID
        {
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
            get
            {
                return _createdID;
            }
        }
        /// <summary>
        /// Field 30, at offsets 391 to 398, 8 wide.
        /// </summary>
        public string ModifiedDate
        {
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
            get
            {
                return _modifiedDate;
            }
        }
        /// <summary>
        /// Field 31, at offsets 399 to 402, 4 wide.
        /// </summary>
        public string ModifiedTime
        {
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
            get
            {
                return _modifiedTime;
            }
        }
        /// <summary>
        /// Field 32, at offsets 403 to 409, 7 wide.
        /// </summary>
        public string ModifiedID
        {
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
            get
            {
                return _modifiedID;
            }
        }
        /// <summary>
        /// Field 33, at offsets 410 to 441, 32 wide.
        /// </summary>
        public string GangGUID
        {
            set
            {
                if (value.Length > 32)
                {
                    _gangGUID = value.Substring(0, 32);
                }
                else
                {
                    _gangGUID = this.GetAutoTrimmedField(value, 32);
                }
            }
            get
            {
                return _gangGUID;
            }
        }
        /// <summary>
        /// Field 34, at offsets 442 to 443, 2 wide.
        /// </summary>
        public string StreetPreDir
        {
            set
            {
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPreDir = this.GetAutoTrimmedField(value, 2);
                }
            }
            get
            {
                return _streetPreDir;
            }
        }
        /// <summary>
        /// Field 35, at offsets 444 to 445, 2 wide.
        /// </summary>
        public string StreetPostDir
        {
            set
            {
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPostDir = this.GetAutoTrimmedField(value, 2);
                }
            }
            get
            {
                return _streetPostDir;
            }
        }
        /// <summary>
        /// Field 36, at offsets 446 to 447, 2 wide.
        /// </summary>
        public string BirthState
        {
            set
            {
                if (value.Length > 2)
                {
                    _birthState = value.Substring(0, 2);
                }
                else
                {
                    _birthState = this.GetAutoTrimmedField(value, 2);
                }
            }
            get
            {
                return _birthState;
            }
        }
        /// <summary>
        /// Field 37, at offsets 448 to 449, 2 wide.
        /// </summary>
        public string BirthCountry
        {
            set
            {
                if (value.Length > 2)
                {
                    _birthCountry = value.Substring(0, 2);
                }
                else
                {
                    _birthCountry = this.GetAutoTrimmedField(value, 2);
                }
            }
            get
            {
                return _birthCountry;
            }
        }
        /// <summary>
        /// Field 38, the single character at offset 450.
        /// </summary>
        public string InterpreterYN
        {
            set
            {
                if (value.Length > 1)
                {
                    _interpreterYN = value.Substring(0, 1);
                }
                else
                {
                    _interpreterYN = this.GetAutoTrimmedField(value, 1);
                }
            }
            get
            {
                return _interpreterYN;
            }
        }
        /// <summary>
        /// Field 39, at offsets 451 to 453, 3 wide.
        /// </summary>
        public string PrimaryLanguage
        {
            set
            {
                if (value.Length > 3)
                {
                    _primaryLanguage = value.Substring(0, 3);
                }
                else
                {
                    _primaryLanguage = this.GetAutoTrimmedField(value, 3);
                }
            }
            get
            {
                return _primaryLanguage;
            }
        }
        /// <summary>
        /// Field 40, at offsets 454 to 503, 50 wide; it is the last field and ends exactly at the
        /// 504-character record width.
        /// </summary>
        public string Filler
        {
            set
            {
                // A value that is too long keeps its leading spaces, because the cut happens
                // before any trim: 60 spaces followed by text is stored as 50 spaces.
                if (value.Length > 50)
                {
                    _filler = value.Substring(0, 50);
                }
                else
                {
                    _filler = this.GetAutoTrimmedField(value, 50);
                }
            }
            get
            {
                return _filler;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Maps an index from 0 to 40 to its property name; the order here is the field order that
        /// every other index-based method and the tRecBuffer loops must match.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "IncidentNum";
                case 1:
                    return "Seq";
                case 2:
                    return "MaritalStatus";
                case 3:
                    return "SpouseLastName";
                case 4:
                    return "SpouseFirstName";
                case 5:
                    return "SpouseMiddleName";
                case 6:
                    return "FatherLastName";
                case 7:
                    return "FatherFirstName";
                case 8:
                    return "FatherMiddleName";
                case 9:
                    return "MotherLastName";
                case 10:
                    return "MotherFirstName";
                case 11:
                    return "MotherMiddleName";
                case 12:
                    return "CurrentJob";
                case 13:
                    return "UsualJob";
                case 14:
                    return "EmployerOrSchoolName";
                case 15:
                    return "EmployerTelNum";
                case 16:
                    return "StreetNum";
                case 17:
                    return "StreetName";
                case 18:
                    return "StreetSuf";
                case 19:
                    return "StreetApt";
                case 20:
                    return "Jur";
                case 21:
                    return "City";
                case 22:
                    return "State";
                case 23:
                    return "Zip";
                case 24:
                    return "Birthplace";
                case 25:
                    return "GangAffiliation";
                case 26:
                    return "Maiden";
                case 27:
                    return "CreatedDate";
                case 28:
                    return "CreatedTime";
                case 29:
                    return "CreatedID";
                case 30:
                    return "ModifiedDate";
                case 31:
                    return "ModifiedTime";
                case 32:
                    return "ModifiedID";
                case 33:
                    return "GangGUID";
                case 34:
                    return "StreetPreDir";
                case 35:
                    return "StreetPostDir";
                case 36:
                    return "BirthState";
                case 37:
                    return "BirthCountry";
                case 38:
                    return "InterpreterYN";
                case 39:
                    return "PrimaryLanguage";
                case 40:
                    return "Filler";
                // Any other index, including a negative one, gives an empty string.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The reverse of tFieldName. Only an exact, case-sensitive property name returns its
        /// index; any other string, a null one included, falls to the default case.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "IncidentNum":
                    return 0;
                case "Seq":
                    return 1;
                case "MaritalStatus":
                    return 2;
                case "SpouseLastName":
                    return 3;
                case "SpouseFirstName":
                    return 4;
                case "SpouseMiddleName":
                    return 5;
                case "FatherLastName":
                    return 6;
                case "FatherFirstName":
                    return 7;
                case "FatherMiddleName":
                    return 8;
                case "MotherLastName":
                    return 9;
                case "MotherFirstName":
                    return 10;
                case "MotherMiddleName":
                    return 11;
                case "CurrentJob":
                    return 12;
                case "UsualJob":
                    return 13;
                case "EmployerOrSchoolName":
                    return 14;
                case "EmployerTelNum":
                    return 15;
                case "StreetNum":
                    return 16;
                case "StreetName":
                    return 17;
                case "StreetSuf":
                    return 18;
                case "StreetApt":
                    return 19;
                case "Jur":
                    return 20;
                case "City":
                    return 21;
                case "State":
                    return 22;
                case "Zip":
                    return 23;
                case "Birthplace":
                    return 24;
                case "GangAffiliation":
                    return 25;
                case "Maiden":
                    return 26;
                case "CreatedDate":
                    return 27;
                case "CreatedTime":
                    return 28;
                case "CreatedID":
                    return 29;
                case "ModifiedDate":
                    return 30;
                case "ModifiedTime":
                    return 31;
                case "ModifiedID":
                    return 32;
                case "GangGUID":
                    return 33;
                case "StreetPreDir":
                    return 34;
                case "StreetPostDir":
                    return 35;
                case "BirthState":
                    return 36;
                case "BirthCountry":
                    return 37;
                case "InterpreterYN":
                    return 38;
                case "PrimaryLanguage":
                    return 39;
                case "Filler":
                    return 40;
                default:
                    // -1 marks a name with no matching field.
                    return -1;
            }
        }

        /// <summary>
        /// Gives each field's offset from 0. Each offset equals the previous offset plus the
        /// previous width: Seq at 20 = 0 + 20, and MaritalStatus at 23 = 20 + 3. tRecBuffer does
        /// not read this table and relies on index order, so changing a width means updating these
        /// offsets by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 23;
                case 3:
                    return 24;
                case 4:
                    return 44;
                case 5:
                    return 58;
                case 6:
                    return 72;
                case 7:
                    return 92;
                case 8:
                    return 106;
                case 9:
                    return 120;
                case 10:
                    return 140;
                case 11:
                    return 154;
                case 12:
                    return 168;
                case 13:
                    return 182;
                case 14:
                    return 196;
                case 15:
                    return 226;
                case 16:
                    return 240;
                case 17:
                    return 246;
                case 18:
                    return 271;
                case 19:
                    return 275;
                case 20:
                    return 280;
                case 21:
                    return 283;
                case 22:
                    return 308;
                case 23:
                    return 310;
                case 24:
                    return 320;
                case 25:
                    return 350;
                case 26:
                    return 352;
                case 27:
                    return 372;
                case 28:
                    return 380;
                case 29:
                    return 384;
                case 30:
                    return 391;
                case 31:
                    return 399;
                case 32:
                    return 403;
                case 33:
                    return 410;
                case 34:
                    return 442;
                case 35:
                    return 444;
                case 36:
                    return 446;
                case 37:
                    return 448;
                case 38:
                    return 450;
                case 39:
                    return 451;
                case 40:
                    return 454;
                // An unknown index also returns 0, the same as field 0, so this result alone
                // cannot tell the two apart.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths match the cut-off lengths in the property setters; the tRecBuffer getter
        /// pads to them and its setter slices by them, so any change has to be made in all three
        /// places and in tFieldStartPosition.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 3;
                case 2:
                    return 1;
                case 3:
                    return 20;
                case 4:
                    return 14;
                case 5:
                    return 14;
                case 6:
                    return 20;
                case 7:
                    return 14;
                case 8:
                    return 14;
                case 9:
                    return 20;
                case 10:
                    return 14;
                case 11:
                    return 14;
                case 12:
                    return 14;
                case 13:
                    return 14;
                case 14:
                    return 30;
                case 15:
                    return 14;
                case 16:
                    return 6;
                case 17:
                    return 25;
                case 18:
                    return 4;
                case 19:
                    return 5;
                case 20:
                    return 3;
                case 21:
                    return 25;
                case 22:
                    return 2;
                case 23:
                    return 10;
                case 24:
                    return 30;
                case 25:
                    return 2;
                case 26:
                    return 20;
                case 27:
                    return 8;
                case 28:
                    return 4;
                case 29:
                    return 7;
                case 30:
                    return 8;
                case 31:
                    return 4;
                case 32:
                    return 7;
                case 33:
                    return 32;
                case 34:
                    return 2;
                case 35:
                    return 2;
                case 36:
                    return 2;
                case 37:
                    return 2;
                case 38:
                    return 1;
                case 39:
                    return 3;
                case 40:
                    return 50;
                // An unknown index gives width 0, and GetField reads the whole rest of the string
                // for any width of 0 or less.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns a field through its property, in its stored form: padded or trimmed, depending
        /// on the mode in force when it was set.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.IncidentNum;
                case 1:
                    return this.Seq;
                case 2:
                    return this.MaritalStatus;
                case 3:
                    return this.SpouseLastName;
                case 4:
                    return this.SpouseFirstName;
                case 5:
                    return this.SpouseMiddleName;
                case 6:
                    return this.FatherLastName;
                case 7:
                    return this.FatherFirstName;
                case 8:
                    return this.FatherMiddleName;
                case 9:
                    return this.MotherLastName;
                case 10:
                    return this.MotherFirstName;
                case 11:
                    return this.MotherMiddleName;
                case 12:
                    return this.CurrentJob;
                case 13:
                    return this.UsualJob;
                case 14:
                    return this.EmployerOrSchoolName;
                case 15:
                    return this.EmployerTelNum;
                case 16:
                    return this.StreetNum;
                case 17:
                    return this.StreetName;
                case 18:
                    return this.StreetSuf;
                case 19:
                    return this.StreetApt;
                case 20:
                    return this.Jur;
                case 21:
                    return this.City;
                case 22:
                    return this.State;
                case 23:
                    return this.Zip;
                case 24:
                    return this.Birthplace;
                case 25:
                    return this.GangAffiliation;
                case 26:
                    return this.Maiden;
                case 27:
                    return this.CreatedDate;
                case 28:
                    return this.CreatedTime;
                case 29:
                    return this.CreatedID;
                case 30:
                    return this.ModifiedDate;
                case 31:
                    return this.ModifiedTime;
                case 32:
                    return this.ModifiedID;
                case 33:
                    return this.GangGUID;
                case 34:
                    return this.StreetPreDir;
                case 35:
                    return this.StreetPostDir;
                case 36:
                    return this.BirthState;
                case 37:
                    return this.BirthCountry;
                case 38:
                    return this.InterpreterYN;
                case 39:
                    return this.PrimaryLanguage;
                case 40:
                    return this.Filler;
                default:
                    // An unknown index gives an empty string.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setter, so the width cut and the trim or pad rules apply. A
        /// null value reaches the setter's Length check and throws.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.IncidentNum = fieldValue;
                    break;
                case 1:
                    this.Seq = fieldValue;
                    break;
                case 2:
                    this.MaritalStatus = fieldValue;
                    break;
                case 3:
                    this.SpouseLastName = fieldValue;
                    break;
                case 4:
                    this.SpouseFirstName = fieldValue;
                    break;
                case 5:
                    this.SpouseMiddleName = fieldValue;
                    break;
                case 6:
                    this.FatherLastName = fieldValue;
                    break;
                case 7:
                    this.FatherFirstName = fieldValue;
                    break;
                case 8:
                    this.FatherMiddleName = fieldValue;
                    break;
                case 9:
                    this.MotherLastName = fieldValue;
                    break;
                case 10:
                    this.MotherFirstName = fieldValue;
                    break;
                case 11:
                    this.MotherMiddleName = fieldValue;
                    break;
                case 12:
                    this.CurrentJob = fieldValue;
                    break;
                case 13:
                    this.UsualJob = fieldValue;
                    break;
                case 14:
                    this.EmployerOrSchoolName = fieldValue;
                    break;
                case 15:
                    this.EmployerTelNum = fieldValue;
                    break;
                case 16:
                    this.StreetNum = fieldValue;
                    break;
                case 17:
                    this.StreetName = fieldValue;
                    break;
                case 18:
                    this.StreetSuf = fieldValue;
                    break;
                case 19:
                    this.StreetApt = fieldValue;
                    break;
                case 20:
                    this.Jur = fieldValue;
                    break;
                case 21:
                    this.City = fieldValue;
                    break;
                case 22:
                    this.State = fieldValue;
                    break;
                case 23:
                    this.Zip = fieldValue;
                    break;
                case 24:
                    this.Birthplace = fieldValue;
                    break;
                case 25:
                    this.GangAffiliation = fieldValue;
                    break;
                case 26:
                    this.Maiden = fieldValue;
                    break;
                case 27:
                    this.CreatedDate = fieldValue;
                    break;
                case 28:
                    this.CreatedTime = fieldValue;
                    break;
                case 29:
                    this.CreatedID = fieldValue;
                    break;
                case 30:
                    this.ModifiedDate = fieldValue;
                    break;
                case 31:
                    this.ModifiedTime = fieldValue;
                    break;
                case 32:
                    this.ModifiedID = fieldValue;
                    break;
                case 33:
                    this.GangGUID = fieldValue;
                    break;
                case 34:
                    this.StreetPreDir = fieldValue;
                    break;
                case 35:
                    this.StreetPostDir = fieldValue;
                    break;
                case 36:
                    this.BirthState = fieldValue;
                    break;
                case 37:
                    this.BirthCountry = fieldValue;
                    break;
                case 38:
                    this.InterpreterYN = fieldValue;
                    break;
                case 39:
                    this.PrimaryLanguage = fieldValue;
                    break;
                case 40:
                    this.Filler = fieldValue;
                    break;
                default:
                    // An unknown index is ignored and nothing changes.
                    break;
            }
        }

        /// <summary>
        /// Sets every field to empty through its setter. With trimming off, each ends up as spaces
        /// of its own width; with trimming on, as an empty string. Either way, tRecBuffer then
        /// returns 504 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short x = 0; x <= this.tFieldCount - 1; x++)
            {
                this.tSetFieldValue(x, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance's field values by reading its tRecBuffer string and parsing that
        /// string into this instance.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            string Rec = string.Empty;

            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, so a type with the same name in
                    // another namespace passes this check; GetValue then throws for it, and the
                    // catch below turns that into an empty copy.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Only field contents pass through this string. The source's
                        // AutoTrimFields setting is not copied, so this instance's own mode
                        // decides how the parsed values are stored.
                        Rec = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        Rec = string.Empty;
                    }
                }
                else
                {
                    Rec = string.Empty;
                }
            }
            catch
            {
                // Any failure while reading the source falls back to an empty string, so no
                // exception leaves tClone from this block.
                Rec = string.Empty;
            }

            // This line also runs with an empty string when the source was null or unusable: the
            // first GetField call fails, so every field is set to empty, which clears this
            // instance.
            this.tRecBuffer = Rec;
        }

        /// <summary>
        /// Expects a value no longer than fieldLength. Trim removes leading and trailing
        /// whitespace, while PadRight widens the value with spaces to exactly fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Must run before the AddToRecord calls of each build; otherwise the previous build's
        /// output would stay at the front.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive FieldLength pads the piece to that width but never cuts it. Zero or a
        /// negative value appends the piece as given, which is how tRecBuffer calls this after
        /// padding the value itself.
        /// </summary>
        private void AddToRecord(string Field, short FieldLength)
        {
            if (FieldLength > 0)
            {
                _recordToBuild = _recordToBuild + Field.PadRight(FieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + Field;
            }
        }

        /// <summary>
        /// The cursor starts at 1 because it counts from one; GetField subtracts 1 when it calls
        /// Substring.
        /// </summary>
        private void PrepGetField(string EntireRecord)
        {
            _recordToSplit = EntireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the string being parsed and moves the cursor past it.
        /// </summary>
        private string GetField(short FieldLength)
        {
            string RealRet = string.Empty;

            try
            {
                // A cursor of -1 means an earlier call ran past the end or failed, so every call
                // after that returns an empty string.
                if (_nextStartField > 0)
                {
                    if (FieldLength > 0)
                    {
                        // Example: with the cursor at 21 and width 3, this reads characters 20 to
                        // 22 and moves the cursor to 24.
                        RealRet = RealRet + _recordToSplit.Substring(_nextStartField - 1, FieldLength);
                        _nextStartField = (short)(_nextStartField + FieldLength);
                        // Once the cursor passes the string's length, reading stops: on a
                        // 504-character record, Filler leaves the cursor at 505, which becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A width of 0 or less reads everything from the cursor to the end and
                        // ends parsing.
                        RealRet = RealRet + _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the slice runs past the end or the string is null. The
                // field being read becomes empty, and turning off the cursor makes every later
                // field empty too.
                _nextStartField = -1;
                return string.Empty;
            }
            return RealRet;
        }

        /// <summary>
        /// Returns the built string, padded with spaces up to smallestLength when it is shorter. A
        /// longer string is returned uncut, and a smallestLength of 0 or less returns the string
        /// unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string RealRet = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the string is exactly smallestLength long, so the Substring
                    // keeps all of it.
                    RealRet = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    RealRet = _recordToBuild;
                }
            }
            else
            {
                RealRet = _recordToBuild;
            }
            return RealRet;
        }
        #endregion
    }

	#endregion
}
