/*
 * Holds one fixed-width text record of 89 fields and converts between the whole record string and
 * one string property per field. Fields 0 to 87 fill characters 0 to 1373, and VarPortion holds
 * whatever follows. Each fixed field's setter cuts an over-long value to the field's width.
 * Shorter values are padded or trimmed depending on AutoTrimFields. Reading tRecBuffer walks field
 * numbers 0 to 88 through tGetFieldValue and the build helpers to join the padded record, and
 * assigning it walks the same numbers through the split helpers and tSetFieldValue, so every slice
 * passes through its property setter. The numbered lookups and both helper groups keep their
 * progress in private fields, so two build or split passes on one instance must not interleave.
 */
using System;

#pragma warning disable 0168
#pragma warning disable 1591

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so formatters that honor the attribute copy every private field,
    /// including the split cursor, the build buffer and the trim flag, not only the field values.
    /// </summary>
    [Serializable()]
    public class AccInvldME : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        #region Data Rec Definition

        /// <summary>
        /// Minimum length of a built record. 1374 is Filler's start 786 plus its width 588, which
        /// is the widths of fields 0 to 87 added up. Changing any fixed width means changing this
        /// value and every later start position as well.
        /// </summary>
        private short _fixedRecordLength = 1374;
        /// <summary>
        /// Counts VarPortion too, so field numbers run 0 to 88 and the tRecBuffer loops stop at
        /// tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 89;
        
        #region Fields

        /// <summary>
        /// Backing fields start as empty strings without passing through the setters. A new
        /// instance therefore returns "" from its properties even when AutoTrimFields is false.
        /// Values only become padded once a setter or a tRecBuffer assignment runs, but the
        /// tRecBuffer getter pads them regardless.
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
        private string _class = string.Empty;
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
        private string _typeInjury = string.Empty;
        private string _areaOfInjury = string.Empty;
        private string _injuryInfoSource = string.Empty;
        private string _injurySeverity = string.Empty;
        private string _safetyEquipmentUsAge = string.Empty;
        private string _vehicleOccupied = string.Empty;
        private string _positionInVehicle = string.Empty;
        private string _ejection = string.Empty;
        private string _takenToCode = string.Empty;
        private string _takenToDesc = string.Empty;
        private string _takenByCode = string.Empty;
        private string _takenByDesc = string.Empty;
        private string _oldPreAccidentActions = string.Empty;
        private string _oldPrimaryContributingFactor = string.Empty;
        private string _oldSecondaryContributingFactor = string.Empty;
        private string _physicalCondition = string.Empty;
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
        private string _damAgeCodes = string.Empty;
        private string _damAgeDesc = string.Empty;
        private string _damAgeEst = string.Empty;
        private string _direction = string.Empty;
        private string _vehicleType = string.Empty;
        private string _operatorCodeNumber = string.Empty;
        private string _licenseStatus = string.Empty;
        private string _licenseRestPerm = string.Empty;
        private string _hazmat = string.Empty;
        private string _regYear = string.Empty;
        private string _colorForAccidentForm = string.Empty;
        private string _preAccidentActions = string.Empty;
        private string _primaryContributingFactor = string.Empty;
        private string _secondaryContributingFactor = string.Empty;
        private string _nonCommercialYN = string.Empty;
        private string _emergVehType = string.Empty;
        private string _emerVehTypeDesc = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Holds everything after character 1373 of an assigned record and, unlike the other
        /// backing fields, has no fixed width.
        /// </summary>
        private string _varPortion = string.Empty;

        #endregion

        #region Field Properties

        /// <summary>
        /// Field 0, zero-based characters 0 to 19 of the record, the first slice taken when a
        /// record is split.
        /// </summary>
        public string AccidentNum
        {
        	get { return _accidentNum; }
        	set
        	{
                                // Every fixed-field setter follows this pattern with its own
                                // width. A value longer than 20 keeps its first 20 characters as
                                // they are, blanks included, even with AutoTrimFields on. A value
                                // of 20 or fewer goes to GetAutoTrimmedField. For example, "AB"
                                // becomes "AB" plus 18 spaces with trimming off, and "AB" with it
                                // on. A null value throws NullReferenceException at value.Length.
                                if (value.Length > 20) 
        		    _accidentNum = value.Substring(0,20);
                        else
                                _accidentNum = GetAutoTrimmedField(value, 20);
        	}
        }
        
        /// <summary>
        /// Field 1, characters 20 to 22, starting where AccidentNum's 20 characters end.
        /// </summary>
        public string PersonNum
        {
        	get { return _personNum; }
        	set
        	{
                                if (value.Length > 3) 
        		    _personNum = value.Substring(0,3);
                        else
                                _personNum = GetAutoTrimmedField(value, 3);
        	}
        }
        
        /// <summary>
        /// Field 2, the single character at 23. A longer value keeps only its first character.
        /// </summary>
        public string OwnerRecord
        {
        	get { return _ownerRecord; }
        	set
        	{
                                if (value.Length > 1) 
        		    _ownerRecord = value.Substring(0,1);
                        else
                                _ownerRecord = GetAutoTrimmedField(value, 1);
        	}
        }
        
        /// <summary>
        /// Field 3, characters 24 to 31 (8 wide). In a record only 30 characters long, this is the
        /// first field that cannot be read in full, so it and every later field come back empty.
        /// </summary>
        public string AccidentDate
        {
        	get { return _accidentDate; }
        	set
        	{
                                if (value.Length > 8) 
        		    _accidentDate = value.Substring(0,8);
                        else
                                _accidentDate = GetAutoTrimmedField(value, 8);
        	}
        }
        
        /// <summary>
        /// Field 4, the single character at 32.
        /// </summary>
        public string InvolvedType
        {
        	get { return _involvedType; }
        	set
        	{
                                if (value.Length > 1) 
        		    _involvedType = value.Substring(0,1);
                        else
                                _involvedType = GetAutoTrimmedField(value, 1);
        	}
        }
        
        /// <summary>
        /// Field 5, characters 33 to 34. A three-character value such as "123" is stored as "12".
        /// </summary>
        public string VehNum
        {
        	get { return _vehNum; }
        	set
        	{
                                if (value.Length > 2) 
        		    _vehNum = value.Substring(0,2);
                        else
                                _vehNum = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 6, characters 35 to 54 (20 wide).
        /// </summary>
        public string LastName
        {
        	get { return _lastName; }
        	set
        	{
                                if (value.Length > 20) 
        		    _lastName = value.Substring(0,20);
                        else
                                _lastName = GetAutoTrimmedField(value, 20);
        	}
        }
        
        /// <summary>
        /// Field 7, characters 55 to 68 (14 wide).
        /// </summary>
        public string FirstName
        {
        	get { return _firstName; }
        	set
        	{
                                if (value.Length > 14) 
        		    _firstName = value.Substring(0,14);
                        else
                                _firstName = GetAutoTrimmedField(value, 14);
        	}
        }
        
        /// <summary>
        /// Field 8, characters 69 to 82. It has the same 14 width as FirstName, and the two slices
        /// sit back to back.
        /// </summary>
        public string MiddleName
        {
        	get { return _middleName; }
        	set
        	{
                                if (value.Length > 14) 
        		    _middleName = value.Substring(0,14);
                        else
                                _middleName = GetAutoTrimmedField(value, 14);
        	}
        }
        
        /// <summary>
        /// Field 9, characters 83 to 87 (5 wide).
        /// </summary>
        public string NameQual
        {
        	get { return _nameQual; }
        	set
        	{
                                if (value.Length > 5) 
        		    _nameQual = value.Substring(0,5);
                        else
                                _nameQual = GetAutoTrimmedField(value, 5);
        	}
        }
        
        /// <summary>
        /// Field 10, characters 88 to 93 (6 wide). With AutoTrimFields on, trimming removes leading
        /// blanks as well, so a right-aligned value such as "    12" is stored as "12" and rebuilt
        /// left-aligned.
        /// </summary>
        public string StreetNum
        {
        	get { return _streetNum; }
        	set
        	{
                                if (value.Length > 6) 
        		    _streetNum = value.Substring(0,6);
                        else
                                _streetNum = GetAutoTrimmedField(value, 6);
        	}
        }
        
        /// <summary>
        /// Field 11, characters 94 to 118 (25 wide).
        /// </summary>
        public string StreetName
        {
        	get { return _streetName; }
        	set
        	{
                                if (value.Length > 25) 
        		    _streetName = value.Substring(0,25);
                        else
                                _streetName = GetAutoTrimmedField(value, 25);
        	}
        }
        
        /// <summary>
        /// Field 12, characters 119 to 122 (4 wide).
        /// </summary>
        public string StreetSuf
        {
        	get { return _streetSuf; }
        	set
        	{
                                if (value.Length > 4) 
        		    _streetSuf = value.Substring(0,4);
                        else
                                _streetSuf = GetAutoTrimmedField(value, 4);
        	}
        }
        
        /// <summary>
        /// Field 13, characters 123 to 127 (5 wide).
        /// </summary>
        public string StreetApt
        {
        	get { return _streetApt; }
        	set
        	{
                                if (value.Length > 5) 
        		    _streetApt = value.Substring(0,5);
                        else
                                _streetApt = GetAutoTrimmedField(value, 5);
        	}
        }
        
        /// <summary>
        /// Field 14, characters 128 to 130 (3 wide).
        /// </summary>
        public string Jur
        {
        	get { return _jur; }
        	set
        	{
                                if (value.Length > 3) 
        		    _jur = value.Substring(0,3);
                        else
                                _jur = GetAutoTrimmedField(value, 3);
        	}
        }
        
        /// <summary>
        /// Field 15, characters 131 to 155 (25 wide).
        /// </summary>
        public string City
        {
        	get { return _city; }
        	set
        	{
                                if (value.Length > 25) 
        		    _city = value.Substring(0,25);
                        else
                                _city = GetAutoTrimmedField(value, 25);
        	}
        }
        
        /// <summary>
        /// Field 16, characters 156 to 157 (2 wide).
        /// </summary>
        public string State
        {
        	get { return _state; }
        	set
        	{
                                if (value.Length > 2) 
        		    _state = value.Substring(0,2);
                        else
                                _state = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 17, characters 158 to 167 (10 wide).
        /// </summary>
        public string Zip
        {
        	get { return _zip; }
        	set
        	{
                                if (value.Length > 10) 
        		    _zip = value.Substring(0,10);
                        else
                                _zip = GetAutoTrimmedField(value, 10);
        	}
        }
        
        /// <summary>
        /// Field 18, characters 168 to 178 (11 wide). The setter keeps the value as text and checks
        /// no format.
        /// </summary>
        public string SSN
        {
        	get { return _sSN; }
        	set
        	{
                                if (value.Length > 11) 
        		    _sSN = value.Substring(0,11);
                        else
                                _sSN = GetAutoTrimmedField(value, 11);
        	}
        }
        
        /// <summary>
        /// Field 19, characters 179 to 186 (8 wide), stored as text with no date parsing or
        /// checking.
        /// </summary>
        public string DOB
        {
        	get { return _dOB; }
        	set
        	{
                                if (value.Length > 8) 
        		    _dOB = value.Substring(0,8);
                        else
                                _dOB = GetAutoTrimmedField(value, 8);
        	}
        }
        
        /// <summary>
        /// Field 20, characters 187 to 190 (4 wide), kept as a string rather than a number.
        /// </summary>
        public string Age
        {
        	get { return _age; }
        	set
        	{
                                if (value.Length > 4) 
        		    _age = value.Substring(0,4);
                        else
                                _age = GetAutoTrimmedField(value, 4);
        	}
        }
        
        /// <summary>
        /// Field 21, the single character at 191.
        /// </summary>
        public string Sex
        {
        	get { return _sex; }
        	set
        	{
                                if (value.Length > 1) 
        		    _sex = value.Substring(0,1);
                        else
                                _sex = GetAutoTrimmedField(value, 1);
        	}
        }
        
        /// <summary>
        /// Field 22, the single character at 192.
        /// </summary>
        public string InjuredYNFatal
        {
        	get { return _injuredYNFatal; }
        	set
        	{
                                if (value.Length > 1) 
        		    _injuredYNFatal = value.Substring(0,1);
                        else
                                _injuredYNFatal = GetAutoTrimmedField(value, 1);
        	}
        }
        
        /// <summary>
        /// Field 23, characters 193 to 206 (14 wide).
        /// </summary>
        public string HomeTel
        {
        	get { return _homeTel; }
        	set
        	{
                                if (value.Length > 14) 
        		    _homeTel = value.Substring(0,14);
                        else
                                _homeTel = GetAutoTrimmedField(value, 14);
        	}
        }
        
        /// <summary>
        /// Field 24, characters 207 to 220, the same 14 width as HomeTel.
        /// </summary>
        public string WorkTel
        {
        	get { return _workTel; }
        	set
        	{
                                if (value.Length > 14) 
        		    _workTel = value.Substring(0,14);
                        else
                                _workTel = GetAutoTrimmedField(value, 14);
        	}
        }
        
        /// <summary>
        /// Field 25, characters 221 to 222 (2 wide).
        /// </summary>
        public string LicenseState
        {
        	get { return _licenseState; }
        	set
        	{
                                if (value.Length > 2) 
        		    _licenseState = value.Substring(0,2);
                        else
                                _licenseState = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 26, characters 223 to 252 (30 wide).
        /// </summary>
        public string LicenseNum
        {
        	get { return _licenseNum; }
        	set
        	{
                                if (value.Length > 30) 
        		    _licenseNum = value.Substring(0,30);
                        else
                                _licenseNum = GetAutoTrimmedField(value, 30);
        	}
        }
        
        /// <summary>
        /// Field 27, characters 253 to 272 (20 wide).
        /// </summary>
        public string Class
        {
        	get { return _class; }
        	set
        	{
                                if (value.Length > 20) 
        		    _class = value.Substring(0,20);
                        else
                                _class = GetAutoTrimmedField(value, 20);
        	}
        }
        
        /// <summary>
        /// Field 28, characters 273 to 297 (25 wide).
        /// </summary>
        public string InsuranceCo
        {
        	get { return _insuranceCo; }
        	set
        	{
                                if (value.Length > 25) 
        		    _insuranceCo = value.Substring(0,25);
                        else
                                _insuranceCo = GetAutoTrimmedField(value, 25);
        	}
        }
        
        /// <summary>
        /// Field 29, characters 298 to 317 (20 wide).
        /// </summary>
        public string PolicyNum
        {
        	get { return _policyNum; }
        	set
        	{
                                if (value.Length > 20) 
        		    _policyNum = value.Substring(0,20);
                        else
                                _policyNum = GetAutoTrimmedField(value, 20);
        	}
        }
        
        /// <summary>
        /// Field 30, characters 318 to 337 (20 wide).
        /// </summary>
        public string Citation1
        {
        	get { return _citation1; }
        	set
        	{
                                if (value.Length > 20) 
        		    _citation1 = value.Substring(0,20);
                        else
                                _citation1 = GetAutoTrimmedField(value, 20);
        	}
        }
        
        /// <summary>
        /// Field 31, characters 338 to 357, directly after Citation1 and the same width.
        /// </summary>
        public string Citation2
        {
        	get { return _citation2; }
        	set
        	{
                                if (value.Length > 20) 
        		    _citation2 = value.Substring(0,20);
                        else
                                _citation2 = GetAutoTrimmedField(value, 20);
        	}
        }
        
        /// <summary>
        /// Field 32, the single character at 358.
        /// </summary>
        public string OwnerInfoYNS
        {
        	get { return _ownerInfoYNS; }
        	set
        	{
                                if (value.Length > 1) 
        		    _ownerInfoYNS = value.Substring(0,1);
                        else
                                _ownerInfoYNS = GetAutoTrimmedField(value, 1);
        	}
        }
        
        /// <summary>
        /// Field 33, characters 359 to 361 (3 wide). It is a plain string, and this class does not
        /// read it to size any other field.
        /// </summary>
        public string InjuryStringLen
        {
        	get { return _injuryStringLen; }
        	set
        	{
                                if (value.Length > 3) 
        		    _injuryStringLen = value.Substring(0,3);
                        else
                                _injuryStringLen = GetAutoTrimmedField(value, 3);
        	}
        }
        
        /// <summary>
        /// Field 34, characters 362 to 363 (2 wide).
        /// </summary>
        public string DispatchCarNum
        {
        	get { return _dispatchCarNum; }
        	set
        	{
                                if (value.Length > 2) 
        		    _dispatchCarNum = value.Substring(0,2);
                        else
                                _dispatchCarNum = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 35, characters 364 to 366 (3 wide).
        /// </summary>
        public string Eyes
        {
        	get { return _eyes; }
        	set
        	{
                                if (value.Length > 3) 
        		    _eyes = value.Substring(0,3);
                        else
                                _eyes = GetAutoTrimmedField(value, 3);
        	}
        }
        
        /// <summary>
        /// Field 36, characters 367 to 368 (2 wide).
        /// </summary>
        public string StreetPreDir
        {
        	get { return _streetPreDir; }
        	set
        	{
                                if (value.Length > 2) 
        		    _streetPreDir = value.Substring(0,2);
                        else
                                _streetPreDir = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 37, characters 369 to 370 (2 wide).
        /// </summary>
        public string StreetPostDir
        {
        	get { return _streetPostDir; }
        	set
        	{
                                if (value.Length > 2) 
        		    _streetPostDir = value.Substring(0,2);
                        else
                                _streetPostDir = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 38, characters 371 to 377 (7 wide). It is handled like any data field, so whatever
        /// text it holds is written back into the record.
        /// </summary>
        public string FixedFiller
        {
        	get { return _fixedFiller; }
        	set
        	{
                                if (value.Length > 7) 
        		    _fixedFiller = value.Substring(0,7);
                        else
                                _fixedFiller = GetAutoTrimmedField(value, 7);
        	}
        }
        
        /// <summary>
        /// Field 39, characters 378 to 379 (2 wide).
        /// </summary>
        public string TypeInjury
        {
        	get { return _typeInjury; }
        	set
        	{
                                if (value.Length > 2) 
        		    _typeInjury = value.Substring(0,2);
                        else
                                _typeInjury = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 40, characters 380 to 381 (2 wide).
        /// </summary>
        public string AreaOfInjury
        {
        	get { return _areaOfInjury; }
        	set
        	{
                                if (value.Length > 2) 
        		    _areaOfInjury = value.Substring(0,2);
                        else
                                _areaOfInjury = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 41, the single character at 382.
        /// </summary>
        public string InjuryInfoSource
        {
        	get { return _injuryInfoSource; }
        	set
        	{
                                if (value.Length > 1) 
        		    _injuryInfoSource = value.Substring(0,1);
                        else
                                _injuryInfoSource = GetAutoTrimmedField(value, 1);
        	}
        }
        
        /// <summary>
        /// Field 42, the single character at 383.
        /// </summary>
        public string InjurySeverity
        {
        	get { return _injurySeverity; }
        	set
        	{
                                if (value.Length > 1) 
        		    _injurySeverity = value.Substring(0,1);
                        else
                                _injurySeverity = GetAutoTrimmedField(value, 1);
        	}
        }
        
        /// <summary>
        /// Field 43, characters 384 to 385 (2 wide).
        /// </summary>
        public string SafetyEquipmentUsAge
        {
        	get { return _safetyEquipmentUsAge; }
        	set
        	{
                                if (value.Length > 2) 
        		    _safetyEquipmentUsAge = value.Substring(0,2);
                        else
                                _safetyEquipmentUsAge = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 44, characters 386 to 387 (2 wide).
        /// </summary>
        public string VehicleOccupied
        {
        	get { return _vehicleOccupied; }
        	set
        	{
                                if (value.Length > 2) 
        		    _vehicleOccupied = value.Substring(0,2);
                        else
                                _vehicleOccupied = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 45, characters 388 to 389 (2 wide).
        /// </summary>
        public string PositionInVehicle
        {
        	get { return _positionInVehicle; }
        	set
        	{
                                if (value.Length > 2) 
        		    _positionInVehicle = value.Substring(0,2);
                        else
                                _positionInVehicle = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 46, the single character at 390.
        /// </summary>
        public string Ejection
        {
        	get { return _ejection; }
        	set
        	{
                                if (value.Length > 1) 
        		    _ejection = value.Substring(0,1);
                        else
                                _ejection = GetAutoTrimmedField(value, 1);
        	}
        }
        
        /// <summary>
        /// Field 47, characters 391 to 395 (5 wide).
        /// </summary>
        public string TakenToCode
        {
        	get { return _takenToCode; }
        	set
        	{
                                if (value.Length > 5) 
        		    _takenToCode = value.Substring(0,5);
                        else
                                _takenToCode = GetAutoTrimmedField(value, 5);
        	}
        }
        
        /// <summary>
        /// Field 48, characters 396 to 424. It is 29 wide, one less than TakenByDesc, and
        /// tFieldLength gives the same 29.
        /// </summary>
        public string TakenToDesc
        {
        	get { return _takenToDesc; }
        	set
        	{
                                if (value.Length > 29) 
        		    _takenToDesc = value.Substring(0,29);
                        else
                                _takenToDesc = GetAutoTrimmedField(value, 29);
        	}
        }
        
        /// <summary>
        /// Field 49, characters 425 to 430 (6 wide).
        /// </summary>
        public string TakenByCode
        {
        	get { return _takenByCode; }
        	set
        	{
                                if (value.Length > 6) 
        		    _takenByCode = value.Substring(0,6);
                        else
                                _takenByCode = GetAutoTrimmedField(value, 6);
        	}
        }
        
        /// <summary>
        /// Field 50, characters 431 to 460 (30 wide).
        /// </summary>
        public string TakenByDesc
        {
        	get { return _takenByDesc; }
        	set
        	{
                                if (value.Length > 30) 
        		    _takenByDesc = value.Substring(0,30);
                        else
                                _takenByDesc = GetAutoTrimmedField(value, 30);
        	}
        }
        
        /// <summary>
        /// Field 51, characters 461 to 462 (2 wide). The property name begins with a lowercase
        /// letter, and tFieldName and tFieldByName use that exact spelling.
        /// </summary>
        public string oldPreAccidentActions
        {
        	get { return _oldPreAccidentActions; }
        	set
        	{
                                if (value.Length > 2) 
        		    _oldPreAccidentActions = value.Substring(0,2);
                        else
                                _oldPreAccidentActions = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 52, characters 463 to 464 (2 wide).
        /// </summary>
        public string oldPrimaryContributingFactor
        {
        	get { return _oldPrimaryContributingFactor; }
        	set
        	{
                                if (value.Length > 2) 
        		    _oldPrimaryContributingFactor = value.Substring(0,2);
                        else
                                _oldPrimaryContributingFactor = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 53, characters 465 to 466 (2 wide).
        /// </summary>
        public string oldSecondaryContributingFactor
        {
        	get { return _oldSecondaryContributingFactor; }
        	set
        	{
                                if (value.Length > 2) 
        		    _oldSecondaryContributingFactor = value.Substring(0,2);
                        else
                                _oldSecondaryContributingFactor = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 54, characters 467 to 468 (2 wide).
        /// </summary>
        public string PhysicalCondition
        {
        	get { return _physicalCondition; }
        	set
        	{
                                if (value.Length > 2) 
        		    _physicalCondition = value.Substring(0,2);
                        else
                                _physicalCondition = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 55, characters 469 to 472 (4 wide).
        /// </summary>
        public string Year
        {
        	get { return _year; }
        	set
        	{
                                if (value.Length > 4) 
        		    _year = value.Substring(0,4);
                        else
                                _year = GetAutoTrimmedField(value, 4);
        	}
        }
        
        /// <summary>
        /// Field 56, characters 473 to 476 (4 wide).
        /// </summary>
        public string Make
        {
        	get { return _make; }
        	set
        	{
                                if (value.Length > 4) 
        		    _make = value.Substring(0,4);
                        else
                                _make = GetAutoTrimmedField(value, 4);
        	}
        }
        
        /// <summary>
        /// Field 57, characters 477 to 478 (2 wide).
        /// </summary>
        public string Style
        {
        	get { return _style; }
        	set
        	{
                                if (value.Length > 2) 
        		    _style = value.Substring(0,2);
                        else
                                _style = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 58, characters 479 to 508 (30 wide).
        /// </summary>
        public string Model
        {
        	get { return _model; }
        	set
        	{
                                if (value.Length > 30) 
        		    _model = value.Substring(0,30);
                        else
                                _model = GetAutoTrimmedField(value, 30);
        	}
        }
        
        /// <summary>
        /// Field 59, characters 509 to 511 (3 wide).
        /// </summary>
        public string Color1
        {
        	get { return _color1; }
        	set
        	{
                                if (value.Length > 3) 
        		    _color1 = value.Substring(0,3);
                        else
                                _color1 = GetAutoTrimmedField(value, 3);
        	}
        }
        
        /// <summary>
        /// Field 60, characters 512 to 514 (3 wide).
        /// </summary>
        public string Color2
        {
        	get { return _color2; }
        	set
        	{
                                if (value.Length > 3) 
        		    _color2 = value.Substring(0,3);
                        else
                                _color2 = GetAutoTrimmedField(value, 3);
        	}
        }
        
        /// <summary>
        /// Field 61, characters 515 to 531 (17 wide). An 18-character value loses its last
        /// character.
        /// </summary>
        public string VIN
        {
        	get { return _vIN; }
        	set
        	{
                                if (value.Length > 17) 
        		    _vIN = value.Substring(0,17);
                        else
                                _vIN = GetAutoTrimmedField(value, 17);
        	}
        }
        
        /// <summary>
        /// Field 62, characters 532 to 533 (2 wide).
        /// </summary>
        public string RegState
        {
        	get { return _regState; }
        	set
        	{
                                if (value.Length > 2) 
        		    _regState = value.Substring(0,2);
                        else
                                _regState = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 63, characters 534 to 545 (12 wide).
        /// </summary>
        public string RegNum
        {
        	get { return _regNum; }
        	set
        	{
                                if (value.Length > 12) 
        		    _regNum = value.Substring(0,12);
                        else
                                _regNum = GetAutoTrimmedField(value, 12);
        	}
        }
        
        /// <summary>
        /// Field 64, characters 546 to 555 (10 wide).
        /// </summary>
        public string PlateType
        {
        	get { return _plateType; }
        	set
        	{
                                if (value.Length > 10) 
        		    _plateType = value.Substring(0,10);
                        else
                                _plateType = GetAutoTrimmedField(value, 10);
        	}
        }
        
        /// <summary>
        /// Field 65, characters 556 to 563 (8 wide), stored as text.
        /// </summary>
        public string RegExpDate
        {
        	get { return _regExpDate; }
        	set
        	{
                                if (value.Length > 8) 
        		    _regExpDate = value.Substring(0,8);
                        else
                                _regExpDate = GetAutoTrimmedField(value, 8);
        	}
        }
        
        /// <summary>
        /// Field 66, characters 564 to 568 (5 wide).
        /// </summary>
        public string TowedToCode
        {
        	get { return _towedToCode; }
        	set
        	{
                                if (value.Length > 5) 
        		    _towedToCode = value.Substring(0,5);
                        else
                                _towedToCode = GetAutoTrimmedField(value, 5);
        	}
        }
        
        /// <summary>
        /// Field 67, characters 569 to 598 (30 wide).
        /// </summary>
        public string TowedToDesc
        {
        	get { return _towedToDesc; }
        	set
        	{
                                if (value.Length > 30) 
        		    _towedToDesc = value.Substring(0,30);
                        else
                                _towedToDesc = GetAutoTrimmedField(value, 30);
        	}
        }
        
        /// <summary>
        /// Field 68, characters 599 to 603 (5 wide).
        /// </summary>
        public string TowedByCode
        {
        	get { return _towedByCode; }
        	set
        	{
                                if (value.Length > 5) 
        		    _towedByCode = value.Substring(0,5);
                        else
                                _towedByCode = GetAutoTrimmedField(value, 5);
        	}
        }
        
        /// <summary>
        /// Field 69, characters 604 to 633 (30 wide).
        /// </summary>
        public string TowedByDesc
        {
        	get { return _towedByDesc; }
        	set
        	{
                                if (value.Length > 30) 
        		    _towedByDesc = value.Substring(0,30);
                        else
                                _towedByDesc = GetAutoTrimmedField(value, 30);
        	}
        }
        
        /// <summary>
        /// Field 70, characters 634 to 643 (10 wide).
        /// </summary>
        public string DamAgeCodes
        {
        	get { return _damAgeCodes; }
        	set
        	{
                                if (value.Length > 10) 
        		    _damAgeCodes = value.Substring(0,10);
                        else
                                _damAgeCodes = GetAutoTrimmedField(value, 10);
        	}
        }
        
        /// <summary>
        /// Field 71, characters 644 to 693. At 50 characters it is the widest field before Filler.
        /// </summary>
        public string DamAgeDesc
        {
        	get { return _damAgeDesc; }
        	set
        	{
                                if (value.Length > 50) 
        		    _damAgeDesc = value.Substring(0,50);
                        else
                                _damAgeDesc = GetAutoTrimmedField(value, 50);
        	}
        }
        
        /// <summary>
        /// Field 72, characters 694 to 702 (9 wide), kept as text rather than a number.
        /// </summary>
        public string DamAgeEst
        {
        	get { return _damAgeEst; }
        	set
        	{
                                if (value.Length > 9) 
        		    _damAgeEst = value.Substring(0,9);
                        else
                                _damAgeEst = GetAutoTrimmedField(value, 9);
        	}
        }
        
        /// <summary>
        /// Field 73, the single character at 703.
        /// </summary>
        public string Direction
        {
        	get { return _direction; }
        	set
        	{
                                if (value.Length > 1) 
        		    _direction = value.Substring(0,1);
                        else
                                _direction = GetAutoTrimmedField(value, 1);
        	}
        }
        
        /// <summary>
        /// Field 74, characters 704 to 705 (2 wide).
        /// </summary>
        public string VehicleType
        {
        	get { return _vehicleType; }
        	set
        	{
                                if (value.Length > 2) 
        		    _vehicleType = value.Substring(0,2);
                        else
                                _vehicleType = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 75, characters 706 to 707 (2 wide).
        /// </summary>
        public string OperatorCodeNumber
        {
        	get { return _operatorCodeNumber; }
        	set
        	{
                                if (value.Length > 2) 
        		    _operatorCodeNumber = value.Substring(0,2);
                        else
                                _operatorCodeNumber = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 76, characters 708 to 711 (4 wide).
        /// </summary>
        public string LicenseStatus
        {
        	get { return _licenseStatus; }
        	set
        	{
                                if (value.Length > 4) 
        		    _licenseStatus = value.Substring(0,4);
                        else
                                _licenseStatus = GetAutoTrimmedField(value, 4);
        	}
        }
        
        /// <summary>
        /// Field 77, characters 712 to 741 (30 wide).
        /// </summary>
        public string LicenseRestPerm
        {
        	get { return _licenseRestPerm; }
        	set
        	{
                                if (value.Length > 30) 
        		    _licenseRestPerm = value.Substring(0,30);
                        else
                                _licenseRestPerm = GetAutoTrimmedField(value, 30);
        	}
        }
        
        /// <summary>
        /// Field 78, the single character at 742.
        /// </summary>
        public string Hazmat
        {
        	get { return _hazmat; }
        	set
        	{
                                if (value.Length > 1) 
        		    _hazmat = value.Substring(0,1);
                        else
                                _hazmat = GetAutoTrimmedField(value, 1);
        	}
        }
        
        /// <summary>
        /// Field 79, characters 743 to 746 (4 wide).
        /// </summary>
        public string RegYear
        {
        	get { return _regYear; }
        	set
        	{
                                if (value.Length > 4) 
        		    _regYear = value.Substring(0,4);
                        else
                                _regYear = GetAutoTrimmedField(value, 4);
        	}
        }
        
        /// <summary>
        /// Field 80, characters 747 to 752 (6 wide).
        /// </summary>
        public string ColorForAccidentForm
        {
        	get { return _colorForAccidentForm; }
        	set
        	{
                                if (value.Length > 6) 
        		    _colorForAccidentForm = value.Substring(0,6);
                        else
                                _colorForAccidentForm = GetAutoTrimmedField(value, 6);
        	}
        }
        
        /// <summary>
        /// Field 81, characters 753 to 754 (2 wide). It is a separate slot from
        /// oldPreAccidentActions at 461, and this class never copies one into the other.
        /// </summary>
        public string PreAccidentActions
        {
        	get { return _preAccidentActions; }
        	set
        	{
                                if (value.Length > 2) 
        		    _preAccidentActions = value.Substring(0,2);
                        else
                                _preAccidentActions = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 82, characters 755 to 756 (2 wide), separate from oldPrimaryContributingFactor at
        /// 463.
        /// </summary>
        public string PrimaryContributingFactor
        {
        	get { return _primaryContributingFactor; }
        	set
        	{
                                if (value.Length > 2) 
        		    _primaryContributingFactor = value.Substring(0,2);
                        else
                                _primaryContributingFactor = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 83, characters 757 to 758 (2 wide), separate from oldSecondaryContributingFactor
        /// at 465.
        /// </summary>
        public string SecondaryContributingFactor
        {
        	get { return _secondaryContributingFactor; }
        	set
        	{
                                if (value.Length > 2) 
        		    _secondaryContributingFactor = value.Substring(0,2);
                        else
                                _secondaryContributingFactor = GetAutoTrimmedField(value, 2);
        	}
        }
        
        /// <summary>
        /// Field 84, the single character at 759.
        /// </summary>
        public string NonCommercialYN
        {
        	get { return _nonCommercialYN; }
        	set
        	{
                                if (value.Length > 1) 
        		    _nonCommercialYN = value.Substring(0,1);
                        else
                                _nonCommercialYN = GetAutoTrimmedField(value, 1);
        	}
        }
        
        /// <summary>
        /// Field 85, the single character at 760.
        /// </summary>
        public string EmergVehType
        {
        	get { return _emergVehType; }
        	set
        	{
                                if (value.Length > 1) 
        		    _emergVehType = value.Substring(0,1);
                        else
                                _emergVehType = GetAutoTrimmedField(value, 1);
        	}
        }
        
        /// <summary>
        /// Field 86, characters 761 to 785 (25 wide), the last field before Filler.
        /// </summary>
        public string EmerVehTypeDesc
        {
        	get { return _emerVehTypeDesc; }
        	set
        	{
                                if (value.Length > 25) 
        		    _emerVehTypeDesc = value.Substring(0,25);
                        else
                                _emerVehTypeDesc = GetAutoTrimmedField(value, 25);
        	}
        }
        
        /// <summary>
        /// Field 87, characters 786 to 1373, whose 588 characters close the fixed part at exactly
        /// 1374. With AutoTrimFields on, an all-blank slice is stored as "" and padded back out
        /// when the record is built.
        /// </summary>
        public string Filler
        {
        	get { return _filler; }
        	set
        	{
                                if (value.Length > 588) 
        		    _filler = value.Substring(0,588);
                        else
                                _filler = GetAutoTrimmedField(value, 588);
        	}
        }
        
        /// <summary>
        /// Field 88, everything from character 1374 to the end of the record. The setter stores the
        /// value unchanged, with no width cap, trimming or padding, and accepts null. A null adds
        /// nothing when tRecBuffer concatenates the record, because string concatenation treats
        /// null as empty.
        /// </summary>
        public string VarPortion
        {
        	get { return _varPortion; }
        	set
        	{
                                _varPortion = value;
        	}
        }
        
        #endregion
        #endregion

        #region Private Variables
        
        /// <summary>
        /// Set once by Dispose(bool), so later Dispose calls find it set and do nothing more.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Defaults to false, so setters pad values to their width until AutoTrimFields is set to
        /// true.
        /// </summary>
        private bool _autoTrimFields;
        
        /// <summary>
        /// Record text being split, stored by PrepGetField and read slice by slice by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position in _recordToSplit. The value -1 marks that the end was reached
        /// or a read failed, after which GetField returns only empty strings until PrepGetField
        /// resets it.
        /// </summary>
        private short _nextStartField;
        
        /// <summary>
        /// Record text being built, reset by PrepAddToRecord and appended to by AddToRecord.
        /// </summary>
        private string _recordToBuild;
        
        #endregion
        
        #region Public Properties
        
        /// <summary>
        /// Toggling the flag round-trips the whole record so stored values match the new mode. For
        /// example, with LastName holding "ABC" plus 17 spaces, setting true makes the getter emit
        /// those 20 characters and the split hands them back to the LastName setter, which trims to
        /// "ABC". Setting false again pads it back to 20. VarPortion passes through unchanged
        /// either way.
        /// </summary>
        public bool AutoTrimFields
        {
        	get { return _autoTrimFields; }
        	set
        	{
        		_autoTrimFields = value;   // force all fields to be re-processed
        		tRecBuffer = tRecBuffer;   // the getter will clear/pad the fields incase autotrim became true, 
        		                           // the setter will correct the padded fields if autotrim became false
        	}
        }
       
        /// <summary>
        /// Includes VarPortion, so it returns 89 and the last valid field number is 88.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }
        
        /// <summary>
        /// Used by the tRecBuffer getter as the minimum length of the built record.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The record text in both directions. Field positions come only from field order and the
        /// tFieldLength widths, not from tFieldStartPosition. Any width change must therefore keep
        /// that table, the setter caps and _fixedRecordLength in step.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the build buffer first; without this, each read would append to the text
                // left by the previous read.
                PrepAddToRecord();
                for (short i=0; i<=tFieldCount - 1; i++)
                {
                    // Each fixed field is padded to its width here, and since setters never store
                    // more than the width, each contributes exactly that many characters and the
                    // fixed part totals 1374. AddToRecord gets -1 because the padding is already
                    // done. VarPortion is matched by its name from tFieldName and appended raw.
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else
                        AddToRecord(tGetFieldValue(i), -1);
                }
                // A result shorter than 1374 would be padded to 1374. When VarPortion holds text
                // the result is longer and returned whole, so a 26-character VarPortion gives a
                // 1400-character record.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the text and sets the read cursor to 1, so slicing always starts at the
                // first character.
                PrepGetField(value);
                for (short i=0; i<=tFieldCount - 1; i++)
                {
                    // Fixed fields are cut off one after another by width, and VarPortion takes
                    // whatever remains. A 1400-character record gives VarPortion 26 characters,
                    // and a record of exactly 1374 leaves it empty. A 30-character record fills
                    // fields 0 to 2 (24 characters); AccidentDate then needs characters 24 to 31
                    // and fails, so it and every later field receive "".
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }
 
        #endregion
       
    	#region File Clean-Up via IDisposable
    
        /// <summary>
        /// No resources are held, so disposal only marks the instance through Dispose(bool).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object, as in the usual dispose
            // pattern.
            GC.SuppressFinalize(this);
        }
    
        /// <summary>
        /// The disposing argument is not consulted; the first call sets the flag, and repeated
        /// calls change nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        
        #endregion
        
        #region Generic Field-Access Functions
         
        /// <summary>
        /// Maps a field number to its property name, returning "" for any number outside 0 to 88.
        /// The tRecBuffer getter and setter compare this result with "VarPortion". If case 88's
        /// text changed, VarPortion would be padded and cut to tFieldLength's 15010 like a fixed
        /// field.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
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
                case 27: return "Class";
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
                case 39: return "TypeInjury";
                case 40: return "AreaOfInjury";
                case 41: return "InjuryInfoSource";
                case 42: return "InjurySeverity";
                case 43: return "SafetyEquipmentUsAge";
                case 44: return "VehicleOccupied";
                case 45: return "PositionInVehicle";
                case 46: return "Ejection";
                case 47: return "TakenToCode";
                case 48: return "TakenToDesc";
                case 49: return "TakenByCode";
                case 50: return "TakenByDesc";
                case 51: return "oldPreAccidentActions";
                case 52: return "oldPrimaryContributingFactor";
                case 53: return "oldSecondaryContributingFactor";
                case 54: return "PhysicalCondition";
                case 55: return "Year";
                case 56: return "Make";
                case 57: return "Style";
                case 58: return "Model";
                case 59: return "Color1";
                case 60: return "Color2";
                case 61: return "VIN";
                case 62: return "RegState";
                case 63: return "RegNum";
                case 64: return "PlateType";
                case 65: return "RegExpDate";
                case 66: return "TowedToCode";
                case 67: return "TowedToDesc";
                case 68: return "TowedByCode";
                case 69: return "TowedByDesc";
                case 70: return "DamAgeCodes";
                case 71: return "DamAgeDesc";
                case 72: return "DamAgeEst";
                case 73: return "Direction";
                case 74: return "VehicleType";
                case 75: return "OperatorCodeNumber";
                case 76: return "LicenseStatus";
                case 77: return "LicenseRestPerm";
                case 78: return "Hazmat";
                case 79: return "RegYear";
                case 80: return "ColorForAccidentForm";
                case 81: return "PreAccidentActions";
                case 82: return "PrimaryContributingFactor";
                case 83: return "SecondaryContributingFactor";
                case 84: return "NonCommercialYN";
                case 85: return "EmergVehType";
                case 86: return "EmerVehTypeDesc";
                case 87: return "Filler";
                case 88: return "VarPortion";
                default: 
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Reverse of tFieldName. The string switch is ordinal and case-sensitive, so
        /// "OldPreAccidentActions" with a capital O returns -1, and a null name also falls to the
        /// default. Passing -1 on to the other lookups yields "" from tFieldName and
        /// tGetFieldValue, 0 from tFieldLength and tFieldStartPosition, and no change from
        /// tSetFieldValue.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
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
                case "Class": return 27;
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
                case "TypeInjury": return 39;
                case "AreaOfInjury": return 40;
                case "InjuryInfoSource": return 41;
                case "InjurySeverity": return 42;
                case "SafetyEquipmentUsAge": return 43;
                case "VehicleOccupied": return 44;
                case "PositionInVehicle": return 45;
                case "Ejection": return 46;
                case "TakenToCode": return 47;
                case "TakenToDesc": return 48;
                case "TakenByCode": return 49;
                case "TakenByDesc": return 50;
                case "oldPreAccidentActions": return 51;
                case "oldPrimaryContributingFactor": return 52;
                case "oldSecondaryContributingFactor": return 53;
                case "PhysicalCondition": return 54;
                case "Year": return 55;
                case "Make": return 56;
                case "Style": return 57;
                case "Model": return 58;
                case "Color1": return 59;
                case "Color2": return 60;
                case "VIN": return 61;
                case "RegState": return 62;
                case "RegNum": return 63;
                case "PlateType": return 64;
                case "RegExpDate": return 65;
                case "TowedToCode": return 66;
                case "TowedToDesc": return 67;
                case "TowedByCode": return 68;
                case "TowedByDesc": return 69;
                case "DamAgeCodes": return 70;
                case "DamAgeDesc": return 71;
                case "DamAgeEst": return 72;
                case "Direction": return 73;
                case "VehicleType": return 74;
                case "OperatorCodeNumber": return 75;
                case "LicenseStatus": return 76;
                case "LicenseRestPerm": return 77;
                case "Hazmat": return 78;
                case "RegYear": return 79;
                case "ColorForAccidentForm": return 80;
                case "PreAccidentActions": return 81;
                case "PrimaryContributingFactor": return 82;
                case "SecondaryContributingFactor": return 83;
                case "NonCommercialYN": return 84;
                case "EmergVehType": return 85;
                case "EmerVehTypeDesc": return 86;
                case "Filler": return 87;
                case "VarPortion": return 88;
                default: return -1;
            }
        }
        
        /// <summary>
        /// Zero-based offsets of each field in the record. Each start is the previous start plus
        /// the previous width: PersonNum's 20 = 0 + 20, and VarPortion's 1374 = 786 + 588. An
        /// unknown number returns 0, the same as field 0, so callers should range-check against
        /// tFieldCount first.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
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
                case 42: return 383;
                case 43: return 384;
                case 44: return 386;
                case 45: return 388;
                case 46: return 390;
                case 47: return 391;
                case 48: return 396;
                case 49: return 425;
                case 50: return 431;
                case 51: return 461;
                case 52: return 463;
                case 53: return 465;
                case 54: return 467;
                case 55: return 469;
                case 56: return 473;
                case 57: return 477;
                case 58: return 479;
                case 59: return 509;
                case 60: return 512;
                case 61: return 515;
                case 62: return 532;
                case 63: return 534;
                case 64: return 546;
                case 65: return 556;
                case 66: return 564;
                case 67: return 569;
                case 68: return 599;
                case 69: return 604;
                case 70: return 634;
                case 71: return 644;
                case 72: return 694;
                case 73: return 703;
                case 74: return 704;
                case 75: return 706;
                case 76: return 708;
                case 77: return 712;
                case 78: return 742;
                case 79: return 743;
                case 80: return 747;
                case 81: return 753;
                case 82: return 755;
                case 83: return 757;
                case 84: return 759;
                case 85: return 760;
                case 86: return 761;
                case 87: return 786;
                case 88: return 1374;
                default: return 0;
            }
        }
        
        /// <summary>
        /// Widths of each field, matching the caps in the property setters. Fields 0 to 87 sum to
        /// 1374. The 15010 for VarPortion is bypassed by tRecBuffer, which reads and writes
        /// VarPortion by name without a width. An unknown number returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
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
                case 41: return 1;
                case 42: return 1;
                case 43: return 2;
                case 44: return 2;
                case 45: return 2;
                case 46: return 1;
                case 47: return 5;
                case 48: return 29;
                case 49: return 6;
                case 50: return 30;
                case 51: return 2;
                case 52: return 2;
                case 53: return 2;
                case 54: return 2;
                case 55: return 4;
                case 56: return 4;
                case 57: return 2;
                case 58: return 30;
                case 59: return 3;
                case 60: return 3;
                case 61: return 17;
                case 62: return 2;
                case 63: return 12;
                case 64: return 10;
                case 65: return 8;
                case 66: return 5;
                case 67: return 30;
                case 68: return 5;
                case 69: return 30;
                case 70: return 10;
                case 71: return 50;
                case 72: return 9;
                case 73: return 1;
                case 74: return 2;
                case 75: return 2;
                case 76: return 4;
                case 77: return 30;
                case 78: return 1;
                case 79: return 4;
                case 80: return 6;
                case 81: return 2;
                case 82: return 2;
                case 83: return 2;
                case 84: return 1;
                case 85: return 1;
                case 86: return 25;
                case 87: return 588;
                case 88: return 15010;
                default: return 0;
            }
        }
        
        /// <summary>
        /// Reads through the properties, so values come back padded or trimmed according to the
        /// mode in force when they were set. An unknown number returns "".
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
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
                case 27: return Class;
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
                case 39: return TypeInjury;
                case 40: return AreaOfInjury;
                case 41: return InjuryInfoSource;
                case 42: return InjurySeverity;
                case 43: return SafetyEquipmentUsAge;
                case 44: return VehicleOccupied;
                case 45: return PositionInVehicle;
                case 46: return Ejection;
                case 47: return TakenToCode;
                case 48: return TakenToDesc;
                case 49: return TakenByCode;
                case 50: return TakenByDesc;
                case 51: return oldPreAccidentActions;
                case 52: return oldPrimaryContributingFactor;
                case 53: return oldSecondaryContributingFactor;
                case 54: return PhysicalCondition;
                case 55: return Year;
                case 56: return Make;
                case 57: return Style;
                case 58: return Model;
                case 59: return Color1;
                case 60: return Color2;
                case 61: return VIN;
                case 62: return RegState;
                case 63: return RegNum;
                case 64: return PlateType;
                case 65: return RegExpDate;
                case 66: return TowedToCode;
                case 67: return TowedToDesc;
                case 68: return TowedByCode;
                case 69: return TowedByDesc;
                case 70: return DamAgeCodes;
                case 71: return DamAgeDesc;
                case 72: return DamAgeEst;
                case 73: return Direction;
                case 74: return VehicleType;
                case 75: return OperatorCodeNumber;
                case 76: return LicenseStatus;
                case 77: return LicenseRestPerm;
                case 78: return Hazmat;
                case 79: return RegYear;
                case 80: return ColorForAccidentForm;
                case 81: return PreAccidentActions;
                case 82: return PrimaryContributingFactor;
                case 83: return SecondaryContributingFactor;
                case 84: return NonCommercialYN;
                case 85: return EmergVehType;
                case 86: return EmerVehTypeDesc;
                case 87: return Filler;
                case 88: return VarPortion;
                default: 
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Writes through the property setters, so truncation and padding or trimming apply just as
        /// with direct assignment. An unknown number is ignored. A null value throws in any
        /// fixed-field setter but is stored as is for field 88.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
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
                case 27: Class = fieldValue; break;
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
                case 39: TypeInjury = fieldValue; break;
                case 40: AreaOfInjury = fieldValue; break;
                case 41: InjuryInfoSource = fieldValue; break;
                case 42: InjurySeverity = fieldValue; break;
                case 43: SafetyEquipmentUsAge = fieldValue; break;
                case 44: VehicleOccupied = fieldValue; break;
                case 45: PositionInVehicle = fieldValue; break;
                case 46: Ejection = fieldValue; break;
                case 47: TakenToCode = fieldValue; break;
                case 48: TakenToDesc = fieldValue; break;
                case 49: TakenByCode = fieldValue; break;
                case 50: TakenByDesc = fieldValue; break;
                case 51: oldPreAccidentActions = fieldValue; break;
                case 52: oldPrimaryContributingFactor = fieldValue; break;
                case 53: oldSecondaryContributingFactor = fieldValue; break;
                case 54: PhysicalCondition = fieldValue; break;
                case 55: Year = fieldValue; break;
                case 56: Make = fieldValue; break;
                case 57: Style = fieldValue; break;
                case 58: Model = fieldValue; break;
                case 59: Color1 = fieldValue; break;
                case 60: Color2 = fieldValue; break;
                case 61: VIN = fieldValue; break;
                case 62: RegState = fieldValue; break;
                case 63: RegNum = fieldValue; break;
                case 64: PlateType = fieldValue; break;
                case 65: RegExpDate = fieldValue; break;
                case 66: TowedToCode = fieldValue; break;
                case 67: TowedToDesc = fieldValue; break;
                case 68: TowedByCode = fieldValue; break;
                case 69: TowedByDesc = fieldValue; break;
                case 70: DamAgeCodes = fieldValue; break;
                case 71: DamAgeDesc = fieldValue; break;
                case 72: DamAgeEst = fieldValue; break;
                case 73: Direction = fieldValue; break;
                case 74: VehicleType = fieldValue; break;
                case 75: OperatorCodeNumber = fieldValue; break;
                case 76: LicenseStatus = fieldValue; break;
                case 77: LicenseRestPerm = fieldValue; break;
                case 78: Hazmat = fieldValue; break;
                case 79: RegYear = fieldValue; break;
                case 80: ColorForAccidentForm = fieldValue; break;
                case 81: PreAccidentActions = fieldValue; break;
                case 82: PrimaryContributingFactor = fieldValue; break;
                case 83: SecondaryContributingFactor = fieldValue; break;
                case 84: NonCommercialYN = fieldValue; break;
                case 85: EmergVehType = fieldValue; break;
                case 86: EmerVehTypeDesc = fieldValue; break;
                case 87: Filler = fieldValue; break;
                case 88: VarPortion = fieldValue; break;
            }
        }
        
        #endregion
        
        #region Generic Record Access Functions
   
        /// <summary>
        /// Assigns "" to each field through its setter. With AutoTrimFields off, fixed fields
        /// become blanks of their full width, with it on they become "", and VarPortion always
        /// becomes "".
        /// </summary>
        public void tClearRec()
        {
            for (short i=0; i<=tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }
        
        /// <summary>
        /// Copies another record by round-tripping its record text rather than copying fields one
        /// by one. A null source, a source of another type and any exception all leave this record
        /// cleared.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only simple type names, so a class of the same name in another
                    // namespace passes this test. If its tRecBuffer then cannot be read through
                    // this type's PropertyInfo, the exception lands in the catch and clears the
                    // record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Uses reflection because the parameter is typed object. The source builds
                        // its padded record and this instance splits it, so this instance's
                        // AutoTrimFields, not the source's, decides whether values end up trimmed
                        // or padded.
                        this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning "" clears every field. The first Substring of GetField fails
                        // on the empty text, the cursor drops to -1, and all 89 setters receive
                        // "".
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
                // Any failure while reading the source leads to the same cleared state as a null
                // source.
                this.tRecBuffer = string.Empty;
            }
        }
        
        #endregion
        
        #region Page Buffer/Record Build and Split Functions
        
        /// <summary>
        /// With trimming on, Trim removes blanks at both ends, so "  AB " becomes "AB". With it
        /// off, "AB" at width 5 becomes "AB   ". Callers pass only values no longer than the width,
        /// so padding never needs to cut.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            
            return fieldValue.PadRight(fieldLength);
        }
        
        #region Record BUILD Functions
        
        /// <summary>
        /// Must run before a sequence of AddToRecord calls, since AddToRecord only appends.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece, so "AB" with 5 appends "AB   ". Zero or a negative
        /// length appends the text exactly as given, which tRecBuffer relies on for fields it has
        /// already padded and for VarPortion.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength); // -- Pad to fieldLength
            else
                _recordToBuild += field;                       // -- Do not pad at all
        }

        #endregion
        
        #region Record SPLIT Functions
        
        /// <summary>
        /// The cursor is one-based, so GetField subtracts 1 before each Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        
        /// <summary>
        /// Returns the next slice of the stored record and advances the cursor. A positive length
        /// takes exactly that many characters, and zero or a negative length takes the remainder.
        /// Once the end is reached or a read fails, every later call returns "".
        /// </summary>
        private string GetField(short fieldLength)
        {
            string retStr = string.Empty;
            
            // Both a null record (NullReferenceException) and too few remaining characters
            // (ArgumentOutOfRangeException) end in the catch below.
            try
            {
                // A cursor of -1 skips all reads, so one failed or final read empties every field
                // after it.
                if (_nextStartField > 0)
                    {
                        if (fieldLength > 0)  // Grab field based on fieldLength from _nextStartField
                        {
                            // Substring throws when fewer than fieldLength characters remain, so a
                            // partly present field is discarded entirely instead of being returned
                            // short.
                            retStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                            _nextStartField += fieldLength;
                            // After Filler the cursor is 787 + 588 = 1375. For a 1374-character
                            // record that exceeds the length, so the cursor becomes -1 and
                            // VarPortion reads "". For a 1375-character record the cursor stays
                            // 1375, and VarPortion gets the single last character.
                            if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;
                        }
                        else                    // Grab rest of record, because no fieldLength was provided
                        {
                            // Takes everything from the cursor to the end. When the cursor is
                            // exactly one past the last character, the result is "".
                            retStr = _recordToSplit.Substring(_nextStartField - 1);
                            _nextStartField = -1;
                        }
                }
            }
            catch
            {
                _nextStartField = -1;  // -1 is the flag for the end of record. 
                return string.Empty;
            }
            
            return retStr;
        }
     
        #endregion
        
        #region Record End Functions
        
        /// <summary>
        /// Returns the built text, padded with blanks up to smallestLength when shorter, and
        /// untouched when already that long or longer.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string retStr = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                // PadRight guarantees at least smallestLength characters, and the Substring then
                // yields exactly that many.
                if (smallestLength > 0)
                    retStr = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    retStr = _recordToBuild;
            }
            else
            {
                // A longer record is not cut, which keeps any VarPortion text after character
                // 1373.
                retStr = _recordToBuild;
            }

            return retStr;
        }
        #endregion
        
        #endregion

    }
}
