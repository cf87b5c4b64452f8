/*
 * Maps one fixed-width text record of 1368 characters, plus an optional variable tail, onto 89
 * string properties, and rebuilds the text from them. Reading tRecBuffer walks field indices 0 to
 * 88 in order, pads each value to its width from tFieldLength and appends it. Writing tRecBuffer
 * cuts the incoming text in the same order by the same widths and sends each piece through
 * tSetFieldValue to the matching property. Every fixed property setter passes through FitToLength,
 * so stored values are cut to the field width and then either right-padded or trimmed, depending
 * on AutoTrimFields. The index-keyed tables and the setter widths must stay in step, because
 * record conversion here uses only field order and widths, not tFieldStartPosition.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// The record must be split up and copied to the public properties.
	/// </summary>
	[Serializable]
	public class AccInvldNJ : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Set by Dispose; no other member checks it, so a disposed instance still parses and
		/// builds records.
		/// </summary>
		private bool _disposed = false;
		/// <summary>
		/// Read by every property setter through GetAutoTrimmedField: false stores values
		/// right-padded to their width, true stores them trimmed. The backing fields below start as
		/// empty strings, not padded blanks, until something assigns them.
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// Text being parsed by the tRecBuffer setter; GetField reads from it using _nextStartField
		/// as its cursor.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// 1-based read position into _recordToSplit. PrepGetField sets it to 1, GetField advances
		/// it by each field width, and -1 means the text is used up or a read failed, after which
		/// every further GetField returns an empty string.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Output of the tRecBuffer getter while it is being built; PrepAddToRecord empties it and
		/// AddToRecord appends to it.
		/// </summary>
		private string _recordToBuild;
		/// <summary>
		/// Total width of fields 0 to 87: Filler starts at 628 and is 740 wide, ending at 1368,
		/// which is also where VarPortion starts. GetRecord pads a built record up to this width.
		/// </summary>
		private const Int16 _FixedRecordLength = 1368;
		/// <summary>
		/// Number of field indices, 0 through 88; the index-keyed switches below cover exactly this
		/// range.
		/// </summary>
		private const Int32 _FieldCount = 89;
		
		/// <summary>
		/// Each backing field holds a value already passed through FitToLength by its property,
		/// except _varPortion, which is stored as given.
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
		private string _positionInOnVeh = string.Empty;
		private string _victimPhysicalCondition = string.Empty;
		private string _ejection = string.Empty;
		private string _locOfMostSevereInjury = string.Empty;
		private string _typeOfMostSevere = string.Empty;
		private string _safetyEquipmentAvailable = string.Empty;
		private string _safetyEquipmentUsed = string.Empty;
		private string _pedestrianManeuver = string.Empty;
		private string _driverPedPhysicalCond = string.Empty;
		private string _ambulanceRunNumber = string.Empty;
		private string _deceasedDate = string.Empty;
		private string _deceasedTime = string.Empty;
		private string _results = string.Empty;
		private string _given = string.Empty;
		private string _testType = string.Empty;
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
		private string _vehicleType = string.Empty;
		private string _vehicleAction = string.Empty;
		private string _vehicleDirection = string.Empty;
		private string _contributingCirc = string.Empty;
		private string _sequenceOfEvents1 = string.Empty;
		private string _sequenceOfEvents2 = string.Empty;
		private string _sequenceOfEvents3 = string.Empty;
		private string _sequenceOfEvents4 = string.Empty;
		private string _trafficControls = string.Empty;
		private string _initialImpact = string.Empty;
		private string _principleImpact = string.Empty;
		private string _towed = string.Empty;
		private string _driven = string.Empty;
		private string _authority = string.Empty;
		private string _hitRun = string.Empty;
		private string _respondingToEmergency = string.Empty;
		private string _licenseExpr = string.Empty;
		private string _busSeatNumber = string.Empty;
		private string _filler = string.Empty;
		/// <summary>
		/// Holds everything after the first 1368 characters of a parsed record and is written back
		/// unchanged, so this class puts no limit on its length.
		/// </summary>
		private string _varPortion = string.Empty;

		/// <summary>
		/// Creates an empty record: every field holds an empty string and AutoTrimFields is off.
		/// </summary>
		public AccInvldNJ() : base()
		{
		}

		#region Field Properties

		/// <summary>
		/// Each field property follows the same pattern: the getter returns the stored value and
		/// the setter runs FitToLength with the width tFieldLength gives for the same index. With
		/// AutoTrimFields off, setting "A1" here stores "A1" plus 18 spaces, and a 25-character
		/// value keeps only its first 20. A setter width larger than tFieldLength would let a value
		/// overflow its slot and shift every later field in the built record.
		/// </summary>
		public string AccidentNum
		{
			get { return _accidentNum; }
			set { _accidentNum = FitToLength(value, 20); }
		}

		public string PersonNum
		{
			get { return _personNum; }
			set { _personNum = FitToLength(value, 3); }
		}

		public string OwnerRecord
		{
			get { return _ownerRecord; }
			set { _ownerRecord = FitToLength(value, 1); }
		}

		public string AccidentDate
		{
			get { return _accidentDate; }
			set { _accidentDate = FitToLength(value, 8); }
		}

		public string InvolvedType
		{
			get { return _involvedType; }
			set { _involvedType = FitToLength(value, 1); }
		}

		public string VehNum
		{
			get { return _vehNum; }
			set { _vehNum = FitToLength(value, 2); }
		}

		public string LastName
		{
			get { return _lastName; }
			set { _lastName = FitToLength(value, 20); }
		}

		public string FirstName
		{
			get { return _firstName; }
			set { _firstName = FitToLength(value, 14); }
		}

		public string MiddleName
		{
			get { return _middleName; }
			set { _middleName = FitToLength(value, 14); }
		}

		public string NameQual
		{
			get { return _nameQual; }
			set { _nameQual = FitToLength(value, 5); }
		}

		public string StreetNum
		{
			get { return _streetNum; }
			set { _streetNum = FitToLength(value, 6); }
		}

		public string StreetName
		{
			get { return _streetName; }
			set { _streetName = FitToLength(value, 25); }
		}

		public string StreetSuf
		{
			get { return _streetSuf; }
			set { _streetSuf = FitToLength(value, 4); }
		}

		public string StreetApt
		{
			get { return _streetApt; }
			set { _streetApt = FitToLength(value, 5); }
		}

		public string Jur
		{
			get { return _jur; }
			set { _jur = FitToLength(value, 3); }
		}

		public string City
		{
			get { return _city; }
			set { _city = FitToLength(value, 25); }
		}

		public string State
		{
			get { return _state; }
			set { _state = FitToLength(value, 2); }
		}

		public string Zip
		{
			get { return _zip; }
			set { _zip = FitToLength(value, 10); }
		}

		public string SSN
		{
			get { return _sSN; }
			set { _sSN = FitToLength(value, 11); }
		}

		public string DOB
		{
			get { return _dOB; }
			set { _dOB = FitToLength(value, 8); }
		}

		public string Age
		{
			get { return _age; }
			set { _age = FitToLength(value, 4); }
		}

		public string Sex
		{
			get { return _sex; }
			set { _sex = FitToLength(value, 1); }
		}

		public string InjuredYNFatal
		{
			get { return _injuredYNFatal; }
			set { _injuredYNFatal = FitToLength(value, 1); }
		}

		public string HomeTel
		{
			get { return _homeTel; }
			set { _homeTel = FitToLength(value, 14); }
		}

		public string WorkTel
		{
			get { return _workTel; }
			set { _workTel = FitToLength(value, 14); }
		}

		public string LicenseState
		{
			get { return _licenseState; }
			set { _licenseState = FitToLength(value, 2); }
		}

		public string LicenseNum
		{
			get { return _licenseNum; }
			set { _licenseNum = FitToLength(value, 30); }
		}

		public string Class
		{
			get { return _class; }
			set { _class = FitToLength(value, 20); }
		}

		public string InsuranceCo
		{
			get { return _insuranceCo; }
			set { _insuranceCo = FitToLength(value, 25); }
		}

		public string PolicyNum
		{
			get { return _policyNum; }
			set { _policyNum = FitToLength(value, 20); }
		}

		public string Citation1
		{
			get { return _citation1; }
			set { _citation1 = FitToLength(value, 20); }
		}

		public string Citation2
		{
			get { return _citation2; }
			set { _citation2 = FitToLength(value, 20); }
		}

		public string OwnerInfoYNS
		{
			get { return _ownerInfoYNS; }
			set { _ownerInfoYNS = FitToLength(value, 1); }
		}

		public string InjuryStringLen
		{
			get { return _injuryStringLen; }
			set { _injuryStringLen = FitToLength(value, 3); }
		}

		public string DispatchCarNum
		{
			get { return _dispatchCarNum; }
			set { _dispatchCarNum = FitToLength(value, 2); }
		}

		public string Eyes
		{
			get { return _eyes; }
			set { _eyes = FitToLength(value, 3); }
		}

		public string StreetPreDir
		{
			get { return _streetPreDir; }
			set { _streetPreDir = FitToLength(value, 2); }
		}

		public string StreetPostDir
		{
			get { return _streetPostDir; }
			set { _streetPostDir = FitToLength(value, 2); }
		}

		public string FixedFiller
		{
			get { return _fixedFiller; }
			set { _fixedFiller = FitToLength(value, 7); }
		}

		public string PositionInOnVeh
		{
			get { return _positionInOnVeh; }
			set { _positionInOnVeh = FitToLength(value, 1); }
		}

		public string VictimPhysicalCondition
		{
			get { return _victimPhysicalCondition; }
			set { _victimPhysicalCondition = FitToLength(value, 1); }
		}

		public string Ejection
		{
			get { return _ejection; }
			set { _ejection = FitToLength(value, 1); }
		}

		public string LocOfMostSevereInjury
		{
			get { return _locOfMostSevereInjury; }
			set { _locOfMostSevereInjury = FitToLength(value, 2); }
		}

		public string TypeOfMostSevere
		{
			get { return _typeOfMostSevere; }
			set { _typeOfMostSevere = FitToLength(value, 1); }
		}

		public string SafetyEquipmentAvailable
		{
			get { return _safetyEquipmentAvailable; }
			set { _safetyEquipmentAvailable = FitToLength(value, 2); }
		}

		public string SafetyEquipmentUsed
		{
			get { return _safetyEquipmentUsed; }
			set { _safetyEquipmentUsed = FitToLength(value, 2); }
		}

		public string PedestrianManeuver
		{
			get { return _pedestrianManeuver; }
			set { _pedestrianManeuver = FitToLength(value, 2); }
		}

		public string DriverPedPhysicalCond
		{
			get { return _driverPedPhysicalCond; }
			set { _driverPedPhysicalCond = FitToLength(value, 1); }
		}

		public string AmbulanceRunNumber
		{
			get { return _ambulanceRunNumber; }
			set { _ambulanceRunNumber = FitToLength(value, 20); }
		}

		public string DeceasedDate
		{
			get { return _deceasedDate; }
			set { _deceasedDate = FitToLength(value, 8); }
		}

		public string DeceasedTime
		{
			get { return _deceasedTime; }
			set { _deceasedTime = FitToLength(value, 4); }
		}

		public string Results
		{
			get { return _results; }
			set { _results = FitToLength(value, 2); }
		}

		public string Given
		{
			get { return _given; }
			set { _given = FitToLength(value, 1); }
		}

		public string TestType
		{
			get { return _testType; }
			set { _testType = FitToLength(value, 1); }
		}

		public string Year
		{
			get { return _year; }
			set { _year = FitToLength(value, 4); }
		}

		public string Make
		{
			get { return _make; }
			set { _make = FitToLength(value, 4); }
		}

		public string Style
		{
			get { return _style; }
			set { _style = FitToLength(value, 2); }
		}

		public string Model
		{
			get { return _model; }
			set { _model = FitToLength(value, 30); }
		}

		public string Color1
		{
			get { return _color1; }
			set { _color1 = FitToLength(value, 3); }
		}

		public string Color2
		{
			get { return _color2; }
			set { _color2 = FitToLength(value, 3); }
		}

		public string VIN
		{
			get { return _vIN; }
			set { _vIN = FitToLength(value, 17); }
		}

		public string RegState
		{
			get { return _regState; }
			set { _regState = FitToLength(value, 2); }
		}

		public string RegNum
		{
			get { return _regNum; }
			set { _regNum = FitToLength(value, 12); }
		}

		public string PlateType
		{
			get { return _plateType; }
			set { _plateType = FitToLength(value, 10); }
		}

		public string RegExpDate
		{
			get { return _regExpDate; }
			set { _regExpDate = FitToLength(value, 8); }
		}

		public string TowedToCode
		{
			get { return _towedToCode; }
			set { _towedToCode = FitToLength(value, 5); }
		}

		public string TowedToDesc
		{
			get { return _towedToDesc; }
			set { _towedToDesc = FitToLength(value, 30); }
		}

		public string TowedByCode
		{
			get { return _towedByCode; }
			set { _towedByCode = FitToLength(value, 5); }
		}

		public string TowedByDesc
		{
			get { return _towedByDesc; }
			set { _towedByDesc = FitToLength(value, 30); }
		}

		public string VehicleType
		{
			get { return _vehicleType; }
			set { _vehicleType = FitToLength(value, 2); }
		}

		public string VehicleAction
		{
			get { return _vehicleAction; }
			set { _vehicleAction = FitToLength(value, 2); }
		}

		public string VehicleDirection
		{
			get { return _vehicleDirection; }
			set { _vehicleDirection = FitToLength(value, 1); }
		}

		public string ContributingCirc
		{
			get { return _contributingCirc; }
			set { _contributingCirc = FitToLength(value, 2); }
		}

		public string SequenceOfEvents1
		{
			get { return _sequenceOfEvents1; }
			set { _sequenceOfEvents1 = FitToLength(value, 2); }
		}

		public string SequenceOfEvents2
		{
			get { return _sequenceOfEvents2; }
			set { _sequenceOfEvents2 = FitToLength(value, 2); }
		}

		public string SequenceOfEvents3
		{
			get { return _sequenceOfEvents3; }
			set { _sequenceOfEvents3 = FitToLength(value, 2); }
		}

		public string SequenceOfEvents4
		{
			get { return _sequenceOfEvents4; }
			set { _sequenceOfEvents4 = FitToLength(value, 2); }
		}

		public string TrafficControls
		{
			get { return _trafficControls; }
			set { _trafficControls = FitToLength(value, 2); }
		}

		public string InitialImpact
		{
			get { return _initialImpact; }
			set { _initialImpact = FitToLength(value, 2); }
		}

		public string PrincipleImpact
		{
			get { return _principleImpact; }
			set { _principleImpact = FitToLength(value, 2); }
		}

		public string Towed
		{
			get { return _towed; }
			set { _towed = FitToLength(value, 1); }
		}

		public string Driven
		{
			get { return _driven; }
			set { _driven = FitToLength(value, 1); }
		}

		public string Authority
		{
			get { return _authority; }
			set { _authority = FitToLength(value, 1); }
		}

		public string HitRun
		{
			get { return _hitRun; }
			set { _hitRun = FitToLength(value, 1); }
		}

		public string RespondingToEmergency
		{
			get { return _respondingToEmergency; }
			set { _respondingToEmergency = FitToLength(value, 1); }
		}

		public string LicenseExpr
		{
			get { return _licenseExpr; }
			set { _licenseExpr = FitToLength(value, 8); }
		}

		public string BusSeatNumber
		{
			get { return _busSeatNumber; }
			set { _busSeatNumber = FitToLength(value, 2); }
		}

		/// <summary>
		/// Widest fixed field, 740 characters, running from offset 628 to the end of the fixed part
		/// at 1368.
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set { _filler = FitToLength(value, 740); }
		}

		/// <summary>
		/// Unlike the other setters this does no cutting, padding or trimming, so AutoTrimFields
		/// has no effect on it.
		/// </summary>
		public string VarPortion
		{
			get { return _varPortion; }
			set { _varPortion = value; }
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// The class holds only strings, a short and flags, so disposal only marks the instance;
		/// SuppressFinalize then skips finalization for it.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// The disposing argument is not consulted; repeated calls leave _disposed true and do
		/// nothing else.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if(!_disposed)
			{
				_disposed = true;
			}
		}

		#endregion

		#region IZalveroCommonObject Members

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			// The flag must be stored before the record is rebuilt below, because the re-parse
			// calls every property setter and each reads the flag. Example: LastName holding
			// "SMITH" plus 15 spaces becomes "SMITH" when the flag turns on, and turning it off
			// pads it back to 20 characters. VarPortion survives the round trip unchanged, since
			// the rebuilt text carries it after the fixed part.
			set
			{
				_autoTrimFields = value;
				
				//Reapply every field so the new trim setting takes effect.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		
		#region Record Methods and Properties
		
        /// <summary>
        /// Returns _FieldCount; the loops in tRecBuffer run from 0 to this value minus one.
        /// </summary>
        public int tFieldCount
        {
        	get
        	{
        		return _FieldCount;
        	}
        }

        /// <summary>
        /// Minimum length GetRecord pads a built record to.
        /// </summary>
        public Int16 tFixedRecLen
        {
        	get
        	{
        		return _FixedRecordLength;
        	}
        }

        public string tRecBuffer
        {
        	// Builds the record by appending fields in index order, so each value lands at the sum
        	// of the widths before it, with no lookup of start positions.
        	get
        	{
        		string returnValue = string.Empty;
        		// Clears the build buffer so a second read starts from nothing rather than
        		// appending to the previous result.
        		PrepAddToRecord();
	
						for(Int16 x = 0; x <= tFieldCount - 1; ++x)
        		{
        			if(tFieldName(x) != "VarPortion")
        			{
        				// Pads each fixed field to full width, so trimmed values and the initial
        				// empty strings still fill their slot; AddToRecord gets width 0 because
        				// the padding is done here. PadRight never shortens, so this relies on the
        				// setters keeping values within their width.
        				AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), 0);
        			}
        			else if(tFieldName(x) == "VarPortion")
        			{
        				// VarPortion is appended as is, after the 1368 fixed characters, so its
        				// entry in tFieldLength plays no part here.
        				AddToRecord(tGetFieldValue(x), 0);
        			}
        		}
        		
        		// Because every fixed field is already padded, the fixed part is exactly 1368
        		// characters and GetRecord returns the text unchanged; a non-empty VarPortion
        		// makes it longer, and it is not cut.
        		return GetRecord(tFixedRecLen);
        	}
        	// Cuts the text sequentially by field width, starting at its first character, and
        	// assigns each piece through tSetFieldValue, so the property setters refit and pad or
        	// trim it. Example: for a 1400-character text, fields 0 to 87 take characters 0 to
        	// 1367 and VarPortion receives the last 32. A text shorter than 1368 fills fields only
        	// up to the first one it cannot supply whole; that field and all later ones become
        	// empty, then padded unless trimming. Null or empty text clears every field the same
        	// way.
        	set
        	{
        		PrepGetField(value);
        		
						for(Int16 x = 0; x <= tFieldCount - 1; ++x)
        		{
        			if(tFieldName(x) != "VarPortion")
        			{
        				// Each piece is exactly the field width, so FitToLength never cuts it;
        				// with AutoTrimFields on, it is trimmed before being stored.
        				tSetFieldValue(x, GetField(tFieldLength(x)));
        			}
        			else if(tFieldName(x) == "VarPortion")
        			{
        				// Width 0 asks GetField for the whole remainder; after a text of exactly
        				// 1368 characters the cursor is already -1, so VarPortion becomes empty.
        				tSetFieldValue(x, GetField(0));
        			}
        		}
        	}
        }
        
        /// <summary>
        /// Maps an index to its property name. Both tRecBuffer loops pick out the variable tail by
        /// comparing against "VarPortion", so renaming that entry would make the tail be padded and
        /// cut as a fixed field. Indices outside 0 to 88 give an empty string.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
			switch(fieldNumber)
			{
				case 0:
				{
					return "AccidentNum";
				}
				case 1:
				{
					return "PersonNum";
				}
				case 2:
				{
					return "OwnerRecord";
				}
				case 3:
				{
					return "AccidentDate";
				}
				case 4:
				{
					return "InvolvedType";
				}
				case 5:
				{
					return "VehNum";
				}
				case 6:
				{
					return "LastName";
				}
				case 7:
				{
					return "FirstName";
				}
				case 8:
				{
					return "MiddleName";
				}
				case 9:
				{
					return "NameQual";
				}
				case 10:
				{
					return "StreetNum";
				}
				case 11:
				{
					return "StreetName";
				}
				case 12:
				{
					return "StreetSuf";
				}
				case 13:
				{
					return "StreetApt";
				}
				case 14:
				{
					return "Jur";
				}
				case 15:
				{
					return "City";
				}
				case 16:
				{
					return "State";
				}
				case 17:
				{
					return "Zip";
				}
				case 18:
				{
					return "SSN";
				}
				case 19:
				{
					return "DOB";
				}
				case 20:
				{
					return "Age";
				}
				case 21:
				{
					return "Sex";
				}
				case 22:
				{
					return "InjuredYNFatal";
				}
				case 23:
				{
					return "HomeTel";
				}
				case 24:
				{
					return "WorkTel";
				}
				case 25:
				{
					return "LicenseState";
				}
				case 26:
				{
					return "LicenseNum";
				}
				case 27:
				{
					return "Class";
				}
				case 28:
				{
					return "InsuranceCo";
				}
				case 29:
				{
					return "PolicyNum";
				}
				case 30:
				{
					return "Citation1";
				}
				case 31:
				{
					return "Citation2";
				}
				case 32:
				{
					return "OwnerInfoYNS";
				}
				case 33:
				{
					return "InjuryStringLen";
				}
				case 34:
				{
					return "DispatchCarNum";
				}
				case 35:
				{
					return "Eyes";
				}
				case 36:
				{
					return "StreetPreDir";
				}
				case 37:
				{
					return "StreetPostDir";
				}
				case 38:
				{
					return "FixedFiller";
				}
				case 39:
				{
					return "PositionInOnVeh";
				}
				case 40:
				{
					return "VictimPhysicalCondition";
				}
				case 41:
				{
					return "Ejection";
				}
				case 42:
				{
					return "LocOfMostSevereInjury";
				}
				case 43:
				{
					return "TypeOfMostSevere";
				}
				case 44:
				{
					return "SafetyEquipmentAvailable";
				}
				case 45:
				{
					return "SafetyEquipmentUsed";
				}
				case 46:
				{
					return "PedestrianManeuver";
				}
				case 47:
				{
					return "DriverPedPhysicalCond";
				}
				case 48:
				{
					return "AmbulanceRunNumber";
				}
				case 49:
				{
					return "DeceasedDate";
				}
				case 50:
				{
					return "DeceasedTime";
				}
				case 51:
				{
					return "Results";
				}
				case 52:
				{
					return "Given";
				}
				case 53:
				{
					return "TestType";
				}
				case 54:
				{
					return "Year";
				}
				case 55:
				{
					return "Make";
				}
				case 56:
				{
					return "Style";
				}
				case 57:
				{
					return "Model";
				}
				case 58:
				{
					return "Color1";
				}
				case 59:
				{
					return "Color2";
				}
				case 60:
				{
					return "VIN";
				}
				case 61:
				{
					return "RegState";
				}
				case 62:
				{
					return "RegNum";
				}
				case 63:
				{
					return "PlateType";
				}
				case 64:
				{
					return "RegExpDate";
				}
				case 65:
				{
					return "TowedToCode";
				}
				case 66:
				{
					return "TowedToDesc";
				}
				case 67:
				{
					return "TowedByCode";
				}
				case 68:
				{
					return "TowedByDesc";
				}
				case 69:
				{
					return "VehicleType";
				}
				case 70:
				{
					return "VehicleAction";
				}
				case 71:
				{
					return "VehicleDirection";
				}
				case 72:
				{
					return "ContributingCirc";
				}
				case 73:
				{
					return "SequenceOfEvents1";
				}
				case 74:
				{
					return "SequenceOfEvents2";
				}
				case 75:
				{
					return "SequenceOfEvents3";
				}
				case 76:
				{
					return "SequenceOfEvents4";
				}
				case 77:
				{
					return "TrafficControls";
				}
				case 78:
				{
					return "InitialImpact";
				}
				case 79:
				{
					return "PrincipleImpact";
				}
				case 80:
				{
					return "Towed";
				}
				case 81:
				{
					return "Driven";
				}
				case 82:
				{
					return "Authority";
				}
				case 83:
				{
					return "HitRun";
				}
				case 84:
				{
					return "RespondingToEmergency";
				}
				case 85:
				{
					return "LicenseExpr";
				}
				case 86:
				{
					return "BusSeatNumber";
				}
				case 87:
				{
					return "Filler";
				}
				case 88:
				{
					return "VarPortion";
				}
				default:
				{
					return string.Empty;
				}
			}
        }

        /// <summary>
        /// Inverse of tFieldName; matching is exact and case-sensitive, as a C# string switch is,
        /// and any other name returns -1. Passing -1 on to tFieldLength, tGetFieldValue or
        /// tSetFieldValue gives 0, an empty string or no change rather than an error.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
			switch(fieldName)
			{
				case "AccidentNum":
				{
					return 0;
				}
				case "PersonNum":
				{
					return 1;
				}
				case "OwnerRecord":
				{
					return 2;
				}
				case "AccidentDate":
				{
					return 3;
				}
				case "InvolvedType":
				{
					return 4;
				}
				case "VehNum":
				{
					return 5;
				}
				case "LastName":
				{
					return 6;
				}
				case "FirstName":
				{
					return 7;
				}
				case "MiddleName":
				{
					return 8;
				}
				case "NameQual":
				{
					return 9;
				}
				case "StreetNum":
				{
					return 10;
				}
				case "StreetName":
				{
					return 11;
				}
				case "StreetSuf":
				{
					return 12;
				}
				case "StreetApt":
				{
					return 13;
				}
				case "Jur":
				{
					return 14;
				}
				case "City":
				{
					return 15;
				}
				case "State":
				{
					return 16;
				}
				case "Zip":
				{
					return 17;
				}
				case "SSN":
				{
					return 18;
				}
				case "DOB":
				{
					return 19;
				}
				case "Age":
				{
					return 20;
				}
				case "Sex":
				{
					return 21;
				}
				case "InjuredYNFatal":
				{
					return 22;
				}
				case "HomeTel":
				{
					return 23;
				}
				case "WorkTel":
				{
					return 24;
				}
				case "LicenseState":
				{
					return 25;
				}
				case "LicenseNum":
				{
					return 26;
				}
				case "Class":
				{
					return 27;
				}
				case "InsuranceCo":
				{
					return 28;
				}
				case "PolicyNum":
				{
					return 29;
				}
				case "Citation1":
				{
					return 30;
				}
				case "Citation2":
				{
					return 31;
				}
				case "OwnerInfoYNS":
				{
					return 32;
				}
				case "InjuryStringLen":
				{
					return 33;
				}
				case "DispatchCarNum":
				{
					return 34;
				}
				case "Eyes":
				{
					return 35;
				}
				case "StreetPreDir":
				{
					return 36;
				}
				case "StreetPostDir":
				{
					return 37;
				}
				case "FixedFiller":
				{
					return 38;
				}
				case "PositionInOnVeh":
				{
					return 39;
				}
				case "VictimPhysicalCondition":
				{
					return 40;
				}
				case "Ejection":
				{
					return 41;
				}
				case "LocOfMostSevereInjury":
				{
					return 42;
				}
				case "TypeOfMostSevere":
				{
					return 43;
				}
				case "SafetyEquipmentAvailable":
				{
					return 44;
				}
				case "SafetyEquipmentUsed":
				{
					return 45;
				}
				case "PedestrianManeuver":
				{
					return 46;
				}
				case "DriverPedPhysicalCond":
				{
					return 47;
				}
				case "AmbulanceRunNumber":
				{
					return 48;
				}
				case "DeceasedDate":
				{
					return 49;
				}
				case "DeceasedTime":
				{
					return 50;
				}
				case "Results":
				{
					return 51;
				}
				case "Given":
				{
					return 52;
				}
				case "TestType":
				{
					return 53;
				}
				case "Year":
				{
					return 54;
				}
				case "Make":
				{
					return 55;
				}
				case "Style":
				{
					return 56;
				}
				case "Model":
				{
					return 57;
				}
				case "Color1":
				{
					return 58;
				}
				case "Color2":
				{
					return 59;
				}
				case "VIN":
				{
					return 60;
				}
				case "RegState":
				{
					return 61;
				}
				case "RegNum":
				{
					return 62;
				}
				case "PlateType":
				{
					return 63;
				}
				case "RegExpDate":
				{
					return 64;
				}
				case "TowedToCode":
				{
					return 65;
				}
				case "TowedToDesc":
				{
					return 66;
				}
				case "TowedByCode":
				{
					return 67;
				}
				case "TowedByDesc":
				{
					return 68;
				}
				case "VehicleType":
				{
					return 69;
				}
				case "VehicleAction":
				{
					return 70;
				}
				case "VehicleDirection":
				{
					return 71;
				}
				case "ContributingCirc":
				{
					return 72;
				}
				case "SequenceOfEvents1":
				{
					return 73;
				}
				case "SequenceOfEvents2":
				{
					return 74;
				}
				case "SequenceOfEvents3":
				{
					return 75;
				}
				case "SequenceOfEvents4":
				{
					return 76;
				}
				case "TrafficControls":
				{
					return 77;
				}
				case "InitialImpact":
				{
					return 78;
				}
				case "PrincipleImpact":
				{
					return 79;
				}
				case "Towed":
				{
					return 80;
				}
				case "Driven":
				{
					return 81;
				}
				case "Authority":
				{
					return 82;
				}
				case "HitRun":
				{
					return 83;
				}
				case "RespondingToEmergency":
				{
					return 84;
				}
				case "LicenseExpr":
				{
					return 85;
				}
				case "BusSeatNumber":
				{
					return 86;
				}
				case "Filler":
				{
					return 87;
				}
				case "VarPortion":
				{
					return 88;
				}
				default:
				{
					return -1;
				}
			}
        }

        /// <summary>
        /// 0-based offsets where each field begins, each equal to the previous start plus the
        /// previous width: StreetName starts at 94 because StreetNum starts at 88 and is 6 wide.
        /// Unknown indices return 0, the same as AccidentNum, so the result alone cannot tell them
        /// apart. tRecBuffer does not read these offsets, so a width change in tFieldLength has to
        /// be carried into every later offset here by hand.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
			//The start positions are constants, because they should never change.
			//We can optimize retrieving the start positions by not dynamically calculating them every time.

			switch(fieldNumber)
			{
				case 0:
				{
					return 0;
				}
				case 1:
				{
					return 20;
				}
				case 2:
				{
					return 23;
				}
				case 3:
				{
					return 24;
				}
				case 4:
				{
					return 32;
				}
				case 5:
				{
					return 33;
				}
				case 6:
				{
					return 35;
				}
				case 7:
				{
					return 55;
				}
				case 8:
				{
					return 69;
				}
				case 9:
				{
					return 83;
				}
				case 10:
				{
					return 88;
				}
				case 11:
				{
					return 94;
				}
				case 12:
				{
					return 119;
				}
				case 13:
				{
					return 123;
				}
				case 14:
				{
					return 128;
				}
				case 15:
				{
					return 131;
				}
				case 16:
				{
					return 156;
				}
				case 17:
				{
					return 158;
				}
				case 18:
				{
					return 168;
				}
				case 19:
				{
					return 179;
				}
				case 20:
				{
					return 187;
				}
				case 21:
				{
					return 191;
				}
				case 22:
				{
					return 192;
				}
				case 23:
				{
					return 193;
				}
				case 24:
				{
					return 207;
				}
				case 25:
				{
					return 221;
				}
				case 26:
				{
					return 223;
				}
				case 27:
				{
					return 253;
				}
				case 28:
				{
					return 273;
				}
				case 29:
				{
					return 298;
				}
				case 30:
				{
					return 318;
				}
				case 31:
				{
					return 338;
				}
				case 32:
				{
					return 358;
				}
				case 33:
				{
					return 359;
				}
				case 34:
				{
					return 362;
				}
				case 35:
				{
					return 364;
				}
				case 36:
				{
					return 367;
				}
				case 37:
				{
					return 369;
				}
				case 38:
				{
					return 371;
				}
				case 39:
				{
					return 378;
				}
				case 40:
				{
					return 379;
				}
				case 41:
				{
					return 380;
				}
				case 42:
				{
					return 381;
				}
				case 43:
				{
					return 383;
				}
				case 44:
				{
					return 384;
				}
				case 45:
				{
					return 386;
				}
				case 46:
				{
					return 388;
				}
				case 47:
				{
					return 390;
				}
				case 48:
				{
					return 391;
				}
				case 49:
				{
					return 411;
				}
				case 50:
				{
					return 419;
				}
				case 51:
				{
					return 423;
				}
				case 52:
				{
					return 425;
				}
				case 53:
				{
					return 426;
				}
				case 54:
				{
					return 427;
				}
				case 55:
				{
					return 431;
				}
				case 56:
				{
					return 435;
				}
				case 57:
				{
					return 437;
				}
				case 58:
				{
					return 467;
				}
				case 59:
				{
					return 470;
				}
				case 60:
				{
					return 473;
				}
				case 61:
				{
					return 490;
				}
				case 62:
				{
					return 492;
				}
				case 63:
				{
					return 504;
				}
				case 64:
				{
					return 514;
				}
				case 65:
				{
					return 522;
				}
				case 66:
				{
					return 527;
				}
				case 67:
				{
					return 557;
				}
				case 68:
				{
					return 562;
				}
				case 69:
				{
					return 592;
				}
				case 70:
				{
					return 594;
				}
				case 71:
				{
					return 596;
				}
				case 72:
				{
					return 597;
				}
				case 73:
				{
					return 599;
				}
				case 74:
				{
					return 601;
				}
				case 75:
				{
					return 603;
				}
				case 76:
				{
					return 605;
				}
				case 77:
				{
					return 607;
				}
				case 78:
				{
					return 609;
				}
				case 79:
				{
					return 611;
				}
				case 80:
				{
					return 613;
				}
				case 81:
				{
					return 614;
				}
				case 82:
				{
					return 615;
				}
				case 83:
				{
					return 616;
				}
				case 84:
				{
					return 617;
				}
				case 85:
				{
					return 618;
				}
				case 86:
				{
					return 626;
				}
				case 87:
				{
					return 628;
				}
				case 88:
				{
					// Equals _FixedRecordLength: the variable part begins right after Filler, at
					// 628 plus 740.
					return 1368;
				}
				default:
				{
					return 0;
				}
			}
        }

        /// <summary>
        /// Width of each field in characters. tRecBuffer relies on these widths and the index order
        /// alone for both building and cutting, and each must equal the width given to FitToLength
        /// in the matching property setter. Widths for indices 0 to 87 add up to 1368. Unknown
        /// indices return 0, which GetField would treat as a request for the rest of the record.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
			switch(fieldNumber)
			{
				case 0:
				{
					return 20;
				}
				case 1:
				{
					return 3;
				}
				case 2:
				{
					return 1;
				}
				case 3:
				{
					return 8;
				}
				case 4:
				{
					return 1;
				}
				case 5:
				{
					return 2;
				}
				case 6:
				{
					return 20;
				}
				case 7:
				{
					return 14;
				}
				case 8:
				{
					return 14;
				}
				case 9:
				{
					return 5;
				}
				case 10:
				{
					return 6;
				}
				case 11:
				{
					return 25;
				}
				case 12:
				{
					return 4;
				}
				case 13:
				{
					return 5;
				}
				case 14:
				{
					return 3;
				}
				case 15:
				{
					return 25;
				}
				case 16:
				{
					return 2;
				}
				case 17:
				{
					return 10;
				}
				case 18:
				{
					return 11;
				}
				case 19:
				{
					return 8;
				}
				case 20:
				{
					return 4;
				}
				case 21:
				{
					return 1;
				}
				case 22:
				{
					return 1;
				}
				case 23:
				{
					return 14;
				}
				case 24:
				{
					return 14;
				}
				case 25:
				{
					return 2;
				}
				case 26:
				{
					return 30;
				}
				case 27:
				{
					return 20;
				}
				case 28:
				{
					return 25;
				}
				case 29:
				{
					return 20;
				}
				case 30:
				{
					return 20;
				}
				case 31:
				{
					return 20;
				}
				case 32:
				{
					return 1;
				}
				case 33:
				{
					return 3;
				}
				case 34:
				{
					return 2;
				}
				case 35:
				{
					return 3;
				}
				case 36:
				{
					return 2;
				}
				case 37:
				{
					return 2;
				}
				case 38:
				{
					return 7;
				}
				case 39:
				{
					return 1;
				}
				case 40:
				{
					return 1;
				}
				case 41:
				{
					return 1;
				}
				case 42:
				{
					return 2;
				}
				case 43:
				{
					return 1;
				}
				case 44:
				{
					return 2;
				}
				case 45:
				{
					return 2;
				}
				case 46:
				{
					return 2;
				}
				case 47:
				{
					return 1;
				}
				case 48:
				{
					return 20;
				}
				case 49:
				{
					return 8;
				}
				case 50:
				{
					return 4;
				}
				case 51:
				{
					return 2;
				}
				case 52:
				{
					return 1;
				}
				case 53:
				{
					return 1;
				}
				case 54:
				{
					return 4;
				}
				case 55:
				{
					return 4;
				}
				case 56:
				{
					return 2;
				}
				case 57:
				{
					return 30;
				}
				case 58:
				{
					return 3;
				}
				case 59:
				{
					return 3;
				}
				case 60:
				{
					return 17;
				}
				case 61:
				{
					return 2;
				}
				case 62:
				{
					return 12;
				}
				case 63:
				{
					return 10;
				}
				case 64:
				{
					return 8;
				}
				case 65:
				{
					return 5;
				}
				case 66:
				{
					return 30;
				}
				case 67:
				{
					return 5;
				}
				case 68:
				{
					return 30;
				}
				case 69:
				{
					return 2;
				}
				case 70:
				{
					return 2;
				}
				case 71:
				{
					return 1;
				}
				case 72:
				{
					return 2;
				}
				case 73:
				{
					return 2;
				}
				case 74:
				{
					return 2;
				}
				case 75:
				{
					return 2;
				}
				case 76:
				{
					return 2;
				}
				case 77:
				{
					return 2;
				}
				case 78:
				{
					return 2;
				}
				case 79:
				{
					return 2;
				}
				case 80:
				{
					return 1;
				}
				case 81:
				{
					return 1;
				}
				case 82:
				{
					return 1;
				}
				case 83:
				{
					return 1;
				}
				case 84:
				{
					return 1;
				}
				case 85:
				{
					return 8;
				}
				case 86:
				{
					return 2;
				}
				case 87:
				{
					return 740;
				}
				case 88:
				{
					// Not used by tRecBuffer, which reads and writes VarPortion without a width.
					return 15016;
				}
				default:
				{
					return 0;
				}
			}
        }

        /// <summary>
        /// Returns the stored property value, so fixed fields come back padded or trimmed according
        /// to AutoTrimFields, since changing that flag re-applies every field. Unknown indices give
        /// an empty string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
			switch(fieldNumber)
			{
				case 0:
				{
					return AccidentNum;
				}
				case 1:
				{
					return PersonNum;
				}
				case 2:
				{
					return OwnerRecord;
				}
				case 3:
				{
					return AccidentDate;
				}
				case 4:
				{
					return InvolvedType;
				}
				case 5:
				{
					return VehNum;
				}
				case 6:
				{
					return LastName;
				}
				case 7:
				{
					return FirstName;
				}
				case 8:
				{
					return MiddleName;
				}
				case 9:
				{
					return NameQual;
				}
				case 10:
				{
					return StreetNum;
				}
				case 11:
				{
					return StreetName;
				}
				case 12:
				{
					return StreetSuf;
				}
				case 13:
				{
					return StreetApt;
				}
				case 14:
				{
					return Jur;
				}
				case 15:
				{
					return City;
				}
				case 16:
				{
					return State;
				}
				case 17:
				{
					return Zip;
				}
				case 18:
				{
					return SSN;
				}
				case 19:
				{
					return DOB;
				}
				case 20:
				{
					return Age;
				}
				case 21:
				{
					return Sex;
				}
				case 22:
				{
					return InjuredYNFatal;
				}
				case 23:
				{
					return HomeTel;
				}
				case 24:
				{
					return WorkTel;
				}
				case 25:
				{
					return LicenseState;
				}
				case 26:
				{
					return LicenseNum;
				}
				case 27:
				{
					return Class;
				}
				case 28:
				{
					return InsuranceCo;
				}
				case 29:
				{
					return PolicyNum;
				}
				case 30:
				{
					return Citation1;
				}
				case 31:
				{
					return Citation2;
				}
				case 32:
				{
					return OwnerInfoYNS;
				}
				case 33:
				{
					return InjuryStringLen;
				}
				case 34:
				{
					return DispatchCarNum;
				}
				case 35:
				{
					return Eyes;
				}
				case 36:
				{
					return StreetPreDir;
				}
				case 37:
				{
					return StreetPostDir;
				}
				case 38:
				{
					return FixedFiller;
				}
				case 39:
				{
					return PositionInOnVeh;
				}
				case 40:
				{
					return VictimPhysicalCondition;
				}
				case 41:
				{
					return Ejection;
				}
				case 42:
				{
					return LocOfMostSevereInjury;
				}
				case 43:
				{
					return TypeOfMostSevere;
				}
				case 44:
				{
					return SafetyEquipmentAvailable;
				}
				case 45:
				{
					return SafetyEquipmentUsed;
				}
				case 46:
				{
					return PedestrianManeuver;
				}
				case 47:
				{
					return DriverPedPhysicalCond;
				}
				case 48:
				{
					return AmbulanceRunNumber;
				}
				case 49:
				{
					return DeceasedDate;
				}
				case 50:
				{
					return DeceasedTime;
				}
				case 51:
				{
					return Results;
				}
				case 52:
				{
					return Given;
				}
				case 53:
				{
					return TestType;
				}
				case 54:
				{
					return Year;
				}
				case 55:
				{
					return Make;
				}
				case 56:
				{
					return Style;
				}
				case 57:
				{
					return Model;
				}
				case 58:
				{
					return Color1;
				}
				case 59:
				{
					return Color2;
				}
				case 60:
				{
					return VIN;
				}
				case 61:
				{
					return RegState;
				}
				case 62:
				{
					return RegNum;
				}
				case 63:
				{
					return PlateType;
				}
				case 64:
				{
					return RegExpDate;
				}
				case 65:
				{
					return TowedToCode;
				}
				case 66:
				{
					return TowedToDesc;
				}
				case 67:
				{
					return TowedByCode;
				}
				case 68:
				{
					return TowedByDesc;
				}
				case 69:
				{
					return VehicleType;
				}
				case 70:
				{
					return VehicleAction;
				}
				case 71:
				{
					return VehicleDirection;
				}
				case 72:
				{
					return ContributingCirc;
				}
				case 73:
				{
					return SequenceOfEvents1;
				}
				case 74:
				{
					return SequenceOfEvents2;
				}
				case 75:
				{
					return SequenceOfEvents3;
				}
				case 76:
				{
					return SequenceOfEvents4;
				}
				case 77:
				{
					return TrafficControls;
				}
				case 78:
				{
					return InitialImpact;
				}
				case 79:
				{
					return PrincipleImpact;
				}
				case 80:
				{
					return Towed;
				}
				case 81:
				{
					return Driven;
				}
				case 82:
				{
					return Authority;
				}
				case 83:
				{
					return HitRun;
				}
				case 84:
				{
					return RespondingToEmergency;
				}
				case 85:
				{
					return LicenseExpr;
				}
				case 86:
				{
					return BusSeatNumber;
				}
				case 87:
				{
					return Filler;
				}
				case 88:
				{
					return VarPortion;
				}
				default:
				{
					return string.Empty;
				}
			}
        }

		/// <summary>
		/// Routes through the public property setters rather than the backing fields, so values are
		/// cut and padded or trimmed exactly as a direct assignment would. An index outside 0 to 88
		/// matches no case and is ignored without error.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
			switch(fieldNumber)
			{
				case 0:
				{
					AccidentNum = fieldValue;
					break;
				}
				case 1:
				{
					PersonNum = fieldValue;
					break;
				}
				case 2:
				{
					OwnerRecord = fieldValue;
					break;
				}
				case 3:
				{
					AccidentDate = fieldValue;
					break;
				}
				case 4:
				{
					InvolvedType = fieldValue;
					break;
				}
				case 5:
				{
					VehNum = fieldValue;
					break;
				}
				case 6:
				{
					LastName = fieldValue;
					break;
				}
				case 7:
				{
					FirstName = fieldValue;
					break;
				}
				case 8:
				{
					MiddleName = fieldValue;
					break;
				}
				case 9:
				{
					NameQual = fieldValue;
					break;
				}
				case 10:
				{
					StreetNum = fieldValue;
					break;
				}
				case 11:
				{
					StreetName = fieldValue;
					break;
				}
				case 12:
				{
					StreetSuf = fieldValue;
					break;
				}
				case 13:
				{
					StreetApt = fieldValue;
					break;
				}
				case 14:
				{
					Jur = fieldValue;
					break;
				}
				case 15:
				{
					City = fieldValue;
					break;
				}
				case 16:
				{
					State = fieldValue;
					break;
				}
				case 17:
				{
					Zip = fieldValue;
					break;
				}
				case 18:
				{
					SSN = fieldValue;
					break;
				}
				case 19:
				{
					DOB = fieldValue;
					break;
				}
				case 20:
				{
					Age = fieldValue;
					break;
				}
				case 21:
				{
					Sex = fieldValue;
					break;
				}
				case 22:
				{
					InjuredYNFatal = fieldValue;
					break;
				}
				case 23:
				{
					HomeTel = fieldValue;
					break;
				}
				case 24:
				{
					WorkTel = fieldValue;
					break;
				}
				case 25:
				{
					LicenseState = fieldValue;
					break;
				}
				case 26:
				{
					LicenseNum = fieldValue;
					break;
				}
				case 27:
				{
					Class = fieldValue;
					break;
				}
				case 28:
				{
					InsuranceCo = fieldValue;
					break;
				}
				case 29:
				{
					PolicyNum = fieldValue;
					break;
				}
				case 30:
				{
					Citation1 = fieldValue;
					break;
				}
				case 31:
				{
					Citation2 = fieldValue;
					break;
				}
				case 32:
				{
					OwnerInfoYNS = fieldValue;
					break;
				}
				case 33:
				{
					InjuryStringLen = fieldValue;
					break;
				}
				case 34:
				{
					DispatchCarNum = fieldValue;
					break;
				}
				case 35:
				{
					Eyes = fieldValue;
					break;
				}
				case 36:
				{
					StreetPreDir = fieldValue;
					break;
				}
				case 37:
				{
					StreetPostDir = fieldValue;
					break;
				}
				case 38:
				{
					FixedFiller = fieldValue;
					break;
				}
				case 39:
				{
					PositionInOnVeh = fieldValue;
					break;
				}
				case 40:
				{
					VictimPhysicalCondition = fieldValue;
					break;
				}
				case 41:
				{
					Ejection = fieldValue;
					break;
				}
				case 42:
				{
					LocOfMostSevereInjury = fieldValue;
					break;
				}
				case 43:
				{
					TypeOfMostSevere = fieldValue;
					break;
				}
				case 44:
				{
					SafetyEquipmentAvailable = fieldValue;
					break;
				}
				case 45:
				{
					SafetyEquipmentUsed = fieldValue;
					break;
				}
				case 46:
				{
					PedestrianManeuver = fieldValue;
					break;
				}
				case 47:
				{
					DriverPedPhysicalCond = fieldValue;
					break;
				}
				case 48:
				{
					AmbulanceRunNumber = fieldValue;
					break;
				}
				case 49:
				{
					DeceasedDate = fieldValue;
					break;
				}
				case 50:
				{
					DeceasedTime = fieldValue;
					break;
				}
				case 51:
				{
					Results = fieldValue;
					break;
				}
				case 52:
				{
					Given = fieldValue;
					break;
				}
				case 53:
				{
					TestType = fieldValue;
					break;
				}
				case 54:
				{
					Year = fieldValue;
					break;
				}
				case 55:
				{
					Make = fieldValue;
					break;
				}
				case 56:
				{
					Style = fieldValue;
					break;
				}
				case 57:
				{
					Model = fieldValue;
					break;
				}
				case 58:
				{
					Color1 = fieldValue;
					break;
				}
				case 59:
				{
					Color2 = fieldValue;
					break;
				}
				case 60:
				{
					VIN = fieldValue;
					break;
				}
				case 61:
				{
					RegState = fieldValue;
					break;
				}
				case 62:
				{
					RegNum = fieldValue;
					break;
				}
				case 63:
				{
					PlateType = fieldValue;
					break;
				}
				case 64:
				{
					RegExpDate = fieldValue;
					break;
				}
				case 65:
				{
					TowedToCode = fieldValue;
					break;
				}
				case 66:
				{
					TowedToDesc = fieldValue;
					break;
				}
				case 67:
				{
					TowedByCode = fieldValue;
					break;
				}
				case 68:
				{
					TowedByDesc = fieldValue;
					break;
				}
				case 69:
				{
					VehicleType = fieldValue;
					break;
				}
				case 70:
				{
					VehicleAction = fieldValue;
					break;
				}
				case 71:
				{
					VehicleDirection = fieldValue;
					break;
				}
				case 72:
				{
					ContributingCirc = fieldValue;
					break;
				}
				case 73:
				{
					SequenceOfEvents1 = fieldValue;
					break;
				}
				case 74:
				{
					SequenceOfEvents2 = fieldValue;
					break;
				}
				case 75:
				{
					SequenceOfEvents3 = fieldValue;
					break;
				}
				case 76:
				{
					SequenceOfEvents4 = fieldValue;
					break;
				}
				case 77:
				{
					TrafficControls = fieldValue;
					break;
				}
				case 78:
				{
					InitialImpact = fieldValue;
					break;
				}
				case 79:
				{
					PrincipleImpact = fieldValue;
					break;
				}
				case 80:
				{
					Towed = fieldValue;
					break;
				}
				case 81:
				{
					Driven = fieldValue;
					break;
				}
				case 82:
				{
					Authority = fieldValue;
					break;
				}
				case 83:
				{
					HitRun = fieldValue;
					break;
				}
				case 84:
				{
					RespondingToEmergency = fieldValue;
					break;
				}
				case 85:
				{
					LicenseExpr = fieldValue;
					break;
				}
				case 86:
				{
					BusSeatNumber = fieldValue;
					break;
				}
				case 87:
				{
					Filler = fieldValue;
					break;
				}
				case 88:
				{
					VarPortion = fieldValue;
					break;
				}
			}
        }
        
        /// <summary>
        /// Sets every field to an empty string, which the setters store as blanks of full width
        /// unless AutoTrimFields is on. The loop runs to tFieldCount inclusive; that last index
        /// matches no case in tSetFieldValue and changes nothing.
        /// </summary>
        public void tClearRec()
        {
        	for(int x = 0; x <= tFieldCount; ++x)
        	{
        		tSetFieldValue((Int16)x, string.Empty);
        	}
        }
        
        /// <summary>
        /// Copies another instance by reading its record text and parsing it into this one, so the
        /// copy takes this instance's AutoTrimFields setting, not the source's. A null or
        /// differently named source, or any exception along the way, leaves this instance cleared
        /// through an empty record.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
        	try
        	{
	        	if(sourceRecObj != null)
	        	{
        		// Compares short type names only, ignoring namespace and assembly.
        		if(sourceRecObj.GetType().Name == this.GetType().Name)
        		{
        			// The property is looked up on this type and read from the source; if the
        			// source is a different type that only shares the name, GetValue throws and
        			// the catch clears the record. The source getter yields its padded fixed part
        			// followed by its VarPortion.
        			tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
        		}
        		else
        		{
        			// An empty string fails the first read in GetField, so every field ends up
        			// empty.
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
				//Exceptions can occur when accessing a record that doesn't exist.
        		tRecBuffer = string.Empty;
			}
		}

		#endregion
		
		#region Local Methods

		/// <summary>
		/// Values longer than the width are cut and returned without trimming or padding, even with
		/// AutoTrimFields on; shorter or equal ones go to GetAutoTrimmedField. With width 3:
		/// "ABCDE" becomes "ABC", "AB" becomes "AB " with trimming off, and " AB" becomes "AB" with
		/// it on. Expects a non-null value, since Length is read first.
		/// </summary>
		private string FitToLength(string fieldValue, Int16 fieldLength)
		{
			if(fieldValue.Length > fieldLength)
			{
				return fieldValue.Substring(0, fieldLength);
			}
			else
			{
				return GetAutoTrimmedField(fieldValue, fieldLength);
			}
		}

		/// <summary>
		/// Trim removes leading as well as trailing white space, so a value such as "  7" is stored
		/// as "7", and tRecBuffer later pads it on the right, moving its text to the start of its
		/// slot.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
		{
			if(_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Must run before the first AddToRecord of each build; otherwise the new record would be
		/// appended to the previous one.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		
		/// <summary>
		/// A positive width pads the piece first; 0, as every call in this class passes, appends it
		/// unchanged. Padding never truncates, so a longer piece keeps its full length.
		/// </summary>
		private void AddToRecord(string field, Int16 fieldLength)
		{
			if(fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}
		
		/// <summary>
		/// Resets the cursor to 1 because GetField works with 1-based positions and subtracts one
		/// before each Substring.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		
		/// <summary>
		/// Returns the next fieldLength characters and moves the cursor past them, or, with
		/// fieldLength 0, returns everything left. Substring throws when fewer characters remain
		/// than requested, so a field running past the end comes back empty rather than partial.
		/// Example: with a 30-character text, AccidentNum takes 0 to 19, PersonNum 20 to 22 and
		/// OwnerRecord 23, leaving the cursor at 25; AccidentDate needs 8 more, the read throws,
		/// and every later call returns empty.
		/// </summary>
		private string GetField(Int16 fieldLength)
		{
			string returnValue = string.Empty;
			try
			{
				if(_nextStartField > 0)
				{
					if(fieldLength > 0)
					{
							returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Once the cursor moves past the last character, -1 marks the text as used
						// up, and later calls skip reading and return an empty string.
						if(_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returnValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A failed read also ends parsing, so later fields do not pick up characters out
				// of position.
				_nextStartField = -1;
				return string.Empty;
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Pads a short build up to smallestLength; longer builds, and any build when
		/// smallestLength is 0 or less, come back unchanged and are never cut. The Substring after
		/// PadRight takes exactly the padded length, so it returns the same text.
		/// </summary>
		private string GetRecord(Int16 smallestLength)
		{
			string returnValue = string.Empty;
			if(_recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{
					returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnValue = _recordToBuild;
				}
			}
			else
			{
				returnValue = _recordToBuild;
			}
			
			return returnValue;
		}
		
		#endregion

		#endregion
	}
}
