/*
 * Converts between one fixed-width text record of 95 positional fields and a set of string
 * properties, in both directions. Reading tRecBuffer walks field indexes 0 to 94 and pads each
 * value to its tFieldLength width. It joins them into a 1368-character fixed part and then appends
 * VarPortion as stored. Assigning tRecBuffer walks the same indexes, cutting consecutive slices
 * off the incoming string with a one-based cursor and routing each slice through tSetFieldValue
 * into its property. The name, start, length, get and set switches are all keyed by the same
 * index, and the property setters repeat the widths, so all of them must stay aligned. Building
 * and parsing keep their progress in instance fields, so each must run to completion before
 * another starts on the same instance.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	///<summary>Structure for Accident Involved (AccInvldR) RECORD</summary>
	[Serializable]
	public class AccInvldRI2 : IDisposable, IZalveroCommonObject
	{
		///<summary>Standard dispose pattern (call the internal Dispose method)</summary>
		public void Dispose()
		{
			// Dispose(true) only marks the instance as disposed, since every field is a string or
			// a value type. A second call does nothing more, because of the flag check below.
			Dispose(true);
			// The class declares no finalizer, so this only tells the runtime not to run one for
			// this object.
			GC.SuppressFinalize(this);
		}

		///<summary>Frees managed and unmanaged resources</summary>
		///<param name="disposing">True for disposing managed and unmanaged resources, False for freeing unmanaged only</param>
		private void Dispose(bool disposing)
		{
			// The disposing argument is not consulted; both paths just set the flag the first time
			// through.
			if (!_disposed)
			{
                _disposed = true;
			}
		}

		#region "Private constants"

		/// <summary>
		/// Width of the fixed part of the record. It equals Filler's start (830) plus its width
		/// (538), which is also the start listed for VarPortion. The tRecBuffer getter hands this
		/// to GetRecord as the minimum length of the built string.
		/// </summary>
		private short      _fixedRecordLength = 1368;
		/// <summary>
		/// Number of positional fields, indexes 0 through 94. The build and parse loops run from 0
		/// to this value minus one, so it must match the case lists in the switch methods.
		/// </summary>
		private int        _fieldCount        = 95;

		#endregion

		#region "Private fields"

		private bool       _disposed;
		/// <summary>
		/// String being parsed, held between PrepGetField and the last GetField call of one
		/// tRecBuffer assignment.
		/// </summary>
		private string     _recordToSplit;
		/// <summary>
		/// One-based read cursor into _recordToSplit. The value -1 means parsing has reached or
		/// passed the end, and every later GetField call returns empty.
		/// </summary>
		private short      _nextStartField;
		/// <summary>
		/// Text accumulated between PrepAddToRecord and GetRecord during one tRecBuffer read.
		/// </summary>
		private string     _recordToBuild;
	    /// <summary>
	    /// When false (the default), setters right-pad values to full field width; when true, they
	    /// store them trimmed. Changing it through AutoTrimFields stores the flag, builds the
	    /// record with the tRecBuffer getter and parses it back. Every fixed field thus passes
	    /// through its setter again under the new mode, e.g. a LastName of "SMITH" plus 15 spaces
	    /// becomes "SMITH" when trimming is turned on.
	    /// </summary>
	    private bool       _autoTrimFields                = false;
		/// <summary>
		/// Backing stores start empty rather than padded, so a fresh instance returns empty strings
		/// from every property. The tRecBuffer getter still emits correct widths, because it pads
		/// each value itself.
		/// </summary>
		private string     _accidentNum                   = String.Empty;
		private string     _personNum                     = String.Empty;
		private string     _ownerRecord                   = String.Empty;
		private string     _accidentDate                  = String.Empty;
		private string     _involvedType                  = String.Empty;
		private string     _vehNum                        = String.Empty;
		private string     _lastName                      = String.Empty;
		private string     _firstName                     = String.Empty;
		private string     _middleName                    = String.Empty;
		private string     _nameQualifier                 = String.Empty;
		private string     _streetNum                     = String.Empty;
		private string     _streetName                    = String.Empty;
		private string     _streetSuf                     = String.Empty;
		private string     _streetApt                     = String.Empty;
		private string     _jur                           = String.Empty;
		private string     _city                          = String.Empty;
		private string     _state                         = String.Empty;
		private string     _zip                           = String.Empty;
		private string     _sSN                           = String.Empty;
		private string     _dOB                           = String.Empty;
		private string     _age                           = String.Empty;
		private string     _sex                           = String.Empty;
		private string     _injuredYNFatal                = String.Empty;
		private string     _homeTel                       = String.Empty;
		private string     _workTel                       = String.Empty;
		private string     _licenseState                  = String.Empty;
		private string     _licenseNum                    = String.Empty;
		private string     _licenseClass                  = String.Empty;
		private string     _insuranceCo                   = String.Empty;
		private string     _policyNum                     = String.Empty;
		private string     _citation1                     = String.Empty;
		private string     _citation2                     = String.Empty;
		private string     _ownerInfoYNS                  = String.Empty;
		private string     _injuryStringLen               = String.Empty;
		private string     _dispatchCarNum                = String.Empty;
		private string     _eyes                          = String.Empty;
		private string     _streetPreDir                  = String.Empty;
		private string     _streetPostDir                 = String.Empty;
		private string     _fixedFiller                   = String.Empty;
		private string     _seatLocation                  = String.Empty;
		private string     _ejected                       = String.Empty;
		private string     _seatBeltUse                   = String.Empty;
		private string     _injuryCode                    = String.Empty;
		private string     _helmet                        = String.Empty;
		private string     _filler1                       = String.Empty;
		private string     _year                          = String.Empty;
		private string     _make                          = String.Empty;
		private string     _style                         = String.Empty;
		private string     _model                         = String.Empty;
		private string     _color1                        = String.Empty;
		private string     _color2                        = String.Empty;
		private string     _vIN                           = String.Empty;
		private string     _regState                      = String.Empty;
		private string     _regNum                        = String.Empty;
		private string     _plateType                     = String.Empty;
		private string     _regExpDate                    = String.Empty;
		private string     _towedToCode                   = String.Empty;
		private string     _towedToDesc                   = String.Empty;
		private string     _towedByCode                   = String.Empty;
		private string     _towedByDesc                   = String.Empty;
		private string     _cDL                           = String.Empty;
		private string     _licenseRestriction            = String.Empty;
		private string     _numAirBagsDeployed            = String.Empty;
		private string     _frontAirBags                  = String.Empty;
		private string     _sideAirBags                   = String.Empty;
		private string     _directionOfTravel             = String.Empty;
		private string     _damAgeEstimate                = String.Empty;
		private string     _trailerRegNum                 = String.Empty;
		private string     _trailerRegState               = String.Empty;
		private string     _trailerMake                   = String.Empty;
		private string     _trialerVIN                    = String.Empty;
		private string     _trailerTowedByCode            = String.Empty;
		private string     _trailerTowedByDesc            = String.Empty;
		private string     _nonMVCollision                = String.Empty;
		private string     _nonMVCollisionDesc            = String.Empty;
		private string     _vehicleAction                 = String.Empty;
		private string     _vehicleActionDesc             = String.Empty;
		private string     _physicalCondition             = String.Empty;
		private string     _physicalConditionDesc         = String.Empty;
		private string     _chemicalTestData              = String.Empty;
		private string     _chemicalTestDataDesc          = String.Empty;
		private string     _chemicalTestResult            = String.Empty;
		private string     _damAgedFront                  = String.Empty;
		private string     _damAgedFrontPassFender        = String.Empty;
		private string     _damAgedPassSide               = String.Empty;
		private string     _damAgedBackPassFender         = String.Empty;
		private string     _damAgedBack                   = String.Empty;
		private string     _damAgedBackDriverFender       = String.Empty;
		private string     _damAgedDriverSide             = String.Empty;
		private string     _damAgedFrontDriverFender      = String.Empty;
		private string     _damAgedTop                    = String.Empty;
		private string     _damAgedBottom                 = String.Empty;
		private string     _unitType                      = String.Empty;
		private string     _filler                        = String.Empty;
		/// <summary>
		/// Holds everything after the first 1368 characters of a parsed record. Its setter applies
		/// no width limit, padding or trimming.
		/// </summary>
		private string     _varPortion                    = String.Empty;

		#endregion

		#region "Public properties"

        ///<summary>Gets / sets whether all setters automatically trim string fields</summary>
        public bool         AutoTrimFields      { get { return _autoTrimFields; } set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }}

		///<summary>Total number of fields, including var length fields</summary>
		public int          tFieldCount         { get { return _fieldCount; }}

		///<summary>Total size of record excluding any var length fields</summary>
		public short        tFixedRecLen        { get { return _fixedRecordLength; }}

		///<summary>Entire record as a string</summary>
		public string       tRecBuffer   
        {
            // Field index order is the physical order in the string, so the index tables define
            // the layout.
            get 
            { 
                string       recToBuild = string.Empty;
                // Resets the shared build buffer so text from an earlier read does not carry over
                // into this one.
                PrepAddToRecord();
                for (short loopCtl = 0; loopCtl <= (tFieldCount -1); loopCtl++) 
                {
                    // Only the name "VarPortion" is treated as variable; every other index is a
                    // fixed field of its listed width.
                    if (tFieldName(loopCtl) != "VarPortion")
                    {
                        // Padding happens here, and each fixed setter keeps a value at or under
                        // its width, so each field contributes exactly its width. For example,
                        // PersonNum "7" becomes "7" plus two spaces at positions 20 to 22.
                        // AddToRecord gets -1 so it appends this text unchanged.
                        AddToRecord(tGetFieldValue(loopCtl).PadRight(tFieldLength(loopCtl)), -1);
                    }
                    else if (tFieldName(loopCtl) == "VarPortion")
                    {
                        // VarPortion is appended as stored, with no padding, so the result is
                        // longer than 1368 characters only when VarPortion is non-empty.
                        AddToRecord(tGetFieldValue(loopCtl), -1);
                    }
                }
                // The fixed fields alone total 1368 characters, so GetRecord returns the built
                // string unchanged. Its padding branch applies only to a shorter string.
                return GetRecord(tFixedRecLen);
            }
            set 
            { 
                // Stores the incoming string and puts the cursor at 1. A null or short string
                // still parses, because GetField catches the exception and yields empty values for
                // the affected fields.
                PrepGetField(value); 
                // Each GetField call consumes the next tFieldLength characters, so the slices line
                // up with tFieldStartPosition: field i is read from offset tFieldStartPosition(i).
                for (short loopCtl = 0; loopCtl <= (tFieldCount -1); loopCtl++)
                {
                    if (tFieldName(loopCtl) != "VarPortion")
                    {
                        // Each slice goes through its property setter, which pads it (it is
                        // already full width) or trims it depending on AutoTrimFields. With
                        // trimming on, a 20-character LastName slice "SMITH" plus 15 spaces is
                        // stored as "SMITH".
                        tSetFieldValue(loopCtl, GetField(tFieldLength(loopCtl)));
                    }
                    else if (tFieldName(loopCtl) == "VarPortion")
                    {
                        // Passing -1 makes GetField return all that is left after offset 1368. For
                        // a record of exactly 1368 characters the cursor is already -1, so
                        // VarPortion becomes empty; for a 1400-character record it gets the last
                        // 32 characters.
                        tSetFieldValue(loopCtl, GetField(-1));
                    }
                }
            }
        }

		///<summary>Case number for event</summary>
		public string     AccidentNum                    { get { return _accidentNum; }                 set { if (value.Length > 20) {_accidentNum = value.Substring(0, 20);} else { _accidentNum = GetAutoTrimmedField(value, 20); }}}
		///<summary>Person number of person involved in event</summary>
		public string     PersonNum                      { get { return _personNum; }                   set { if (value.Length > 3) {_personNum = value.Substring(0, 3);} else { _personNum = GetAutoTrimmedField(value, 3); }}}
		///<summary>Contains a numeric Y indicating that this person was the owner of the vehicle</summary>
		public string     OwnerRecord                    { get { return _ownerRecord; }                 set { if (value.Length > 1) {_ownerRecord = value.Substring(0, 1);} else { _ownerRecord = GetAutoTrimmedField(value, 1); }}}
		///<summary>MMDDYYYY Date of accident</summary>
		public string     AccidentDate                   { get { return _accidentDate; }                set { if (value.Length > 8) {_accidentDate = value.Substring(0, 8);} else { _accidentDate = GetAutoTrimmedField(value, 8); }}}
		///<summary>D=Driver, P=Passenger, O=Other</summary>
		public string     InvolvedType                   { get { return _involvedType; }                set { if (value.Length > 1) {_involvedType = value.Substring(0, 1);} else { _involvedType = GetAutoTrimmedField(value, 1); }}}
		///<summary>Vehicle number associated with this person</summary>
		public string     VehNum                         { get { return _vehNum; }                      set { if (value.Length > 2) {_vehNum = value.Substring(0, 2);} else { _vehNum = GetAutoTrimmedField(value, 2); }}}
		///<summary>Entire name when only name is given</summary>
		public string     LastName                       { get { return _lastName; }                    set { if (value.Length > 20) {_lastName = value.Substring(0, 20);} else { _lastName = GetAutoTrimmedField(value, 20); }}}
		///<summary>Empty if entire name is given in the last name field</summary>
		public string     FirstName                      { get { return _firstName; }                   set { if (value.Length > 14) {_firstName = value.Substring(0, 14);} else { _firstName = GetAutoTrimmedField(value, 14); }}}
		/// <summary>
		/// Width 14, at offsets 69 to 82. Like every fixed-width setter, a value over the width is
		/// cut with Substring and skips the trim step. A shorter value is padded to 14 or trimmed
		/// according to AutoTrimFields. A null value throws, because Length is read first.
		/// </summary>
		public string     MiddleName                     { get { return _middleName; }                  set { if (value.Length > 14) {_middleName = value.Substring(0, 14);} else { _middleName = GetAutoTrimmedField(value, 14); }}}
		///<summary>E.g., Jr., Sr., III</summary>
		public string     NameQualifier                  { get { return _nameQualifier; }               set { if (value.Length > 5) {_nameQualifier = value.Substring(0, 5);} else { _nameQualifier = GetAutoTrimmedField(value, 5); }}}
		///<summary>123 in 123 Oak St or blank if closest intersection used</summary>
		public string     StreetNum                      { get { return _streetNum; }                   set { if (value.Length > 6) {_streetNum = value.Substring(0, 6);} else { _streetNum = GetAutoTrimmedField(value, 6); }}}
		///<summary>Oak Street St or Close Intersection of</summary>
		public string     StreetName                     { get { return _streetName; }                  set { if (value.Length > 25) {_streetName = value.Substring(0, 25);} else { _streetName = GetAutoTrimmedField(value, 25); }}}
		///<summary>A street suffix like St, Rd, Dr</summary>
		public string     StreetSuf                      { get { return _streetSuf; }                   set { if (value.Length > 4) {_streetSuf = value.Substring(0, 4);} else { _streetSuf = GetAutoTrimmedField(value, 4); }}}
		/// <summary>
		/// Width 5, at offsets 123 to 127. "12B" is stored as "12B" plus two spaces when
		/// AutoTrimFields is off, and as "12B" when it is on.
		/// </summary>
		public string     StreetApt                      { get { return _streetApt; }                   set { if (value.Length > 5) {_streetApt = value.Substring(0, 5);} else { _streetApt = GetAutoTrimmedField(value, 5); }}}
		///<summary>Jurisdiction code</summary>
		public string     Jur                            { get { return _jur; }                         set { if (value.Length > 3) {_jur = value.Substring(0, 3);} else { _jur = GetAutoTrimmedField(value, 3); }}}
		/// <summary>
		/// Width 25, starting at 131. A 30-character value keeps exactly its first 25 characters,
		/// including any leading spaces, because the over-length branch does not trim.
		/// </summary>
		public string     City                           { get { return _city; }                        set { if (value.Length > 25) {_city = value.Substring(0, 25);} else { _city = GetAutoTrimmedField(value, 25); }}}
		///<summary>State abbreviation, eg., VA</summary>
		public string     State                          { get { return _state; }                       set { if (value.Length > 2) {_state = value.Substring(0, 2);} else { _state = GetAutoTrimmedField(value, 2); }}}
		///<summary>Zip code in either XXXXX or XXXXX-XXXX format</summary>
		public string     Zip                            { get { return _zip; }                         set { if (value.Length > 10) {_zip = value.Substring(0, 10);} else { _zip = GetAutoTrimmedField(value, 10); }}}
		///<summary>Local social security number</summary>
		public string     SSN                            { get { return _sSN; }                         set { if (value.Length > 11) {_sSN = value.Substring(0, 11);} else { _sSN = GetAutoTrimmedField(value, 11); }}}
		///<summary>Date of birth in MMDDYYYY format</summary>
		public string     DOB                            { get { return _dOB; }                         set { if (value.Length > 8) {_dOB = value.Substring(0, 8);} else { _dOB = GetAutoTrimmedField(value, 8); }}}
		/// <summary>
		/// Width 4, starting at 187. The value is kept as text; no numeric check is made.
		/// </summary>
		public string     Age                            { get { return _age; }                         set { if (value.Length > 4) {_age = value.Substring(0, 4);} else { _age = GetAutoTrimmedField(value, 4); }}}
		///<summary>M=Male, F=Female</summary>
		public string     Sex                            { get { return _sex; }                         set { if (value.Length > 1) {_sex = value.Substring(0, 1);} else { _sex = GetAutoTrimmedField(value, 1); }}}
		///<summary>I=Injured, F=Fatal</summary>
		public string     InjuredYNFatal                 { get { return _injuredYNFatal; }              set { if (value.Length > 1) {_injuredYNFatal = value.Substring(0, 1);} else { _injuredYNFatal = GetAutoTrimmedField(value, 1); }}}
		///<summary>Format (XXX) YYY-ZZZZz</summary>
		public string     HomeTel                        { get { return _homeTel; }                     set { if (value.Length > 14) {_homeTel = value.Substring(0, 14);} else { _homeTel = GetAutoTrimmedField(value, 14); }}}
		///<summary>Format (XXX) YYY-ZZZZz</summary>
		public string     WorkTel                        { get { return _workTel; }                     set { if (value.Length > 14) {_workTel = value.Substring(0, 14);} else { _workTel = GetAutoTrimmedField(value, 14); }}}
		///<summary>State abbreviation, eg., VA</summary>
		public string     LicenseState                   { get { return _licenseState; }                set { if (value.Length > 2) {_licenseState = value.Substring(0, 2);} else { _licenseState = GetAutoTrimmedField(value, 2); }}}
		/// <summary>
		/// Width 30, at offsets 223 to 252, so the next field, LicenseClass, starts at 253.
		/// </summary>
		public string     LicenseNum                     { get { return _licenseNum; }                  set { if (value.Length > 30) {_licenseNum = value.Substring(0, 30);} else { _licenseNum = GetAutoTrimmedField(value, 30); }}}
		/// <summary>
		/// Width 20, at offsets 253 to 272. With trimming off, an empty value is stored as 20
		/// spaces.
		/// </summary>
		public string     LicenseClass                   { get { return _licenseClass; }                set { if (value.Length > 20) {_licenseClass = value.Substring(0, 20);} else { _licenseClass = GetAutoTrimmedField(value, 20); }}}
		/// <summary>
		/// Width 25, starting at 273 (253 + 20).
		/// </summary>
		public string     InsuranceCo                    { get { return _insuranceCo; }                 set { if (value.Length > 25) {_insuranceCo = value.Substring(0, 25);} else { _insuranceCo = GetAutoTrimmedField(value, 25); }}}
		/// <summary>
		/// Width 20, starting at 298 (273 + 25); the two citation fields follow at 318 and 338.
		/// </summary>
		public string     PolicyNum                      { get { return _policyNum; }                   set { if (value.Length > 20) {_policyNum = value.Substring(0, 20);} else { _policyNum = GetAutoTrimmedField(value, 20); }}}
		///<summary>If issued on the accident</summary>
		public string     Citation1                      { get { return _citation1; }                   set { if (value.Length > 20) {_citation1 = value.Substring(0, 20);} else { _citation1 = GetAutoTrimmedField(value, 20); }}}
		///<summary>If issued on the accident</summary>
		public string     Citation2                      { get { return _citation2; }                   set { if (value.Length > 20) {_citation2 = value.Substring(0, 20);} else { _citation2 = GetAutoTrimmedField(value, 20); }}}
		///<summary>Indicates this person recorded all vehicle owner info</summary>
		public string     OwnerInfoYNS                   { get { return _ownerInfoYNS; }                set { if (value.Length > 1) {_ownerInfoYNS = value.Substring(0, 1);} else { _ownerInfoYNS = GetAutoTrimmedField(value, 1); }}}
		/// <summary>
		/// Width 3, starting at 359. The value is stored as text, and no other code in the class
		/// reads it.
		/// </summary>
		public string     InjuryStringLen                { get { return _injuryStringLen; }             set { if (value.Length > 3) {_injuryStringLen = value.Substring(0, 3);} else { _injuryStringLen = GetAutoTrimmedField(value, 3); }}}
		/// <summary>
		/// Width 2, starting at 362; a three-character value keeps its first two characters.
		/// </summary>
		public string     DispatchCarNum                 { get { return _dispatchCarNum; }              set { if (value.Length > 2) {_dispatchCarNum = value.Substring(0, 2);} else { _dispatchCarNum = GetAutoTrimmedField(value, 2); }}}
		/// <summary>
		/// Width 3, at offsets 364 to 366.
		/// </summary>
		public string     Eyes                           { get { return _eyes; }                        set { if (value.Length > 3) {_eyes = value.Substring(0, 3);} else { _eyes = GetAutoTrimmedField(value, 3); }}}
		///<summary>Directional E, S, N, etc.</summary>
		public string     StreetPreDir                   { get { return _streetPreDir; }                set { if (value.Length > 2) {_streetPreDir = value.Substring(0, 2);} else { _streetPreDir = GetAutoTrimmedField(value, 2); }}}
		///<summary>Directional E, S, N, etc.</summary>
		public string     StreetPostDir                  { get { return _streetPostDir; }               set { if (value.Length > 2) {_streetPostDir = value.Substring(0, 2);} else { _streetPostDir = GetAutoTrimmedField(value, 2); }}}
		/// <summary>
		/// Width 7, at offsets 371 to 377. It is parsed and re-emitted like any other field, so
		/// whatever it holds round-trips through tRecBuffer.
		/// </summary>
		public string     FixedFiller                    { get { return _fixedFiller; }                 set { if (value.Length > 7) {_fixedFiller = value.Substring(0, 7);} else { _fixedFiller = GetAutoTrimmedField(value, 7); }}}
		/// <summary>
		/// Width 2, starting at 378 (371 + 7).
		/// </summary>
		public string     SeatLocation                   { get { return _seatLocation; }                set { if (value.Length > 2) {_seatLocation = value.Substring(0, 2);} else { _seatLocation = GetAutoTrimmedField(value, 2); }}}
		/// <summary>
		/// Width 1, at offset 380; a value such as "YES" is cut to "Y".
		/// </summary>
		public string     Ejected                        { get { return _ejected; }                     set { if (value.Length > 1) {_ejected = value.Substring(0, 1);} else { _ejected = GetAutoTrimmedField(value, 1); }}}
		///<summary>Y=Yes or N=No</summary>
		public string     SeatBeltUse                    { get { return _seatBeltUse; }                 set { if (value.Length > 1) {_seatBeltUse = value.Substring(0, 1);} else { _seatBeltUse = GetAutoTrimmedField(value, 1); }}}
		/// <summary>
		/// Width 1, at offset 382, between SeatBeltUse at 381 and Helmet at 383.
		/// </summary>
		public string     InjuryCode                     { get { return _injuryCode; }                  set { if (value.Length > 1) {_injuryCode = value.Substring(0, 1);} else { _injuryCode = GetAutoTrimmedField(value, 1); }}}
		///<summary>Y=Yes or N=No</summary>
		public string     Helmet                         { get { return _helmet; }                      set { if (value.Length > 1) {_helmet = value.Substring(0, 1);} else { _helmet = GetAutoTrimmedField(value, 1); }}}
		/// <summary>
		/// Width 72, at offsets 384 to 455, which is why Year starts at 456.
		/// </summary>
		public string     Filler1                        { get { return _filler1; }                     set { if (value.Length > 72) {_filler1 = value.Substring(0, 72);} else { _filler1 = GetAutoTrimmedField(value, 72); }}}
		///<summary>Vehicle Year</summary>
		public string     Year                           { get { return _year; }                        set { if (value.Length > 4) {_year = value.Substring(0, 4);} else { _year = GetAutoTrimmedField(value, 4); }}}
		///<summary>Vehicle make</summary>
		public string     Make                           { get { return _make; }                        set { if (value.Length > 4) {_make = value.Substring(0, 4);} else { _make = GetAutoTrimmedField(value, 4); }}}
		///<summary>Vehicle body style</summary>
		public string     Style                          { get { return _style; }                       set { if (value.Length > 2) {_style = value.Substring(0, 2);} else { _style = GetAutoTrimmedField(value, 2); }}}
		///<summary>Vehicle model</summary>
		public string     Model                          { get { return _model; }                       set { if (value.Length > 30) {_model = value.Substring(0, 30);} else { _model = GetAutoTrimmedField(value, 30); }}}
		///<summary>Vehicle lead color</summary>
		public string     Color1                         { get { return _color1; }                      set { if (value.Length > 3) {_color1 = value.Substring(0, 3);} else { _color1 = GetAutoTrimmedField(value, 3); }}}
		///<summary>Vehicle second color</summary>
		public string     Color2                         { get { return _color2; }                      set { if (value.Length > 3) {_color2 = value.Substring(0, 3);} else { _color2 = GetAutoTrimmedField(value, 3); }}}
		/// <summary>
		/// Width 17, starting at 502. A longer value is cut to its first 17 characters, not
		/// rejected.
		/// </summary>
		public string     VIN                            { get { return _vIN; }                         set { if (value.Length > 17) {_vIN = value.Substring(0, 17);} else { _vIN = GetAutoTrimmedField(value, 17); }}}
		///<summary>State abbreviation, eg., VA</summary>
		public string     RegState                       { get { return _regState; }                    set { if (value.Length > 2) {_regState = value.Substring(0, 2);} else { _regState = GetAutoTrimmedField(value, 2); }}}
		/// <summary>
		/// Width 12, starting at 521 (519 + 2 for RegState).
		/// </summary>
		public string     RegNum                         { get { return _regNum; }                      set { if (value.Length > 12) {_regNum = value.Substring(0, 12);} else { _regNum = GetAutoTrimmedField(value, 12); }}}
		/// <summary>
		/// Width 10, at offsets 533 to 542.
		/// </summary>
		public string     PlateType                      { get { return _plateType; }                   set { if (value.Length > 10) {_plateType = value.Substring(0, 10);} else { _plateType = GetAutoTrimmedField(value, 10); }}}
		///<summary>MMDDYYYY</summary>
		public string     RegExpDate                     { get { return _regExpDate; }                  set { if (value.Length > 8) {_regExpDate = value.Substring(0, 8);} else { _regExpDate = GetAutoTrimmedField(value, 8); }}}
		///<summary>Jurisdiction or company code</summary>
		public string     TowedToCode                    { get { return _towedToCode; }                 set { if (value.Length > 5) {_towedToCode = value.Substring(0, 5);} else { _towedToCode = GetAutoTrimmedField(value, 5); }}}
		///<summary>Name of company to which it was towed</summary>
		public string     TowedToDesc                    { get { return _towedToDesc; }                 set { if (value.Length > 30) {_towedToDesc = value.Substring(0, 30);} else { _towedToDesc = GetAutoTrimmedField(value, 30); }}}
		///<summary>Jurisdiction or company code, usually tow truck company or officer listing car as towed</summary>
		public string     TowedByCode                    { get { return _towedByCode; }                 set { if (value.Length > 5) {_towedByCode = value.Substring(0, 5);} else { _towedByCode = GetAutoTrimmedField(value, 5); }}}
		/// <summary>
		/// Width 30, at offsets 591 to 620; CDL follows at 621.
		/// </summary>
		public string     TowedByDesc                    { get { return _towedByDesc; }                 set { if (value.Length > 30) {_towedByDesc = value.Substring(0, 30);} else { _towedByDesc = GetAutoTrimmedField(value, 30); }}}
		///<summary>Driver's CDL License; Y/N blank</summary>
		public string     CDL                            { get { return _cDL; }                         set { if (value.Length > 1) {_cDL = value.Substring(0, 1);} else { _cDL = GetAutoTrimmedField(value, 1); }}}
		///<summary>Driver's License Restrictions </summary>
		public string     LicenseRestriction             { get { return _licenseRestriction; }          set { if (value.Length > 10) {_licenseRestriction = value.Substring(0, 10);} else { _licenseRestriction = GetAutoTrimmedField(value, 10); }}}
		///<summary>Y/N or blank</summary>
		public string     NumAirBagsDeployed             { get { return _numAirBagsDeployed; }          set { if (value.Length > 1) {_numAirBagsDeployed = value.Substring(0, 1);} else { _numAirBagsDeployed = GetAutoTrimmedField(value, 1); }}}
		///<summary>Y/N or blank</summary>
		public string     FrontAirBags                   { get { return _frontAirBags; }                set { if (value.Length > 1) {_frontAirBags = value.Substring(0, 1);} else { _frontAirBags = GetAutoTrimmedField(value, 1); }}}
		///<summary>Y/N or blank</summary>
		public string     SideAirBags                    { get { return _sideAirBags; }                 set { if (value.Length > 1) {_sideAirBags = value.Substring(0, 1);} else { _sideAirBags = GetAutoTrimmedField(value, 1); }}}
		/// <summary>
		/// Width 1, at offset 635; only the first character of a longer value is kept.
		/// </summary>
		public string     DirectionOfTravel              { get { return _directionOfTravel; }           set { if (value.Length > 1) {_directionOfTravel = value.Substring(0, 1);} else { _directionOfTravel = GetAutoTrimmedField(value, 1); }}}
		/// <summary>
		/// Width 1, at offset 636, the last of the single-character flags before the trailer fields
		/// start at 637.
		/// </summary>
		public string     DamAgeEstimate                 { get { return _damAgeEstimate; }              set { if (value.Length > 1) {_damAgeEstimate = value.Substring(0, 1);} else { _damAgeEstimate = GetAutoTrimmedField(value, 1); }}}
		/// <summary>
		/// Width 12, at offsets 637 to 648; the trailer group runs from here to 706.
		/// </summary>
		public string     TrailerRegNum                  { get { return _trailerRegNum; }               set { if (value.Length > 12) {_trailerRegNum = value.Substring(0, 12);} else { _trailerRegNum = GetAutoTrimmedField(value, 12); }}}
		public string     TrailerRegState                { get { return _trailerRegState; }             set { if (value.Length > 2) {_trailerRegState = value.Substring(0, 2);} else { _trailerRegState = GetAutoTrimmedField(value, 2); }}}
		public string     TrailerMake                    { get { return _trailerMake; }                 set { if (value.Length > 4) {_trailerMake = value.Substring(0, 4);} else { _trailerMake = GetAutoTrimmedField(value, 4); }}}
		/// <summary>
		/// Width 17, starting at 655 (651 + 4 for TrailerMake). Its name must match "TrialerVIN" in
		/// tFieldName and tFieldByName for lookups by name to find it.
		/// </summary>
		public string     TrialerVIN                     { get { return _trialerVIN; }                  set { if (value.Length > 17) {_trialerVIN = value.Substring(0, 17);} else { _trialerVIN = GetAutoTrimmedField(value, 17); }}}
		public string     TrailerTowedByCode             { get { return _trailerTowedByCode; }          set { if (value.Length > 5) {_trailerTowedByCode = value.Substring(0, 5);} else { _trailerTowedByCode = GetAutoTrimmedField(value, 5); }}}
		/// <summary>
		/// Width 30, at offsets 677 to 706, ending the trailer group.
		/// </summary>
		public string     TrailerTowedByDesc             { get { return _trailerTowedByDesc; }          set { if (value.Length > 30) {_trailerTowedByDesc = value.Substring(0, 30);} else { _trailerTowedByDesc = GetAutoTrimmedField(value, 30); }}}
		/// <summary>
		/// Width 2, starting at 707, followed by its 25-wide description at 709. VehicleAction,
		/// PhysicalCondition and ChemicalTestData repeat this 2-plus-25 layout at 734, 761 and 788.
		/// </summary>
		public string     NonMVCollision                 { get { return _nonMVCollision; }              set { if (value.Length > 2) {_nonMVCollision = value.Substring(0, 2);} else { _nonMVCollision = GetAutoTrimmedField(value, 2); }}}
		public string     NonMVCollisionDesc             { get { return _nonMVCollisionDesc; }          set { if (value.Length > 25) {_nonMVCollisionDesc = value.Substring(0, 25);} else { _nonMVCollisionDesc = GetAutoTrimmedField(value, 25); }}}
		public string     VehicleAction                  { get { return _vehicleAction; }               set { if (value.Length > 2) {_vehicleAction = value.Substring(0, 2);} else { _vehicleAction = GetAutoTrimmedField(value, 2); }}}
		public string     VehicleActionDesc              { get { return _vehicleActionDesc; }           set { if (value.Length > 25) {_vehicleActionDesc = value.Substring(0, 25);} else { _vehicleActionDesc = GetAutoTrimmedField(value, 25); }}}
		public string     PhysicalCondition              { get { return _physicalCondition; }           set { if (value.Length > 2) {_physicalCondition = value.Substring(0, 2);} else { _physicalCondition = GetAutoTrimmedField(value, 2); }}}
		public string     PhysicalConditionDesc          { get { return _physicalConditionDesc; }       set { if (value.Length > 25) {_physicalConditionDesc = value.Substring(0, 25);} else { _physicalConditionDesc = GetAutoTrimmedField(value, 25); }}}
		/// <summary>
		/// Width 2, starting at 788; the description occupies 790 to 814.
		/// </summary>
		public string     ChemicalTestData               { get { return _chemicalTestData; }            set { if (value.Length > 2) {_chemicalTestData = value.Substring(0, 2);} else { _chemicalTestData = GetAutoTrimmedField(value, 2); }}}
		public string     ChemicalTestDataDesc           { get { return _chemicalTestDataDesc; }        set { if (value.Length > 25) {_chemicalTestDataDesc = value.Substring(0, 25);} else { _chemicalTestDataDesc = GetAutoTrimmedField(value, 25); }}}
		/// <summary>
		/// Width 2, at offsets 815 to 816; the ten single-character damage flags follow at 817 to
		/// 826.
		/// </summary>
		public string     ChemicalTestResult             { get { return _chemicalTestResult; }          set { if (value.Length > 2) {_chemicalTestResult = value.Substring(0, 2);} else { _chemicalTestResult = GetAutoTrimmedField(value, 2); }}}
		///<summary>Y/N or blank</summary>
		public string     DamAgedFront                   { get { return _damAgedFront; }                set { if (value.Length > 1) {_damAgedFront = value.Substring(0, 1);} else { _damAgedFront = GetAutoTrimmedField(value, 1); }}}
		///<summary>Y/N or blank</summary>
		public string     DamAgedFrontPassFender         { get { return _damAgedFrontPassFender; }      set { if (value.Length > 1) {_damAgedFrontPassFender = value.Substring(0, 1);} else { _damAgedFrontPassFender = GetAutoTrimmedField(value, 1); }}}
		///<summary>Y/N or blank</summary>
		public string     DamAgedPassSide                { get { return _damAgedPassSide; }             set { if (value.Length > 1) {_damAgedPassSide = value.Substring(0, 1);} else { _damAgedPassSide = GetAutoTrimmedField(value, 1); }}}
		///<summary>Y/N or blank</summary>
		public string     DamAgedBackPassFender          { get { return _damAgedBackPassFender; }       set { if (value.Length > 1) {_damAgedBackPassFender = value.Substring(0, 1);} else { _damAgedBackPassFender = GetAutoTrimmedField(value, 1); }}}
		///<summary>Y/N or blank</summary>
		public string     DamAgedBack                    { get { return _damAgedBack; }                 set { if (value.Length > 1) {_damAgedBack = value.Substring(0, 1);} else { _damAgedBack = GetAutoTrimmedField(value, 1); }}}
		///<summary>Y/N or blank</summary>
		public string     DamAgedBackDriverFender        { get { return _damAgedBackDriverFender; }     set { if (value.Length > 1) {_damAgedBackDriverFender = value.Substring(0, 1);} else { _damAgedBackDriverFender = GetAutoTrimmedField(value, 1); }}}
		///<summary>Y/N or blank</summary>
		public string     DamAgedDriverSide              { get { return _damAgedDriverSide; }           set { if (value.Length > 1) {_damAgedDriverSide = value.Substring(0, 1);} else { _damAgedDriverSide = GetAutoTrimmedField(value, 1); }}}
		///<summary>Y/N or blank</summary>
		public string     DamAgedFrontDriverFender       { get { return _damAgedFrontDriverFender; }    set { if (value.Length > 1) {_damAgedFrontDriverFender = value.Substring(0, 1);} else { _damAgedFrontDriverFender = GetAutoTrimmedField(value, 1); }}}
		///<summary>Y/N or blank</summary>
		public string     DamAgedTop                     { get { return _damAgedTop; }                  set { if (value.Length > 1) {_damAgedTop = value.Substring(0, 1);} else { _damAgedTop = GetAutoTrimmedField(value, 1); }}}
		///<summary>Y/N or blank</summary>
		public string     DamAgedBottom                  { get { return _damAgedBottom; }               set { if (value.Length > 1) {_damAgedBottom = value.Substring(0, 1);} else { _damAgedBottom = GetAutoTrimmedField(value, 1); }}}
		/// <summary>
		/// Width 3, at offsets 827 to 829.
		/// </summary>
		public string     UnitType                       { get { return _unitType; }                    set { if (value.Length > 3) {_unitType = value.Substring(0, 3);} else { _unitType = GetAutoTrimmedField(value, 3); }}}
		/// <summary>
		/// Width 538, the last fixed field, at offsets 830 to 1367. With AutoTrimFields off, an
		/// empty value is stored as 538 spaces.
		/// </summary>
		public string     Filler                         { get { return _filler; }                      set { if (value.Length > 538) {_filler = value.Substring(0, 538);} else { _filler = GetAutoTrimmedField(value, 538); }}}
		///<summary>Variable length field</summary>
		public string     VarPortion                     { get { return _varPortion; }                  set { _varPortion = value; }}
		
		#endregion
		
		#region "Public methods"
		
		///<summary>Returns the name of a field by position</summary>
		///<param name="fieldNumber">Position of field starting at zero</param>
		public string tFieldName(short fieldNumber)
		{
			// The tRecBuffer loops use this to recognise VarPortion. Any index outside 0 to 94,
			// including negatives, yields an empty string.
			switch (fieldNumber)
			{
				case 0: { return "AccidentNum"; }
				case 1: { return "PersonNum"; }
				case 2: { return "OwnerRecord"; }
				case 3: { return "AccidentDate"; }
				case 4: { return "InvolvedType"; }
				case 5: { return "VehNum"; }
				case 6: { return "LastName"; }
				case 7: { return "FirstName"; }
				case 8: { return "MiddleName"; }
				case 9: { return "NameQualifier"; }
				case 10: { return "StreetNum"; }
				case 11: { return "StreetName"; }
				case 12: { return "StreetSuf"; }
				case 13: { return "StreetApt"; }
				case 14: { return "Jur"; }
				case 15: { return "City"; }
				case 16: { return "State"; }
				case 17: { return "Zip"; }
				case 18: { return "SSN"; }
				case 19: { return "DOB"; }
				case 20: { return "Age"; }
				case 21: { return "Sex"; }
				case 22: { return "InjuredYNFatal"; }
				case 23: { return "HomeTel"; }
				case 24: { return "WorkTel"; }
				case 25: { return "LicenseState"; }
				case 26: { return "LicenseNum"; }
				case 27: { return "LicenseClass"; }
				case 28: { return "InsuranceCo"; }
				case 29: { return "PolicyNum"; }
				case 30: { return "Citation1"; }
				case 31: { return "Citation2"; }
				case 32: { return "OwnerInfoYNS"; }
				case 33: { return "InjuryStringLen"; }
				case 34: { return "DispatchCarNum"; }
				case 35: { return "Eyes"; }
				case 36: { return "StreetPreDir"; }
				case 37: { return "StreetPostDir"; }
				case 38: { return "FixedFiller"; }
				case 39: { return "SeatLocation"; }
				case 40: { return "Ejected"; }
				case 41: { return "SeatBeltUse"; }
				case 42: { return "InjuryCode"; }
				case 43: { return "Helmet"; }
				case 44: { return "Filler1"; }
				case 45: { return "Year"; }
				case 46: { return "Make"; }
				case 47: { return "Style"; }
				case 48: { return "Model"; }
				case 49: { return "Color1"; }
				case 50: { return "Color2"; }
				case 51: { return "VIN"; }
				case 52: { return "RegState"; }
				case 53: { return "RegNum"; }
				case 54: { return "PlateType"; }
				case 55: { return "RegExpDate"; }
				case 56: { return "TowedToCode"; }
				case 57: { return "TowedToDesc"; }
				case 58: { return "TowedByCode"; }
				case 59: { return "TowedByDesc"; }
				case 60: { return "CDL"; }
				case 61: { return "LicenseRestriction"; }
				case 62: { return "NumAirBagsDeployed"; }
				case 63: { return "FrontAirBags"; }
				case 64: { return "SideAirBags"; }
				case 65: { return "DirectionOfTravel"; }
				case 66: { return "DamAgeEstimate"; }
				case 67: { return "TrailerRegNum"; }
				case 68: { return "TrailerRegState"; }
				case 69: { return "TrailerMake"; }
				case 70: { return "TrialerVIN"; }
				case 71: { return "TrailerTowedByCode"; }
				case 72: { return "TrailerTowedByDesc"; }
				case 73: { return "NonMVCollision"; }
				case 74: { return "NonMVCollisionDesc"; }
				case 75: { return "VehicleAction"; }
				case 76: { return "VehicleActionDesc"; }
				case 77: { return "PhysicalCondition"; }
				case 78: { return "PhysicalConditionDesc"; }
				case 79: { return "ChemicalTestData"; }
				case 80: { return "ChemicalTestDataDesc"; }
				case 81: { return "ChemicalTestResult"; }
				case 82: { return "DamAgedFront"; }
				case 83: { return "DamAgedFrontPassFender"; }
				case 84: { return "DamAgedPassSide"; }
				case 85: { return "DamAgedBackPassFender"; }
				case 86: { return "DamAgedBack"; }
				case 87: { return "DamAgedBackDriverFender"; }
				case 88: { return "DamAgedDriverSide"; }
				case 89: { return "DamAgedFrontDriverFender"; }
				case 90: { return "DamAgedTop"; }
				case 91: { return "DamAgedBottom"; }
				case 92: { return "UnitType"; }
				case 93: { return "Filler"; }
				// If this string changed, both tRecBuffer loops would treat field 94 as fixed and
				// pad or slice it using its listed width of 15016.
				case 94: { return "VarPortion"; }
				default: { return string.Empty; }
			}
		}
		
		///<summary>Returns the position of a field by name</summary>
		///<param name="fieldName">Name of the field</param>
		public short tFieldByName(string fieldName)
		{
			// Reverse of tFieldName; matching is exact and case-sensitive. An unknown or null name
			// returns -1, which the index-based methods treat as out of range (empty name, length
			// 0, empty value).
			switch (fieldName)
			{
				case "AccidentNum": { return 0; }
				case "PersonNum": { return 1; }
				case "OwnerRecord": { return 2; }
				case "AccidentDate": { return 3; }
				case "InvolvedType": { return 4; }
				case "VehNum": { return 5; }
				case "LastName": { return 6; }
				case "FirstName": { return 7; }
				case "MiddleName": { return 8; }
				case "NameQualifier": { return 9; }
				case "StreetNum": { return 10; }
				case "StreetName": { return 11; }
				case "StreetSuf": { return 12; }
				case "StreetApt": { return 13; }
				case "Jur": { return 14; }
				case "City": { return 15; }
				case "State": { return 16; }
				case "Zip": { return 17; }
				case "SSN": { return 18; }
				case "DOB": { return 19; }
				case "Age": { return 20; }
				case "Sex": { return 21; }
				case "InjuredYNFatal": { return 22; }
				case "HomeTel": { return 23; }
				case "WorkTel": { return 24; }
				case "LicenseState": { return 25; }
				case "LicenseNum": { return 26; }
				case "LicenseClass": { return 27; }
				case "InsuranceCo": { return 28; }
				case "PolicyNum": { return 29; }
				case "Citation1": { return 30; }
				case "Citation2": { return 31; }
				case "OwnerInfoYNS": { return 32; }
				case "InjuryStringLen": { return 33; }
				case "DispatchCarNum": { return 34; }
				case "Eyes": { return 35; }
				case "StreetPreDir": { return 36; }
				case "StreetPostDir": { return 37; }
				case "FixedFiller": { return 38; }
				case "SeatLocation": { return 39; }
				case "Ejected": { return 40; }
				case "SeatBeltUse": { return 41; }
				case "InjuryCode": { return 42; }
				case "Helmet": { return 43; }
				case "Filler1": { return 44; }
				case "Year": { return 45; }
				case "Make": { return 46; }
				case "Style": { return 47; }
				case "Model": { return 48; }
				case "Color1": { return 49; }
				case "Color2": { return 50; }
				case "VIN": { return 51; }
				case "RegState": { return 52; }
				case "RegNum": { return 53; }
				case "PlateType": { return 54; }
				case "RegExpDate": { return 55; }
				case "TowedToCode": { return 56; }
				case "TowedToDesc": { return 57; }
				case "TowedByCode": { return 58; }
				case "TowedByDesc": { return 59; }
				case "CDL": { return 60; }
				case "LicenseRestriction": { return 61; }
				case "NumAirBagsDeployed": { return 62; }
				case "FrontAirBags": { return 63; }
				case "SideAirBags": { return 64; }
				case "DirectionOfTravel": { return 65; }
				case "DamAgeEstimate": { return 66; }
				case "TrailerRegNum": { return 67; }
				case "TrailerRegState": { return 68; }
				case "TrailerMake": { return 69; }
				case "TrialerVIN": { return 70; }
				case "TrailerTowedByCode": { return 71; }
				case "TrailerTowedByDesc": { return 72; }
				case "NonMVCollision": { return 73; }
				case "NonMVCollisionDesc": { return 74; }
				case "VehicleAction": { return 75; }
				case "VehicleActionDesc": { return 76; }
				case "PhysicalCondition": { return 77; }
				case "PhysicalConditionDesc": { return 78; }
				case "ChemicalTestData": { return 79; }
				case "ChemicalTestDataDesc": { return 80; }
				case "ChemicalTestResult": { return 81; }
				case "DamAgedFront": { return 82; }
				case "DamAgedFrontPassFender": { return 83; }
				case "DamAgedPassSide": { return 84; }
				case "DamAgedBackPassFender": { return 85; }
				case "DamAgedBack": { return 86; }
				case "DamAgedBackDriverFender": { return 87; }
				case "DamAgedDriverSide": { return 88; }
				case "DamAgedFrontDriverFender": { return 89; }
				case "DamAgedTop": { return 90; }
				case "DamAgedBottom": { return 91; }
				case "UnitType": { return 92; }
				case "Filler": { return 93; }
				case "VarPortion": { return 94; }
				default: { return -1; }
			}
		}
		
		///<summary>Returns the starting position of a field from within the entire record string.</summary>
		///<param name="fieldNumber">Position of field starting at zero</param>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based offsets into the record string. Each equals the previous start plus the
			// previous width, e.g. PersonNum at 20 = 0 + 20 and OwnerRecord at 23 = 20 + 3. The
			// build and parse code does not call this method; it walks widths in order, so this
			// table must be kept consistent with tFieldLength by hand. Unknown indexes return 0,
			// the same as field 0.
			switch (fieldNumber)
			{
				case 0: { return 0; }
				case 1: { return 20; }
				case 2: { return 23; }
				case 3: { return 24; }
				case 4: { return 32; }
				case 5: { return 33; }
				case 6: { return 35; }
				case 7: { return 55; }
				case 8: { return 69; }
				case 9: { return 83; }
				case 10: { return 88; }
				case 11: { return 94; }
				case 12: { return 119; }
				case 13: { return 123; }
				case 14: { return 128; }
				case 15: { return 131; }
				case 16: { return 156; }
				case 17: { return 158; }
				case 18: { return 168; }
				case 19: { return 179; }
				case 20: { return 187; }
				case 21: { return 191; }
				case 22: { return 192; }
				case 23: { return 193; }
				case 24: { return 207; }
				case 25: { return 221; }
				case 26: { return 223; }
				case 27: { return 253; }
				case 28: { return 273; }
				case 29: { return 298; }
				case 30: { return 318; }
				case 31: { return 338; }
				case 32: { return 358; }
				case 33: { return 359; }
				case 34: { return 362; }
				case 35: { return 364; }
				case 36: { return 367; }
				case 37: { return 369; }
				case 38: { return 371; }
				case 39: { return 378; }
				case 40: { return 380; }
				case 41: { return 381; }
				case 42: { return 382; }
				case 43: { return 383; }
				case 44: { return 384; }
				// Year at 456 = Filler1's start 384 + its width 72.
				case 45: { return 456; }
				case 46: { return 460; }
				case 47: { return 464; }
				case 48: { return 466; }
				case 49: { return 496; }
				case 50: { return 499; }
				case 51: { return 502; }
				case 52: { return 519; }
				case 53: { return 521; }
				case 54: { return 533; }
				case 55: { return 543; }
				case 56: { return 551; }
				case 57: { return 556; }
				case 58: { return 586; }
				case 59: { return 591; }
				case 60: { return 621; }
				case 61: { return 622; }
				case 62: { return 632; }
				case 63: { return 633; }
				case 64: { return 634; }
				case 65: { return 635; }
				case 66: { return 636; }
				case 67: { return 637; }
				case 68: { return 649; }
				case 69: { return 651; }
				case 70: { return 655; }
				case 71: { return 672; }
				case 72: { return 677; }
				case 73: { return 707; }
				case 74: { return 709; }
				case 75: { return 734; }
				case 76: { return 736; }
				case 77: { return 761; }
				case 78: { return 763; }
				case 79: { return 788; }
				case 80: { return 790; }
				case 81: { return 815; }
				case 82: { return 817; }
				case 83: { return 818; }
				case 84: { return 819; }
				case 85: { return 820; }
				case 86: { return 821; }
				case 87: { return 822; }
				case 88: { return 823; }
				case 89: { return 824; }
				case 90: { return 825; }
				case 91: { return 826; }
				case 92: { return 827; }
				// Filler at 830 = UnitType's start 827 + its width 3.
				case 93: { return 830; }
				// VarPortion starts at 830 + 538 = 1368, the same value as _fixedRecordLength.
				case 94: { return 1368; }
				default: { return 0; }
			}
		}
		
		///<summary>Returns the length of a field by position</summary>
		///<param name="fieldNumber">Position of field starting at zero</param>
		public short tFieldLength(short fieldNumber)
		{
			// These widths drive both the padding in the tRecBuffer getter and the slicing in its
			// setter. Each must equal the limit written into the matching property setter.
			// Out-of-range indexes return 0.
			switch (fieldNumber)
			{
				case 0: { return 20; }
				case 1: { return 3; }
				case 2: { return 1; }
				case 3: { return 8; }
				case 4: { return 1; }
				case 5: { return 2; }
				case 6: { return 20; }
				case 7: { return 14; }
				case 8: { return 14; }
				case 9: { return 5; }
				case 10: { return 6; }
				case 11: { return 25; }
				case 12: { return 4; }
				case 13: { return 5; }
				case 14: { return 3; }
				case 15: { return 25; }
				case 16: { return 2; }
				case 17: { return 10; }
				case 18: { return 11; }
				case 19: { return 8; }
				case 20: { return 4; }
				case 21: { return 1; }
				case 22: { return 1; }
				case 23: { return 14; }
				case 24: { return 14; }
				case 25: { return 2; }
				case 26: { return 30; }
				case 27: { return 20; }
				case 28: { return 25; }
				case 29: { return 20; }
				case 30: { return 20; }
				case 31: { return 20; }
				case 32: { return 1; }
				case 33: { return 3; }
				case 34: { return 2; }
				case 35: { return 3; }
				case 36: { return 2; }
				case 37: { return 2; }
				case 38: { return 7; }
				case 39: { return 2; }
				case 40: { return 1; }
				case 41: { return 1; }
				case 42: { return 1; }
				case 43: { return 1; }
				case 44: { return 72; }
				case 45: { return 4; }
				case 46: { return 4; }
				case 47: { return 2; }
				case 48: { return 30; }
				case 49: { return 3; }
				case 50: { return 3; }
				case 51: { return 17; }
				case 52: { return 2; }
				case 53: { return 12; }
				case 54: { return 10; }
				case 55: { return 8; }
				case 56: { return 5; }
				case 57: { return 30; }
				case 58: { return 5; }
				case 59: { return 30; }
				case 60: { return 1; }
				case 61: { return 10; }
				case 62: { return 1; }
				case 63: { return 1; }
				case 64: { return 1; }
				case 65: { return 1; }
				case 66: { return 1; }
				case 67: { return 12; }
				case 68: { return 2; }
				case 69: { return 4; }
				case 70: { return 17; }
				case 71: { return 5; }
				case 72: { return 30; }
				case 73: { return 2; }
				case 74: { return 25; }
				case 75: { return 2; }
				case 76: { return 25; }
				case 77: { return 2; }
				case 78: { return 25; }
				case 79: { return 2; }
				case 80: { return 25; }
				case 81: { return 2; }
				case 82: { return 1; }
				case 83: { return 1; }
				case 84: { return 1; }
				case 85: { return 1; }
				case 86: { return 1; }
				case 87: { return 1; }
				case 88: { return 1; }
				case 89: { return 1; }
				case 90: { return 1; }
				case 91: { return 1; }
				case 92: { return 3; }
				// Filler runs to the end of the fixed part, so the fixed widths sum to 1368.
				case 93: { return 538; }
				// The tRecBuffer getter and setter do not use this width; they append and read
				// VarPortion whole, and its setter applies no limit.
				case 94: { return 15016; }
				default: { return 0; }
			}
		}
		
		///<summary>Returns the value of a field by position</summary>
		///<param name="fieldNumber">Position of field starting at zero</param>
		public string tGetFieldValue(short fieldNumber)
		{
			// Values are read through the public properties. They come back as stored: padded if
			// AutoTrimFields was off when set, trimmed if it was on. Indexes outside 0 to 94
			// return empty.
			switch (fieldNumber)
			{
				case 0: { return AccidentNum; }
				case 1: { return PersonNum; }
				case 2: { return OwnerRecord; }
				case 3: { return AccidentDate; }
				case 4: { return InvolvedType; }
				case 5: { return VehNum; }
				case 6: { return LastName; }
				case 7: { return FirstName; }
				case 8: { return MiddleName; }
				case 9: { return NameQualifier; }
				case 10: { return StreetNum; }
				case 11: { return StreetName; }
				case 12: { return StreetSuf; }
				case 13: { return StreetApt; }
				case 14: { return Jur; }
				case 15: { return City; }
				case 16: { return State; }
				case 17: { return Zip; }
				case 18: { return SSN; }
				case 19: { return DOB; }
				case 20: { return Age; }
				case 21: { return Sex; }
				case 22: { return InjuredYNFatal; }
				case 23: { return HomeTel; }
				case 24: { return WorkTel; }
				case 25: { return LicenseState; }
				case 26: { return LicenseNum; }
				case 27: { return LicenseClass; }
				case 28: { return InsuranceCo; }
				case 29: { return PolicyNum; }
				case 30: { return Citation1; }
				case 31: { return Citation2; }
				case 32: { return OwnerInfoYNS; }
				case 33: { return InjuryStringLen; }
				case 34: { return DispatchCarNum; }
				case 35: { return Eyes; }
				case 36: { return StreetPreDir; }
				case 37: { return StreetPostDir; }
				case 38: { return FixedFiller; }
				case 39: { return SeatLocation; }
				case 40: { return Ejected; }
				case 41: { return SeatBeltUse; }
				case 42: { return InjuryCode; }
				case 43: { return Helmet; }
				case 44: { return Filler1; }
				case 45: { return Year; }
				case 46: { return Make; }
				case 47: { return Style; }
				case 48: { return Model; }
				case 49: { return Color1; }
				case 50: { return Color2; }
				case 51: { return VIN; }
				case 52: { return RegState; }
				case 53: { return RegNum; }
				case 54: { return PlateType; }
				case 55: { return RegExpDate; }
				case 56: { return TowedToCode; }
				case 57: { return TowedToDesc; }
				case 58: { return TowedByCode; }
				case 59: { return TowedByDesc; }
				case 60: { return CDL; }
				case 61: { return LicenseRestriction; }
				case 62: { return NumAirBagsDeployed; }
				case 63: { return FrontAirBags; }
				case 64: { return SideAirBags; }
				case 65: { return DirectionOfTravel; }
				case 66: { return DamAgeEstimate; }
				case 67: { return TrailerRegNum; }
				case 68: { return TrailerRegState; }
				case 69: { return TrailerMake; }
				case 70: { return TrialerVIN; }
				case 71: { return TrailerTowedByCode; }
				case 72: { return TrailerTowedByDesc; }
				case 73: { return NonMVCollision; }
				case 74: { return NonMVCollisionDesc; }
				case 75: { return VehicleAction; }
				case 76: { return VehicleActionDesc; }
				case 77: { return PhysicalCondition; }
				case 78: { return PhysicalConditionDesc; }
				case 79: { return ChemicalTestData; }
				case 80: { return ChemicalTestDataDesc; }
				case 81: { return ChemicalTestResult; }
				case 82: { return DamAgedFront; }
				case 83: { return DamAgedFrontPassFender; }
				case 84: { return DamAgedPassSide; }
				case 85: { return DamAgedBackPassFender; }
				case 86: { return DamAgedBack; }
				case 87: { return DamAgedBackDriverFender; }
				case 88: { return DamAgedDriverSide; }
				case 89: { return DamAgedFrontDriverFender; }
				case 90: { return DamAgedTop; }
				case 91: { return DamAgedBottom; }
				case 92: { return UnitType; }
				case 93: { return Filler; }
				case 94: { return VarPortion; }
				default: { return string.Empty; }
			}
		}
		
		///<summary>Sets the value of a field by position</summary>
		///<param name="fieldNumber">Position of field starting at zero</param>
		///<param name="fieldValue">String value of field</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Assignment goes through the property setters, so width limits and the trim mode
			// apply. An index with no case, such as 95 or -1, is ignored. A null value throws for
			// fixed fields from the setter's Length check, while VarPortion accepts null.
			switch (fieldNumber)
			{
				case 0: { AccidentNum = fieldValue; break; }
				case 1: { PersonNum = fieldValue; break; }
				case 2: { OwnerRecord = fieldValue; break; }
				case 3: { AccidentDate = fieldValue; break; }
				case 4: { InvolvedType = fieldValue; break; }
				case 5: { VehNum = fieldValue; break; }
				case 6: { LastName = fieldValue; break; }
				case 7: { FirstName = fieldValue; break; }
				case 8: { MiddleName = fieldValue; break; }
				case 9: { NameQualifier = fieldValue; break; }
				case 10: { StreetNum = fieldValue; break; }
				case 11: { StreetName = fieldValue; break; }
				case 12: { StreetSuf = fieldValue; break; }
				case 13: { StreetApt = fieldValue; break; }
				case 14: { Jur = fieldValue; break; }
				case 15: { City = fieldValue; break; }
				case 16: { State = fieldValue; break; }
				case 17: { Zip = fieldValue; break; }
				case 18: { SSN = fieldValue; break; }
				case 19: { DOB = fieldValue; break; }
				case 20: { Age = fieldValue; break; }
				case 21: { Sex = fieldValue; break; }
				case 22: { InjuredYNFatal = fieldValue; break; }
				case 23: { HomeTel = fieldValue; break; }
				case 24: { WorkTel = fieldValue; break; }
				case 25: { LicenseState = fieldValue; break; }
				case 26: { LicenseNum = fieldValue; break; }
				case 27: { LicenseClass = fieldValue; break; }
				case 28: { InsuranceCo = fieldValue; break; }
				case 29: { PolicyNum = fieldValue; break; }
				case 30: { Citation1 = fieldValue; break; }
				case 31: { Citation2 = fieldValue; break; }
				case 32: { OwnerInfoYNS = fieldValue; break; }
				case 33: { InjuryStringLen = fieldValue; break; }
				case 34: { DispatchCarNum = fieldValue; break; }
				case 35: { Eyes = fieldValue; break; }
				case 36: { StreetPreDir = fieldValue; break; }
				case 37: { StreetPostDir = fieldValue; break; }
				case 38: { FixedFiller = fieldValue; break; }
				case 39: { SeatLocation = fieldValue; break; }
				case 40: { Ejected = fieldValue; break; }
				case 41: { SeatBeltUse = fieldValue; break; }
				case 42: { InjuryCode = fieldValue; break; }
				case 43: { Helmet = fieldValue; break; }
				case 44: { Filler1 = fieldValue; break; }
				case 45: { Year = fieldValue; break; }
				case 46: { Make = fieldValue; break; }
				case 47: { Style = fieldValue; break; }
				case 48: { Model = fieldValue; break; }
				case 49: { Color1 = fieldValue; break; }
				case 50: { Color2 = fieldValue; break; }
				case 51: { VIN = fieldValue; break; }
				case 52: { RegState = fieldValue; break; }
				case 53: { RegNum = fieldValue; break; }
				case 54: { PlateType = fieldValue; break; }
				case 55: { RegExpDate = fieldValue; break; }
				case 56: { TowedToCode = fieldValue; break; }
				case 57: { TowedToDesc = fieldValue; break; }
				case 58: { TowedByCode = fieldValue; break; }
				case 59: { TowedByDesc = fieldValue; break; }
				case 60: { CDL = fieldValue; break; }
				case 61: { LicenseRestriction = fieldValue; break; }
				case 62: { NumAirBagsDeployed = fieldValue; break; }
				case 63: { FrontAirBags = fieldValue; break; }
				case 64: { SideAirBags = fieldValue; break; }
				case 65: { DirectionOfTravel = fieldValue; break; }
				case 66: { DamAgeEstimate = fieldValue; break; }
				case 67: { TrailerRegNum = fieldValue; break; }
				case 68: { TrailerRegState = fieldValue; break; }
				case 69: { TrailerMake = fieldValue; break; }
				case 70: { TrialerVIN = fieldValue; break; }
				case 71: { TrailerTowedByCode = fieldValue; break; }
				case 72: { TrailerTowedByDesc = fieldValue; break; }
				case 73: { NonMVCollision = fieldValue; break; }
				case 74: { NonMVCollisionDesc = fieldValue; break; }
				case 75: { VehicleAction = fieldValue; break; }
				case 76: { VehicleActionDesc = fieldValue; break; }
				case 77: { PhysicalCondition = fieldValue; break; }
				case 78: { PhysicalConditionDesc = fieldValue; break; }
				case 79: { ChemicalTestData = fieldValue; break; }
				case 80: { ChemicalTestDataDesc = fieldValue; break; }
				case 81: { ChemicalTestResult = fieldValue; break; }
				case 82: { DamAgedFront = fieldValue; break; }
				case 83: { DamAgedFrontPassFender = fieldValue; break; }
				case 84: { DamAgedPassSide = fieldValue; break; }
				case 85: { DamAgedBackPassFender = fieldValue; break; }
				case 86: { DamAgedBack = fieldValue; break; }
				case 87: { DamAgedBackDriverFender = fieldValue; break; }
				case 88: { DamAgedDriverSide = fieldValue; break; }
				case 89: { DamAgedFrontDriverFender = fieldValue; break; }
				case 90: { DamAgedTop = fieldValue; break; }
				case 91: { DamAgedBottom = fieldValue; break; }
				case 92: { UnitType = fieldValue; break; }
				case 93: { Filler = fieldValue; break; }
				case 94: { VarPortion = fieldValue; break; }
			}
		}
		
		///<summary>Sets all the values of the record's properties to their initial states.</summary>
		public void tClearRec()
		{
			// The loop runs to tFieldCount inclusive, so its final pass uses index 95, which
			// tSetFieldValue ignores. Each fixed field ends up empty when trimming is on, or all
			// spaces of its width when off; VarPortion becomes empty.
			for (short loopCtl = 0; loopCtl <= tFieldCount; loopCtl++)
			{
				tSetFieldValue(loopCtl, string.Empty);
			}
		}
		
		///<summary>Sets all this record's values to those of another record (if it's of the same type)</summary>
		public void tClone(object sourceRecObj)
		{
			// Source and target must report the same Type.Name. The source's tRecBuffer string is
			// then read by reflection and parsed into this instance, copying every field including
			// VarPortion. Any exception, such as a source type without a tRecBuffer property, ends
			// in the catch, which clears this record.
			try
			{
                // A null source, or one of another type name, leaves this record cleared rather
                // than unchanged, through the assignment of an empty string to tRecBuffer.
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // We know it's an instance of this record type, so set all the fields
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // Not the correct type
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // Nothing passed in
                    this.tRecBuffer = string.Empty;
                }
			}
			catch
			{
                // Anything funky, just clear it
                this.tRecBuffer = string.Empty;
			}
		}
		
		#endregion
		
		#region "Private methods"

		///<summary>Gets the trimmed value and ensures the length if autotrim is off</summary>
		///<param name="fieldValue">String value to work with</param>
		///<param name="fieldLength">Length of field</param>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim removes white space at both ends, so leading spaces are lost too. PadRight only
			// extends, so ("AB", 4) gives "AB" plus two spaces. The property setters call this
			// only with values no longer than the width, since longer ones are cut first.
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		///<summary>Support method for being able to build entire record string</summary>
		private void PrepAddToRecord()
		{
			// The tRecBuffer getter calls this before its AddToRecord calls, so each read starts
			// from an empty buffer.
			_recordToBuild = string.Empty;
		}
		
		///<summary>Support method for being able to build entire record string</summary>
		///<param name="field">Single record field to be added to the record buffer</param>
		///<param name="fieldLength">Length of field</param>
		private void AddToRecord(string field, short fieldLength)
		{
			// A positive length pads the piece to that width; zero or negative appends it
			// unchanged. Both calls in the tRecBuffer getter pass -1 and pad beforehand.
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}
		
		///<summary>Support method for getting fields by length sequentially from an entire record string</summary>
		///<param name="entireRecord">Entire record string to get fields from</param>
		private void PrepGetField(string entireRecord)
		{
			// Starts the cursor at 1 (one-based) so a new parse begins at the first character,
			// replacing any earlier string and position.
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		///<summary>Support method for getting fields by length sequentially from an entire record string</summary>
		///<param name="fieldLength">Length of field to get</param>
		private string GetField(short fieldLength)
		{
			// Reads the next slice at the cursor. After PrepGetField, GetField(20) returns offsets
			// 0 to 19 and moves the cursor to 21; GetField(3) then returns offsets 20 to 22.
			string     field = string.Empty;
			try
			{
				// Once the cursor is -1, every call returns empty without touching the string.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Fixed length
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						// On a 1368-character record, reading Filler moves the cursor to 1369.
						// That is past the length, so it becomes -1 and VarPortion gets nothing.
						_nextStartField += fieldLength;
						if (_nextStartField > (_recordToSplit.Length))
						{
							//We're done so don't go any longer
							_nextStartField = -1;
						}
					}
					else
					{
						// Var length so grab the rest of it
						field = _recordToSplit.Substring(_nextStartField - 1);
						// The variable remainder is taken whole, and parsing ends.
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Substring throws when a slice runs past the end or the record is null. The
				// partial slice is dropped and the cursor goes to -1, so all later fields are
				// empty too. For a 30-character record, AccidentNum, PersonNum and OwnerRecord are
				// read, but AccidentDate needs offsets 24 to 31 and it and every later field come
				// back empty.
				_nextStartField = -1;
				return string.Empty;
			}
			return field;
		}
		
		///<summary>Support method for being able to build entire record string from internal record buffer string</summary>
		///<param name="smallestLength">Smallest length threshold of record to be built</param>
		private string GetRecord(short smallestLength)
		{
			// Pads a built string shorter than smallestLength up to exactly that length. A string
			// at or above the threshold, or any string when the threshold is zero or negative, is
			// returned as built. The Substring after PadRight never removes characters, because
			// that branch runs only for shorter strings.
			string     recordValue = string.Empty;
			
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					recordValue = _recordToBuild.PadRight(smallestLength).Substring(0,smallestLength);
				}
				else
				{
					recordValue = _recordToBuild;
				}
			}
			else
			{
				recordValue = _recordToBuild;
			}
			
			return recordValue;
		}
		
		#endregion
	}
}
