using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// <para>NMSties all of the elements of name together with each name being distinct.</para>
    /// </summary>
    /// <remarks>
    /// <para>NMS (Name) is used to store the basic demographic information for a person. An agency can include information about the 
    /// person's residence and physical descriptors.
    /// Name, combined with INF (Name Information), is used to build information on an individual.</para>
    /// <para>NMS Record Type = "NMS", length = "984".</para>
    /// <para>INF (Name Information) is for storing name information for future events which an agency is aware of. If a person's name 
    /// is changed, the new information provided to NMS is stored in the INF record along with a date for when the information was changed. 
    /// On this date, the NMS is updated with the new information.</para>
    /// </remarks>
    [System.Serializable()]
    public class Nms : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// _autoTrimFields starts false, so until AutoTrimFields is assigned every setter pads its
        /// value to the field width instead of trimming it.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// <para>When set to "true", the typical get/set property fields used to retrieve data for specific fields will have
        /// their returned contents trimmed of all left and rightmost space characters.</para>
        /// </summary>
        /// <value>A <see cref="bool"/> representing whether to trim spaces from a field before returning its value.  If not specified,
        /// field values will have all of the left and rightmost space characters trimmed off.</value>
        /// <remarks>
        /// <para>When set to "false", the typical get/set property fields used to retrieve data for specific fields will retain
        /// any left and rightmost space characters that were returned by the message.</para>
        /// </remarks>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reading tRecBuffer pads every stored value to its width, and writing the line
                // back sends each slice through the property setters again. This self-assignment
                // therefore re-applies the new flag to values already held. Switching on trims
                // them all; switching off pads them all. An untouched empty field becomes spaces
                // of its width after a switch to false.
                tRecBuffer = tRecBuffer; // forces refresh of any "Get" properties when AutoTrimFields is set
            }
        }

        /// <summary>
        /// 984 is the sum of all 95 widths: columns 0 to 609 for fields 0 to 93 plus 374 for
        /// Filler. It must change together with any width in tFieldLength.
        /// </summary>
        private short _fixedRecordLength = 984;
        /// <summary>
        /// _recordToSplit, _nextStartField and _recordToBuild carry state between the calls that
        /// build or split a line. One instance must not have tRecBuffer read or written from two
        /// threads at once.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;

        private string _recordToBuild;

        /// <summary>
        /// Must equal the number of cases in the field tables (0 to 94). Every loop over fields
        /// runs from 0 to tFieldCount - 1, so a field added to the tables but not counted here is
        /// never read or written.
        /// </summary>
        private int _fieldCount = 95;
        /// <summary>
        /// <para>The total number of fields that exist within this record.</para>
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// <para>The total (fixed) length possible of this record, including any variable length portion.</para>
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// <para>Gets/sets an entire record buffer.</para>
        /// </summary>
        /// <value>A <see cref="string"/> representing the message string.</value>
        /// <remarks>
        /// <para>When used with a <b>Get</b> operation, this property formats and returns a single message string, embedding any 
        /// field value changes that were made within any of the current message structure's properties.</para>
        /// <para>When used with a <b>Set</b> operation, this property parses and completely replaces the entire message structure.</para>
        /// </remarks>
        public string tRecBuffer
        {
            get
            {
                string record = string.Empty;
                // The builder must be reset first; without it a second read would append a new
                // line to the previous one.
                PrepAddToRecord();

                // Fields are written in number order with no separators, so a field's column
                // depends only on the widths of the fields before it. PadRight never truncates,
                // but the setters keep every value within its width, so each field adds exactly
                // its width and the line totals 984.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // No field in this record is named "VarPortion", so every field takes the
                    // padded branch. The unpadded branch would append a trailing part of variable
                    // length as is.
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }

                // GetRecord pads a short build to 984 and returns a longer one unchanged. Because
                // every field is padded above, the build is already 984 characters. A new instance
                // reads as 984 spaces.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // The incoming line is cut left to right by field widths alone, and
                // tFieldStartPosition is never consulted. The start table and the width table must
                // agree, or callers using positions will see different columns than this parser
                // reads.
                PrepGetField(value);

                // Every field is overwritten, so no value from before survives a set. A line
                // shorter than 984 loses the field it ends inside and every field after it. For
                // example, a 600-character line fills fields 0 to 85, but CountryOfOrigin (599 to
                // 600) and everything after come back empty. Characters past column 983 are
                // ignored. A null or empty line empties every field, and with AutoTrimFields off
                // each one is then padded to spaces.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }

        private string _sSN = string.Empty;
        /// <summary>
        /// <para>Social Security Number assigned by US government to identify individual United States citizens</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 11 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 0.</para>
        /// </remarks>
        public string SSN
        {
            get { return _sSN; }
            set
            {
                // Columns 0 to 10 of the line, width 11. A longer value is cut to its first 11
                // characters and stored as cut, skipping GetAutoTrimmedField, so its spaces
                // survive even with AutoTrimFields on. A null value throws NullReferenceException
                // here.
                if (value.Length > 11)
                {
                    _sSN = value.Substring(0, 11);
                    return;
                }

                _sSN = GetAutoTrimmedField(value, 11);
            }
        }

        private string _dOB = string.Empty;
        /// <summary>
        /// <para>Date of Birth (Month'Day'Year)</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 8 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 1.</para>
        /// </remarks>
        public string DOB
        {
            get { return _dOB; }
            set
            {
                // Columns 11 to 18, width 8. Input of 9 or more characters keeps only its first 8,
                // untrimmed. Shorter input is trimmed or padded to 8 according to AutoTrimFields.
                if (value.Length > 8)
                {
                    _dOB = value.Substring(0, 8);
                    return;
                }

                _dOB = GetAutoTrimmedField(value, 8);
            }
        }

        private string _caseDate = string.Empty;
        /// <summary>
        /// <para>DATE case occurred, in MMDDYYYY format.</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 8 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 2.</para>
        /// </remarks>
        public string CaseDate
        {
            get { return _caseDate; }
            set
            {
                // Columns 19 to 26, width 8, directly after DOB. Longer input is cut to 8
                // characters and bypasses trimming, as in every setter here.
                if (value.Length > 8)
                {
                    _caseDate = value.Substring(0, 8);
                    return;
                }

                _caseDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _soundexKey = string.Empty;
        /// <summary>
        /// <para>5 Characters based on American Soundex algorithm. (American Soundex is unique to FBI)</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 5 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 3.</para>
        /// </remarks>
        public string SoundexKey
        {
            get { return _soundexKey; }
            set
            {
                // Columns 27 to 31, width 5. A 6-character input loses its last character; exactly
                // 5 characters go on to GetAutoTrimmedField.
                if (value.Length > 5)
                {
                    _soundexKey = value.Substring(0, 5);
                    return;
                }

                _soundexKey = GetAutoTrimmedField(value, 5);
            }
        }

        private string _lastName = string.Empty;
        /// <summary>
        /// <para>SURNAME</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 20 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 4.</para>
        /// </remarks>
        public string LastName
        {
            get { return _lastName; }
            set
            {
                // Columns 32 to 51, width 20. A 25-character surname is stored as its first 20
                // characters, with no trimming applied to the cut result.
                if (value.Length > 20)
                {
                    _lastName = value.Substring(0, 20);
                    return;
                }

                _lastName = GetAutoTrimmedField(value, 20);
            }
        }

        private string _firstName = string.Empty;
        /// <summary>
        /// <para>FIRST GIVEN NAME</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 14 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 5.</para>
        /// </remarks>
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                // Columns 52 to 65, width 14. Over-long input is cut, not rejected, so no error
                // reaches the caller.
                if (value.Length > 14)
                {
                    _firstName = value.Substring(0, 14);
                    return;
                }

                _firstName = GetAutoTrimmedField(value, 14);
            }
        }

        private string _middleName = string.Empty;
        /// <summary>
        /// <para>MIDDLE GIVEN NAME</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 14 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 6.</para>
        /// </remarks>
        public string MiddleName
        {
            get { return _middleName; }
            set
            {
                // Columns 66 to 79, width 14, the same width as FirstName.
                if (value.Length > 14)
                {
                    _middleName = value.Substring(0, 14);
                    return;
                }

                _middleName = GetAutoTrimmedField(value, 14);
            }
        }

        private string _nameQual = string.Empty;
        /// <summary>
        /// <para>SUFFIX OF THE INDIVIDUAL'S NAME (e.g., Jr., Sr., III, etc.).  II is not recognized.</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 4 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 7.</para>
        /// </remarks>
        public string NameQual
        {
            get { return _nameQual; }
            set
            {
                // Columns 80 to 83, width 4. A 5-character value such as " III " is cut to " III"
                // and keeps its leading space, because the cut path skips trimming.
                if (value.Length > 4)
                {
                    _nameQual = value.Substring(0, 4);
                    return;
                }

                _nameQual = GetAutoTrimmedField(value, 4);
            }
        }

        private string _streetNum = string.Empty;
        /// <summary>
        /// <para>NUMBER ON STREET AT WHICH THE INDIVIDUAL LIVES</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 6 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 8.</para>
        /// </remarks>
        public string StreetNum
        {
            get { return _streetNum; }
            set
            {
                // Columns 84 to 89, width 6. Held as text, so leading zeros and letters are kept
                // as given.
                if (value.Length > 6)
                {
                    _streetNum = value.Substring(0, 6);
                    return;
                }

                _streetNum = GetAutoTrimmedField(value, 6);
            }
        }

        private string _streetName = string.Empty;
        /// <summary>
        /// <para>STREET NAME AT WHICH THE INDIVIDUAL LIVES</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 25 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 9.</para>
        /// </remarks>
        public string StreetName
        {
            get { return _streetName; }
            set
            {
                // Columns 90 to 114, width 25. Longer input keeps its first 25 characters.
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                    return;
                }

                _streetName = GetAutoTrimmedField(value, 25);
            }
        }

        private string _streetSuf = string.Empty;
        /// <summary>
        /// <para>TYPE OF STREET (AVE., ST., LN., etc.) ON WHICH THE INDIVIDUAL LIVES</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 4 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 10.</para>
        /// </remarks>
        public string StreetSuf
        {
            get { return _streetSuf; }
            set
            {
                // Columns 115 to 118, width 4. A 5-character suffix loses its last character.
                if (value.Length > 4)
                {
                    _streetSuf = value.Substring(0, 4);
                    return;
                }

                _streetSuf = GetAutoTrimmedField(value, 4);
            }
        }

        private string _streetApt = string.Empty;
        /// <summary>
        /// <para>APARTMENT NUMBER AT WHICH THE INDIVIDUAL LIVES - 5TH CHARACTER IS  AN APT CODE 
        /// indicating the type of apartment (e.g., G=Garden, R=Ranch, etc.)</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 5 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 11.</para>
        /// </remarks>
        public string StreetApt
        {
            get { return _streetApt; }
            set
            {
                // Columns 119 to 123, width 5. With AutoTrimFields off, a 4-character value is
                // padded with a space into the fifth column.
                if (value.Length > 5)
                {
                    _streetApt = value.Substring(0, 5);
                    return;
                }

                _streetApt = GetAutoTrimmedField(value, 5);
            }
        }

        private string _jur = string.Empty;
        /// <summary>
        /// <para>THREE CHARACTER CODE FOR THE JURISDICTION IN WHICH THE INDIVIDUAL LIVES 
        /// (e.g., TX[state] D[district] AGY[agency/ORI]).  The first two characters are the state code, if applicable, the third is D for district and the last 
        /// three characters are the agency code (ORI). E.g. TXD123 or WI4.</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 3 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 12.</para>
        /// </remarks>
        public string Jur
        {
            get { return _jur; }
            set
            {
                // Columns 124 to 126, width 3. Anything past the third character is dropped.
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                    return;
                }

                _jur = GetAutoTrimmedField(value, 3);
            }
        }

        private string _city = string.Empty;
        /// <summary>
        /// <para>CITY IN WHICH THE INDIVIDUAL RESIDES</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 25 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 13.</para>
        /// </remarks>
        public string City
        {
            get { return _city; }
            set
            {
                // Columns 127 to 151, width 25.
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                    return;
                }

                _city = GetAutoTrimmedField(value, 25);
            }
        }

        private string _state = string.Empty;
        /// <summary>
        /// <para>STATE IN WHICH THE INDIVIDUAL RESIDES USPS 2-CHARACTER FORMAT</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 2 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 14.</para>
        /// </remarks>
        public string State
        {
            get { return _state; }
            set
            {
                // Columns 152 to 153, width 2. A longer value such as a full state name keeps only
                // its first two letters.
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                    return;
                }

                _state = GetAutoTrimmedField(value, 2);
            }
        }

        private string _zip = string.Empty;
        /// <summary>
        /// <para>ZIP CODE IN WHICH THE INDIVIDUAL RESIDES</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 10 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 15.</para>
        /// </remarks>
        public string Zip
        {
            get { return _zip; }
            set
            {
                // Columns 154 to 163, width 10, room for a five-digit code, a hyphen and four
                // digits.
                if (value.Length > 10)
                {
                    _zip = value.Substring(0, 10);
                    return;
                }

                _zip = GetAutoTrimmedField(value, 10);
            }
        }

        private string _zone = string.Empty;
        /// <summary>
        /// <para>POLICE JURISDICTION IN WHICH THE PERSON RESIDES (AGENCY&apos;S ORI + ZONE NUMBER)</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 6 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 16.</para>
        /// </remarks>
        public string Zone
        {
            get { return _zone; }
            set
            {
                // Columns 164 to 169, width 6.
                if (value.Length > 6)
                {
                    _zone = value.Substring(0, 6);
                    return;
                }

                _zone = GetAutoTrimmedField(value, 6);
            }
        }

        private string _homeTel = string.Empty;
        /// <summary>
        /// <para>RESIDENTIAL TELEPHONE</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 14 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 17.</para>
        /// </remarks>
        public string HomeTel
        {
            get { return _homeTel; }
            set
            {
                // Columns 170 to 183, width 14. A number written as "(nnn) nnn-nnnn" is exactly 14
                // characters and fits without cutting.
                if (value.Length > 14)
                {
                    _homeTel = value.Substring(0, 14);
                    return;
                }

                _homeTel = GetAutoTrimmedField(value, 14);
            }
        }

        private string _licenseState = string.Empty;
        /// <summary>
        /// <para>STATE DRIVERS LICENSE USPS 2-CHARACTER FORMAT</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 2 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 18.</para>
        /// </remarks>
        public string LicenseState
        {
            get { return _licenseState; }
            set
            {
                // Columns 184 to 185, width 2.
                if (value.Length > 2)
                {
                    _licenseState = value.Substring(0, 2);
                    return;
                }

                _licenseState = GetAutoTrimmedField(value, 2);
            }
        }

        private string _licenseNum = string.Empty;
        /// <summary>
        /// <para>DRIVINGS LICENSE NUMBER DRIVERS LICENSE NUMBER ALPHANUMERIC TEXT FIELD, NOT EDITED</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 30 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 19.</para>
        /// </remarks>
        public string LicenseNum
        {
            get { return _licenseNum; }
            set
            {
                // Columns 186 to 215, width 30.
                if (value.Length > 30)
                {
                    _licenseNum = value.Substring(0, 30);
                    return;
                }

                _licenseNum = GetAutoTrimmedField(value, 30);
            }
        }

        private string _sex = string.Empty;
        /// <summary>
        /// <para>SEX (M[male], F[female], X[unknown])</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 20.</para>
        /// </remarks>
        public string Sex
        {
            get { return _sex; }
            set
            {
                // Column 216 only, width 1. A padded input such as " M" is cut to its first
                // character, a space, and because the cut path skips trimming the field is stored
                // blank.
                if (value.Length > 1)
                {
                    _sex = value.Substring(0, 1);
                    return;
                }

                _sex = GetAutoTrimmedField(value, 1);
            }
        }

        private string _race = string.Empty;
        /// <summary>
        /// <para>RACE OF THE INDIVIDUAL (Valid  value  for Race is: A(Asian or Pacific Islander, B (black or African Amerrican), I (american indian), U (unknown), W (white), O (Other/18 plus EBTS), N (Northern American Indian/18 Plus EBTS), and S (Southern  American Indian/18 plus EBTS)).</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 21.</para>
        /// </remarks>
        public string Race
        {
            get { return _race; }
            set
            {
                // Column 217, width 1. Only the first character of any input is kept.
                if (value.Length > 1)
                {
                    _race = value.Substring(0, 1);
                    return;
                }

                _race = GetAutoTrimmedField(value, 1);
            }
        }

        private string _ethnicity = string.Empty;
        /// <summary>
        /// <para>ETHNICITY OF THE INDIVIDUAL (valid value for Ethnicity is: H [Hispanic], N[non-Hispanic] , U[unknown]), required when Race = W[white, Caucasion, Caucasoid,
        /// European, Middle Eastern or North African descent without Negroid admixture.])</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 22.</para>
        /// </remarks>
        public string Ethnicity
        {
            get { return _ethnicity; }
            set
            {
                // Column 218, width 1. The setter does not compare this with Race; any single
                // character is stored.
                if (value.Length > 1)
                {
                    _ethnicity = value.Substring(0, 1);
                    return;
                }

                _ethnicity = GetAutoTrimmedField(value, 1);
            }
        }

        private string _residentStatus = string.Empty;
        /// <summary>
        /// <para>STATUS AS A NEW RESIDENT - Y[Yes] = New resident, N[No] = Status not new</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 23.</para>
        /// </remarks>
        public string ResidentStatus
        {
            get { return _residentStatus; }
            set
            {
                // Column 219, width 1.
                if (value.Length > 1)
                {
                    _residentStatus = value.Substring(0, 1);
                    return;
                }

                _residentStatus = GetAutoTrimmedField(value, 1);
            }
        }

        private string _height = string.Empty;
        /// <summary>
        /// <para>Height</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 3 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 24.</para>
        /// </remarks>
        public string Height
        {
            get { return _height; }
            set
            {
                // Columns 220 to 222, width 3. Stored as text, so no numeric check is made.
                if (value.Length > 3)
                {
                    _height = value.Substring(0, 3);
                    return;
                }

                _height = GetAutoTrimmedField(value, 3);
            }
        }

        private string _weight = string.Empty;
        /// <summary>
        /// <para>Weight</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 3 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 25.</para>
        /// </remarks>
        public string Weight
        {
            get { return _weight; }
            set
            {
                // Columns 223 to 225, width 3. A four-digit value loses its last digit.
                if (value.Length > 3)
                {
                    _weight = value.Substring(0, 3);
                    return;
                }

                _weight = GetAutoTrimmedField(value, 3);
            }
        }

        private string _hair = string.Empty;
        /// <summary>
        /// <para>Hair</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 3 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 26.</para>
        /// </remarks>
        public string Hair
        {
            get { return _hair; }
            set
            {
                // Columns 226 to 228, width 3. Each descriptor from here through FacialHair takes
                // 3 columns.
                if (value.Length > 3)
                {
                    _hair = value.Substring(0, 3);
                    return;
                }

                _hair = GetAutoTrimmedField(value, 3);
            }
        }

        private string _eyes = string.Empty;
        /// <summary>
        /// <para>Eyes</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 3 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 27.</para>
        /// </remarks>
        public string Eyes
        {
            get { return _eyes; }
            set
            {
                // Columns 229 to 231, width 3.
                if (value.Length > 3)
                {
                    _eyes = value.Substring(0, 3);
                    return;
                }

                _eyes = GetAutoTrimmedField(value, 3);
            }
        }

        private string _body = string.Empty;
        /// <summary>
        /// <para>Body (thickness and fat of the body)</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 3 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 28.</para>
        /// </remarks>
        public string Body
        {
            get { return _body; }
            set
            {
                // Columns 232 to 234, width 3.
                if (value.Length > 3)
                {
                    _body = value.Substring(0, 3);
                    return;
                }

                _body = GetAutoTrimmedField(value, 3);
            }
        }

        private string _speech = string.Empty;
        /// <summary>
        /// <para>Speech (disturbances or deformations)</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 3 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 29.</para>
        /// </remarks>
        public string Speech
        {
            get { return _speech; }
            set
            {
                // Columns 235 to 237, width 3.
                if (value.Length > 3)
                {
                    _speech = value.Substring(0, 3);
                    return;
                }

                _speech = GetAutoTrimmedField(value, 3);
            }
        }

        private string _complexion = string.Empty;
        /// <summary>
        /// <para>Complexion (skin color)</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 3 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 30.</para>
        /// </remarks>
        public string Complexion
        {
            get { return _complexion; }
            set
            {
                // Columns 238 to 240, width 3.
                if (value.Length > 3)
                {
                    _complexion = value.Substring(0, 3);
                    return;
                }

                _complexion = GetAutoTrimmedField(value, 3);
            }
        }

        private string _ears = string.Empty;
        /// <summary>
        /// <para>Ears</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 3 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 31.</para>
        /// </remarks>
        public string Ears
        {
            get { return _ears; }
            set
            {
                // Columns 241 to 243, width 3.
                if (value.Length > 3)
                {
                    _ears = value.Substring(0, 3);
                    return;
                }

                _ears = GetAutoTrimmedField(value, 3);
            }
        }

        private string _face = string.Empty;
        /// <summary>
        /// <para>Face</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 3 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 32.</para>
        /// </remarks>
        public string Face
        {
            get { return _face; }
            set
            {
                // Columns 244 to 246, width 3.
                if (value.Length > 3)
                {
                    _face = value.Substring(0, 3);
                    return;
                }

                _face = GetAutoTrimmedField(value, 3);
            }
        }

        private string _nose = string.Empty;
        /// <summary>
        /// <para>Nose</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 3 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 33.</para>
        /// </remarks>
        public string Nose
        {
            get { return _nose; }
            set
            {
                // Columns 247 to 249, width 3.
                if (value.Length > 3)
                {
                    _nose = value.Substring(0, 3);
                    return;
                }

                _nose = GetAutoTrimmedField(value, 3);
            }
        }

        private string _facialHair = string.Empty;
        /// <summary>
        /// <para>Facial Hair (none, mustache, etc.)</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 3 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 34.</para>
        /// </remarks>
        public string FacialHair
        {
            get { return _facialHair; }
            set
            {
                // Columns 250 to 252, width 3, the last of the 3-column descriptors.
                if (value.Length > 3)
                {
                    _facialHair = value.Substring(0, 3);
                    return;
                }

                _facialHair = GetAutoTrimmedField(value, 3);
            }
        }

        private string _glasses = string.Empty;
        /// <summary>
        /// <para>Glasses</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 35.</para>
        /// </remarks>
        public string Glasses
        {
            get { return _glasses; }
            set
            {
                // Column 253, width 1. From here to DupNameOnFileYN each field is a single column.
                if (value.Length > 1)
                {
                    _glasses = value.Substring(0, 1);
                    return;
                }

                _glasses = GetAutoTrimmedField(value, 1);
            }
        }

        private string _handed = string.Empty;
        /// <summary>
        /// <para>Handed (L[left], R[right],  B[both],  U[unknown])</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 36.</para>
        /// </remarks>
        public string Handed
        {
            get { return _handed; }
            set
            {
                // Column 254, width 1.
                if (value.Length > 1)
                {
                    _handed = value.Substring(0, 1);
                    return;
                }

                _handed = GetAutoTrimmedField(value, 1);
            }
        }

        private string _cautionYN = string.Empty;
        /// <summary>
        /// <para>Caution Indicator</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 37.</para>
        /// </remarks>
        public string CautionYN
        {
            get { return _cautionYN; }
            set
            {
                // Column 255, width 1. Any character is accepted, not only Y or N.
                if (value.Length > 1)
                {
                    _cautionYN = value.Substring(0, 1);
                    return;
                }

                _cautionYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _suicidalYN = string.Empty;
        /// <summary>
        /// <para>Suicidal Indicator</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 38.</para>
        /// </remarks>
        public string SuicidalYN
        {
            get { return _suicidalYN; }
            set
            {
                // Column 256, width 1.
                if (value.Length > 1)
                {
                    _suicidalYN = value.Substring(0, 1);
                    return;
                }

                _suicidalYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _sexOffenderYN = string.Empty;
        /// <summary>
        /// <para>Sex  Offender Indicator</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 39.</para>
        /// </remarks>
        public string SexOffenderYN
        {
            get { return _sexOffenderYN; }
            set
            {
                // Column 257, width 1.
                if (value.Length > 1)
                {
                    _sexOffenderYN = value.Substring(0, 1);
                    return;
                }

                _sexOffenderYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _future1YN = string.Empty;
        /// <summary>
        /// <para>Future 1</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 40.</para>
        /// </remarks>
        public string Future1YN
        {
            get { return _future1YN; }
            set
            {
                // Column 258, width 1. It is read and written like any other field, so it keeps
                // whatever the incoming line held there.
                if (value.Length > 1)
                {
                    _future1YN = value.Substring(0, 1);
                    return;
                }

                _future1YN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _future2YN = string.Empty;
        /// <summary>
        /// <para>Future 2</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 41.</para>
        /// </remarks>
        public string Future2YN
        {
            get { return _future2YN; }
            set
            {
                // Column 259, width 1.
                if (value.Length > 1)
                {
                    _future2YN = value.Substring(0, 1);
                    return;
                }

                _future2YN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _future3YN = string.Empty;
        /// <summary>
        /// <para>Future 3</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 42.</para>
        /// </remarks>
        public string Future3YN
        {
            get { return _future3YN; }
            set
            {
                // Column 260, width 1.
                if (value.Length > 1)
                {
                    _future3YN = value.Substring(0, 1);
                    return;
                }

                _future3YN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _future4YN = string.Empty;
        /// <summary>
        /// <para>Future 4</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 43.</para>
        /// </remarks>
        public string Future4YN
        {
            get { return _future4YN; }
            set
            {
                // Column 261, width 1.
                if (value.Length > 1)
                {
                    _future4YN = value.Substring(0, 1);
                    return;
                }

                _future4YN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _dupNameOnFileYN = string.Empty;
        /// <summary>
        /// <para>Dupe  Name   On File</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 44.</para>
        /// </remarks>
        public string DupNameOnFileYN
        {
            get { return _dupNameOnFileYN; }
            set
            {
                // Column 262, width 1, the last single-column flag before StateID.
                if (value.Length > 1)
                {
                    _dupNameOnFileYN = value.Substring(0, 1);
                    return;
                }

                _dupNameOnFileYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _stateID = string.Empty;
        /// <summary>
        /// <para>State Id</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 14 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 45.</para>
        /// </remarks>
        public string StateID
        {
            get { return _stateID; }
            set
            {
                // Columns 263 to 276, width 14.
                if (value.Length > 14)
                {
                    _stateID = value.Substring(0, 14);
                    return;
                }

                _stateID = GetAutoTrimmedField(value, 14);
            }
        }

        private string _fBINum = string.Empty;
        /// <summary>
        /// <para>FBI Number</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 15 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 46.</para>
        /// </remarks>
        public string FBINum
        {
            get { return _fBINum; }
            set
            {
                // Columns 277 to 291, width 15.
                if (value.Length > 15)
                {
                    _fBINum = value.Substring(0, 15);
                    return;
                }

                _fBINum = GetAutoTrimmedField(value, 15);
            }
        }

        private string _photographsYN = string.Empty;
        /// <summary>
        /// <para>Photographs</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 47.</para>
        /// </remarks>
        public string PhotographsYN
        {
            get { return _photographsYN; }
            set
            {
                // Column 292, width 1.
                if (value.Length > 1)
                {
                    _photographsYN = value.Substring(0, 1);
                    return;
                }

                _photographsYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _fingerPrintsYN = string.Empty;
        /// <summary>
        /// <para>Finger Prints</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 48.</para>
        /// </remarks>
        public string FingerPrintsYN
        {
            get { return _fingerPrintsYN; }
            set
            {
                // Column 293, width 1.
                if (value.Length > 1)
                {
                    _fingerPrintsYN = value.Substring(0, 1);
                    return;
                }

                _fingerPrintsYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _nCICPrintIndexL = string.Empty;
        /// <summary>
        /// <para>NCIC Print Index For Left Hand</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 10 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 49.</para>
        /// </remarks>
        public string NCICPrintIndexL
        {
            get { return _nCICPrintIndexL; }
            set
            {
                // Columns 294 to 303, width 10. NCICPrintIndexR follows directly at 304.
                if (value.Length > 10)
                {
                    _nCICPrintIndexL = value.Substring(0, 10);
                    return;
                }

                _nCICPrintIndexL = GetAutoTrimmedField(value, 10);
            }
        }

        private string _nCICPrintIndexR = string.Empty;
        /// <summary>
        /// <para>NCIC Print Index For Right Hand</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 10 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 50.</para>
        /// </remarks>
        public string NCICPrintIndexR
        {
            get { return _nCICPrintIndexR; }
            set
            {
                // Columns 304 to 313, width 10.
                if (value.Length > 10)
                {
                    _nCICPrintIndexR = value.Substring(0, 10);
                    return;
                }

                _nCICPrintIndexR = GetAutoTrimmedField(value, 10);
            }
        }

        private string _henryClass1 = string.Empty;
        /// <summary>
        /// <para>Henry Class 1</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 2 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 51.</para>
        /// </remarks>
        public string HenryClass1
        {
            get { return _henryClass1; }
            set
            {
                // Columns 314 to 315, width 2.
                if (value.Length > 2)
                {
                    _henryClass1 = value.Substring(0, 2);
                    return;
                }

                _henryClass1 = GetAutoTrimmedField(value, 2);
            }
        }

        private string _henryClass2 = string.Empty;
        /// <summary>
        /// <para>Henry Class 2</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 2 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 52.</para>
        /// </remarks>
        public string HenryClass2
        {
            get { return _henryClass2; }
            set
            {
                // Columns 316 to 317, width 2.
                if (value.Length > 2)
                {
                    _henryClass2 = value.Substring(0, 2);
                    return;
                }

                _henryClass2 = GetAutoTrimmedField(value, 2);
            }
        }

        private string _henryForm1 = string.Empty;
        /// <summary>
        /// <para>Henry Form 1</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 10 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 53.</para>
        /// </remarks>
        public string HenryForm1
        {
            get { return _henryForm1; }
            set
            {
                // Columns 318 to 327, width 10.
                if (value.Length > 10)
                {
                    _henryForm1 = value.Substring(0, 10);
                    return;
                }

                _henryForm1 = GetAutoTrimmedField(value, 10);
            }
        }

        private string _henryForm2 = string.Empty;
        /// <summary>
        /// <para>Henry Form 2</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 10 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 54.</para>
        /// </remarks>
        public string HenryForm2
        {
            get { return _henryForm2; }
            set
            {
                // Columns 328 to 337, width 10.
                if (value.Length > 10)
                {
                    _henryForm2 = value.Substring(0, 10);
                    return;
                }

                _henryForm2 = GetAutoTrimmedField(value, 10);
            }
        }

        private string _mergedByID = string.Empty;
        /// <summary>
        /// <para>MERGED BY WHOM (USER ID OF AGENCY PERSONNEL PERFORMING TRANSACTION)</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 7 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 55.</para>
        /// </remarks>
        public string MergedByID
        {
            get { return _mergedByID; }
            set
            {
                // Columns 338 to 344, width 7. The user IDs in this record (MergedByID,
                // ChangedByID, ModifiedID, CreatedID) are all 7 wide.
                if (value.Length > 7)
                {
                    _mergedByID = value.Substring(0, 7);
                    return;
                }

                _mergedByID = GetAutoTrimmedField(value, 7);
            }
        }

        private string _mergedDate = string.Empty;
        /// <summary>
        /// <para>DATE OF MERGE (MMDDYYYY FORMAT)</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 8 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 56.</para>
        /// </remarks>
        public string MergedDate
        {
            get { return _mergedDate; }
            set
            {
                // Columns 345 to 352, width 8.
                if (value.Length > 8)
                {
                    _mergedDate = value.Substring(0, 8);
                    return;
                }

                _mergedDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _mergedWithSSN = string.Empty;
        /// <summary>
        /// <para>Merged with SSN</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 11 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 57.</para>
        /// </remarks>
        public string MergedWithSSN
        {
            get { return _mergedWithSSN; }
            set
            {
                // Columns 353 to 363, width 11, the same width as SSN.
                if (value.Length > 11)
                {
                    _mergedWithSSN = value.Substring(0, 11);
                    return;
                }

                _mergedWithSSN = GetAutoTrimmedField(value, 11);
            }
        }

        private string _changedByID = string.Empty;
        /// <summary>
        /// <para>Change Made By </para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 7 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 58.</para>
        /// </remarks>
        public string ChangedByID
        {
            get { return _changedByID; }
            set
            {
                // Columns 364 to 370, width 7.
                if (value.Length > 7)
                {
                    _changedByID = value.Substring(0, 7);
                    return;
                }

                _changedByID = GetAutoTrimmedField(value, 7);
            }
        }

        private string _changedDate = string.Empty;
        /// <summary>
        /// <para>Change Date</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 8 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 59.</para>
        /// </remarks>
        public string ChangedDate
        {
            get { return _changedDate; }
            set
            {
                // Columns 371 to 378, width 8.
                if (value.Length > 8)
                {
                    _changedDate = value.Substring(0, 8);
                    return;
                }

                _changedDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _changedFromSSN = string.Empty;
        /// <summary>
        /// <para>Changed From SSN</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 11 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 60.</para>
        /// </remarks>
        public string ChangedFromSSN
        {
            get { return _changedFromSSN; }
            set
            {
                // Columns 379 to 389, width 11, the same width as SSN.
                if (value.Length > 11)
                {
                    _changedFromSSN = value.Substring(0, 11);
                    return;
                }

                _changedFromSSN = GetAutoTrimmedField(value, 11);
            }
        }

        private string _modifiedDate = string.Empty;
        /// <summary>
        /// <para>DATE OF LAST RECORD MODIFICATION (NOTE:  MMDDYYYY FORMAT)</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 8 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 61.</para>
        /// </remarks>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                // Columns 390 to 397, width 8.
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                    return;
                }

                _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _modifiedTime = string.Empty;
        /// <summary>
        /// <para>TIME OF LAST RECORD MODIFICATION (NOTE:  MilitaryTime, i.e., HHMM)</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 4 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 62.</para>
        /// </remarks>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                // Columns 398 to 401, width 4. A time written as "HH:MM" (5 characters) would lose
                // its last digit.
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                    return;
                }

                _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        private string _modifiedID = string.Empty;
        /// <summary>
        /// <para>USER ID OF AGENCY'S PERSONNEL THAT MODIFIED A RECORD</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 7 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 63.</para>
        /// </remarks>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                // Columns 402 to 408, width 7.
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                    return;
                }

                _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        private string _modifiedAgency = string.Empty;
        /// <summary>
        /// <para>WHO MODIFIED PERSON DATA (AGENCY&apos;S ORI)</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 10 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 64.</para>
        /// </remarks>
        public string ModifiedAgency
        {
            get { return _modifiedAgency; }
            set
            {
                // Columns 409 to 418, width 10.
                if (value.Length > 10)
                {
                    _modifiedAgency = value.Substring(0, 10);
                    return;
                }

                _modifiedAgency = GetAutoTrimmedField(value, 10);
            }
        }

        private string _createdDate = string.Empty;
        /// <summary>
        /// <para>DATE THE RECORD WAS CREATED</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 8 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 65.</para>
        /// </remarks>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // Columns 419 to 426, width 8.
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                    return;
                }

                _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _createdTime = string.Empty;
        /// <summary>
        /// <para>TIME THE RECORD WAS CREATED</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 4 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 66.</para>
        /// </remarks>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                // Columns 427 to 430, width 4.
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                    return;
                }

                _createdTime = GetAutoTrimmedField(value, 4);
            }
        }

        private string _createdID = string.Empty;
        /// <summary>
        /// <para>USER ID OF AGENCY PERSONNEL WHO CREATED THE RECORD.</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 7 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 67.</para>
        /// </remarks>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                // Columns 431 to 437, width 7.
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                    return;
                }

                _createdID = GetAutoTrimmedField(value, 7);
            }
        }

        private string _createAgency = string.Empty;
        /// <summary>
        /// <para>Create Agency</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 10 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 68.</para>
        /// </remarks>
        public string CreateAgency
        {
            get { return _createAgency; }
            set
            {
                // Columns 438 to 447, width 10.
                if (value.Length > 10)
                {
                    _createAgency = value.Substring(0, 10);
                    return;
                }

                _createAgency = GetAutoTrimmedField(value, 10);
            }
        }

        private string _caseNum = string.Empty;
        /// <summary>
        /// <para>CASE NUMBER TO IDENTIFY THE OFFENSE. CASE NUMBER IS ALPHANUMERIC WITH NO EXCEPTIONS.  THIS DOES IDENTIFY LOCAL, LINEUP OR  ANY OTHER DISPOSITION OFFENSE NUMBER.  Better use of FBI NUMBER.</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 20 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 69.</para>
        /// </remarks>
        public string CaseNum
        {
            get { return _caseNum; }
            set
            {
                // Columns 448 to 467, width 20.
                if (value.Length > 20)
                {
                    _caseNum = value.Substring(0, 20);
                    return;
                }

                _caseNum = GetAutoTrimmedField(value, 20);
            }
        }

        private string _changedAgency = string.Empty;
        /// <summary>
        /// <para>Changed By</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 10 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 70.</para>
        /// </remarks>
        public string ChangedAgency
        {
            get { return _changedAgency; }
            set
            {
                // Columns 468 to 477, width 10.
                if (value.Length > 10)
                {
                    _changedAgency = value.Substring(0, 10);
                    return;
                }

                _changedAgency = GetAutoTrimmedField(value, 10);
            }
        }

        private string _mergedAgency = string.Empty;
        /// <summary>
        /// <para>Merged With</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 10 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 71.</para>
        /// </remarks>
        public string MergedAgency
        {
            get { return _mergedAgency; }
            set
            {
                // Columns 478 to 487, width 10.
                if (value.Length > 10)
                {
                    _mergedAgency = value.Substring(0, 10);
                    return;
                }

                _mergedAgency = GetAutoTrimmedField(value, 10);
            }
        }

        private string _localID = string.Empty;
        /// <summary>
        /// <para>Local Number (identify the offense),Key to System</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 10 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 72.</para>
        /// </remarks>
        public string LocalID
        {
            get { return _localID; }
            set
            {
                // Columns 488 to 497, width 10.
                if (value.Length > 10)
                {
                    _localID = value.Substring(0, 10);
                    return;
                }

                _localID = GetAutoTrimmedField(value, 10);
            }
        }

        private string _importID = string.Empty;
        /// <summary>
        /// <para>Import/Export Number (identify the offense)</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 18 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 73.</para>
        /// </remarks>
        public string ImportID
        {
            get { return _importID; }
            set
            {
                // Columns 498 to 515, width 18.
                if (value.Length > 18)
                {
                    _importID = value.Substring(0, 18);
                    return;
                }

                _importID = GetAutoTrimmedField(value, 18);
            }
        }

        private string _dOBYr = string.Empty;
        /// <summary>
        /// <para>Year of Birth</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 4 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 74.</para>
        /// </remarks>
        public string DOBYr
        {
            get { return _dOBYr; }
            set
            {
                // Columns 516 to 519, width 4. Not derived from DOB; each is set on its own.
                if (value.Length > 4)
                {
                    _dOBYr = value.Substring(0, 4);
                    return;
                }

                _dOBYr = GetAutoTrimmedField(value, 4);
            }
        }

        private string _excludeLineupYN = string.Empty;
        /// <summary>
        /// <para>Exclude Lineup</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 75.</para>
        /// </remarks>
        public string ExcludeLineupYN
        {
            get { return _excludeLineupYN; }
            set
            {
                // Column 520, width 1.
                if (value.Length > 1)
                {
                    _excludeLineupYN = value.Substring(0, 1);
                    return;
                }

                _excludeLineupYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _privateYN = string.Empty;
        /// <summary>
        /// <para>Private</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 76.</para>
        /// </remarks>
        public string PrivateYN
        {
            get { return _privateYN; }
            set
            {
                // Column 521, width 1.
                if (value.Length > 1)
                {
                    _privateYN = value.Substring(0, 1);
                    return;
                }

                _privateYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _heightMax = string.Empty;
        /// <summary>
        /// <para>Maximum Height</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 3 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 77.</para>
        /// </remarks>
        public string HeightMax
        {
            get { return _heightMax; }
            set
            {
                // Columns 522 to 524, width 3, matching Height.
                if (value.Length > 3)
                {
                    _heightMax = value.Substring(0, 3);
                    return;
                }

                _heightMax = GetAutoTrimmedField(value, 3);
            }
        }

        private string _weightMax = string.Empty;
        /// <summary>
        /// <para>Maximum Weight</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 3 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 78.</para>
        /// </remarks>
        public string WeightMax
        {
            get { return _weightMax; }
            set
            {
                // Columns 525 to 527, width 3, matching Weight.
                if (value.Length > 3)
                {
                    _weightMax = value.Substring(0, 3);
                    return;
                }

                _weightMax = GetAutoTrimmedField(value, 3);
            }
        }

        private string _probationControlNumber = string.Empty;
        /// <summary>
        /// <para>Probation Control Number</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 20 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 79.</para>
        /// </remarks>
        public string ProbationControlNumber
        {
            get { return _probationControlNumber; }
            set
            {
                // Columns 528 to 547, width 20.
                if (value.Length > 20)
                {
                    _probationControlNumber = value.Substring(0, 20);
                    return;
                }

                _probationControlNumber = GetAutoTrimmedField(value, 20);
            }
        }

        private string _deceasedIndicator = string.Empty;
        /// <summary>
        /// <para>Deceased Indicator</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 80.</para>
        /// </remarks>
        public string DeceasedIndicator
        {
            get { return _deceasedIndicator; }
            set
            {
                // Column 548, width 1.
                if (value.Length > 1)
                {
                    _deceasedIndicator = value.Substring(0, 1);
                    return;
                }

                _deceasedIndicator = GetAutoTrimmedField(value, 1);
            }
        }

        private string _deceasedDate = string.Empty;
        /// <summary>
        /// <para>Deceased Date</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 8 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 81.</para>
        /// </remarks>
        public string DeceasedDate
        {
            get { return _deceasedDate; }
            set
            {
                // Columns 549 to 556, width 8.
                if (value.Length > 8)
                {
                    _deceasedDate = value.Substring(0, 8);
                    return;
                }

                _deceasedDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _deceasedDateMax = string.Empty;
        /// <summary>
        /// <para>Maximum Deceased Date</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 8 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 82.</para>
        /// </remarks>
        public string DeceasedDateMax
        {
            get { return _deceasedDateMax; }
            set
            {
                // Columns 557 to 564, width 8.
                if (value.Length > 8)
                {
                    _deceasedDateMax = value.Substring(0, 8);
                    return;
                }

                _deceasedDateMax = GetAutoTrimmedField(value, 8);
            }
        }

        private string _personId = string.Empty;
        /// <summary>
        /// <para>Person ID</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 32 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 83.</para>
        /// </remarks>
        public string PersonId
        {
            get { return _personId; }
            set
            {
                // Columns 565 to 596, width 32, the widest field apart from Filler.
                if (value.Length > 32)
                {
                    _personId = value.Substring(0, 32);
                    return;
                }

                _personId = GetAutoTrimmedField(value, 32);
            }
        }

        private string _militaryActiveDutyYN = string.Empty;
        /// <summary>
        /// <para>Military Active Duty</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 84.</para>
        /// </remarks>
        public string MilitaryActiveDutyYN
        {
            get { return _militaryActiveDutyYN; }
            set
            {
                // Column 597, width 1.
                if (value.Length > 1)
                {
                    _militaryActiveDutyYN = value.Substring(0, 1);
                    return;
                }

                _militaryActiveDutyYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _foreignNationalYN = string.Empty;
        /// <summary>
        /// <para>Foreign National</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 85.</para>
        /// </remarks>
        public string ForeignNationalYN
        {
            get { return _foreignNationalYN; }
            set
            {
                // Column 598, width 1.
                if (value.Length > 1)
                {
                    _foreignNationalYN = value.Substring(0, 1);
                    return;
                }

                _foreignNationalYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _countryOfOrigin = string.Empty;
        /// <summary>
        /// <para>Country of Origin</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 2 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 86.</para>
        /// </remarks>
        public string CountryOfOrigin
        {
            get { return _countryOfOrigin; }
            set
            {
                // Columns 599 to 600, width 2.
                if (value.Length > 2)
                {
                    _countryOfOrigin = value.Substring(0, 2);
                    return;
                }

                _countryOfOrigin = GetAutoTrimmedField(value, 2);
            }
        }

        private string _streetPreDir = string.Empty;
        /// <summary>
        /// <para>Street Direction Prefix</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 2 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 87.</para>
        /// </remarks>
        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set
            {
                // Columns 601 to 602, width 2.
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                    return;
                }

                _streetPreDir = GetAutoTrimmedField(value, 2);
            }
        }

        private string _streetPostDir = string.Empty;
        /// <summary>
        /// <para>Street Direction Suffix</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 2 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 88.</para>
        /// </remarks>
        public string StreetPostDir
        {
            get { return _streetPostDir; }
            set
            {
                // Columns 603 to 604, width 2.
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                    return;
                }

                _streetPostDir = GetAutoTrimmedField(value, 2);
            }
        }

        private string _race2 = string.Empty;
        /// <summary>
        /// <para>Race2</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 89.</para>
        /// </remarks>
        public string Race2
        {
            get { return _race2; }
            set
            {
                // Column 605, width 1. Race2 to Race6 fill columns 605 to 609, one each.
                if (value.Length > 1)
                {
                    _race2 = value.Substring(0, 1);
                    return;
                }

                _race2 = GetAutoTrimmedField(value, 1);
            }
        }

        private string _race3 = string.Empty;
        /// <summary>
        /// <para>Race3</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 90.</para>
        /// </remarks>
        public string Race3
        {
            get { return _race3; }
            set
            {
                // Column 606, width 1.
                if (value.Length > 1)
                {
                    _race3 = value.Substring(0, 1);
                    return;
                }

                _race3 = GetAutoTrimmedField(value, 1);
            }
        }

        private string _race4 = string.Empty;
        /// <summary>
        /// <para>Race 4</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 91.</para>
        /// </remarks>
        public string Race4
        {
            get { return _race4; }
            set
            {
                // Column 607, width 1.
                if (value.Length > 1)
                {
                    _race4 = value.Substring(0, 1);
                    return;
                }

                _race4 = GetAutoTrimmedField(value, 1);
            }
        }

        private string _race5 = string.Empty;
        /// <summary>
        /// <para>Race5</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 92.</para>
        /// </remarks>
        public string Race5
        {
            get { return _race5; }
            set
            {
                // Column 608, width 1.
                if (value.Length > 1)
                {
                    _race5 = value.Substring(0, 1);
                    return;
                }

                _race5 = GetAutoTrimmedField(value, 1);
            }
        }

        private string _race6 = string.Empty;
        /// <summary>
        /// <para>Race6</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 1 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 93.</para>
        /// </remarks>
        public string Race6
        {
            get { return _race6; }
            set
            {
                // Column 609, width 1.
                if (value.Length > 1)
                {
                    _race6 = value.Substring(0, 1);
                    return;
                }

                _race6 = GetAutoTrimmedField(value, 1);
            }
        }

        private string _filler = string.Empty;
        /// <summary>
        /// <para>Filler name</para>
        /// </summary>
        /// <value>
        /// <para>A <see cref="string"/> containing up to 374 characters.</para>
        /// </value>
        /// <remarks>
        /// <para>Position 94.</para>
        /// </remarks>
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Columns 610 to 983, width 374. Ending at 984 makes the line exactly tFixedRecLen
                // long. Text in these columns is read and written back like any other field, so it
                // round-trips.
                if (value.Length > 374)
                {
                    _filler = value.Substring(0, 374);
                    return;
                }

                _filler = GetAutoTrimmedField(value, 374);
            }
        }

        /// <summary>
        /// Every field starts as an unpadded empty string. Getters return "" until a value is set
        /// or AutoTrimFields is assigned, which re-pads or trims them all.
        /// </summary>
        public Nms()
        {
        }

        /// <summary>
        /// The instance holds no resources of its own; Dispose only marks it, and repeated calls
        /// change nothing further.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// <para>Gets a field's name by the field's unique numerical field number.</para>
        /// </summary>
        /// <param name="fieldNumber">A <see cref="short"/> unique numerical field identifier.</param>
        /// <returns>A <see cref="string"/> representing the name of the field whose unique field number is "<paramref name="fieldNumber"/>".</returns>
        public string tFieldName(short fieldNumber)
        {
            // The name, number, start, length and get/set switches must list the same fields under
            // the same numbers. tRecBuffer, tClearRec and callers all index by these numbers. An
            // unknown number returns an empty name.
            switch (fieldNumber)
            {
                case 0:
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
                    return "ProbationControlNumber";
                case 80:
                    return "DeceasedIndicator";
                case 81:
                    return "DeceasedDate";
                case 82:
                    return "DeceasedDateMax";
                case 83:
                    return "PersonId";
                case 84:
                    return "MilitaryActiveDutyYN";
                case 85:
                    return "ForeignNationalYN";
                case 86:
                    return "CountryOfOrigin";
                case 87:
                    return "StreetPreDir";
                case 88:
                    return "StreetPostDir";
                case 89:
                    return "Race2";
                case 90:
                    return "Race3";
                case 91:
                    return "Race4";
                case 92:
                    return "Race5";
                case 93:
                    return "Race6";
                case 94:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// <para>Gets a field's unique numerical field number by the field's name.</para>
        /// </summary>
        /// <param name="fieldName">A <see cref="string"/> identifying the unique name of a field within the message.</param>
        /// <returns>A <see cref="short"/> representing the unique numerical field number of the field whose name was "<paramref name="fieldName"/>".</returns>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive. An unknown or null name returns -1, which the
            // other lookups treat as unknown (empty name, zero length, empty value).
            switch (fieldName)
            {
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
                case "ProbationControlNumber":
                    return 79;
                case "DeceasedIndicator":
                    return 80;
                case "DeceasedDate":
                    return 81;
                case "DeceasedDateMax":
                    return 82;
                case "PersonId":
                    return 83;
                case "MilitaryActiveDutyYN":
                    return 84;
                case "ForeignNationalYN":
                    return 85;
                case "CountryOfOrigin":
                    return 86;
                case "StreetPreDir":
                    return 87;
                case "StreetPostDir":
                    return 88;
                case "Race2":
                    return 89;
                case "Race3":
                    return 90;
                case "Race4":
                    return 91;
                case "Race5":
                    return 92;
                case "Race6":
                    return 93;
                case "Filler":
                    return 94;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// <para>Returns the zero based index within a record buffer at which the field whose unique numerical field number is expected to begin.</para>
        /// </summary>
        /// <param name="fieldNumber">A <see cref="short"/> value that specifies the unique number associated to the field for which the start 
        /// position in a record buffer should be determined.</param>
        /// <returns>A <see cref="short"/> value of 0 or greater that specifies the zero based index within a record buffer at which the 
        /// field whose unique numerical field number is "<paramref name="fieldNumber"/>" is expected to begin.</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start is the previous start plus the previous width. For example, LastName at
            // 32 equals SoundexKey at 27 plus 5, and Filler at 610 plus 374 ends at 984. An
            // unknown number also returns 0, the same as SSN, so tFieldLength (0 for unknown) is
            // the way to tell them apart.
            switch (fieldNumber)
            {
                case 0:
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
                    return 528;
                case 80:
                    return 548;
                case 81:
                    return 549;
                case 82:
                    return 557;
                case 83:
                    return 565;
                case 84:
                    return 597;
                case 85:
                    return 598;
                case 86:
                    return 599;
                case 87:
                    return 601;
                case 88:
                    return 603;
                case 89:
                    return 605;
                case 90:
                    return 606;
                case 91:
                    return 607;
                case 92:
                    return 608;
                case 93:
                    return 609;
                case 94:
                    return 610;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// <para>Returns the expected length of the field whose unique numerical field number is "<paramref name="fieldNumber"/>".</para>
        /// </summary>
        /// <param name="fieldNumber">A <see cref="short"/> value that specifies the unique number associated to the field for which the expected
        /// field length should be returned.</param>
        /// <returns>A <see cref="short"/> value of 1 or greater that specifies the expected length of the field whose unique numerical field number is
        /// "<paramref name="fieldNumber"/>".</returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths are repeated as literals in each property setter, so a change here must
            // be made there too, along with the starts and tFixedRecLen. An unknown number returns
            // 0.
            switch (fieldNumber)
            {
                case 0:
                    return 11;
                case 1:
                    return 8;
                case 2:
                    return 8;
                case 3:
                    return 5;
                case 4:
                    return 20;
                case 5:
                    return 14;
                case 6:
                    return 14;
                case 7:
                    return 4;
                case 8:
                    return 6;
                case 9:
                    return 25;
                case 10:
                    return 4;
                case 11:
                    return 5;
                case 12:
                    return 3;
                case 13:
                    return 25;
                case 14:
                    return 2;
                case 15:
                    return 10;
                case 16:
                    return 6;
                case 17:
                    return 14;
                case 18:
                    return 2;
                case 19:
                    return 30;
                case 20:
                    return 1;
                case 21:
                    return 1;
                case 22:
                    return 1;
                case 23:
                    return 1;
                case 24:
                    return 3;
                case 25:
                    return 3;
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
                    return 1;
                case 36:
                    return 1;
                case 37:
                    return 1;
                case 38:
                    return 1;
                case 39:
                    return 1;
                case 40:
                    return 1;
                case 41:
                    return 1;
                case 42:
                    return 1;
                case 43:
                    return 1;
                case 44:
                    return 1;
                case 45:
                    return 14;
                case 46:
                    return 15;
                case 47:
                    return 1;
                case 48:
                    return 1;
                case 49:
                    return 10;
                case 50:
                    return 10;
                case 51:
                    return 2;
                case 52:
                    return 2;
                case 53:
                    return 10;
                case 54:
                    return 10;
                case 55:
                    return 7;
                case 56:
                    return 8;
                case 57:
                    return 11;
                case 58:
                    return 7;
                case 59:
                    return 8;
                case 60:
                    return 11;
                case 61:
                    return 8;
                case 62:
                    return 4;
                case 63:
                    return 7;
                case 64:
                    return 10;
                case 65:
                    return 8;
                case 66:
                    return 4;
                case 67:
                    return 7;
                case 68:
                    return 10;
                case 69:
                    return 20;
                case 70:
                    return 10;
                case 71:
                    return 10;
                case 72:
                    return 10;
                case 73:
                    return 18;
                case 74:
                    return 4;
                case 75:
                    return 1;
                case 76:
                    return 1;
                case 77:
                    return 3;
                case 78:
                    return 3;
                case 79:
                    return 20;
                case 80:
                    return 1;
                case 81:
                    return 8;
                case 82:
                    return 8;
                case 83:
                    return 32;
                case 84:
                    return 1;
                case 85:
                    return 1;
                case 86:
                    return 2;
                case 87:
                    return 2;
                case 88:
                    return 2;
                case 89:
                    return 1;
                case 90:
                    return 1;
                case 91:
                    return 1;
                case 92:
                    return 1;
                case 93:
                    return 1;
                case 94:
                    return 374;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// <para>Gets the value held within a field whose unique numerical field number is "<paramref name="fieldNumber"/>".</para>
        /// </summary>
        /// <param name="fieldNumber">A <see cref="short"/> value of 0 or greater that identifies the field whose unique numerical
        /// field number is expected to be "<paramref name="fieldNumber"/>".</param>
        /// <returns>A <see cref="string"/> representing the value associated to the field whose unique numerical field number is 
        /// "<paramref name="fieldNumber"/>".</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // With AutoTrimFields off, a value set through a property comes back padded to its
            // width. A field never set returns "". An unknown number returns "".
            switch (fieldNumber)
            {
                case 0:
                    return SSN;
                case 1:
                    return DOB;
                case 2:
                    return CaseDate;
                case 3:
                    return SoundexKey;
                case 4:
                    return LastName;
                case 5:
                    return FirstName;
                case 6:
                    return MiddleName;
                case 7:
                    return NameQual;
                case 8:
                    return StreetNum;
                case 9:
                    return StreetName;
                case 10:
                    return StreetSuf;
                case 11:
                    return StreetApt;
                case 12:
                    return Jur;
                case 13:
                    return City;
                case 14:
                    return State;
                case 15:
                    return Zip;
                case 16:
                    return Zone;
                case 17:
                    return HomeTel;
                case 18:
                    return LicenseState;
                case 19:
                    return LicenseNum;
                case 20:
                    return Sex;
                case 21:
                    return Race;
                case 22:
                    return Ethnicity;
                case 23:
                    return ResidentStatus;
                case 24:
                    return Height;
                case 25:
                    return Weight;
                case 26:
                    return Hair;
                case 27:
                    return Eyes;
                case 28:
                    return Body;
                case 29:
                    return Speech;
                case 30:
                    return Complexion;
                case 31:
                    return Ears;
                case 32:
                    return Face;
                case 33:
                    return Nose;
                case 34:
                    return FacialHair;
                case 35:
                    return Glasses;
                case 36:
                    return Handed;
                case 37:
                    return CautionYN;
                case 38:
                    return SuicidalYN;
                case 39:
                    return SexOffenderYN;
                case 40:
                    return Future1YN;
                case 41:
                    return Future2YN;
                case 42:
                    return Future3YN;
                case 43:
                    return Future4YN;
                case 44:
                    return DupNameOnFileYN;
                case 45:
                    return StateID;
                case 46:
                    return FBINum;
                case 47:
                    return PhotographsYN;
                case 48:
                    return FingerPrintsYN;
                case 49:
                    return NCICPrintIndexL;
                case 50:
                    return NCICPrintIndexR;
                case 51:
                    return HenryClass1;
                case 52:
                    return HenryClass2;
                case 53:
                    return HenryForm1;
                case 54:
                    return HenryForm2;
                case 55:
                    return MergedByID;
                case 56:
                    return MergedDate;
                case 57:
                    return MergedWithSSN;
                case 58:
                    return ChangedByID;
                case 59:
                    return ChangedDate;
                case 60:
                    return ChangedFromSSN;
                case 61:
                    return ModifiedDate;
                case 62:
                    return ModifiedTime;
                case 63:
                    return ModifiedID;
                case 64:
                    return ModifiedAgency;
                case 65:
                    return CreatedDate;
                case 66:
                    return CreatedTime;
                case 67:
                    return CreatedID;
                case 68:
                    return CreateAgency;
                case 69:
                    return CaseNum;
                case 70:
                    return ChangedAgency;
                case 71:
                    return MergedAgency;
                case 72:
                    return LocalID;
                case 73:
                    return ImportID;
                case 74:
                    return DOBYr;
                case 75:
                    return ExcludeLineupYN;
                case 76:
                    return PrivateYN;
                case 77:
                    return HeightMax;
                case 78:
                    return WeightMax;
                case 79:
                    return ProbationControlNumber;
                case 80:
                    return DeceasedIndicator;
                case 81:
                    return DeceasedDate;
                case 82:
                    return DeceasedDateMax;
                case 83:
                    return PersonId;
                case 84:
                    return MilitaryActiveDutyYN;
                case 85:
                    return ForeignNationalYN;
                case 86:
                    return CountryOfOrigin;
                case 87:
                    return StreetPreDir;
                case 88:
                    return StreetPostDir;
                case 89:
                    return Race2;
                case 90:
                    return Race3;
                case 91:
                    return Race4;
                case 92:
                    return Race5;
                case 93:
                    return Race6;
                case 94:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// <para>Sets the value held within a field whose unique numerical field number is "<paramref name="fieldNumber"/>".</para>
        /// </summary>
        /// <param name="fieldNumber">A <see cref="short"/> value of 0 or greater that identifies the field whose unique numerical
        /// field number is expected to be "<paramref name="fieldNumber"/>".</param>
        /// <param name="fieldValue">A <see cref="string"/> representing the new value to be associated to the field whose unique numerical 
        /// field number is "<paramref name="fieldNumber"/>".</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // An unknown number is ignored without error. A null fieldValue throws
            // NullReferenceException at value.Length in the property setter.
            switch (fieldNumber)
            {
                case 0:
                    SSN = fieldValue;
                    break;
                case 1:
                    DOB = fieldValue;
                    break;
                case 2:
                    CaseDate = fieldValue;
                    break;
                case 3:
                    SoundexKey = fieldValue;
                    break;
                case 4:
                    LastName = fieldValue;
                    break;
                case 5:
                    FirstName = fieldValue;
                    break;
                case 6:
                    MiddleName = fieldValue;
                    break;
                case 7:
                    NameQual = fieldValue;
                    break;
                case 8:
                    StreetNum = fieldValue;
                    break;
                case 9:
                    StreetName = fieldValue;
                    break;
                case 10:
                    StreetSuf = fieldValue;
                    break;
                case 11:
                    StreetApt = fieldValue;
                    break;
                case 12:
                    Jur = fieldValue;
                    break;
                case 13:
                    City = fieldValue;
                    break;
                case 14:
                    State = fieldValue;
                    break;
                case 15:
                    Zip = fieldValue;
                    break;
                case 16:
                    Zone = fieldValue;
                    break;
                case 17:
                    HomeTel = fieldValue;
                    break;
                case 18:
                    LicenseState = fieldValue;
                    break;
                case 19:
                    LicenseNum = fieldValue;
                    break;
                case 20:
                    Sex = fieldValue;
                    break;
                case 21:
                    Race = fieldValue;
                    break;
                case 22:
                    Ethnicity = fieldValue;
                    break;
                case 23:
                    ResidentStatus = fieldValue;
                    break;
                case 24:
                    Height = fieldValue;
                    break;
                case 25:
                    Weight = fieldValue;
                    break;
                case 26:
                    Hair = fieldValue;
                    break;
                case 27:
                    Eyes = fieldValue;
                    break;
                case 28:
                    Body = fieldValue;
                    break;
                case 29:
                    Speech = fieldValue;
                    break;
                case 30:
                    Complexion = fieldValue;
                    break;
                case 31:
                    Ears = fieldValue;
                    break;
                case 32:
                    Face = fieldValue;
                    break;
                case 33:
                    Nose = fieldValue;
                    break;
                case 34:
                    FacialHair = fieldValue;
                    break;
                case 35:
                    Glasses = fieldValue;
                    break;
                case 36:
                    Handed = fieldValue;
                    break;
                case 37:
                    CautionYN = fieldValue;
                    break;
                case 38:
                    SuicidalYN = fieldValue;
                    break;
                case 39:
                    SexOffenderYN = fieldValue;
                    break;
                case 40:
                    Future1YN = fieldValue;
                    break;
                case 41:
                    Future2YN = fieldValue;
                    break;
                case 42:
                    Future3YN = fieldValue;
                    break;
                case 43:
                    Future4YN = fieldValue;
                    break;
                case 44:
                    DupNameOnFileYN = fieldValue;
                    break;
                case 45:
                    StateID = fieldValue;
                    break;
                case 46:
                    FBINum = fieldValue;
                    break;
                case 47:
                    PhotographsYN = fieldValue;
                    break;
                case 48:
                    FingerPrintsYN = fieldValue;
                    break;
                case 49:
                    NCICPrintIndexL = fieldValue;
                    break;
                case 50:
                    NCICPrintIndexR = fieldValue;
                    break;
                case 51:
                    HenryClass1 = fieldValue;
                    break;
                case 52:
                    HenryClass2 = fieldValue;
                    break;
                case 53:
                    HenryForm1 = fieldValue;
                    break;
                case 54:
                    HenryForm2 = fieldValue;
                    break;
                case 55:
                    MergedByID = fieldValue;
                    break;
                case 56:
                    MergedDate = fieldValue;
                    break;
                case 57:
                    MergedWithSSN = fieldValue;
                    break;
                case 58:
                    ChangedByID = fieldValue;
                    break;
                case 59:
                    ChangedDate = fieldValue;
                    break;
                case 60:
                    ChangedFromSSN = fieldValue;
                    break;
                case 61:
                    ModifiedDate = fieldValue;
                    break;
                case 62:
                    ModifiedTime = fieldValue;
                    break;
                case 63:
                    ModifiedID = fieldValue;
                    break;
                case 64:
                    ModifiedAgency = fieldValue;
                    break;
                case 65:
                    CreatedDate = fieldValue;
                    break;
                case 66:
                    CreatedTime = fieldValue;
                    break;
                case 67:
                    CreatedID = fieldValue;
                    break;
                case 68:
                    CreateAgency = fieldValue;
                    break;
                case 69:
                    CaseNum = fieldValue;
                    break;
                case 70:
                    ChangedAgency = fieldValue;
                    break;
                case 71:
                    MergedAgency = fieldValue;
                    break;
                case 72:
                    LocalID = fieldValue;
                    break;
                case 73:
                    ImportID = fieldValue;
                    break;
                case 74:
                    DOBYr = fieldValue;
                    break;
                case 75:
                    ExcludeLineupYN = fieldValue;
                    break;
                case 76:
                    PrivateYN = fieldValue;
                    break;
                case 77:
                    HeightMax = fieldValue;
                    break;
                case 78:
                    WeightMax = fieldValue;
                    break;
                case 79:
                    ProbationControlNumber = fieldValue;
                    break;
                case 80:
                    DeceasedIndicator = fieldValue;
                    break;
                case 81:
                    DeceasedDate = fieldValue;
                    break;
                case 82:
                    DeceasedDateMax = fieldValue;
                    break;
                case 83:
                    PersonId = fieldValue;
                    break;
                case 84:
                    MilitaryActiveDutyYN = fieldValue;
                    break;
                case 85:
                    ForeignNationalYN = fieldValue;
                    break;
                case 86:
                    CountryOfOrigin = fieldValue;
                    break;
                case 87:
                    StreetPreDir = fieldValue;
                    break;
                case 88:
                    StreetPostDir = fieldValue;
                    break;
                case 89:
                    Race2 = fieldValue;
                    break;
                case 90:
                    Race3 = fieldValue;
                    break;
                case 91:
                    Race4 = fieldValue;
                    break;
                case 92:
                    Race5 = fieldValue;
                    break;
                case 93:
                    Race6 = fieldValue;
                    break;
                case 94:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// <para>Clears all record fields to their initial/default value.</para>
        /// </summary>
        public void tClearRec()
        {
            // Each empty string goes through its setter. With AutoTrimFields off every field
            // becomes spaces of its width; with it on every field is "".
            for (short i = 0; i <= tFieldCount - 1; i++)
                tSetFieldValue(i, string.Empty);
        }

        /// <summary>
        /// <para>Clones all properties from the specified source object to this object.</para>
        /// </summary>
        /// <param name="sourceRecObj">An <see cref="object"/> from which a clone process should duplicate all field 
        /// property values into this object.  The object should implement the Nms record structure.</param>
        /// <remarks>
        /// <para>If this method is called using a source object that does not implement the Nms record structure, 
        /// or it is called using a null value for the source object, the current record buffer will be cleared of 
        /// all parsed values.</para>
        /// </remarks>
        public void tClone(object sourceRecObj)
        {
            // Any exception, including one from the source's tRecBuffer getter, leaves this record
            // cleared rather than partly copied.
            try
            {
                if (sourceRecObj != null)
                {
                    // The match is on the simple type name only, so an object of another class
                    // also named Nms passes. Reading through this type's PropertyInfo then throws
                    // for it, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The copy goes through the text line, so the source's values are padded
                        // to width and re-read under this instance's AutoTrimFields. The source's
                        // own AutoTrimFields value is not copied.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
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
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Only called for values no longer than the field width; longer values are cut by the
        /// caller and never reach here.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim removes all leading and trailing whitespace, not only spaces. The stored
                // value can then be shorter than its width; tRecBuffer pads it back when building
                // the line.
                return fieldValue.Trim();
            }
            else
            {
                // A value already at full width is returned unchanged. With the flag off, every
                // value set through a property is exactly its field width.
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads but never truncates. Every caller here passes -1 and pads the
        /// value beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based because GetField subtracts 1 for Substring; a value of 0 or
            // less means nothing is left to read.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string singleField = string.Empty;

            try
            {
                // Once the cursor is -1, every later call returns "" without touching the line, so
                // all remaining fields become empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain. A field
                        // cut off by the end of a short line therefore yields "" rather than its
                        // partial text, and the catch stops all further reading. A null line also
                        // throws here.
                        singleField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                        _nextStartField += fieldLength;
                        // After the last field of a 984-character line the cursor is 985, past the
                        // length, so reading ends. A short line that ends exactly on a field
                        // boundary stops here without an exception.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1; // no more fields left to find
                    }
                    else
                    {
                        // Taken only for a length of 0 or less; it returns everything from the
                        // cursor to the end and ends reading.
                        singleField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1; // no more fields left to find
                    }
                }
            }
            catch
            {
                // Covers both a line too short for the requested width and a null line; the rest
                // of the record is then read as empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return singleField;
        }

        /// <summary>
        /// Pads a short build to exactly smallestLength. A build that is already as long or longer
        /// is returned whole.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                // A smallestLength of 0 or less leaves the build as it is.
                if (smallestLength > 0)
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    returnValue = _recordToBuild;
            }
            else
            {
                returnValue = _recordToBuild;
            }

            return returnValue;
        }
    }
}
