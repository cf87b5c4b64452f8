/*
 * Converts between one fixed-width text record of 1297 characters and 103 string properties, each
 * holding one field at a set offset and width. Writing tRecBuffer splits the record from left to
 * right with PrepGetField and GetField, taking widths from tFieldLength in index order, and sends
 * each piece through tSetFieldValue to the matching property setter. Reading tRecBuffer walks the
 * same indices, pads each value to its width, joins them with AddToRecord and pads the result to
 * tFixedRecLen with GetRecord. Each setter caps its value at the field width and then trims or
 * pads it according to AutoTrimFields. The index tables in tFieldName, tFieldByName,
 * tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue must stay in the same order
 * for the record layout to hold.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serializable marks every instance field for runtime serialization, including the scratch
    /// state _recordToSplit, _nextStartField and _recordToBuild along with the field values.
    /// </summary>
    [Serializable()]
    public class Src : IDisposable, IZalveroCommonObject
    {
        #region Class Variables

        /// <summary>
        /// Read only by Dispose(bool), which uses it so that calls after the first change nothing.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, setters store values with white space removed from both ends. When false,
        /// which is the default for a bool, setters pad values on the right with spaces to the
        /// field width. In both modes a value longer than the width is cut to the width before this
        /// choice applies.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Total record width. The last field, Filler, starts at offset 1215 and is 82 wide, so
        /// 1215 + 82 = 1297. GetRecord pads any shorter built record up to this length.
        /// </summary>
        private Int16 _fixedRecordLength = 1297;
        /// <summary>
        /// Number of fields, matching indices 0 through 102 in every lookup switch. The tRecBuffer
        /// loops and tClearRec run over exactly this many indices.
        /// </summary>
        private Int32 _fieldCount = 103;

        /// <summary>
        /// Record being split by the tRecBuffer setter. PrepGetField sets it and GetField reads
        /// from it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position in _recordToSplit where the next GetField call starts reading. A
        /// value of -1 means the record is used up or a read failed, and from then on GetField
        /// yields empty strings.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Record being built by the tRecBuffer getter. PrepAddToRecord clears it, AddToRecord
        /// appends to it and GetRecord finishes it.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Backing stores for the 103 record fields, in record order. Each starts as an empty
        /// string rather than going through its setter, so the tRecBuffer of a new instance is 1297
        /// spaces: the getter pads every empty value to its field width.
        /// </summary>
        private string _casenum = string.Empty;
        private string _stateComputerSuicideCheckYN = string.Empty;
        private string _wantedCheck = string.Empty;
        private string _personWantedByAgency = string.Empty;
        private string _personWantedFor = string.Empty;
        private string _nCICvehCheckYN = string.Empty;
        private string _vehWantedByAgency = string.Empty;
        private string _vehWantedFor = string.Empty;
        private string _positiveIDMadeYN = string.Empty;
        private string _mirandaYN = string.Empty;
        private string _rightsID = string.Empty;
        private string _rightsDate = string.Empty;
        private string _rightsTime = string.Empty;
        private string _phoneUsedYN = string.Empty;
        private string _phoneUsedDate = string.Empty;
        private string _phoneUsedTime = string.Empty;
        private string _phoneMinutes = string.Empty;
        private string _phoneNumberCalled = string.Empty;
        private string _phoneContacted = string.Empty;
        private string _noPropertyTakenYN = string.Empty;
        private string _patSearchedID = string.Empty;
        private string _patSearchedDate = string.Empty;
        private string _patSearchedTime = string.Empty;
        private string _securedByID = string.Empty;
        private string _securedByDate = string.Empty;
        private string _securedByTime = string.Empty;
        private string _returnedID = string.Empty;
        private string _returnedDate = string.Empty;
        private string _returnedTime = string.Empty;
        private string _videoBookingTapeSeries = string.Empty;
        private string _mostSeriousOffenseCode = string.Empty;
        private string _notifiedLastName = string.Empty;
        private string _notifiedFirstName = string.Empty;
        private string _notifiedMiddleName = string.Empty;
        private string _notifiedNameQual = string.Empty;
        private string _notifiedStreetNum = string.Empty;
        private string _notifiedStreetName = string.Empty;
        private string _notifiedStreetSuf = string.Empty;
        private string _notifiedStreetApt = string.Empty;
        private string _notifiedJur = string.Empty;
        private string _notifiedCity = string.Empty;
        private string _notifiedState = string.Empty;
        private string _notifiedZip = string.Empty;
        private string _notifiedTel = string.Empty;
        private string _notifiedCode = string.Empty;
        private string _notifiedByID = string.Empty;
        private string _notifiedDate = string.Empty;
        private string _notifiedTime = string.Empty;
        private string _releasedToLastName = string.Empty;
        private string _releasedToFirstName = string.Empty;
        private string _releasedToMiddleName = string.Empty;
        private string _releasedToNameQual = string.Empty;
        private string _releasedStreetNum = string.Empty;
        private string _releasedStreetName = string.Empty;
        private string _releasedStreetSuf = string.Empty;
        private string _releasedStreetApt = string.Empty;
        private string _releasedJur = string.Empty;
        private string _releasedCity = string.Empty;
        private string _releasedState = string.Empty;
        private string _releasedZip = string.Empty;
        private string _releasedTel = string.Empty;
        private string _releasedToCode = string.Empty;
        private string _probationOffLastName = string.Empty;
        private string _probationOffFirstName = string.Empty;
        private string _probationOffMiddleName = string.Empty;
        private string _modifiedID = string.Empty;
        private string _searchInfoEnteredID = string.Empty;
        private string _patYN = string.Empty;
        private string _metalYN = string.Empty;
        private string _stripYN = string.Empty;
        private string _cavityYN = string.Empty;
        private string _patSearchDesc = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _createdID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _metalSearchID = string.Empty;
        private string _metalSearchDate = string.Empty;
        private string _metalSearchTime = string.Empty;
        private string _stripSearchID = string.Empty;
        private string _stripSearchDate = string.Empty;
        private string _stripSearchTime = string.Empty;
        private string _cavitySearchID = string.Empty;
        private string _cavitySearchDate = string.Empty;
        private string _cavitySearchTime = string.Empty;
        private string _metalSearchDesc = string.Empty;
        private string _stripSearchDesc = string.Empty;
        private string _cavitySearchDesc = string.Empty;
        private string _clothesYN = string.Empty;
        private string _clothesSearchID = string.Empty;
        private string _clothesSearchDate = string.Empty;
        private string _clothesSearchTime = string.Empty;
        private string _clothesSearchDesc = string.Empty;
        private string _comRecKeyMoneyIn = string.Empty;
        private string _comRecKeyMoneyOut = string.Empty;
        private string _comMoneyInEnteredYN = string.Empty;
        private string _comMoneyOutEnteredYN = string.Empty;
        private string _releasedStreetPreDir = string.Empty;
        private string _releasedStreetPostDir = string.Empty;
        private string _notifiedStreetPreDir = string.Empty;
        private string _notifiedStreetPostDir = string.Empty;
        /// <summary>
        /// Last field, 82 wide at offsets 1215-1296. It brings the record to its full 1297 length.
        /// </summary>
        private string _filler = string.Empty;

        #endregion

        #region IDisposable Methods

        /// <summary>
        /// Public disposal entry. It calls Dispose(true) and then tells the garbage collector not
        /// to run a finalizer for this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Flips _disposed to true on the first call only. The class holds no other resources, and
        /// the disposing argument does not change what happens.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Changing the mode reformats every stored field at once, not only values set afterwards.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                this._autoTrimFields = value;
                // Reading tRecBuffer packs the current values into a record. Writing it back
                // splits that record and sends each piece through its setter again, this time
                // under the new mode. Example: with the mode switched off, a Casenum of "AB" comes
                // back as "AB" followed by 18 spaces; switching the mode on again stores "AB".
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Always 103, taken from _fieldCount. It is the loop bound for splitting, building and
        /// clearing.
        /// </summary>
        public int tFieldCount
        {
            get { return this._fieldCount; }
        }

        /// <summary>
        /// Always 1297, taken from _fixedRecordLength. It is passed to GetRecord as the minimum
        /// output length.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        /// <summary>
        /// The whole record as one string. Reading it builds the record from the properties;
        /// writing it replaces every property from the given string. A write followed by a read
        /// gives back the same layout, but auto-trimmed values lose leading spaces on the way,
        /// because the getter pads only on the right.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string result = string.Empty;

                // Resets _recordToBuild so that each read starts from an empty string instead of
                // appending to the previous result.
                this.PrepAddToRecord();

                // Walks field indices 0 to 102 in order. The order matters because AddToRecord
                // only appends, so each value's position comes from the summed widths of all
                // fields before it.
                for (Int16 @field = 0; @field <= (this.tFieldCount - 1); @field++)
                {
                    // Add all fields except VarPortion
                    if (this.tFieldName(@field) != "VarPortion")
                        this.AddToRecord(this.tGetFieldValue(@field).PadRight(this.tFieldLength(@field)), -1);
                    else if (this.tFieldName(@field) == "VarPortion")
                    {
                        // VarPortion
                        this.AddToRecord(this.tGetFieldValue(@field), -1);
                    }
                }

                // The built string is normally exactly 1297 characters, because each setter caps a
                // value at its width and the loop pads it to that width. GetRecord would pad any
                // shorter result with spaces up to 1297.
                result = this.GetRecord(this.tFixedRecLen);

                return result;
            }
            set
            {
                // Stores the input and sets the read position to 1. A null or short input does not
                // throw here, because GetField catches the failure and yields empty values.
                this.PrepGetField(value);

                // Reads the fields in index order, each starting where the previous one ended. For
                // example, Casenum takes positions 1-20 (offsets 0-19), and the next read starts
                // at position 21.
                for (Int16 @field = 0; @field <= (this.tFieldCount - 1); @field++)
                {
                    // Set all fields except VarPortion
                    if (this.tFieldName(@field) != "VarPortion")
                    {
                        // Each piece goes through tSetFieldValue to its property setter, so the
                        // current AutoTrimFields mode decides whether it is trimmed or kept
                        // padded. Once the record runs out, the remaining fields receive empty
                        // strings, which the setters then pad or keep empty.
                        this.tSetFieldValue(@field, this.GetField(this.tFieldLength(@field)));
                    }
                    else if (this.tFieldName(@field) == "VarPortion")
                    {
                        // VarPortion
                        this.tSetFieldValue(@field, this.GetField(-1));
                    }
                }

            }
        }

        /// <summary>
        /// Field 0, 20 characters at offsets 0-19. Like every field setter below, it cuts a longer
        /// value to its first 20 characters and sends a value of 20 or fewer characters to
        /// GetAutoTrimmedField. Example with auto-trim off: "A1" becomes "A1" plus 18 spaces. A
        /// null value throws NullReferenceException at the Length check.
        /// </summary>
        public string Casenum
        {
            get { return this._casenum; }
            set
            {
                // The cap is tested before trimming. With auto-trim on, a 23-character value of
                // "AB" plus 21 spaces is cut to "AB" plus 18 spaces and keeps those spaces, while
                // the same text at 20 characters would be trimmed to "AB".
                if (value.Length > 20)
                {
                    this._casenum = value.Substring(0, 20);
                }
                else
                {
                    this._casenum = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 1, one character at offset 20. A longer value keeps only its first character, so
        /// "YES" is stored as "Y".
        /// </summary>
        public string StateComputerSuicideCheckYN
        {
            get { return this._stateComputerSuicideCheckYN; }
            set
            {
                if (value.Length > 1)
                {
                    this._stateComputerSuicideCheckYN = value.Substring(0, 1);
                }
                else
                {
                    this._stateComputerSuicideCheckYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 2, one character at offset 21. With auto-trim on, a lone space is stored as an
        /// empty string, and reading tRecBuffer pads it back to one space.
        /// </summary>
        public string WantedCheck
        {
            get { return this._wantedCheck; }
            set
            {
                if (value.Length > 1)
                {
                    this._wantedCheck = value.Substring(0, 1);
                }
                else
                {
                    this._wantedCheck = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 3, 35 characters at offsets 22-56. It follows the two one-character fields, so it
        /// starts at 20 + 1 + 1 = 22.
        /// </summary>
        public string PersonWantedByAgency
        {
            get { return this._personWantedByAgency; }
            set
            {
                if (value.Length > 35)
                {
                    this._personWantedByAgency = value.Substring(0, 35);
                }
                else
                {
                    this._personWantedByAgency = this.GetAutoTrimmedField(value, 35);
                }
            }
        }
        /// <summary>
        /// Field 4, 60 characters at offsets 57-116 (22 + 35 = 57). A 75-character value keeps its
        /// first 60 characters and drops the last 15.
        /// </summary>
        public string PersonWantedFor
        {
            get { return this._personWantedFor; }
            set
            {
                if (value.Length > 60)
                {
                    this._personWantedFor = value.Substring(0, 60);
                }
                else
                {
                    this._personWantedFor = this.GetAutoTrimmedField(value, 60);
                }
            }
        }
        /// <summary>
        /// Field 5, one character at offset 117, which is 57 + 60.
        /// </summary>
        public string NCICvehCheckYN
        {
            get { return this._nCICvehCheckYN; }
            set
            {
                if (value.Length > 1)
                {
                    this._nCICvehCheckYN = value.Substring(0, 1);
                }
                else
                {
                    this._nCICvehCheckYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 6, 35 characters at offsets 118-152. With auto-trim off, a 10-character value is
        /// stored with 25 trailing spaces.
        /// </summary>
        public string VehWantedByAgency
        {
            get { return this._vehWantedByAgency; }
            set
            {
                if (value.Length > 35)
                {
                    this._vehWantedByAgency = value.Substring(0, 35);
                }
                else
                {
                    this._vehWantedByAgency = this.GetAutoTrimmedField(value, 35);
                }
            }
        }
        /// <summary>
        /// Field 7, 60 characters at offsets 153-212. Its end plus one, 213, is where field 8
        /// begins.
        /// </summary>
        public string VehWantedFor
        {
            get { return this._vehWantedFor; }
            set
            {
                if (value.Length > 60)
                {
                    this._vehWantedFor = value.Substring(0, 60);
                }
                else
                {
                    this._vehWantedFor = this.GetAutoTrimmedField(value, 60);
                }
            }
        }
        /// <summary>
        /// Field 8, one character at offset 213. An empty value becomes a single space when
        /// auto-trim is off.
        /// </summary>
        public string PositiveIDMadeYN
        {
            get { return this._positiveIDMadeYN; }
            set
            {
                if (value.Length > 1)
                {
                    this._positiveIDMadeYN = value.Substring(0, 1);
                }
                else
                {
                    this._positiveIDMadeYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 9, one character at offset 214. Like the other one-character fields, it only
        /// checks length, so any single character is accepted.
        /// </summary>
        public string MirandaYN
        {
            get { return this._mirandaYN; }
            set
            {
                if (value.Length > 1)
                {
                    this._mirandaYN = value.Substring(0, 1);
                }
                else
                {
                    this._mirandaYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 10, 7 characters at offsets 215-221. An 8-character value "12345678" is stored as
        /// "1234567".
        /// </summary>
        public string RightsID
        {
            get { return this._rightsID; }
            set
            {
                if (value.Length > 7)
                {
                    this._rightsID = value.Substring(0, 7);
                }
                else
                {
                    this._rightsID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 11, 8 characters at offsets 222-229. The setter checks only length, not content,
        /// so any text of up to 8 characters is kept as given, then padded or trimmed.
        /// </summary>
        public string RightsDate
        {
            get { return this._rightsDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._rightsDate = value.Substring(0, 8);
                }
                else
                {
                    this._rightsDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 12, 4 characters at offsets 230-233. As with the date fields, no format check is
        /// made.
        /// </summary>
        public string RightsTime
        {
            get { return this._rightsTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._rightsTime = value.Substring(0, 4);
                }
                else
                {
                    this._rightsTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 13, one character at offset 234.
        /// </summary>
        public string PhoneUsedYN
        {
            get { return this._phoneUsedYN; }
            set
            {
                if (value.Length > 1)
                {
                    this._phoneUsedYN = value.Substring(0, 1);
                }
                else
                {
                    this._phoneUsedYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 14, 8 characters at offsets 235-242.
        /// </summary>
        public string PhoneUsedDate
        {
            get { return this._phoneUsedDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._phoneUsedDate = value.Substring(0, 8);
                }
                else
                {
                    this._phoneUsedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 15, 4 characters at offsets 243-246.
        /// </summary>
        public string PhoneUsedTime
        {
            get { return this._phoneUsedTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._phoneUsedTime = value.Substring(0, 4);
                }
                else
                {
                    this._phoneUsedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 16, 4 characters at offsets 247-250. It is held as text, so with auto-trim off
        /// "12" is stored as "12" plus two spaces, not as a number.
        /// </summary>
        public string PhoneMinutes
        {
            get { return this._phoneMinutes; }
            set
            {
                if (value.Length > 4)
                {
                    this._phoneMinutes = value.Substring(0, 4);
                }
                else
                {
                    this._phoneMinutes = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 17, 14 characters at offsets 251-264. Any separators in the value count toward the
        /// 14 characters.
        /// </summary>
        public string PhoneNumberCalled
        {
            get { return this._phoneNumberCalled; }
            set
            {
                if (value.Length > 14)
                {
                    this._phoneNumberCalled = value.Substring(0, 14);
                }
                else
                {
                    this._phoneNumberCalled = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 18, 60 characters at offsets 265-324.
        /// </summary>
        public string PhoneContacted
        {
            get { return this._phoneContacted; }
            set
            {
                if (value.Length > 60)
                {
                    this._phoneContacted = value.Substring(0, 60);
                }
                else
                {
                    this._phoneContacted = this.GetAutoTrimmedField(value, 60);
                }
            }
        }
        /// <summary>
        /// Field 19, one character at offset 325.
        /// </summary>
        public string NoPropertyTakenYN
        {
            get { return this._noPropertyTakenYN; }
            set
            {
                if (value.Length > 1)
                {
                    this._noPropertyTakenYN = value.Substring(0, 1);
                }
                else
                {
                    this._noPropertyTakenYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 20, 7 characters at offsets 326-332.
        /// </summary>
        public string PatSearchedID
        {
            get { return this._patSearchedID; }
            set
            {
                if (value.Length > 7)
                {
                    this._patSearchedID = value.Substring(0, 7);
                }
                else
                {
                    this._patSearchedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 21, 8 characters at offsets 333-340.
        /// </summary>
        public string PatSearchedDate
        {
            get { return this._patSearchedDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._patSearchedDate = value.Substring(0, 8);
                }
                else
                {
                    this._patSearchedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 22, 4 characters at offsets 341-344.
        /// </summary>
        public string PatSearchedTime
        {
            get { return this._patSearchedTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._patSearchedTime = value.Substring(0, 4);
                }
                else
                {
                    this._patSearchedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 23, 7 characters at offsets 345-351.
        /// </summary>
        public string SecuredByID
        {
            get { return this._securedByID; }
            set
            {
                if (value.Length > 7)
                {
                    this._securedByID = value.Substring(0, 7);
                }
                else
                {
                    this._securedByID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 24, 8 characters at offsets 352-359.
        /// </summary>
        public string SecuredByDate
        {
            get { return this._securedByDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._securedByDate = value.Substring(0, 8);
                }
                else
                {
                    this._securedByDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 25, 4 characters at offsets 360-363.
        /// </summary>
        public string SecuredByTime
        {
            get { return this._securedByTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._securedByTime = value.Substring(0, 4);
                }
                else
                {
                    this._securedByTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 26, 7 characters at offsets 364-370.
        /// </summary>
        public string ReturnedID
        {
            get { return this._returnedID; }
            set
            {
                if (value.Length > 7)
                {
                    this._returnedID = value.Substring(0, 7);
                }
                else
                {
                    this._returnedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 27, 8 characters at offsets 371-378.
        /// </summary>
        public string ReturnedDate
        {
            get { return this._returnedDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._returnedDate = value.Substring(0, 8);
                }
                else
                {
                    this._returnedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 28, 4 characters at offsets 379-382.
        /// </summary>
        public string ReturnedTime
        {
            get { return this._returnedTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._returnedTime = value.Substring(0, 4);
                }
                else
                {
                    this._returnedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 29, 20 characters at offsets 383-402. It has the same width as Casenum, so the
        /// same cut-and-pad example applies.
        /// </summary>
        public string VideoBookingTapeSeries
        {
            get { return this._videoBookingTapeSeries; }
            set
            {
                if (value.Length > 20)
                {
                    this._videoBookingTapeSeries = value.Substring(0, 20);
                }
                else
                {
                    this._videoBookingTapeSeries = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 30, 3 characters at offsets 403-405. "ABCD" is stored as "ABC".
        /// </summary>
        public string MostSeriousOffenseCode
        {
            get { return this._mostSeriousOffenseCode; }
            set
            {
                if (value.Length > 3)
                {
                    this._mostSeriousOffenseCode = value.Substring(0, 3);
                }
                else
                {
                    this._mostSeriousOffenseCode = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 31, 20 characters at offsets 406-425.
        /// </summary>
        public string NotifiedLastName
        {
            get { return this._notifiedLastName; }
            set
            {
                if (value.Length > 20)
                {
                    this._notifiedLastName = value.Substring(0, 20);
                }
                else
                {
                    this._notifiedLastName = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 32, 14 characters at offsets 426-439.
        /// </summary>
        public string NotifiedFirstName
        {
            get { return this._notifiedFirstName; }
            set
            {
                if (value.Length > 14)
                {
                    this._notifiedFirstName = value.Substring(0, 14);
                }
                else
                {
                    this._notifiedFirstName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 33, 14 characters at offsets 440-453.
        /// </summary>
        public string NotifiedMiddleName
        {
            get { return this._notifiedMiddleName; }
            set
            {
                if (value.Length > 14)
                {
                    this._notifiedMiddleName = value.Substring(0, 14);
                }
                else
                {
                    this._notifiedMiddleName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 34, 4 characters at offsets 454-457.
        /// </summary>
        public string NotifiedNameQual
        {
            get { return this._notifiedNameQual; }
            set
            {
                if (value.Length > 4)
                {
                    this._notifiedNameQual = value.Substring(0, 4);
                }
                else
                {
                    this._notifiedNameQual = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 35, 6 characters at offsets 458-463.
        /// </summary>
        public string NotifiedStreetNum
        {
            get { return this._notifiedStreetNum; }
            set
            {
                if (value.Length > 6)
                {
                    this._notifiedStreetNum = value.Substring(0, 6);
                }
                else
                {
                    this._notifiedStreetNum = this.GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 36, 25 characters at offsets 464-488. The matching NotifiedStreetPreDir and
        /// NotifiedStreetPostDir fields sit far later, at offsets 1211-1214, not next to it.
        /// </summary>
        public string NotifiedStreetName
        {
            get { return this._notifiedStreetName; }
            set
            {
                if (value.Length > 25)
                {
                    this._notifiedStreetName = value.Substring(0, 25);
                }
                else
                {
                    this._notifiedStreetName = this.GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 37, 4 characters at offsets 489-492.
        /// </summary>
        public string NotifiedStreetSuf
        {
            get { return this._notifiedStreetSuf; }
            set
            {
                if (value.Length > 4)
                {
                    this._notifiedStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    this._notifiedStreetSuf = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 38, 5 characters at offsets 493-497.
        /// </summary>
        public string NotifiedStreetApt
        {
            get { return this._notifiedStreetApt; }
            set
            {
                if (value.Length > 5)
                {
                    this._notifiedStreetApt = value.Substring(0, 5);
                }
                else
                {
                    this._notifiedStreetApt = this.GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 39, 3 characters at offsets 498-500.
        /// </summary>
        public string NotifiedJur
        {
            get { return this._notifiedJur; }
            set
            {
                if (value.Length > 3)
                {
                    this._notifiedJur = value.Substring(0, 3);
                }
                else
                {
                    this._notifiedJur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 40, 25 characters at offsets 501-525.
        /// </summary>
        public string NotifiedCity
        {
            get { return this._notifiedCity; }
            set
            {
                if (value.Length > 25)
                {
                    this._notifiedCity = value.Substring(0, 25);
                }
                else
                {
                    this._notifiedCity = this.GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 41, 2 characters at offsets 526-527. "ABC" is stored as "AB", and "A" becomes "A "
        /// when auto-trim is off.
        /// </summary>
        public string NotifiedState
        {
            get { return this._notifiedState; }
            set
            {
                if (value.Length > 2)
                {
                    this._notifiedState = value.Substring(0, 2);
                }
                else
                {
                    this._notifiedState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 42, 10 characters at offsets 528-537.
        /// </summary>
        public string NotifiedZip
        {
            get { return this._notifiedZip; }
            set
            {
                if (value.Length > 10)
                {
                    this._notifiedZip = value.Substring(0, 10);
                }
                else
                {
                    this._notifiedZip = this.GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 43, 14 characters at offsets 538-551.
        /// </summary>
        public string NotifiedTel
        {
            get { return this._notifiedTel; }
            set
            {
                if (value.Length > 14)
                {
                    this._notifiedTel = value.Substring(0, 14);
                }
                else
                {
                    this._notifiedTel = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 44, 3 characters at offsets 552-554.
        /// </summary>
        public string NotifiedCode
        {
            get { return this._notifiedCode; }
            set
            {
                if (value.Length > 3)
                {
                    this._notifiedCode = value.Substring(0, 3);
                }
                else
                {
                    this._notifiedCode = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 45, 7 characters at offsets 555-561.
        /// </summary>
        public string NotifiedByID
        {
            get { return this._notifiedByID; }
            set
            {
                if (value.Length > 7)
                {
                    this._notifiedByID = value.Substring(0, 7);
                }
                else
                {
                    this._notifiedByID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 46, 8 characters at offsets 562-569.
        /// </summary>
        public string NotifiedDate
        {
            get { return this._notifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._notifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._notifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 47, 4 characters at offsets 570-573.
        /// </summary>
        public string NotifiedTime
        {
            get { return this._notifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._notifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._notifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 48, 20 characters at offsets 574-593. It starts the Released group, which mirrors
        /// the widths of the Notified group.
        /// </summary>
        public string ReleasedToLastName
        {
            get { return this._releasedToLastName; }
            set
            {
                if (value.Length > 20)
                {
                    this._releasedToLastName = value.Substring(0, 20);
                }
                else
                {
                    this._releasedToLastName = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 49, 14 characters at offsets 594-607.
        /// </summary>
        public string ReleasedToFirstName
        {
            get { return this._releasedToFirstName; }
            set
            {
                if (value.Length > 14)
                {
                    this._releasedToFirstName = value.Substring(0, 14);
                }
                else
                {
                    this._releasedToFirstName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 50, 14 characters at offsets 608-621.
        /// </summary>
        public string ReleasedToMiddleName
        {
            get { return this._releasedToMiddleName; }
            set
            {
                if (value.Length > 14)
                {
                    this._releasedToMiddleName = value.Substring(0, 14);
                }
                else
                {
                    this._releasedToMiddleName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 51, 4 characters at offsets 622-625.
        /// </summary>
        public string ReleasedToNameQual
        {
            get { return this._releasedToNameQual; }
            set
            {
                if (value.Length > 4)
                {
                    this._releasedToNameQual = value.Substring(0, 4);
                }
                else
                {
                    this._releasedToNameQual = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 52, 6 characters at offsets 626-631.
        /// </summary>
        public string ReleasedStreetNum
        {
            get { return this._releasedStreetNum; }
            set
            {
                if (value.Length > 6)
                {
                    this._releasedStreetNum = value.Substring(0, 6);
                }
                else
                {
                    this._releasedStreetNum = this.GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 53, 25 characters at offsets 632-656. ReleasedStreetPreDir and
        /// ReleasedStreetPostDir are stored later, at offsets 1207-1210.
        /// </summary>
        public string ReleasedStreetName
        {
            get { return this._releasedStreetName; }
            set
            {
                if (value.Length > 25)
                {
                    this._releasedStreetName = value.Substring(0, 25);
                }
                else
                {
                    this._releasedStreetName = this.GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 54, 4 characters at offsets 657-660.
        /// </summary>
        public string ReleasedStreetSuf
        {
            get { return this._releasedStreetSuf; }
            set
            {
                if (value.Length > 4)
                {
                    this._releasedStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    this._releasedStreetSuf = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 55, 5 characters at offsets 661-665.
        /// </summary>
        public string ReleasedStreetApt
        {
            get { return this._releasedStreetApt; }
            set
            {
                if (value.Length > 5)
                {
                    this._releasedStreetApt = value.Substring(0, 5);
                }
                else
                {
                    this._releasedStreetApt = this.GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 56, 3 characters at offsets 666-668.
        /// </summary>
        public string ReleasedJur
        {
            get { return this._releasedJur; }
            set
            {
                if (value.Length > 3)
                {
                    this._releasedJur = value.Substring(0, 3);
                }
                else
                {
                    this._releasedJur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 57, 25 characters at offsets 669-693.
        /// </summary>
        public string ReleasedCity
        {
            get { return this._releasedCity; }
            set
            {
                if (value.Length > 25)
                {
                    this._releasedCity = value.Substring(0, 25);
                }
                else
                {
                    this._releasedCity = this.GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 58, 2 characters at offsets 694-695.
        /// </summary>
        public string ReleasedState
        {
            get { return this._releasedState; }
            set
            {
                if (value.Length > 2)
                {
                    this._releasedState = value.Substring(0, 2);
                }
                else
                {
                    this._releasedState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 59, 10 characters at offsets 696-705.
        /// </summary>
        public string ReleasedZip
        {
            get { return this._releasedZip; }
            set
            {
                if (value.Length > 10)
                {
                    this._releasedZip = value.Substring(0, 10);
                }
                else
                {
                    this._releasedZip = this.GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 60, 14 characters at offsets 706-719.
        /// </summary>
        public string ReleasedTel
        {
            get { return this._releasedTel; }
            set
            {
                if (value.Length > 14)
                {
                    this._releasedTel = value.Substring(0, 14);
                }
                else
                {
                    this._releasedTel = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 61, 3 characters at offsets 720-722.
        /// </summary>
        public string ReleasedToCode
        {
            get { return this._releasedToCode; }
            set
            {
                if (value.Length > 3)
                {
                    this._releasedToCode = value.Substring(0, 3);
                }
                else
                {
                    this._releasedToCode = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 62, 20 characters at offsets 723-742.
        /// </summary>
        public string ProbationOffLastName
        {
            get { return this._probationOffLastName; }
            set
            {
                if (value.Length > 20)
                {
                    this._probationOffLastName = value.Substring(0, 20);
                }
                else
                {
                    this._probationOffLastName = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 63, 14 characters at offsets 743-756.
        /// </summary>
        public string ProbationOffFirstName
        {
            get { return this._probationOffFirstName; }
            set
            {
                if (value.Length > 14)
                {
                    this._probationOffFirstName = value.Substring(0, 14);
                }
                else
                {
                    this._probationOffFirstName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 64, 14 characters at offsets 757-770.
        /// </summary>
        public string ProbationOffMiddleName
        {
            get { return this._probationOffMiddleName; }
            set
            {
                if (value.Length > 14)
                {
                    this._probationOffMiddleName = value.Substring(0, 14);
                }
                else
                {
                    this._probationOffMiddleName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 65, 7 characters at offsets 771-777. Its date and time partners are fields 72 and
        /// 73, not the fields directly after it.
        /// </summary>
        public string ModifiedID
        {
            get { return this._modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 66, 7 characters at offsets 778-784.
        /// </summary>
        public string SearchInfoEnteredID
        {
            get { return this._searchInfoEnteredID; }
            set
            {
                if (value.Length > 7)
                {
                    this._searchInfoEnteredID = value.Substring(0, 7);
                }
                else
                {
                    this._searchInfoEnteredID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 67, one character at offset 785. It starts a run of four one-character fields
        /// covering offsets 785-788.
        /// </summary>
        public string PatYN
        {
            get { return this._patYN; }
            set
            {
                if (value.Length > 1)
                {
                    this._patYN = value.Substring(0, 1);
                }
                else
                {
                    this._patYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 68, one character at offset 786.
        /// </summary>
        public string MetalYN
        {
            get { return this._metalYN; }
            set
            {
                if (value.Length > 1)
                {
                    this._metalYN = value.Substring(0, 1);
                }
                else
                {
                    this._metalYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 69, one character at offset 787.
        /// </summary>
        public string StripYN
        {
            get { return this._stripYN; }
            set
            {
                if (value.Length > 1)
                {
                    this._stripYN = value.Substring(0, 1);
                }
                else
                {
                    this._stripYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 70, one character at offset 788.
        /// </summary>
        public string CavityYN
        {
            get { return this._cavityYN; }
            set
            {
                if (value.Length > 1)
                {
                    this._cavityYN = value.Substring(0, 1);
                }
                else
                {
                    this._cavityYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 71, 60 characters at offsets 789-848.
        /// </summary>
        public string PatSearchDesc
        {
            get { return this._patSearchDesc; }
            set
            {
                if (value.Length > 60)
                {
                    this._patSearchDesc = value.Substring(0, 60);
                }
                else
                {
                    this._patSearchDesc = this.GetAutoTrimmedField(value, 60);
                }
            }
        }
        /// <summary>
        /// Field 72, 8 characters at offsets 849-856.
        /// </summary>
        public string ModifiedDate
        {
            get { return this._modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 73, 4 characters at offsets 857-860.
        /// </summary>
        public string ModifiedTime
        {
            get { return this._modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 74, 7 characters at offsets 861-867.
        /// </summary>
        public string CreatedID
        {
            get { return this._createdID; }
            set
            {
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 75, 8 characters at offsets 868-875.
        /// </summary>
        public string CreatedDate
        {
            get { return this._createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 76, 4 characters at offsets 876-879.
        /// </summary>
        public string CreatedTime
        {
            get { return this._createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 77, 7 characters at offsets 880-886.
        /// </summary>
        public string MetalSearchID
        {
            get { return this._metalSearchID; }
            set
            {
                if (value.Length > 7)
                {
                    this._metalSearchID = value.Substring(0, 7);
                }
                else
                {
                    this._metalSearchID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 78, 8 characters at offsets 887-894.
        /// </summary>
        public string MetalSearchDate
        {
            get { return this._metalSearchDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._metalSearchDate = value.Substring(0, 8);
                }
                else
                {
                    this._metalSearchDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 79, 4 characters at offsets 895-898.
        /// </summary>
        public string MetalSearchTime
        {
            get { return this._metalSearchTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._metalSearchTime = value.Substring(0, 4);
                }
                else
                {
                    this._metalSearchTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 80, 7 characters at offsets 899-905.
        /// </summary>
        public string StripSearchID
        {
            get { return this._stripSearchID; }
            set
            {
                if (value.Length > 7)
                {
                    this._stripSearchID = value.Substring(0, 7);
                }
                else
                {
                    this._stripSearchID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 81, 8 characters at offsets 906-913.
        /// </summary>
        public string StripSearchDate
        {
            get { return this._stripSearchDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._stripSearchDate = value.Substring(0, 8);
                }
                else
                {
                    this._stripSearchDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 82, 4 characters at offsets 914-917.
        /// </summary>
        public string StripSearchTime
        {
            get { return this._stripSearchTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._stripSearchTime = value.Substring(0, 4);
                }
                else
                {
                    this._stripSearchTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 83, 7 characters at offsets 918-924.
        /// </summary>
        public string CavitySearchID
        {
            get { return this._cavitySearchID; }
            set
            {
                if (value.Length > 7)
                {
                    this._cavitySearchID = value.Substring(0, 7);
                }
                else
                {
                    this._cavitySearchID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 84, 8 characters at offsets 925-932.
        /// </summary>
        public string CavitySearchDate
        {
            get { return this._cavitySearchDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._cavitySearchDate = value.Substring(0, 8);
                }
                else
                {
                    this._cavitySearchDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 85, 4 characters at offsets 933-936.
        /// </summary>
        public string CavitySearchTime
        {
            get { return this._cavitySearchTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._cavitySearchTime = value.Substring(0, 4);
                }
                else
                {
                    this._cavitySearchTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 86, 60 characters at offsets 937-996. It is the first of three consecutive
        /// 60-character fields that together span offsets 937-1116.
        /// </summary>
        public string MetalSearchDesc
        {
            get { return this._metalSearchDesc; }
            set
            {
                if (value.Length > 60)
                {
                    this._metalSearchDesc = value.Substring(0, 60);
                }
                else
                {
                    this._metalSearchDesc = this.GetAutoTrimmedField(value, 60);
                }
            }
        }
        /// <summary>
        /// Field 87, 60 characters at offsets 997-1056.
        /// </summary>
        public string StripSearchDesc
        {
            get { return this._stripSearchDesc; }
            set
            {
                if (value.Length > 60)
                {
                    this._stripSearchDesc = value.Substring(0, 60);
                }
                else
                {
                    this._stripSearchDesc = this.GetAutoTrimmedField(value, 60);
                }
            }
        }
        /// <summary>
        /// Field 88, 60 characters at offsets 1057-1116.
        /// </summary>
        public string CavitySearchDesc
        {
            get { return this._cavitySearchDesc; }
            set
            {
                if (value.Length > 60)
                {
                    this._cavitySearchDesc = value.Substring(0, 60);
                }
                else
                {
                    this._cavitySearchDesc = this.GetAutoTrimmedField(value, 60);
                }
            }
        }
        /// <summary>
        /// Field 89, one character at offset 1117.
        /// </summary>
        public string ClothesYN
        {
            get { return this._clothesYN; }
            set
            {
                if (value.Length > 1)
                {
                    this._clothesYN = value.Substring(0, 1);
                }
                else
                {
                    this._clothesYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 90, 7 characters at offsets 1118-1124.
        /// </summary>
        public string ClothesSearchID
        {
            get { return this._clothesSearchID; }
            set
            {
                if (value.Length > 7)
                {
                    this._clothesSearchID = value.Substring(0, 7);
                }
                else
                {
                    this._clothesSearchID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 91, 8 characters at offsets 1125-1132.
        /// </summary>
        public string ClothesSearchDate
        {
            get { return this._clothesSearchDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._clothesSearchDate = value.Substring(0, 8);
                }
                else
                {
                    this._clothesSearchDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 92, 4 characters at offsets 1133-1136.
        /// </summary>
        public string ClothesSearchTime
        {
            get { return this._clothesSearchTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._clothesSearchTime = value.Substring(0, 4);
                }
                else
                {
                    this._clothesSearchTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 93, 60 characters at offsets 1137-1196.
        /// </summary>
        public string ClothesSearchDesc
        {
            get { return this._clothesSearchDesc; }
            set
            {
                if (value.Length > 60)
                {
                    this._clothesSearchDesc = value.Substring(0, 60);
                }
                else
                {
                    this._clothesSearchDesc = this.GetAutoTrimmedField(value, 60);
                }
            }
        }
        /// <summary>
        /// Field 94, 4 characters at offsets 1197-1200. It is held as text like every other field,
        /// so no numeric check is made.
        /// </summary>
        public string ComRecKeyMoneyIn
        {
            get { return this._comRecKeyMoneyIn; }
            set
            {
                if (value.Length > 4)
                {
                    this._comRecKeyMoneyIn = value.Substring(0, 4);
                }
                else
                {
                    this._comRecKeyMoneyIn = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 95, 4 characters at offsets 1201-1204.
        /// </summary>
        public string ComRecKeyMoneyOut
        {
            get { return this._comRecKeyMoneyOut; }
            set
            {
                if (value.Length > 4)
                {
                    this._comRecKeyMoneyOut = value.Substring(0, 4);
                }
                else
                {
                    this._comRecKeyMoneyOut = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 96, one character at offset 1205.
        /// </summary>
        public string ComMoneyInEnteredYN
        {
            get { return this._comMoneyInEnteredYN; }
            set
            {
                if (value.Length > 1)
                {
                    this._comMoneyInEnteredYN = value.Substring(0, 1);
                }
                else
                {
                    this._comMoneyInEnteredYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 97, one character at offset 1206.
        /// </summary>
        public string ComMoneyOutEnteredYN
        {
            get { return this._comMoneyOutEnteredYN; }
            set
            {
                if (value.Length > 1)
                {
                    this._comMoneyOutEnteredYN = value.Substring(0, 1);
                }
                else
                {
                    this._comMoneyOutEnteredYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 98, 2 characters at offsets 1207-1208.
        /// </summary>
        public string ReleasedStreetPreDir
        {
            get { return this._releasedStreetPreDir; }
            set
            {
                if (value.Length > 2)
                {
                    this._releasedStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    this._releasedStreetPreDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 99, 2 characters at offsets 1209-1210.
        /// </summary>
        public string ReleasedStreetPostDir
        {
            get { return this._releasedStreetPostDir; }
            set
            {
                if (value.Length > 2)
                {
                    this._releasedStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    this._releasedStreetPostDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 100, 2 characters at offsets 1211-1212.
        /// </summary>
        public string NotifiedStreetPreDir
        {
            get { return this._notifiedStreetPreDir; }
            set
            {
                if (value.Length > 2)
                {
                    this._notifiedStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    this._notifiedStreetPreDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 101, 2 characters at offsets 1213-1214. Its end plus one, 1215, is where Filler
        /// starts.
        /// </summary>
        public string NotifiedStreetPostDir
        {
            get { return this._notifiedStreetPostDir; }
            set
            {
                if (value.Length > 2)
                {
                    this._notifiedStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    this._notifiedStreetPostDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 102, 82 characters at offsets 1215-1296. A value of 90 characters keeps only its
        /// first 82.
        /// </summary>
        public string Filler
        {
            get { return this._filler; }
            set
            {
                if (value.Length > 82)
                {
                    this._filler = value.Substring(0, 82);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 82);
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Maps a field index to the name of the property that index reads and writes. Indices
        /// outside 0-102 give an empty string. The tRecBuffer loops compare these names, and
        /// changing an entry changes only that string, not which property tGetFieldValue or
        /// tSetFieldValue touches.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return "Casenum"; }
                case 1: { return "StateComputerSuicideCheckYN"; }
                case 2: { return "WantedCheck"; }
                case 3: { return "PersonWantedByAgency"; }
                case 4: { return "PersonWantedFor"; }
                case 5: { return "NCICvehCheckYN"; }
                case 6: { return "VehWantedByAgency"; }
                case 7: { return "VehWantedFor"; }
                case 8: { return "PositiveIDMadeYN"; }
                case 9: { return "MirandaYN"; }
                case 10: { return "RightsID"; }
                case 11: { return "RightsDate"; }
                case 12: { return "RightsTime"; }
                case 13: { return "PhoneUsedYN"; }
                case 14: { return "PhoneUsedDate"; }
                case 15: { return "PhoneUsedTime"; }
                case 16: { return "PhoneMinutes"; }
                case 17: { return "PhoneNumberCalled"; }
                case 18: { return "PhoneContacted"; }
                case 19: { return "NoPropertyTakenYN"; }
                case 20: { return "PatSearchedID"; }
                case 21: { return "PatSearchedDate"; }
                case 22: { return "PatSearchedTime"; }
                case 23: { return "SecuredByID"; }
                case 24: { return "SecuredByDate"; }
                case 25: { return "SecuredByTime"; }
                case 26: { return "ReturnedID"; }
                case 27: { return "ReturnedDate"; }
                case 28: { return "ReturnedTime"; }
                case 29: { return "VideoBookingTapeSeries"; }
                case 30: { return "MostSeriousOffenseCode"; }
                case 31: { return "NotifiedLastName"; }
                case 32: { return "NotifiedFirstName"; }
                case 33: { return "NotifiedMiddleName"; }
                case 34: { return "NotifiedNameQual"; }
                case 35: { return "NotifiedStreetNum"; }
                case 36: { return "NotifiedStreetName"; }
                case 37: { return "NotifiedStreetSuf"; }
                case 38: { return "NotifiedStreetApt"; }
                case 39: { return "NotifiedJur"; }
                case 40: { return "NotifiedCity"; }
                case 41: { return "NotifiedState"; }
                case 42: { return "NotifiedZip"; }
                case 43: { return "NotifiedTel"; }
                case 44: { return "NotifiedCode"; }
                case 45: { return "NotifiedByID"; }
                case 46: { return "NotifiedDate"; }
                case 47: { return "NotifiedTime"; }
                case 48: { return "ReleasedToLastName"; }
                case 49: { return "ReleasedToFirstName"; }
                case 50: { return "ReleasedToMiddleName"; }
                case 51: { return "ReleasedToNameQual"; }
                case 52: { return "ReleasedStreetNum"; }
                case 53: { return "ReleasedStreetName"; }
                case 54: { return "ReleasedStreetSuf"; }
                case 55: { return "ReleasedStreetApt"; }
                case 56: { return "ReleasedJur"; }
                case 57: { return "ReleasedCity"; }
                case 58: { return "ReleasedState"; }
                case 59: { return "ReleasedZip"; }
                case 60: { return "ReleasedTel"; }
                case 61: { return "ReleasedToCode"; }
                case 62: { return "ProbationOffLastName"; }
                case 63: { return "ProbationOffFirstName"; }
                case 64: { return "ProbationOffMiddleName"; }
                case 65: { return "ModifiedID"; }
                case 66: { return "SearchInfoEnteredID"; }
                case 67: { return "PatYN"; }
                case 68: { return "MetalYN"; }
                case 69: { return "StripYN"; }
                case 70: { return "CavityYN"; }
                case 71: { return "PatSearchDesc"; }
                case 72: { return "ModifiedDate"; }
                case 73: { return "ModifiedTime"; }
                case 74: { return "CreatedID"; }
                case 75: { return "CreatedDate"; }
                case 76: { return "CreatedTime"; }
                case 77: { return "MetalSearchID"; }
                case 78: { return "MetalSearchDate"; }
                case 79: { return "MetalSearchTime"; }
                case 80: { return "StripSearchID"; }
                case 81: { return "StripSearchDate"; }
                case 82: { return "StripSearchTime"; }
                case 83: { return "CavitySearchID"; }
                case 84: { return "CavitySearchDate"; }
                case 85: { return "CavitySearchTime"; }
                case 86: { return "MetalSearchDesc"; }
                case 87: { return "StripSearchDesc"; }
                case 88: { return "CavitySearchDesc"; }
                case 89: { return "ClothesYN"; }
                case 90: { return "ClothesSearchID"; }
                case 91: { return "ClothesSearchDate"; }
                case 92: { return "ClothesSearchTime"; }
                case 93: { return "ClothesSearchDesc"; }
                case 94: { return "ComRecKeyMoneyIn"; }
                case 95: { return "ComRecKeyMoneyOut"; }
                case 96: { return "ComMoneyInEnteredYN"; }
                case 97: { return "ComMoneyOutEnteredYN"; }
                case 98: { return "ReleasedStreetPreDir"; }
                case 99: { return "ReleasedStreetPostDir"; }
                case 100: { return "NotifiedStreetPreDir"; }
                case 101: { return "NotifiedStreetPostDir"; }
                case 102: { return "Filler"; }
                default: { return string.Empty; }
            }
        }

        /// <summary>
        /// Inverse of tFieldName, using an exact, case-sensitive match on the property name. Any
        /// other text, including "casenum" in lower case, gives -1. A null argument also falls
        /// through to the default and gives -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Casenum": { return 0; }
                case "StateComputerSuicideCheckYN": { return 1; }
                case "WantedCheck": { return 2; }
                case "PersonWantedByAgency": { return 3; }
                case "PersonWantedFor": { return 4; }
                case "NCICvehCheckYN": { return 5; }
                case "VehWantedByAgency": { return 6; }
                case "VehWantedFor": { return 7; }
                case "PositiveIDMadeYN": { return 8; }
                case "MirandaYN": { return 9; }
                case "RightsID": { return 10; }
                case "RightsDate": { return 11; }
                case "RightsTime": { return 12; }
                case "PhoneUsedYN": { return 13; }
                case "PhoneUsedDate": { return 14; }
                case "PhoneUsedTime": { return 15; }
                case "PhoneMinutes": { return 16; }
                case "PhoneNumberCalled": { return 17; }
                case "PhoneContacted": { return 18; }
                case "NoPropertyTakenYN": { return 19; }
                case "PatSearchedID": { return 20; }
                case "PatSearchedDate": { return 21; }
                case "PatSearchedTime": { return 22; }
                case "SecuredByID": { return 23; }
                case "SecuredByDate": { return 24; }
                case "SecuredByTime": { return 25; }
                case "ReturnedID": { return 26; }
                case "ReturnedDate": { return 27; }
                case "ReturnedTime": { return 28; }
                case "VideoBookingTapeSeries": { return 29; }
                case "MostSeriousOffenseCode": { return 30; }
                case "NotifiedLastName": { return 31; }
                case "NotifiedFirstName": { return 32; }
                case "NotifiedMiddleName": { return 33; }
                case "NotifiedNameQual": { return 34; }
                case "NotifiedStreetNum": { return 35; }
                case "NotifiedStreetName": { return 36; }
                case "NotifiedStreetSuf": { return 37; }
                case "NotifiedStreetApt": { return 38; }
                case "NotifiedJur": { return 39; }
                case "NotifiedCity": { return 40; }
                case "NotifiedState": { return 41; }
                case "NotifiedZip": { return 42; }
                case "NotifiedTel": { return 43; }
                case "NotifiedCode": { return 44; }
                case "NotifiedByID": { return 45; }
                case "NotifiedDate": { return 46; }
                case "NotifiedTime": { return 47; }
                case "ReleasedToLastName": { return 48; }
                case "ReleasedToFirstName": { return 49; }
                case "ReleasedToMiddleName": { return 50; }
                case "ReleasedToNameQual": { return 51; }
                case "ReleasedStreetNum": { return 52; }
                case "ReleasedStreetName": { return 53; }
                case "ReleasedStreetSuf": { return 54; }
                case "ReleasedStreetApt": { return 55; }
                case "ReleasedJur": { return 56; }
                case "ReleasedCity": { return 57; }
                case "ReleasedState": { return 58; }
                case "ReleasedZip": { return 59; }
                case "ReleasedTel": { return 60; }
                case "ReleasedToCode": { return 61; }
                case "ProbationOffLastName": { return 62; }
                case "ProbationOffFirstName": { return 63; }
                case "ProbationOffMiddleName": { return 64; }
                case "ModifiedID": { return 65; }
                case "SearchInfoEnteredID": { return 66; }
                case "PatYN": { return 67; }
                case "MetalYN": { return 68; }
                case "StripYN": { return 69; }
                case "CavityYN": { return 70; }
                case "PatSearchDesc": { return 71; }
                case "ModifiedDate": { return 72; }
                case "ModifiedTime": { return 73; }
                case "CreatedID": { return 74; }
                case "CreatedDate": { return 75; }
                case "CreatedTime": { return 76; }
                case "MetalSearchID": { return 77; }
                case "MetalSearchDate": { return 78; }
                case "MetalSearchTime": { return 79; }
                case "StripSearchID": { return 80; }
                case "StripSearchDate": { return 81; }
                case "StripSearchTime": { return 82; }
                case "CavitySearchID": { return 83; }
                case "CavitySearchDate": { return 84; }
                case "CavitySearchTime": { return 85; }
                case "MetalSearchDesc": { return 86; }
                case "StripSearchDesc": { return 87; }
                case "CavitySearchDesc": { return 88; }
                case "ClothesYN": { return 89; }
                case "ClothesSearchID": { return 90; }
                case "ClothesSearchDate": { return 91; }
                case "ClothesSearchTime": { return 92; }
                case "ClothesSearchDesc": { return 93; }
                case "ComRecKeyMoneyIn": { return 94; }
                case "ComRecKeyMoneyOut": { return 95; }
                case "ComMoneyInEnteredYN": { return 96; }
                case "ComMoneyOutEnteredYN": { return 97; }
                case "ReleasedStreetPreDir": { return 98; }
                case "ReleasedStreetPostDir": { return 99; }
                case "NotifiedStreetPreDir": { return 100; }
                case "NotifiedStreetPostDir": { return 101; }
                case "Filler": { return 102; }
                default: { return -1; }
            }
        }

        /// <summary>
        /// Zero-based offset of each field in the record. Each entry equals the previous start plus
        /// the previous width from tFieldLength; for example, field 4 starts at 22 + 35 = 57. The
        /// splitting and building code does not read this table and instead relies on the fields
        /// being consecutive, so the two tables must agree. An unknown index returns 0, the same as
        /// field 0.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return 0; }
                case 1: { return 20; }
                case 2: { return 21; }
                case 3: { return 22; }
                case 4: { return 57; }
                case 5: { return 117; }
                case 6: { return 118; }
                case 7: { return 153; }
                case 8: { return 213; }
                case 9: { return 214; }
                case 10: { return 215; }
                case 11: { return 222; }
                case 12: { return 230; }
                case 13: { return 234; }
                case 14: { return 235; }
                case 15: { return 243; }
                case 16: { return 247; }
                case 17: { return 251; }
                case 18: { return 265; }
                case 19: { return 325; }
                case 20: { return 326; }
                case 21: { return 333; }
                case 22: { return 341; }
                case 23: { return 345; }
                case 24: { return 352; }
                case 25: { return 360; }
                case 26: { return 364; }
                case 27: { return 371; }
                case 28: { return 379; }
                case 29: { return 383; }
                case 30: { return 403; }
                case 31: { return 406; }
                case 32: { return 426; }
                case 33: { return 440; }
                case 34: { return 454; }
                case 35: { return 458; }
                case 36: { return 464; }
                case 37: { return 489; }
                case 38: { return 493; }
                case 39: { return 498; }
                case 40: { return 501; }
                case 41: { return 526; }
                case 42: { return 528; }
                case 43: { return 538; }
                case 44: { return 552; }
                case 45: { return 555; }
                case 46: { return 562; }
                case 47: { return 570; }
                case 48: { return 574; }
                case 49: { return 594; }
                case 50: { return 608; }
                case 51: { return 622; }
                case 52: { return 626; }
                case 53: { return 632; }
                case 54: { return 657; }
                case 55: { return 661; }
                case 56: { return 666; }
                case 57: { return 669; }
                case 58: { return 694; }
                case 59: { return 696; }
                case 60: { return 706; }
                case 61: { return 720; }
                case 62: { return 723; }
                case 63: { return 743; }
                case 64: { return 757; }
                case 65: { return 771; }
                case 66: { return 778; }
                case 67: { return 785; }
                case 68: { return 786; }
                case 69: { return 787; }
                case 70: { return 788; }
                case 71: { return 789; }
                case 72: { return 849; }
                case 73: { return 857; }
                case 74: { return 861; }
                case 75: { return 868; }
                case 76: { return 876; }
                case 77: { return 880; }
                case 78: { return 887; }
                case 79: { return 895; }
                case 80: { return 899; }
                case 81: { return 906; }
                case 82: { return 914; }
                case 83: { return 918; }
                case 84: { return 925; }
                case 85: { return 933; }
                case 86: { return 937; }
                case 87: { return 997; }
                case 88: { return 1057; }
                case 89: { return 1117; }
                case 90: { return 1118; }
                case 91: { return 1125; }
                case 92: { return 1133; }
                case 93: { return 1137; }
                case 94: { return 1197; }
                case 95: { return 1201; }
                case 96: { return 1205; }
                case 97: { return 1206; }
                case 98: { return 1207; }
                case 99: { return 1209; }
                case 100: { return 1211; }
                case 101: { return 1213; }
                // The last start, 1215, plus Filler's 82 characters gives the 1297 record length.
                case 102: { return 1215; }
                default: { return 0; }
            }
        }

        /// <summary>
        /// Width of each field, matching the cap in the property setter for the same index. The
        /// tRecBuffer setter reads exactly this many characters per field, and the getter pads to
        /// it. An unknown index returns 0, and GetField treats a width of 0 as "read the rest of
        /// the record".
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return 20; }
                case 1: { return 1; }
                case 2: { return 1; }
                case 3: { return 35; }
                case 4: { return 60; }
                case 5: { return 1; }
                case 6: { return 35; }
                case 7: { return 60; }
                case 8: { return 1; }
                case 9: { return 1; }
                case 10: { return 7; }
                case 11: { return 8; }
                case 12: { return 4; }
                case 13: { return 1; }
                case 14: { return 8; }
                case 15: { return 4; }
                case 16: { return 4; }
                case 17: { return 14; }
                case 18: { return 60; }
                case 19: { return 1; }
                case 20: { return 7; }
                case 21: { return 8; }
                case 22: { return 4; }
                case 23: { return 7; }
                case 24: { return 8; }
                case 25: { return 4; }
                case 26: { return 7; }
                case 27: { return 8; }
                case 28: { return 4; }
                case 29: { return 20; }
                case 30: { return 3; }
                case 31: { return 20; }
                case 32: { return 14; }
                case 33: { return 14; }
                case 34: { return 4; }
                case 35: { return 6; }
                case 36: { return 25; }
                case 37: { return 4; }
                case 38: { return 5; }
                case 39: { return 3; }
                case 40: { return 25; }
                case 41: { return 2; }
                case 42: { return 10; }
                case 43: { return 14; }
                case 44: { return 3; }
                case 45: { return 7; }
                case 46: { return 8; }
                case 47: { return 4; }
                case 48: { return 20; }
                case 49: { return 14; }
                case 50: { return 14; }
                case 51: { return 4; }
                case 52: { return 6; }
                case 53: { return 25; }
                case 54: { return 4; }
                case 55: { return 5; }
                case 56: { return 3; }
                case 57: { return 25; }
                case 58: { return 2; }
                case 59: { return 10; }
                case 60: { return 14; }
                case 61: { return 3; }
                case 62: { return 20; }
                case 63: { return 14; }
                case 64: { return 14; }
                case 65: { return 7; }
                case 66: { return 7; }
                case 67: { return 1; }
                case 68: { return 1; }
                case 69: { return 1; }
                case 70: { return 1; }
                case 71: { return 60; }
                case 72: { return 8; }
                case 73: { return 4; }
                case 74: { return 7; }
                case 75: { return 8; }
                case 76: { return 4; }
                case 77: { return 7; }
                case 78: { return 8; }
                case 79: { return 4; }
                case 80: { return 7; }
                case 81: { return 8; }
                case 82: { return 4; }
                case 83: { return 7; }
                case 84: { return 8; }
                case 85: { return 4; }
                case 86: { return 60; }
                case 87: { return 60; }
                case 88: { return 60; }
                case 89: { return 1; }
                case 90: { return 7; }
                case 91: { return 8; }
                case 92: { return 4; }
                case 93: { return 60; }
                case 94: { return 4; }
                case 95: { return 4; }
                case 96: { return 1; }
                case 97: { return 1; }
                case 98: { return 2; }
                case 99: { return 2; }
                case 100: { return 2; }
                case 101: { return 2; }
                case 102: { return 82; }
                default: { return 0; }
            }
        }

        /// <summary>
        /// Reads a field by index through its property getter. It returns the stored form, trimmed
        /// or padded according to the mode in force when the value was set. An unknown index gives
        /// an empty string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return this.Casenum; }
                case 1: { return this.StateComputerSuicideCheckYN; }
                case 2: { return this.WantedCheck; }
                case 3: { return this.PersonWantedByAgency; }
                case 4: { return this.PersonWantedFor; }
                case 5: { return this.NCICvehCheckYN; }
                case 6: { return this.VehWantedByAgency; }
                case 7: { return this.VehWantedFor; }
                case 8: { return this.PositiveIDMadeYN; }
                case 9: { return this.MirandaYN; }
                case 10: { return this.RightsID; }
                case 11: { return this.RightsDate; }
                case 12: { return this.RightsTime; }
                case 13: { return this.PhoneUsedYN; }
                case 14: { return this.PhoneUsedDate; }
                case 15: { return this.PhoneUsedTime; }
                case 16: { return this.PhoneMinutes; }
                case 17: { return this.PhoneNumberCalled; }
                case 18: { return this.PhoneContacted; }
                case 19: { return this.NoPropertyTakenYN; }
                case 20: { return this.PatSearchedID; }
                case 21: { return this.PatSearchedDate; }
                case 22: { return this.PatSearchedTime; }
                case 23: { return this.SecuredByID; }
                case 24: { return this.SecuredByDate; }
                case 25: { return this.SecuredByTime; }
                case 26: { return this.ReturnedID; }
                case 27: { return this.ReturnedDate; }
                case 28: { return this.ReturnedTime; }
                case 29: { return this.VideoBookingTapeSeries; }
                case 30: { return this.MostSeriousOffenseCode; }
                case 31: { return this.NotifiedLastName; }
                case 32: { return this.NotifiedFirstName; }
                case 33: { return this.NotifiedMiddleName; }
                case 34: { return this.NotifiedNameQual; }
                case 35: { return this.NotifiedStreetNum; }
                case 36: { return this.NotifiedStreetName; }
                case 37: { return this.NotifiedStreetSuf; }
                case 38: { return this.NotifiedStreetApt; }
                case 39: { return this.NotifiedJur; }
                case 40: { return this.NotifiedCity; }
                case 41: { return this.NotifiedState; }
                case 42: { return this.NotifiedZip; }
                case 43: { return this.NotifiedTel; }
                case 44: { return this.NotifiedCode; }
                case 45: { return this.NotifiedByID; }
                case 46: { return this.NotifiedDate; }
                case 47: { return this.NotifiedTime; }
                case 48: { return this.ReleasedToLastName; }
                case 49: { return this.ReleasedToFirstName; }
                case 50: { return this.ReleasedToMiddleName; }
                case 51: { return this.ReleasedToNameQual; }
                case 52: { return this.ReleasedStreetNum; }
                case 53: { return this.ReleasedStreetName; }
                case 54: { return this.ReleasedStreetSuf; }
                case 55: { return this.ReleasedStreetApt; }
                case 56: { return this.ReleasedJur; }
                case 57: { return this.ReleasedCity; }
                case 58: { return this.ReleasedState; }
                case 59: { return this.ReleasedZip; }
                case 60: { return this.ReleasedTel; }
                case 61: { return this.ReleasedToCode; }
                case 62: { return this.ProbationOffLastName; }
                case 63: { return this.ProbationOffFirstName; }
                case 64: { return this.ProbationOffMiddleName; }
                case 65: { return this.ModifiedID; }
                case 66: { return this.SearchInfoEnteredID; }
                case 67: { return this.PatYN; }
                case 68: { return this.MetalYN; }
                case 69: { return this.StripYN; }
                case 70: { return this.CavityYN; }
                case 71: { return this.PatSearchDesc; }
                case 72: { return this.ModifiedDate; }
                case 73: { return this.ModifiedTime; }
                case 74: { return this.CreatedID; }
                case 75: { return this.CreatedDate; }
                case 76: { return this.CreatedTime; }
                case 77: { return this.MetalSearchID; }
                case 78: { return this.MetalSearchDate; }
                case 79: { return this.MetalSearchTime; }
                case 80: { return this.StripSearchID; }
                case 81: { return this.StripSearchDate; }
                case 82: { return this.StripSearchTime; }
                case 83: { return this.CavitySearchID; }
                case 84: { return this.CavitySearchDate; }
                case 85: { return this.CavitySearchTime; }
                case 86: { return this.MetalSearchDesc; }
                case 87: { return this.StripSearchDesc; }
                case 88: { return this.CavitySearchDesc; }
                case 89: { return this.ClothesYN; }
                case 90: { return this.ClothesSearchID; }
                case 91: { return this.ClothesSearchDate; }
                case 92: { return this.ClothesSearchTime; }
                case 93: { return this.ClothesSearchDesc; }
                case 94: { return this.ComRecKeyMoneyIn; }
                case 95: { return this.ComRecKeyMoneyOut; }
                case 96: { return this.ComMoneyInEnteredYN; }
                case 97: { return this.ComMoneyOutEnteredYN; }
                case 98: { return this.ReleasedStreetPreDir; }
                case 99: { return this.ReleasedStreetPostDir; }
                case 100: { return this.NotifiedStreetPreDir; }
                case 101: { return this.NotifiedStreetPostDir; }
                case 102: { return this.Filler; }
                default: { return string.Empty; }
            }
        }

        /// <summary>
        /// Writes a field by index through its property setter, so the same width cap and
        /// trim-or-pad rule apply as for direct assignment. An unknown index is ignored without
        /// error. A null value throws from the setter's Length check.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: { this.Casenum = fieldValue; break; }
                case 1: { this.StateComputerSuicideCheckYN = fieldValue; break; }
                case 2: { this.WantedCheck = fieldValue; break; }
                case 3: { this.PersonWantedByAgency = fieldValue; break; }
                case 4: { this.PersonWantedFor = fieldValue; break; }
                case 5: { this.NCICvehCheckYN = fieldValue; break; }
                case 6: { this.VehWantedByAgency = fieldValue; break; }
                case 7: { this.VehWantedFor = fieldValue; break; }
                case 8: { this.PositiveIDMadeYN = fieldValue; break; }
                case 9: { this.MirandaYN = fieldValue; break; }
                case 10: { this.RightsID = fieldValue; break; }
                case 11: { this.RightsDate = fieldValue; break; }
                case 12: { this.RightsTime = fieldValue; break; }
                case 13: { this.PhoneUsedYN = fieldValue; break; }
                case 14: { this.PhoneUsedDate = fieldValue; break; }
                case 15: { this.PhoneUsedTime = fieldValue; break; }
                case 16: { this.PhoneMinutes = fieldValue; break; }
                case 17: { this.PhoneNumberCalled = fieldValue; break; }
                case 18: { this.PhoneContacted = fieldValue; break; }
                case 19: { this.NoPropertyTakenYN = fieldValue; break; }
                case 20: { this.PatSearchedID = fieldValue; break; }
                case 21: { this.PatSearchedDate = fieldValue; break; }
                case 22: { this.PatSearchedTime = fieldValue; break; }
                case 23: { this.SecuredByID = fieldValue; break; }
                case 24: { this.SecuredByDate = fieldValue; break; }
                case 25: { this.SecuredByTime = fieldValue; break; }
                case 26: { this.ReturnedID = fieldValue; break; }
                case 27: { this.ReturnedDate = fieldValue; break; }
                case 28: { this.ReturnedTime = fieldValue; break; }
                case 29: { this.VideoBookingTapeSeries = fieldValue; break; }
                case 30: { this.MostSeriousOffenseCode = fieldValue; break; }
                case 31: { this.NotifiedLastName = fieldValue; break; }
                case 32: { this.NotifiedFirstName = fieldValue; break; }
                case 33: { this.NotifiedMiddleName = fieldValue; break; }
                case 34: { this.NotifiedNameQual = fieldValue; break; }
                case 35: { this.NotifiedStreetNum = fieldValue; break; }
                case 36: { this.NotifiedStreetName = fieldValue; break; }
                case 37: { this.NotifiedStreetSuf = fieldValue; break; }
                case 38: { this.NotifiedStreetApt = fieldValue; break; }
                case 39: { this.NotifiedJur = fieldValue; break; }
                case 40: { this.NotifiedCity = fieldValue; break; }
                case 41: { this.NotifiedState = fieldValue; break; }
                case 42: { this.NotifiedZip = fieldValue; break; }
                case 43: { this.NotifiedTel = fieldValue; break; }
                case 44: { this.NotifiedCode = fieldValue; break; }
                case 45: { this.NotifiedByID = fieldValue; break; }
                case 46: { this.NotifiedDate = fieldValue; break; }
                case 47: { this.NotifiedTime = fieldValue; break; }
                case 48: { this.ReleasedToLastName = fieldValue; break; }
                case 49: { this.ReleasedToFirstName = fieldValue; break; }
                case 50: { this.ReleasedToMiddleName = fieldValue; break; }
                case 51: { this.ReleasedToNameQual = fieldValue; break; }
                case 52: { this.ReleasedStreetNum = fieldValue; break; }
                case 53: { this.ReleasedStreetName = fieldValue; break; }
                case 54: { this.ReleasedStreetSuf = fieldValue; break; }
                case 55: { this.ReleasedStreetApt = fieldValue; break; }
                case 56: { this.ReleasedJur = fieldValue; break; }
                case 57: { this.ReleasedCity = fieldValue; break; }
                case 58: { this.ReleasedState = fieldValue; break; }
                case 59: { this.ReleasedZip = fieldValue; break; }
                case 60: { this.ReleasedTel = fieldValue; break; }
                case 61: { this.ReleasedToCode = fieldValue; break; }
                case 62: { this.ProbationOffLastName = fieldValue; break; }
                case 63: { this.ProbationOffFirstName = fieldValue; break; }
                case 64: { this.ProbationOffMiddleName = fieldValue; break; }
                case 65: { this.ModifiedID = fieldValue; break; }
                case 66: { this.SearchInfoEnteredID = fieldValue; break; }
                case 67: { this.PatYN = fieldValue; break; }
                case 68: { this.MetalYN = fieldValue; break; }
                case 69: { this.StripYN = fieldValue; break; }
                case 70: { this.CavityYN = fieldValue; break; }
                case 71: { this.PatSearchDesc = fieldValue; break; }
                case 72: { this.ModifiedDate = fieldValue; break; }
                case 73: { this.ModifiedTime = fieldValue; break; }
                case 74: { this.CreatedID = fieldValue; break; }
                case 75: { this.CreatedDate = fieldValue; break; }
                case 76: { this.CreatedTime = fieldValue; break; }
                case 77: { this.MetalSearchID = fieldValue; break; }
                case 78: { this.MetalSearchDate = fieldValue; break; }
                case 79: { this.MetalSearchTime = fieldValue; break; }
                case 80: { this.StripSearchID = fieldValue; break; }
                case 81: { this.StripSearchDate = fieldValue; break; }
                case 82: { this.StripSearchTime = fieldValue; break; }
                case 83: { this.CavitySearchID = fieldValue; break; }
                case 84: { this.CavitySearchDate = fieldValue; break; }
                case 85: { this.CavitySearchTime = fieldValue; break; }
                case 86: { this.MetalSearchDesc = fieldValue; break; }
                case 87: { this.StripSearchDesc = fieldValue; break; }
                case 88: { this.CavitySearchDesc = fieldValue; break; }
                case 89: { this.ClothesYN = fieldValue; break; }
                case 90: { this.ClothesSearchID = fieldValue; break; }
                case 91: { this.ClothesSearchDate = fieldValue; break; }
                case 92: { this.ClothesSearchTime = fieldValue; break; }
                case 93: { this.ClothesSearchDesc = fieldValue; break; }
                case 94: { this.ComRecKeyMoneyIn = fieldValue; break; }
                case 95: { this.ComRecKeyMoneyOut = fieldValue; break; }
                case 96: { this.ComMoneyInEnteredYN = fieldValue; break; }
                case 97: { this.ComMoneyOutEnteredYN = fieldValue; break; }
                case 98: { this.ReleasedStreetPreDir = fieldValue; break; }
                case 99: { this.ReleasedStreetPostDir = fieldValue; break; }
                case 100: { this.NotifiedStreetPreDir = fieldValue; break; }
                case 101: { this.NotifiedStreetPostDir = fieldValue; break; }
                case 102: { this.Filler = fieldValue; break; }
            }
        }

        /// <summary>
        /// Assigns an empty string to each of the 103 fields. With auto-trim off, each field then
        /// holds spaces to its width, so Casenum becomes 20 spaces; with auto-trim on, each holds
        /// an empty string. Either way, tRecBuffer then reads as 1297 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 field = 0; field <= (this.tFieldCount - 1); field++)
            {
                // Goes through the setter rather than the backing field, so the clearing follows
                // the current AutoTrimFields mode.
                this.tSetFieldValue(field, string.Empty);
            }
        }

        /// <summary>
        /// Copies another object's field values into this one by reading its tRecBuffer and writing
        /// that string here. The copy is reformatted by this instance's AutoTrimFields mode, not
        /// the source's. A null source, a source with a different type name, or any exception
        /// leaves every field blank through an empty tRecBuffer.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type names, without namespace.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this instance's type and invoked on the
                        // source object. Any failure of that reflective call is caught below and
                        // also blanks the record.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Writing an empty record makes GetField fail on its first read and yield
                        // empty strings, so all 103 fields are set empty and then padded or kept
                        // empty according to the mode.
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
                // Exceptions raised by the reflective read end here with the same blank result as
                // a null source.
                this.tRecBuffer = string.Empty;
            }

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Applies the AutoTrimFields rule to a value already within its width. When the mode is
        /// on, it trims white space from both ends; when off, it pads with spaces on the right to
        /// fieldLength. Example: " 42 " with width 6 gives "42" when on and " 42   " when off.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (this._autoTrimFields)
            {
                // Trim removes all leading and trailing white space, including tabs, not only
                // spaces.
                return fieldValue.Trim();
            }
            else
            {
                // PadRight leaves a value already at fieldLength unchanged. Setters call this only
                // with values no longer than the width.
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Initializes blank string in which to build a record by adding fields.
        /// </summary>
        private void PrepAddToRecord()
        {
            // Must run before the AddToRecord calls of one build; otherwise the new fields would
            // be appended after the previous record.
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Adds a field to the record that's built in string _recordToBuild.
        /// </summary>
        /// <param name="field">Field to add to the record</param>
        /// <param name="fieldLength">Length to which to pad the field (-1 to indicate not to pad)</param>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            // PadRight never shortens text, so a value longer than fieldLength is appended whole.
            // tRecBuffer pads each value itself and passes -1, so its appends go through the else
            // branch with the text as given.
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
        /// Initialize reading of a record to split it into fields.
        /// </summary>
        /// <param name="entireRecord">Entire record to split into fields</param>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // Positions here are one-based, so GetField subtracts 1 before calling Substring.
            // Starting at 1 reads from offset 0.
            this._nextStartField = 1;
        }

        /// <summary>
        /// Extracts a field from the record that's split in string _recordToSplit.
        /// </summary>
        /// <param name="fieldLength">Length of the field to extract</param>
        /// <returns>Extracted field</returns>
        private string GetField(Int16 fieldLength)
        {
            string getField = string.Empty;

            try
            {
                // Once the position is -1, every later call skips reading and returns an empty
                // string.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws ArgumentOutOfRangeException when fewer than fieldLength
                        // characters remain, and a null record throws NullReferenceException; both
                        // are caught below. Example: a 100-character record fills fields 0 to 3
                        // (ending at offset 56), then fails on field 4, which needs offsets
                        // 57-116.
                        getField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Marks the record as used up when the read ends at or past its last
                        // character. For a 1297-character record, the position reaches 1298 after
                        // Filler.
                        if (this._nextStartField > this._recordToSplit.Length)
                            this._nextStartField = -1;
                    }
                    else
                    {
                        // A width of zero or less takes everything from the current position to
                        // the end, then ends the read.
                        getField = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed read yields an empty string for this field and for every field after
                // it, not a partial piece. For example, a 30-character tail of a 60-character
                // field is dropped rather than kept.
                this._nextStartField = -1;
                return string.Empty;
            }

            return getField;
        }

        /// <summary>
        /// Finalizes record that was building with any padding required for a fixed-length message.
        /// </summary>
        /// <param name="smallestLength">Smallest length that the message can be (or 0 if smallest length is unknown)</param>
        /// <returns>Finalized record</returns>
        private string GetRecord(Int16 smallestLength)
        {
            string getRecord = string.Empty;

            // Only a record shorter than smallestLength is changed. A record at or above that
            // length is returned as it is and is never cut.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Pads with spaces to exactly smallestLength. For example, a 1200-character
                    // build gains 97 trailing spaces.
                    getRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    getRecord = this._recordToBuild;
                }
            }
            else
            {
                getRecord = this._recordToBuild;
            }
            return getRecord;

        }

        #endregion
    }
}
