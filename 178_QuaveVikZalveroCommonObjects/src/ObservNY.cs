/*
 * Converts between one fixed-width text record and 134 string properties: fields 0 to 132 fill
 * 1635 characters in a set order, and field 133, VarPortion, takes whatever follows. Reading
 * tRecBuffer pads each fixed field to its tFieldLength width and joins the fields in field-number
 * order through PrepAddToRecord, AddToRecord and GetRecord, then appends VarPortion. Assigning
 * tRecBuffer walks the string with a one-based cursor through PrepGetField and GetField, and
 * pushes each slice through tSetFieldValue into the matching property. Every fixed-field setter
 * cuts longer input to the field width, and AutoTrimFields decides whether shorter input is padded
 * or trimmed. The number-keyed lookups (tFieldName, tFieldByName, tFieldStartPosition,
 * tFieldLength, tGetFieldValue, tSetFieldValue) let callers handle the record generically. The
 * build and split passes keep their working state in shared private fields, so one pass must
 * finish before another starts on the same instance.
 */
using System;
using System.Linq;
using System.Reflection;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Every instance field is a string, a bool or a short, so a serialized instance carries the
	/// field values, the AutoTrimFields flag and the scratch buffers of the build and split passes.
	/// </summary>
	[Serializable()]
    public class ObservNY : IDisposable, IZalveroCommonObject
    {
        #region Private Members
			/// <summary>
			/// Set by the first Dispose call; later calls leave it unchanged.
			/// </summary>
			private bool _disposed = false;
			/// <summary>
			/// Chosen through AutoTrimFields and read by GetAutoTrimmedField on every fixed-field
			/// assignment, so it decides whether stored values are trimmed or padded to their
			/// width. It has no effect on VarPortion, and none on the record tRecBuffer builds,
			/// because that getter pads every fixed field again.
			/// </summary>
			private bool _autoTrimFields = false;

			/// <summary>
			/// Input string for the split pass: PrepGetField stores the whole record here, and
			/// GetField cuts successive slices from it.
			/// </summary>
			private string _recordToSplit = string.Empty;
			/// <summary>
			/// One-based read cursor into _recordToSplit. Zero means PrepGetField has not run, and
			/// -1 means the record is used up or a slice failed; in both cases GetField returns an
			/// empty string without reading. The cursor never passes 1636, one past the fixed part,
			/// because the open-ended VarPortion read does not advance it.
			/// </summary>
			private short _nextStartField = 0;
			/// <summary>
			/// Accumulator for the build pass: PrepAddToRecord empties it, AddToRecord appends to
			/// it, and GetRecord returns it, padded if it is short.
			/// </summary>
			private string _recordToBuild = string.Empty;

/// <summary>
/// Width of the fixed part. The tFieldLength widths of fields 0 to 132 add up to this number, and
/// it is also the start position of VarPortion. Changing a fixed field's width means changing this
/// value, every later start position and that property setter's limit together.
/// </summary>
private short _fixedRecordLength = 1635;
/// <summary>
/// Number of fields including VarPortion, so valid field numbers run from 0 to 133. The build and
/// split loops in tRecBuffer cover exactly this range.
/// </summary>
private int _fieldCount = 134;
/// <summary>
/// Backing stores for the field properties, in field-number order. Each starts as an empty string
/// rather than a padded one, so a new object holds short values until they are assigned; tRecBuffer
/// still builds a full padded record from them.
/// </summary>
private string _arrestNum = string.Empty;
private string _commonLength = string.Empty;
private string _vehImpounded = string.Empty;
private string _vehTowed = string.Empty;
private string _vehLeft = string.Empty;
private string _roadConditions = string.Empty;
private string _traffic = string.Empty;
private string _weather = string.Empty;
private string _priorConvictions = string.Empty;
private string _howMany1 = string.Empty;
private string _date1 = string.Empty;
private string _howMany2 = string.Empty;
private string _date2 = string.Empty;
private string _felony2 = string.Empty;
private string _howMany3 = string.Empty;
private string _date3 = string.Empty;
private string _felony3 = string.Empty;
private string _howMany4 = string.Empty;
private string _date4 = string.Empty;
private string _felony4 = string.Empty;
private string _howMany5 = string.Empty;
private string _date5 = string.Empty;
private string _howManyOut = string.Empty;
private string _dateOut = string.Empty;
private string _erraticOperation = string.Empty;
private string _erraticOperationDesc = string.Empty;
private string _vTL = string.Empty;
private string _vTLDesc = string.Empty;
private string _accident = string.Empty;
private string _propertyDamage = string.Empty;
private string _injury = string.Empty;
private string _seriousInjury = string.Empty;
private string _fatality = string.Empty;
private string _civilianComplaint = string.Empty;
private string _roadblock = string.Empty;
private string _otherStopReason = string.Empty;
private string _otherStopReasonDesc = string.Empty;
private string _timeOfStop = string.Empty;
private string _complainant = string.Empty;
private string _civilianWitness = string.Empty;
private string _operAdmissions = string.Empty;
private string _furtherObservations = string.Empty;
private string _atWheel = string.Empty;
private string _nearVehicle = string.Empty;
private string _keysInIgnition = string.Empty;
private string _motorRunning = string.Empty;
private string _injuredInCrash = string.Empty;
private string _vehOperOther = string.Empty;
private string _vehOperOtherDesc = string.Empty;
private string _driving = string.Empty;
private string _odor = string.Empty;
private string _glassyEyes = string.Empty;
private string _impairedSpeech = string.Empty;
private string _impairedCoordination = string.Empty;
private string _probableOther = string.Empty;
private string _probableOtherDesc = string.Empty;
private string _fieldTest = string.Empty;
private string _refusedFieldTest = string.Empty;
private string _gaze = string.Empty;
private string _gazePF = string.Empty;
private string _walk = string.Empty;
private string _walkPF = string.Empty;
private string _oneLeg = string.Empty;
private string _oneLegPF = string.Empty;
private string _fingerNose = string.Empty;
private string _fingerNosePF = string.Empty;
private string _rhomberg = string.Empty;
private string _rhombergPF = string.Empty;
private string _fingerCount = string.Empty;
private string _fingerCountPF = string.Empty;
private string _alphabet = string.Empty;
private string _alphabetPF = string.Empty;
private string _fieldTestOther = string.Empty;
private string _fieldTestOtherPF = string.Empty;
private string _fieldTestOtherDesc = string.Empty;
private string _disabled = string.Empty;
private string _disabledDesc = string.Empty;
private string _oral = string.Empty;
private string _conduct = string.Empty;
private string _screeningRefusal = string.Empty;
private string _chemicalRefusal = string.Empty;
private string _resisted = string.Empty;
private string _admissionsOther = string.Empty;
private string _admissionsOtherDesc = string.Empty;
private string _openContainer = string.Empty;
private string _breathScreening = string.Empty;
private string _screeningTime = string.Empty;
private string _evidenceCivilian = string.Empty;
private string _evidenceOther = string.Empty;
private string _evidenceOtherDesc = string.Empty;
private string _policeObserv = string.Empty;
private string _noAlcAdmissions = string.Empty;
private string _noAlcoholCivilian = string.Empty;
private string _video = string.Empty;
private string _noAlcoholOther = string.Empty;
private string _noAlcoholOtherDesc = string.Empty;
private string _timeOfTest = string.Empty;
private string _locationOfTest = string.Empty;
private string _bloodTest = string.Empty;
private string _bloodDrawnBy = string.Empty;
private string _nurse = string.Empty;
private string _physician = string.Empty;
private string _eMT = string.Empty;
private string _labTech = string.Empty;
private string _courtOrdered = string.Empty;
private string _judge = string.Empty;
private string _labLocation = string.Empty;
private string _breathTest = string.Empty;
private string _breathBAC = string.Empty;
private string _ampNum = string.Empty;
private string _permitNum = string.Empty;
private string _simulatorTime = string.Empty;
private string _simulatorResults = string.Empty;
private string _simulatorTemp = string.Empty;
private string _otherTest = string.Empty;
private string _testOtherDesc = string.Empty;
private string _otherBAC = string.Empty;
private string _refusal = string.Empty;
private string _dWAI = string.Empty;
private string _dWI10 = string.Empty;
private string _dWIIntox = string.Empty;
private string _felony10 = string.Empty;
private string _felonyDWI = string.Empty;
private string _presentVTL = string.Empty;
private string _presentVTLDesc = string.Empty;
private string _offenses = string.Empty;
private string _offensesDesc = string.Empty;
private string _suspRevoc = string.Empty;
private string _deposition = string.Empty;
private string _vehDirection = string.Empty;
private string _drugTestGiven = string.Empty;
private string _drugTestResult = string.Empty;
/// <summary>
/// Field 132, the last fixed field; its 449 characters take the fixed part from offset 1186 up to
/// 1635.
/// </summary>
private string _filler = string.Empty;
/// <summary>
/// Field 133, the open-ended tail after position 1635. Unlike every other backing store, its setter
/// applies no length limit, trimming or padding.
/// </summary>
private string _varPortion = string.Empty;

		#endregion

        #region Constructor
        /// <summary>
        /// ObservNY constructor
        /// </summary>
        public ObservNY() {}
        #endregion

        #region Public Methods						
        /// <summary>
        /// Disposes the object.
        /// </summary>
        public void Dispose()
        {
            // Runs the shared disposal step, then tells the garbage collector not to call a
            // finalizer for this instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls harmless: only the first call changes state.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

		/// <summary>
		/// Gets the field name.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		public string tFieldName(Int16 fieldNumber)
		{
			// Maps a field number to the name of the property that holds it; each name here is
			// spelled exactly like that public property. Numbers outside 0 to 133 fall through to
			// an empty string. tRecBuffer picks out field 133 for open-ended handling by the name
			// "VarPortion", so renaming that case changes how the record is built and split.
			switch (fieldNumber)
			{
				case 0: return "ArrestNum";
				case 1: return "CommonLength";
				case 2: return "VehImpounded";
				case 3: return "VehTowed";
				case 4: return "VehLeft";
				case 5: return "RoadConditions";
				case 6: return "Traffic";
				case 7: return "Weather";
				case 8: return "PriorConvictions";
				case 9: return "HowMany1";
				case 10: return "Date1";
				case 11: return "HowMany2";
				case 12: return "Date2";
				case 13: return "Felony2";
				case 14: return "HowMany3";
				case 15: return "Date3";
				case 16: return "Felony3";
				case 17: return "HowMany4";
				case 18: return "Date4";
				case 19: return "Felony4";
				case 20: return "HowMany5";
				case 21: return "Date5";
				case 22: return "HowManyOut";
				case 23: return "DateOut";
				case 24: return "ErraticOperation";
				case 25: return "ErraticOperationDesc";
				case 26: return "VTL";
				case 27: return "VTLDesc";
				case 28: return "Accident";
				case 29: return "PropertyDamage";
				case 30: return "Injury";
				case 31: return "SeriousInjury";
				case 32: return "Fatality";
				case 33: return "CivilianComplaint";
				case 34: return "Roadblock";
				case 35: return "OtherStopReason";
				case 36: return "OtherStopReasonDesc";
				case 37: return "TimeOfStop";
				case 38: return "Complainant";
				case 39: return "CivilianWitness";
				case 40: return "OperAdmissions";
				case 41: return "FurtherObservations";
				case 42: return "AtWheel";
				case 43: return "NearVehicle";
				case 44: return "KeysInIgnition";
				case 45: return "MotorRunning";
				case 46: return "InjuredInCrash";
				case 47: return "VehOperOther";
				case 48: return "VehOperOtherDesc";
				case 49: return "Driving";
				case 50: return "Odor";
				case 51: return "GlassyEyes";
				case 52: return "ImpairedSpeech";
				case 53: return "ImpairedCoordination";
				case 54: return "ProbableOther";
				case 55: return "ProbableOtherDesc";
				case 56: return "FieldTest";
				case 57: return "RefusedFieldTest";
				case 58: return "Gaze";
				case 59: return "GazePF";
				case 60: return "Walk";
				case 61: return "WalkPF";
				case 62: return "OneLeg";
				case 63: return "OneLegPF";
				case 64: return "FingerNose";
				case 65: return "FingerNosePF";
				case 66: return "Rhomberg";
				case 67: return "RhombergPF";
				case 68: return "FingerCount";
				case 69: return "FingerCountPF";
				case 70: return "Alphabet";
				case 71: return "AlphabetPF";
				case 72: return "FieldTestOther";
				case 73: return "FieldTestOtherPF";
				case 74: return "FieldTestOtherDesc";
				case 75: return "Disabled";
				case 76: return "DisabledDesc";
				case 77: return "Oral";
				case 78: return "Conduct";
				case 79: return "ScreeningRefusal";
				case 80: return "ChemicalRefusal";
				case 81: return "Resisted";
				case 82: return "AdmissionsOther";
				case 83: return "AdmissionsOtherDesc";
				case 84: return "OpenContainer";
				case 85: return "BreathScreening";
				case 86: return "ScreeningTime";
				case 87: return "EvidenceCivilian";
				case 88: return "EvidenceOther";
				case 89: return "EvidenceOtherDesc";
				case 90: return "PoliceObserv";
				case 91: return "NoAlcAdmissions";
				case 92: return "NoAlcoholCivilian";
				case 93: return "Video";
				case 94: return "NoAlcoholOther";
				case 95: return "NoAlcoholOtherDesc";
				case 96: return "TimeOfTest";
				case 97: return "LocationOfTest";
				case 98: return "BloodTest";
				case 99: return "BloodDrawnBy";
				case 100: return "Nurse";
				case 101: return "Physician";
				case 102: return "EMT";
				case 103: return "LabTech";
				case 104: return "CourtOrdered";
				case 105: return "Judge";
				case 106: return "LabLocation";
				case 107: return "BreathTest";
				case 108: return "BreathBAC";
				case 109: return "AmpNum";
				case 110: return "PermitNum";
				case 111: return "SimulatorTime";
				case 112: return "SimulatorResults";
				case 113: return "SimulatorTemp";
				case 114: return "OtherTest";
				case 115: return "TestOtherDesc";
				case 116: return "OtherBAC";
				case 117: return "Refusal";
				case 118: return "DWAI";
				case 119: return "DWI10";
				case 120: return "DWIIntox";
				case 121: return "Felony10";
				case 122: return "FelonyDWI";
				case 123: return "PresentVTL";
				case 124: return "PresentVTLDesc";
				case 125: return "Offenses";
				case 126: return "OffensesDesc";
				case 127: return "SuspRevoc";
				case 128: return "Deposition";
				case 129: return "VehDirection";
				case 130: return "DrugTestGiven";
				case 131: return "DrugTestResult";
				case 132: return "Filler";
				case 133: return "VarPortion";
			}
			return String.Empty;
		}

		/// <summary>
		/// Gets the field number by the field name.
		/// </summary>
		/// <param name="fieldName">The field name.</param>
		public Int16 tFieldByName(string fieldName)
		{
			// Inverse of tFieldName. Matching is exact and case-sensitive, so "arrestnum" or a
			// name with surrounding spaces returns -1. Null also returns -1, because a switch on a
			// null string matches no case. Example: "Date1" gives 10, and tFieldName(10) gives
			// "Date1" back.
			switch (fieldName)
			{
				case "ArrestNum": return 0;
				case "CommonLength": return 1;
				case "VehImpounded": return 2;
				case "VehTowed": return 3;
				case "VehLeft": return 4;
				case "RoadConditions": return 5;
				case "Traffic": return 6;
				case "Weather": return 7;
				case "PriorConvictions": return 8;
				case "HowMany1": return 9;
				case "Date1": return 10;
				case "HowMany2": return 11;
				case "Date2": return 12;
				case "Felony2": return 13;
				case "HowMany3": return 14;
				case "Date3": return 15;
				case "Felony3": return 16;
				case "HowMany4": return 17;
				case "Date4": return 18;
				case "Felony4": return 19;
				case "HowMany5": return 20;
				case "Date5": return 21;
				case "HowManyOut": return 22;
				case "DateOut": return 23;
				case "ErraticOperation": return 24;
				case "ErraticOperationDesc": return 25;
				case "VTL": return 26;
				case "VTLDesc": return 27;
				case "Accident": return 28;
				case "PropertyDamage": return 29;
				case "Injury": return 30;
				case "SeriousInjury": return 31;
				case "Fatality": return 32;
				case "CivilianComplaint": return 33;
				case "Roadblock": return 34;
				case "OtherStopReason": return 35;
				case "OtherStopReasonDesc": return 36;
				case "TimeOfStop": return 37;
				case "Complainant": return 38;
				case "CivilianWitness": return 39;
				case "OperAdmissions": return 40;
				case "FurtherObservations": return 41;
				case "AtWheel": return 42;
				case "NearVehicle": return 43;
				case "KeysInIgnition": return 44;
				case "MotorRunning": return 45;
				case "InjuredInCrash": return 46;
				case "VehOperOther": return 47;
				case "VehOperOtherDesc": return 48;
				case "Driving": return 49;
				case "Odor": return 50;
				case "GlassyEyes": return 51;
				case "ImpairedSpeech": return 52;
				case "ImpairedCoordination": return 53;
				case "ProbableOther": return 54;
				case "ProbableOtherDesc": return 55;
				case "FieldTest": return 56;
				case "RefusedFieldTest": return 57;
				case "Gaze": return 58;
				case "GazePF": return 59;
				case "Walk": return 60;
				case "WalkPF": return 61;
				case "OneLeg": return 62;
				case "OneLegPF": return 63;
				case "FingerNose": return 64;
				case "FingerNosePF": return 65;
				case "Rhomberg": return 66;
				case "RhombergPF": return 67;
				case "FingerCount": return 68;
				case "FingerCountPF": return 69;
				case "Alphabet": return 70;
				case "AlphabetPF": return 71;
				case "FieldTestOther": return 72;
				case "FieldTestOtherPF": return 73;
				case "FieldTestOtherDesc": return 74;
				case "Disabled": return 75;
				case "DisabledDesc": return 76;
				case "Oral": return 77;
				case "Conduct": return 78;
				case "ScreeningRefusal": return 79;
				case "ChemicalRefusal": return 80;
				case "Resisted": return 81;
				case "AdmissionsOther": return 82;
				case "AdmissionsOtherDesc": return 83;
				case "OpenContainer": return 84;
				case "BreathScreening": return 85;
				case "ScreeningTime": return 86;
				case "EvidenceCivilian": return 87;
				case "EvidenceOther": return 88;
				case "EvidenceOtherDesc": return 89;
				case "PoliceObserv": return 90;
				case "NoAlcAdmissions": return 91;
				case "NoAlcoholCivilian": return 92;
				case "Video": return 93;
				case "NoAlcoholOther": return 94;
				case "NoAlcoholOtherDesc": return 95;
				case "TimeOfTest": return 96;
				case "LocationOfTest": return 97;
				case "BloodTest": return 98;
				case "BloodDrawnBy": return 99;
				case "Nurse": return 100;
				case "Physician": return 101;
				case "EMT": return 102;
				case "LabTech": return 103;
				case "CourtOrdered": return 104;
				case "Judge": return 105;
				case "LabLocation": return 106;
				case "BreathTest": return 107;
				case "BreathBAC": return 108;
				case "AmpNum": return 109;
				case "PermitNum": return 110;
				case "SimulatorTime": return 111;
				case "SimulatorResults": return 112;
				case "SimulatorTemp": return 113;
				case "OtherTest": return 114;
				case "TestOtherDesc": return 115;
				case "OtherBAC": return 116;
				case "Refusal": return 117;
				case "DWAI": return 118;
				case "DWI10": return 119;
				case "DWIIntox": return 120;
				case "Felony10": return 121;
				case "FelonyDWI": return 122;
				case "PresentVTL": return 123;
				case "PresentVTLDesc": return 124;
				case "Offenses": return 125;
				case "OffensesDesc": return 126;
				case "SuspRevoc": return 127;
				case "Deposition": return 128;
				case "VehDirection": return 129;
				case "DrugTestGiven": return 130;
				case "DrugTestResult": return 131;
				case "Filler": return 132;
				case "VarPortion": return 133;
			}
			// Passed on to tFieldLength or tFieldStartPosition, -1 yields 0, and passed to
			// tSetFieldValue it does nothing. The -1 returned here is therefore the only sign that
			// the name was not found.
			return -1;
		}

		/// <summary>
		/// Gets the field starting position in the record.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			// Returns the zero-based offset of a field within the record. Each offset is the
			// previous field's offset plus its width from tFieldLength: field 5 starts at 26 and
			// is 40 wide, so field 6 starts at 66. VarPortion starts at 1635, right after Filler
			// (1186 + 449). The split pass in tRecBuffer never reads this table and walks the
			// record by widths alone, so this table and tFieldLength have to be kept in step by
			// hand.
			switch (fieldNumber) 
			{
				case 0: return 0;
				case 1: return 20;
				case 2: return 23;
				case 3: return 24;
				case 4: return 25;
				case 5: return 26;
				case 6: return 66;
				case 7: return 91;
				case 8: return 116;
				case 9: return 117;
				case 10: return 119;
				case 11: return 123;
				case 12: return 125;
				case 13: return 129;
				case 14: return 130;
				case 15: return 132;
				case 16: return 136;
				case 17: return 137;
				case 18: return 139;
				case 19: return 143;
				case 20: return 144;
				case 21: return 146;
				case 22: return 150;
				case 23: return 152;
				case 24: return 156;
				case 25: return 157;
				case 26: return 232;
				case 27: return 233;
				case 28: return 308;
				case 29: return 309;
				case 30: return 310;
				case 31: return 311;
				case 32: return 312;
				case 33: return 313;
				case 34: return 314;
				case 35: return 315;
				case 36: return 316;
				case 37: return 356;
				case 38: return 360;
				case 39: return 361;
				case 40: return 362;
				case 41: return 363;
				case 42: return 364;
				case 43: return 365;
				case 44: return 366;
				case 45: return 367;
				case 46: return 368;
				case 47: return 369;
				case 48: return 370;
				case 49: return 450;
				case 50: return 451;
				case 51: return 452;
				case 52: return 453;
				case 53: return 454;
				case 54: return 455;
				case 55: return 456;
				case 56: return 496;
				case 57: return 497;
				case 58: return 498;
				case 59: return 499;
				case 60: return 500;
				case 61: return 501;
				case 62: return 502;
				case 63: return 503;
				case 64: return 504;
				case 65: return 505;
				case 66: return 506;
				case 67: return 507;
				case 68: return 508;
				case 69: return 509;
				case 70: return 510;
				case 71: return 511;
				case 72: return 512;
				case 73: return 513;
				case 74: return 514;
				case 75: return 539;
				case 76: return 540;
				case 77: return 565;
				case 78: return 566;
				case 79: return 567;
				case 80: return 568;
				case 81: return 569;
				case 82: return 570;
				case 83: return 571;
				case 84: return 611;
				case 85: return 612;
				case 86: return 613;
				case 87: return 617;
				case 88: return 618;
				case 89: return 619;
				case 90: return 659;
				case 91: return 660;
				case 92: return 661;
				case 93: return 662;
				case 94: return 663;
				case 95: return 664;
				case 96: return 744;
				case 97: return 748;
				case 98: return 773;
				case 99: return 774;
				case 100: return 799;
				case 101: return 800;
				case 102: return 801;
				case 103: return 802;
				case 104: return 803;
				case 105: return 804;
				case 106: return 844;
				case 107: return 919;
				case 108: return 920;
				case 109: return 923;
				case 110: return 933;
				case 111: return 958;
				case 112: return 962;
				case 113: return 965;
				case 114: return 970;
				case 115: return 971;
				case 116: return 996;
				case 117: return 999;
				case 118: return 1000;
				case 119: return 1001;
				case 120: return 1002;
				case 121: return 1003;
				case 122: return 1004;
				case 123: return 1005;
				case 124: return 1006;
				case 125: return 1081;
				case 126: return 1082;
				case 127: return 1157;
				case 128: return 1158;
				case 129: return 1159;
				case 130: return 1184;
				case 131: return 1185;
				case 132: return 1186;
				case 133: return 1635;
			}
			// Out-of-range numbers also return 0, the same as field 0, so a 0 here does not by
			// itself show that the field exists.
			return 0;
		}

		/// <summary>
		/// Gets the length of the specified field.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			// Returns each field's width in characters. These widths set both the padding in the
			// tRecBuffer getter and the slice sizes in its setter, and each must equal the limit
			// in the matching property setter. Example: Date1 (field 10) is 4 wide, so a record
			// supplies it from one-based positions 120 to 123, and the property keeps at most 4
			// characters.
			switch (fieldNumber) 
			{
				case 0: return 20;
				case 1: return 3;
				case 2: return 1;
				case 3: return 1;
				case 4: return 1;
				case 5: return 40;
				case 6: return 25;
				case 7: return 25;
				case 8: return 1;
				case 9: return 2;
				case 10: return 4;
				case 11: return 2;
				case 12: return 4;
				case 13: return 1;
				case 14: return 2;
				case 15: return 4;
				case 16: return 1;
				case 17: return 2;
				case 18: return 4;
				case 19: return 1;
				case 20: return 2;
				case 21: return 4;
				case 22: return 2;
				case 23: return 4;
				case 24: return 1;
				case 25: return 75;
				case 26: return 1;
				case 27: return 75;
				case 28: return 1;
				case 29: return 1;
				case 30: return 1;
				case 31: return 1;
				case 32: return 1;
				case 33: return 1;
				case 34: return 1;
				case 35: return 1;
				case 36: return 40;
				case 37: return 4;
				case 38: return 1;
				case 39: return 1;
				case 40: return 1;
				case 41: return 1;
				case 42: return 1;
				case 43: return 1;
				case 44: return 1;
				case 45: return 1;
				case 46: return 1;
				case 47: return 1;
				case 48: return 80;
				case 49: return 1;
				case 50: return 1;
				case 51: return 1;
				case 52: return 1;
				case 53: return 1;
				case 54: return 1;
				case 55: return 40;
				case 56: return 1;
				case 57: return 1;
				case 58: return 1;
				case 59: return 1;
				case 60: return 1;
				case 61: return 1;
				case 62: return 1;
				case 63: return 1;
				case 64: return 1;
				case 65: return 1;
				case 66: return 1;
				case 67: return 1;
				case 68: return 1;
				case 69: return 1;
				case 70: return 1;
				case 71: return 1;
				case 72: return 1;
				case 73: return 1;
				case 74: return 25;
				case 75: return 1;
				case 76: return 25;
				case 77: return 1;
				case 78: return 1;
				case 79: return 1;
				case 80: return 1;
				case 81: return 1;
				case 82: return 1;
				case 83: return 40;
				case 84: return 1;
				case 85: return 1;
				case 86: return 4;
				case 87: return 1;
				case 88: return 1;
				case 89: return 40;
				case 90: return 1;
				case 91: return 1;
				case 92: return 1;
				case 93: return 1;
				case 94: return 1;
				case 95: return 80;
				case 96: return 4;
				case 97: return 25;
				case 98: return 1;
				case 99: return 25;
				case 100: return 1;
				case 101: return 1;
				case 102: return 1;
				case 103: return 1;
				case 104: return 1;
				case 105: return 40;
				case 106: return 75;
				case 107: return 1;
				case 108: return 3;
				case 109: return 10;
				case 110: return 25;
				case 111: return 4;
				case 112: return 3;
				case 113: return 5;
				case 114: return 1;
				case 115: return 25;
				case 116: return 3;
				case 117: return 1;
				case 118: return 1;
				case 119: return 1;
				case 120: return 1;
				case 121: return 1;
				case 122: return 1;
				case 123: return 1;
				case 124: return 75;
				case 125: return 1;
				case 126: return 75;
				case 127: return 1;
				case 128: return 1;
				case 129: return 25;
				case 130: return 1;
				case 131: return 1;
				case 132: return 449;
				// tRecBuffer does not use this width for VarPortion. It always passes -1 for that
				// field, so the whole remainder is taken, however long.
				case 133: return 14749;
			}
			// Unknown numbers get a width of 0; GetField treats any width of 0 or less as "read to
			// the end".
			return 0;
		}

		/// <summary>
		/// Gets the field value.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		public string tGetFieldValue(Int16 fieldNumber)
		{
			// Reads through the public properties, so each value comes back in the form it was
			// stored. That is padded to the field width if AutoTrimFields was off when it was
			// assigned, trimmed if it was on, or an empty string on a new object. VarPortion comes
			// back unaltered and can be null if it was set to null.
			switch (fieldNumber) 
			{
				case 0: return this.ArrestNum;
				case 1: return this.CommonLength;
				case 2: return this.VehImpounded;
				case 3: return this.VehTowed;
				case 4: return this.VehLeft;
				case 5: return this.RoadConditions;
				case 6: return this.Traffic;
				case 7: return this.Weather;
				case 8: return this.PriorConvictions;
				case 9: return this.HowMany1;
				case 10: return this.Date1;
				case 11: return this.HowMany2;
				case 12: return this.Date2;
				case 13: return this.Felony2;
				case 14: return this.HowMany3;
				case 15: return this.Date3;
				case 16: return this.Felony3;
				case 17: return this.HowMany4;
				case 18: return this.Date4;
				case 19: return this.Felony4;
				case 20: return this.HowMany5;
				case 21: return this.Date5;
				case 22: return this.HowManyOut;
				case 23: return this.DateOut;
				case 24: return this.ErraticOperation;
				case 25: return this.ErraticOperationDesc;
				case 26: return this.VTL;
				case 27: return this.VTLDesc;
				case 28: return this.Accident;
				case 29: return this.PropertyDamage;
				case 30: return this.Injury;
				case 31: return this.SeriousInjury;
				case 32: return this.Fatality;
				case 33: return this.CivilianComplaint;
				case 34: return this.Roadblock;
				case 35: return this.OtherStopReason;
				case 36: return this.OtherStopReasonDesc;
				case 37: return this.TimeOfStop;
				case 38: return this.Complainant;
				case 39: return this.CivilianWitness;
				case 40: return this.OperAdmissions;
				case 41: return this.FurtherObservations;
				case 42: return this.AtWheel;
				case 43: return this.NearVehicle;
				case 44: return this.KeysInIgnition;
				case 45: return this.MotorRunning;
				case 46: return this.InjuredInCrash;
				case 47: return this.VehOperOther;
				case 48: return this.VehOperOtherDesc;
				case 49: return this.Driving;
				case 50: return this.Odor;
				case 51: return this.GlassyEyes;
				case 52: return this.ImpairedSpeech;
				case 53: return this.ImpairedCoordination;
				case 54: return this.ProbableOther;
				case 55: return this.ProbableOtherDesc;
				case 56: return this.FieldTest;
				case 57: return this.RefusedFieldTest;
				case 58: return this.Gaze;
				case 59: return this.GazePF;
				case 60: return this.Walk;
				case 61: return this.WalkPF;
				case 62: return this.OneLeg;
				case 63: return this.OneLegPF;
				case 64: return this.FingerNose;
				case 65: return this.FingerNosePF;
				case 66: return this.Rhomberg;
				case 67: return this.RhombergPF;
				case 68: return this.FingerCount;
				case 69: return this.FingerCountPF;
				case 70: return this.Alphabet;
				case 71: return this.AlphabetPF;
				case 72: return this.FieldTestOther;
				case 73: return this.FieldTestOtherPF;
				case 74: return this.FieldTestOtherDesc;
				case 75: return this.Disabled;
				case 76: return this.DisabledDesc;
				case 77: return this.Oral;
				case 78: return this.Conduct;
				case 79: return this.ScreeningRefusal;
				case 80: return this.ChemicalRefusal;
				case 81: return this.Resisted;
				case 82: return this.AdmissionsOther;
				case 83: return this.AdmissionsOtherDesc;
				case 84: return this.OpenContainer;
				case 85: return this.BreathScreening;
				case 86: return this.ScreeningTime;
				case 87: return this.EvidenceCivilian;
				case 88: return this.EvidenceOther;
				case 89: return this.EvidenceOtherDesc;
				case 90: return this.PoliceObserv;
				case 91: return this.NoAlcAdmissions;
				case 92: return this.NoAlcoholCivilian;
				case 93: return this.Video;
				case 94: return this.NoAlcoholOther;
				case 95: return this.NoAlcoholOtherDesc;
				case 96: return this.TimeOfTest;
				case 97: return this.LocationOfTest;
				case 98: return this.BloodTest;
				case 99: return this.BloodDrawnBy;
				case 100: return this.Nurse;
				case 101: return this.Physician;
				case 102: return this.EMT;
				case 103: return this.LabTech;
				case 104: return this.CourtOrdered;
				case 105: return this.Judge;
				case 106: return this.LabLocation;
				case 107: return this.BreathTest;
				case 108: return this.BreathBAC;
				case 109: return this.AmpNum;
				case 110: return this.PermitNum;
				case 111: return this.SimulatorTime;
				case 112: return this.SimulatorResults;
				case 113: return this.SimulatorTemp;
				case 114: return this.OtherTest;
				case 115: return this.TestOtherDesc;
				case 116: return this.OtherBAC;
				case 117: return this.Refusal;
				case 118: return this.DWAI;
				case 119: return this.DWI10;
				case 120: return this.DWIIntox;
				case 121: return this.Felony10;
				case 122: return this.FelonyDWI;
				case 123: return this.PresentVTL;
				case 124: return this.PresentVTLDesc;
				case 125: return this.Offenses;
				case 126: return this.OffensesDesc;
				case 127: return this.SuspRevoc;
				case 128: return this.Deposition;
				case 129: return this.VehDirection;
				case 130: return this.DrugTestGiven;
				case 131: return this.DrugTestResult;
				case 132: return this.Filler;
				case 133: return this.VarPortion;
			}
			// Out-of-range numbers read as an empty string, the same as an empty field.
			return string.Empty;
		}

		/// <summary>
		/// Sets the value of the given field.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <param name="fieldValue">The field value.</param>
		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			// Routes a value to the property for that field number, so that property's rules
			// apply: longer input is cut to the field width, and shorter input is trimmed or
			// padded by GetAutoTrimmedField. For fields 0 to 132 a null value throws at the
			// property's Length check, while VarPortion accepts it. Numbers outside 0 to 133 match
			// no case and change nothing.
			switch (fieldNumber) 
			{
				case 0: ArrestNum = fieldValue; break;
				case 1: CommonLength = fieldValue; break;
				case 2: VehImpounded = fieldValue; break;
				case 3: VehTowed = fieldValue; break;
				case 4: VehLeft = fieldValue; break;
				case 5: RoadConditions = fieldValue; break;
				case 6: Traffic = fieldValue; break;
				case 7: Weather = fieldValue; break;
				case 8: PriorConvictions = fieldValue; break;
				case 9: HowMany1 = fieldValue; break;
				case 10: Date1 = fieldValue; break;
				case 11: HowMany2 = fieldValue; break;
				case 12: Date2 = fieldValue; break;
				case 13: Felony2 = fieldValue; break;
				case 14: HowMany3 = fieldValue; break;
				case 15: Date3 = fieldValue; break;
				case 16: Felony3 = fieldValue; break;
				case 17: HowMany4 = fieldValue; break;
				case 18: Date4 = fieldValue; break;
				case 19: Felony4 = fieldValue; break;
				case 20: HowMany5 = fieldValue; break;
				case 21: Date5 = fieldValue; break;
				case 22: HowManyOut = fieldValue; break;
				case 23: DateOut = fieldValue; break;
				case 24: ErraticOperation = fieldValue; break;
				case 25: ErraticOperationDesc = fieldValue; break;
				case 26: VTL = fieldValue; break;
				case 27: VTLDesc = fieldValue; break;
				case 28: Accident = fieldValue; break;
				case 29: PropertyDamage = fieldValue; break;
				case 30: Injury = fieldValue; break;
				case 31: SeriousInjury = fieldValue; break;
				case 32: Fatality = fieldValue; break;
				case 33: CivilianComplaint = fieldValue; break;
				case 34: Roadblock = fieldValue; break;
				case 35: OtherStopReason = fieldValue; break;
				case 36: OtherStopReasonDesc = fieldValue; break;
				case 37: TimeOfStop = fieldValue; break;
				case 38: Complainant = fieldValue; break;
				case 39: CivilianWitness = fieldValue; break;
				case 40: OperAdmissions = fieldValue; break;
				case 41: FurtherObservations = fieldValue; break;
				case 42: AtWheel = fieldValue; break;
				case 43: NearVehicle = fieldValue; break;
				case 44: KeysInIgnition = fieldValue; break;
				case 45: MotorRunning = fieldValue; break;
				case 46: InjuredInCrash = fieldValue; break;
				case 47: VehOperOther = fieldValue; break;
				case 48: VehOperOtherDesc = fieldValue; break;
				case 49: Driving = fieldValue; break;
				case 50: Odor = fieldValue; break;
				case 51: GlassyEyes = fieldValue; break;
				case 52: ImpairedSpeech = fieldValue; break;
				case 53: ImpairedCoordination = fieldValue; break;
				case 54: ProbableOther = fieldValue; break;
				case 55: ProbableOtherDesc = fieldValue; break;
				case 56: FieldTest = fieldValue; break;
				case 57: RefusedFieldTest = fieldValue; break;
				case 58: Gaze = fieldValue; break;
				case 59: GazePF = fieldValue; break;
				case 60: Walk = fieldValue; break;
				case 61: WalkPF = fieldValue; break;
				case 62: OneLeg = fieldValue; break;
				case 63: OneLegPF = fieldValue; break;
				case 64: FingerNose = fieldValue; break;
				case 65: FingerNosePF = fieldValue; break;
				case 66: Rhomberg = fieldValue; break;
				case 67: RhombergPF = fieldValue; break;
				case 68: FingerCount = fieldValue; break;
				case 69: FingerCountPF = fieldValue; break;
				case 70: Alphabet = fieldValue; break;
				case 71: AlphabetPF = fieldValue; break;
				case 72: FieldTestOther = fieldValue; break;
				case 73: FieldTestOtherPF = fieldValue; break;
				case 74: FieldTestOtherDesc = fieldValue; break;
				case 75: Disabled = fieldValue; break;
				case 76: DisabledDesc = fieldValue; break;
				case 77: Oral = fieldValue; break;
				case 78: Conduct = fieldValue; break;
				case 79: ScreeningRefusal = fieldValue; break;
				case 80: ChemicalRefusal = fieldValue; break;
				case 81: Resisted = fieldValue; break;
				case 82: AdmissionsOther = fieldValue; break;
				case 83: AdmissionsOtherDesc = fieldValue; break;
				case 84: OpenContainer = fieldValue; break;
				case 85: BreathScreening = fieldValue; break;
				case 86: ScreeningTime = fieldValue; break;
				case 87: EvidenceCivilian = fieldValue; break;
				case 88: EvidenceOther = fieldValue; break;
				case 89: EvidenceOtherDesc = fieldValue; break;
				case 90: PoliceObserv = fieldValue; break;
				case 91: NoAlcAdmissions = fieldValue; break;
				case 92: NoAlcoholCivilian = fieldValue; break;
				case 93: Video = fieldValue; break;
				case 94: NoAlcoholOther = fieldValue; break;
				case 95: NoAlcoholOtherDesc = fieldValue; break;
				case 96: TimeOfTest = fieldValue; break;
				case 97: LocationOfTest = fieldValue; break;
				case 98: BloodTest = fieldValue; break;
				case 99: BloodDrawnBy = fieldValue; break;
				case 100: Nurse = fieldValue; break;
				case 101: Physician = fieldValue; break;
				case 102: EMT = fieldValue; break;
				case 103: LabTech = fieldValue; break;
				case 104: CourtOrdered = fieldValue; break;
				case 105: Judge = fieldValue; break;
				case 106: LabLocation = fieldValue; break;
				case 107: BreathTest = fieldValue; break;
				case 108: BreathBAC = fieldValue; break;
				case 109: AmpNum = fieldValue; break;
				case 110: PermitNum = fieldValue; break;
				case 111: SimulatorTime = fieldValue; break;
				case 112: SimulatorResults = fieldValue; break;
				case 113: SimulatorTemp = fieldValue; break;
				case 114: OtherTest = fieldValue; break;
				case 115: TestOtherDesc = fieldValue; break;
				case 116: OtherBAC = fieldValue; break;
				case 117: Refusal = fieldValue; break;
				case 118: DWAI = fieldValue; break;
				case 119: DWI10 = fieldValue; break;
				case 120: DWIIntox = fieldValue; break;
				case 121: Felony10 = fieldValue; break;
				case 122: FelonyDWI = fieldValue; break;
				case 123: PresentVTL = fieldValue; break;
				case 124: PresentVTLDesc = fieldValue; break;
				case 125: Offenses = fieldValue; break;
				case 126: OffensesDesc = fieldValue; break;
				case 127: SuspRevoc = fieldValue; break;
				case 128: Deposition = fieldValue; break;
				case 129: VehDirection = fieldValue; break;
				case 130: DrugTestGiven = fieldValue; break;
				case 131: DrugTestResult = fieldValue; break;
				case 132: Filler = fieldValue; break;
				case 133: VarPortion = fieldValue; break;
			}
		}

		/// <summary>
		/// Clears all the fields.
		/// </summary>
		public void tClearRec()
		{
			// Assigns an empty string to every field through tSetFieldValue. With AutoTrimFields
			// off, each fixed field then holds spaces to its width (ArrestNum becomes 20 spaces);
			// with it on, each holds an empty string. VarPortion always ends up empty. Either way
			// the record tRecBuffer builds afterwards is 1635 spaces.
			for (short g = 0; g <= this.tFieldCount; g++)
				this.tSetFieldValue(g, string.Empty);
		}

		/// <summary>
		/// Clones the contents of the source record
		/// </summary>
		/// <param name="sourceRecObj">Object to clone info from</param>
		public void tClone(Object sourceRecObj)
		{
			// Copies another record by reading its tRecBuffer and assigning that string to this
			// instance. The source's padded layout is split again here, so this instance's
			// AutoTrimFields setting decides whether the copied values are trimmed or padded.
			try
			{
				// Null clears this record rather than leaving old values in place. Assigning an
				// empty buffer makes the first GetField slice fail, which empties the cursor, so
				// every field receives an empty string.
				if (sourceRecObj != null)
				{
					// Only the simple type names are compared, so a derived class, or any type
					// with a different name, is rejected and clears this record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The property is looked up on this instance's type and invoked on the
						// source. A source whose type has the same simple name but is a different
						// type makes this call throw, and the catch below then clears the record.
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else 
					{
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
				// An exception raised while reading the source leaves this record cleared, the
				// same result as a rejected or null source.
				this.tRecBuffer = String.Empty;
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Returns the specified field value
		/// </summary>
		/// <param name="fieldValue">Field value for getting automatically trimmed or not.</param>
		/// <param name="fieldLength">Length of the field as specified in Que.</param>
		/// <returns>The fields value.</returns>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
		{		
			// Every fixed-field setter calls this, but only for input no longer than the field;
			// the setter cuts longer input before it gets here, so that input is never trimmed.
			// Example with a 4-wide field: " 12" becomes "12" when trimming is on and " 12 " when
			// it is off.
			if (_autoTrimFields)
			{
				// Trim removes leading as well as trailing whitespace. When the tRecBuffer getter
				// pads the value again on the right, text that had leading spaces in the record
				// moves to the start of its slot.
				return fieldValue.Trim();
			}
		
			// PadRight never shortens, so input exactly as wide as the field is stored unchanged.
			return fieldValue.PadRight(fieldLength);
		}

		/// <summary>
		/// Preps the class for record building.
		/// </summary>
		private void PrepAddToRecord()
		{
			// Must run before the first AddToRecord of a build; without it the new record would be
			// appended to the previous one.
			this._recordToBuild = String.Empty;
		}		

		/// <summary>
		/// Adds the specified field value to the record.
		/// </summary>
		/// <param name="field">The field.</param>
		/// <param name="fieldLength">Length of the field.</param>
		private void AddToRecord(string field, Int16 fieldLength)
		{
			// A positive width pads the field on the right to that width, and zero or a negative
			// width appends it as given. PadRight does not cut, so a value longer than fieldLength
			// is appended whole. The tRecBuffer getter always passes -1 and pads the fixed fields
			// itself beforehand.
			if( fieldLength > 0 )
			{
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				// Concatenating a null field appends nothing; this happens when VarPortion has
				// been set to null.
				this._recordToBuild = this._recordToBuild + field;
			}
		}		
				
		/// <summary>
		/// Preps the class with the entire record info.
		/// </summary>
		/// <param name="entireRecord">The entire record.</param>
		private void PrepGetField(string entireRecord)
		{
			// Must run before the first GetField of a split. The cursor starts at 1 because
			// GetField treats it as one-based, and this also resets a cursor left at -1 by an
			// earlier split.
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		/// <summary>
		/// Gets the next field from the record.
		/// </summary>
		/// <param name="fieldLength">Length of the field.</param>
		private string GetField(Int16 fieldLength)
		{
			// Returns the next slice of _recordToSplit and moves the cursor past it. Example with
			// a 1635-character record: after Filler the cursor is 1187 + 449 = 1636, which is past
			// the end, so it becomes -1, and the open-ended read that follows gives VarPortion an
			// empty string. With 1700 characters the cursor stays at 1636 and VarPortion receives
			// the last 65.
			string tempString = String.Empty;
			try
			{
				// A cursor of 0 (never prepared) or -1 (used up) returns an empty string without
				// touching the record.
				if( this._nextStartField > 0 )
				{
					if( fieldLength > 0 )
					{
						// Substring throws when fewer than fieldLength characters remain, so a
						// field cut off by the end of the record is dropped entirely rather than
						// returned in part. Example: in a 100-character record Traffic ends at
						// position 91, Weather needs positions 92 to 116, the call throws, and
						// Weather and every later field come back empty.
						tempString = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						// The int sum is cast back to short; across the fixed part it never goes
						// above 1636.
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// A field that ends exactly on the last character also uses up the cursor,
						// because the next one-based position lies past the end.
						if( this._nextStartField > this._recordToSplit.Length )
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// A zero or negative width reads everything from the cursor to the end.
						// The cursor is then used up, so any later call returns an empty string.
						tempString = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Any failure, including a null record, uses up the cursor, so the rest of the
				// split yields empty strings instead of an exception.
				this._nextStartField = -1;
				return string.Empty;
			}
			
			return tempString;
		}

		/// <summary>
		/// Gets the entire record.
		/// </summary>
		/// <param name="smallestLength">The smallest length.</param>
		private string GetRecord(Int16 smallestLength)
		{
			string tempString = String.Empty;
			// Guarantees a minimum length without cutting: a build shorter than smallestLength is
			// padded with spaces to exactly that length, and a longer one, such as the fixed part
			// plus a VarPortion, is returned whole. Example: a 1500-character build becomes 1635
			// characters ending in 135 spaces. The tRecBuffer getter pads every fixed field, so
			// its builds are always at least 1635 long and come back unchanged.
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// PadRight brings the string to exactly smallestLength here, so the Substring
					// keeps all of it.
					tempString = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tempString = this._recordToBuild;
				}
			}
			else
			{
				tempString = this._recordToBuild;
			}

			return tempString;
		}
		#endregion

		#region Public Properties		
		/// <summary>
		/// Gets or sets the field automatic trimming flag.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// After storing the flag, the setter runs the record through itself: the getter
			// rebuilds the padded record from the current values, and the setter splits it back,
			// so every fixed field is stored again under the new setting. Example: if ArrestNum
			// holds "A1" padded to 20, turning trimming on leaves "A1", and turning it off again
			// pads it back to 20. The flag is set first so that the new split sees it. A null
			// VarPortion comes out of this as an empty string.
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}

		/// <summary>
		/// Gets the number of fields.
		/// </summary>
        public Int32 tFieldCount
		{
            // 134, counting VarPortion; loops that use it as an exclusive bound cover field
            // numbers 0 to 133.
            get { return _fieldCount; }
		}

		/// <summary>
		/// Gets the fixed record length.
		/// </summary>
        public Int16 tFixedRecLen
		{
            // 1635, the combined width of fields 0 to 132; the tRecBuffer getter passes it to
            // GetRecord as the minimum record length.
            get { return _fixedRecordLength; }
		}
		
		/// <summary>
		/// Gets or sets the entire record buffer.
		/// </summary>
		public string tRecBuffer
		{
			get
			{  
				string entireBuffer = String.Empty;
							
				// Builds the record in field-number order. Each fixed field's stored value is
				// padded to its tFieldLength width, so trimmed values still fill their whole slot,
				// and VarPortion is appended as stored. A new object therefore yields 1635 spaces.
				PrepAddToRecord();
					
				for(short i=0;i<=tFieldCount-1;i++)
				{
					// Field 133 is recognised by the name tFieldName gives it, not by its number;
					// it is the only field appended without padding.
					if (this.tFieldName(i) != "VarPortion")
					{
						//adds justfiyed fields
						AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						// No width is imposed here, so the built record is 1635 characters plus
						// the length of VarPortion.
						AddToRecord(this.tGetFieldValue(i), -1);
					}
				}

				// GetRecord pads only a build shorter than 1635 and never cuts one, so a non-empty
				// VarPortion is kept in full.
				return GetRecord(tFixedRecLen);
			}
			set
			{   				
				// Puts the one-based cursor at the start of the assigned string. Every field is
				// overwritten, so fields missing from a short string become empty, or spaces when
				// trimming is off, instead of keeping earlier values.
				PrepGetField(value);
				
				for (short i=0;i<=tFieldCount-1;i++)
				{
					// Fixed fields are read strictly in order, each taking exactly its
					// tFieldLength characters. The slices then pass through the property setters,
					// so AutoTrimFields applies to them.
					if (this.tFieldName(i) != "VarPortion")
					{
						//splits justified fields
						tSetFieldValue(i, GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						// -1 tells GetField to take everything after position 1635. If the record
						// is 1635 characters or shorter, VarPortion becomes an empty string.
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
		#endregion		

		#region Que Public Field Properties
		
		public string ArrestNum
		{
			get { return _arrestNum; }
			set
			{
                // Field 0, 20 characters. Longer input keeps its first 20 characters and is not
                // trimmed even when AutoTrimFields is on; shorter input goes through
                // GetAutoTrimmedField. A null value throws at the Length check. Every fixed-field
                // setter that follows uses the same pattern with its own width.
                if (value.Length > 20) { _arrestNum = value.Substring(0, 20); }
				else 
				{ _arrestNum = GetAutoTrimmedField(value, 20); }
			}
		}
		
		public string CommonLength
		{
			get { return _commonLength; }
			set
			{
                // Field 1, 3 characters at offset 20: "12345" is stored as "123", and "7" as "7  "
                // with trimming off or "7" with it on.
                if (value.Length > 3) { _commonLength = value.Substring(0, 3); }
				else 
				{ _commonLength = GetAutoTrimmedField(value, 3); }
			}
		}
		
		public string VehImpounded
		{
			get { return _vehImpounded; }
			set
			{
                // Field 2, a single character. Like the other one-character fields, it keeps only
                // the first character of longer input, so "YES" is stored as "Y".
                if (value.Length > 1) { _vehImpounded = value.Substring(0, 1); }
				else 
				{ _vehImpounded = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string VehTowed
		{
			get { return _vehTowed; }
			set
			{
                if (value.Length > 1) { _vehTowed = value.Substring(0, 1); }
				else 
				{ _vehTowed = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string VehLeft
		{
			get { return _vehLeft; }
			set
			{
                if (value.Length > 1) { _vehLeft = value.Substring(0, 1); }
				else 
				{ _vehLeft = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string RoadConditions
		{
			get { return _roadConditions; }
			set
			{
                // Field 5, 40 characters at offset 26. This limit must stay equal to
                // tFieldLength(5); if it were larger, a long value would not be cut by the
                // getter's padding and would push every later field out of place in the built
                // record.
                if (value.Length > 40) { _roadConditions = value.Substring(0, 40); }
				else 
				{ _roadConditions = GetAutoTrimmedField(value, 40); }
			}
		}
		
		public string Traffic
		{
			get { return _traffic; }
			set
			{
                if (value.Length > 25) { _traffic = value.Substring(0, 25); }
				else 
				{ _traffic = GetAutoTrimmedField(value, 25); }
			}
		}
		
		public string Weather
		{
			get { return _weather; }
			set
			{
                if (value.Length > 25) { _weather = value.Substring(0, 25); }
				else 
				{ _weather = GetAutoTrimmedField(value, 25); }
			}
		}
		
		public string PriorConvictions
		{
			get { return _priorConvictions; }
			set
			{
                // Field 8, one character at offset 116, directly after the two 25-wide fields
                // Traffic and Weather.
                if (value.Length > 1) { _priorConvictions = value.Substring(0, 1); }
				else 
				{ _priorConvictions = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string HowMany1
		{
			get { return _howMany1; }
			set
			{
                // Field 9, 2 characters at offset 117; the alternating 2-wide and 4-wide fields
                // that follow (9 to 23) hold their values as text of those widths, not as numbers.
                if (value.Length > 2) { _howMany1 = value.Substring(0, 2); }
				else 
				{ _howMany1 = GetAutoTrimmedField(value, 2); }
			}
		}
		
		public string Date1
		{
			get { return _date1; }
			set
			{
                // Field 10, 4 characters at offset 119; "12345" is stored as "1234", whatever the
                // trimming setting.
                if (value.Length > 4) { _date1 = value.Substring(0, 4); }
				else 
				{ _date1 = GetAutoTrimmedField(value, 4); }
			}
		}
		
		public string HowMany2
		{
			get { return _howMany2; }
			set
			{
                if (value.Length > 2) { _howMany2 = value.Substring(0, 2); }
				else 
				{ _howMany2 = GetAutoTrimmedField(value, 2); }
			}
		}
		
		public string Date2
		{
			get { return _date2; }
			set
			{
                if (value.Length > 4) { _date2 = value.Substring(0, 4); }
				else 
				{ _date2 = GetAutoTrimmedField(value, 4); }
			}
		}
		
		public string Felony2
		{
			get { return _felony2; }
			set
			{
                if (value.Length > 1) { _felony2 = value.Substring(0, 1); }
				else 
				{ _felony2 = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string HowMany3
		{
			get { return _howMany3; }
			set
			{
                if (value.Length > 2) { _howMany3 = value.Substring(0, 2); }
				else 
				{ _howMany3 = GetAutoTrimmedField(value, 2); }
			}
		}
		
		public string Date3
		{
			get { return _date3; }
			set
			{
                if (value.Length > 4) { _date3 = value.Substring(0, 4); }
				else 
				{ _date3 = GetAutoTrimmedField(value, 4); }
			}
		}
		
		public string Felony3
		{
			get { return _felony3; }
			set
			{
                if (value.Length > 1) { _felony3 = value.Substring(0, 1); }
				else 
				{ _felony3 = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string HowMany4
		{
			get { return _howMany4; }
			set
			{
                if (value.Length > 2) { _howMany4 = value.Substring(0, 2); }
				else 
				{ _howMany4 = GetAutoTrimmedField(value, 2); }
			}
		}
		
		public string Date4
		{
			get { return _date4; }
			set
			{
                if (value.Length > 4) { _date4 = value.Substring(0, 4); }
				else 
				{ _date4 = GetAutoTrimmedField(value, 4); }
			}
		}
		
		public string Felony4
		{
			get { return _felony4; }
			set
			{
                if (value.Length > 1) { _felony4 = value.Substring(0, 1); }
				else 
				{ _felony4 = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string HowMany5
		{
			get { return _howMany5; }
			set
			{
                if (value.Length > 2) { _howMany5 = value.Substring(0, 2); }
				else 
				{ _howMany5 = GetAutoTrimmedField(value, 2); }
			}
		}
		
		public string Date5
		{
			get { return _date5; }
			set
			{
                if (value.Length > 4) { _date5 = value.Substring(0, 4); }
				else 
				{ _date5 = GetAutoTrimmedField(value, 4); }
			}
		}
		
		public string HowManyOut
		{
			get { return _howManyOut; }
			set
			{
                if (value.Length > 2) { _howManyOut = value.Substring(0, 2); }
				else 
				{ _howManyOut = GetAutoTrimmedField(value, 2); }
			}
		}
		
		public string DateOut
		{
			get { return _dateOut; }
			set
			{
                if (value.Length > 4) { _dateOut = value.Substring(0, 4); }
				else 
				{ _dateOut = GetAutoTrimmedField(value, 4); }
			}
		}
		
		public string ErraticOperation
		{
			get { return _erraticOperation; }
			set
			{
                if (value.Length > 1) { _erraticOperation = value.Substring(0, 1); }
				else 
				{ _erraticOperation = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string ErraticOperationDesc
		{
			get { return _erraticOperationDesc; }
			set
			{
                // Field 25, 75 characters at offset 157, the first wide free-text slot. With
                // trimming on, both leading and trailing spaces are removed from the text read out
                // of the record.
                if (value.Length > 75) { _erraticOperationDesc = value.Substring(0, 75); }
				else 
				{ _erraticOperationDesc = GetAutoTrimmedField(value, 75); }
			}
		}
		
		public string VTL
		{
			get { return _vTL; }
			set
			{
                if (value.Length > 1) { _vTL = value.Substring(0, 1); }
				else 
				{ _vTL = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string VTLDesc
		{
			get { return _vTLDesc; }
			set
			{
                // Field 27, 75 characters at offset 233; it ends at 307, so Accident begins at
                // 308.
                if (value.Length > 75) { _vTLDesc = value.Substring(0, 75); }
				else 
				{ _vTLDesc = GetAutoTrimmedField(value, 75); }
			}
		}
		
		public string Accident
		{
			get { return _accident; }
			set
			{
                if (value.Length > 1) { _accident = value.Substring(0, 1); }
				else 
				{ _accident = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string PropertyDamage
		{
			get { return _propertyDamage; }
			set
			{
                if (value.Length > 1) { _propertyDamage = value.Substring(0, 1); }
				else 
				{ _propertyDamage = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string Injury
		{
			get { return _injury; }
			set
			{
                if (value.Length > 1) { _injury = value.Substring(0, 1); }
				else 
				{ _injury = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string SeriousInjury
		{
			get { return _seriousInjury; }
			set
			{
                if (value.Length > 1) { _seriousInjury = value.Substring(0, 1); }
				else 
				{ _seriousInjury = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string Fatality
		{
			get { return _fatality; }
			set
			{
                if (value.Length > 1) { _fatality = value.Substring(0, 1); }
				else 
				{ _fatality = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string CivilianComplaint
		{
			get { return _civilianComplaint; }
			set
			{
                if (value.Length > 1) { _civilianComplaint = value.Substring(0, 1); }
				else 
				{ _civilianComplaint = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string Roadblock
		{
			get { return _roadblock; }
			set
			{
                if (value.Length > 1) { _roadblock = value.Substring(0, 1); }
				else 
				{ _roadblock = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string OtherStopReason
		{
			get { return _otherStopReason; }
			set
			{
                if (value.Length > 1) { _otherStopReason = value.Substring(0, 1); }
				else 
				{ _otherStopReason = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string OtherStopReasonDesc
		{
			get { return _otherStopReasonDesc; }
			set
			{
                // Field 36, 40 characters at offset 316, followed by the 4-wide TimeOfStop at 356.
                if (value.Length > 40) { _otherStopReasonDesc = value.Substring(0, 40); }
				else 
				{ _otherStopReasonDesc = GetAutoTrimmedField(value, 40); }
			}
		}
		
		public string TimeOfStop
		{
			get { return _timeOfStop; }
			set
			{
                // Field 37, 4 characters at offset 356, kept as text in the same way as the other
                // 4-wide fields.
                if (value.Length > 4) { _timeOfStop = value.Substring(0, 4); }
				else 
				{ _timeOfStop = GetAutoTrimmedField(value, 4); }
			}
		}
		
		public string Complainant
		{
			get { return _complainant; }
			set
			{
                if (value.Length > 1) { _complainant = value.Substring(0, 1); }
				else 
				{ _complainant = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string CivilianWitness
		{
			get { return _civilianWitness; }
			set
			{
                if (value.Length > 1) { _civilianWitness = value.Substring(0, 1); }
				else 
				{ _civilianWitness = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string OperAdmissions
		{
			get { return _operAdmissions; }
			set
			{
                if (value.Length > 1) { _operAdmissions = value.Substring(0, 1); }
				else 
				{ _operAdmissions = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string FurtherObservations
		{
			get { return _furtherObservations; }
			set
			{
                if (value.Length > 1) { _furtherObservations = value.Substring(0, 1); }
				else 
				{ _furtherObservations = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string AtWheel
		{
			get { return _atWheel; }
			set
			{
                if (value.Length > 1) { _atWheel = value.Substring(0, 1); }
				else 
				{ _atWheel = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string NearVehicle
		{
			get { return _nearVehicle; }
			set
			{
                if (value.Length > 1) { _nearVehicle = value.Substring(0, 1); }
				else 
				{ _nearVehicle = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string KeysInIgnition
		{
			get { return _keysInIgnition; }
			set
			{
                if (value.Length > 1) { _keysInIgnition = value.Substring(0, 1); }
				else 
				{ _keysInIgnition = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string MotorRunning
		{
			get { return _motorRunning; }
			set
			{
                if (value.Length > 1) { _motorRunning = value.Substring(0, 1); }
				else 
				{ _motorRunning = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string InjuredInCrash
		{
			get { return _injuredInCrash; }
			set
			{
                if (value.Length > 1) { _injuredInCrash = value.Substring(0, 1); }
				else 
				{ _injuredInCrash = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string VehOperOther
		{
			get { return _vehOperOther; }
			set
			{
                if (value.Length > 1) { _vehOperOther = value.Substring(0, 1); }
				else 
				{ _vehOperOther = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string VehOperOtherDesc
		{
			get { return _vehOperOtherDesc; }
			set
			{
                // Field 48, 80 characters at offset 370. It is one of the two 80-wide fields, the
                // other being NoAlcoholOtherDesc.
                if (value.Length > 80) { _vehOperOtherDesc = value.Substring(0, 80); }
				else 
				{ _vehOperOtherDesc = GetAutoTrimmedField(value, 80); }
			}
		}
		
		public string Driving
		{
			get { return _driving; }
			set
			{
                if (value.Length > 1) { _driving = value.Substring(0, 1); }
				else 
				{ _driving = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string Odor
		{
			get { return _odor; }
			set
			{
                if (value.Length > 1) { _odor = value.Substring(0, 1); }
				else 
				{ _odor = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string GlassyEyes
		{
			get { return _glassyEyes; }
			set
			{
                if (value.Length > 1) { _glassyEyes = value.Substring(0, 1); }
				else 
				{ _glassyEyes = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string ImpairedSpeech
		{
			get { return _impairedSpeech; }
			set
			{
                if (value.Length > 1) { _impairedSpeech = value.Substring(0, 1); }
				else 
				{ _impairedSpeech = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string ImpairedCoordination
		{
			get { return _impairedCoordination; }
			set
			{
                if (value.Length > 1) { _impairedCoordination = value.Substring(0, 1); }
				else 
				{ _impairedCoordination = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string ProbableOther
		{
			get { return _probableOther; }
			set
			{
                if (value.Length > 1) { _probableOther = value.Substring(0, 1); }
				else 
				{ _probableOther = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string ProbableOtherDesc
		{
			get { return _probableOtherDesc; }
			set
			{
                if (value.Length > 40) { _probableOtherDesc = value.Substring(0, 40); }
				else 
				{ _probableOtherDesc = GetAutoTrimmedField(value, 40); }
			}
		}
		
		public string FieldTest
		{
			get { return _fieldTest; }
			set
			{
                if (value.Length > 1) { _fieldTest = value.Substring(0, 1); }
				else 
				{ _fieldTest = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string RefusedFieldTest
		{
			get { return _refusedFieldTest; }
			set
			{
                if (value.Length > 1) { _refusedFieldTest = value.Substring(0, 1); }
				else 
				{ _refusedFieldTest = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string Gaze
		{
			get { return _gaze; }
			set
			{
                if (value.Length > 1) { _gaze = value.Substring(0, 1); }
				else 
				{ _gaze = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string GazePF
		{
			get { return _gazePF; }
			set
			{
                if (value.Length > 1) { _gazePF = value.Substring(0, 1); }
				else 
				{ _gazePF = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string Walk
		{
			get { return _walk; }
			set
			{
                if (value.Length > 1) { _walk = value.Substring(0, 1); }
				else 
				{ _walk = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string WalkPF
		{
			get { return _walkPF; }
			set
			{
                if (value.Length > 1) { _walkPF = value.Substring(0, 1); }
				else 
				{ _walkPF = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string OneLeg
		{
			get { return _oneLeg; }
			set
			{
                if (value.Length > 1) { _oneLeg = value.Substring(0, 1); }
				else 
				{ _oneLeg = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string OneLegPF
		{
			get { return _oneLegPF; }
			set
			{
                if (value.Length > 1) { _oneLegPF = value.Substring(0, 1); }
				else 
				{ _oneLegPF = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string FingerNose
		{
			get { return _fingerNose; }
			set
			{
                if (value.Length > 1) { _fingerNose = value.Substring(0, 1); }
				else 
				{ _fingerNose = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string FingerNosePF
		{
			get { return _fingerNosePF; }
			set
			{
                if (value.Length > 1) { _fingerNosePF = value.Substring(0, 1); }
				else 
				{ _fingerNosePF = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string Rhomberg
		{
			get { return _rhomberg; }
			set
			{
                if (value.Length > 1) { _rhomberg = value.Substring(0, 1); }
				else 
				{ _rhomberg = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string RhombergPF
		{
			get { return _rhombergPF; }
			set
			{
                if (value.Length > 1) { _rhombergPF = value.Substring(0, 1); }
				else 
				{ _rhombergPF = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string FingerCount
		{
			get { return _fingerCount; }
			set
			{
                if (value.Length > 1) { _fingerCount = value.Substring(0, 1); }
				else 
				{ _fingerCount = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string FingerCountPF
		{
			get { return _fingerCountPF; }
			set
			{
                if (value.Length > 1) { _fingerCountPF = value.Substring(0, 1); }
				else 
				{ _fingerCountPF = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string Alphabet
		{
			get { return _alphabet; }
			set
			{
                if (value.Length > 1) { _alphabet = value.Substring(0, 1); }
				else 
				{ _alphabet = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string AlphabetPF
		{
			get { return _alphabetPF; }
			set
			{
                if (value.Length > 1) { _alphabetPF = value.Substring(0, 1); }
				else 
				{ _alphabetPF = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string FieldTestOther
		{
			get { return _fieldTestOther; }
			set
			{
                if (value.Length > 1) { _fieldTestOther = value.Substring(0, 1); }
				else 
				{ _fieldTestOther = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string FieldTestOtherPF
		{
			get { return _fieldTestOtherPF; }
			set
			{
                if (value.Length > 1) { _fieldTestOtherPF = value.Substring(0, 1); }
				else 
				{ _fieldTestOtherPF = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string FieldTestOtherDesc
		{
			get { return _fieldTestOtherDesc; }
			set
			{
                // Field 74, 25 characters at offset 514. The one-character fields 56 to 73 before
                // it sit at consecutive offsets 496 to 513.
                if (value.Length > 25) { _fieldTestOtherDesc = value.Substring(0, 25); }
				else 
				{ _fieldTestOtherDesc = GetAutoTrimmedField(value, 25); }
			}
		}
		
		public string Disabled
		{
			get { return _disabled; }
			set
			{
                if (value.Length > 1) { _disabled = value.Substring(0, 1); }
				else 
				{ _disabled = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string DisabledDesc
		{
			get { return _disabledDesc; }
			set
			{
                // Field 76, 25 characters at offset 540; it ends at 564, so Oral begins at 565.
                if (value.Length > 25) { _disabledDesc = value.Substring(0, 25); }
				else 
				{ _disabledDesc = GetAutoTrimmedField(value, 25); }
			}
		}
		
		public string Oral
		{
			get { return _oral; }
			set
			{
                if (value.Length > 1) { _oral = value.Substring(0, 1); }
				else 
				{ _oral = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string Conduct
		{
			get { return _conduct; }
			set
			{
                if (value.Length > 1) { _conduct = value.Substring(0, 1); }
				else 
				{ _conduct = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string ScreeningRefusal
		{
			get { return _screeningRefusal; }
			set
			{
                if (value.Length > 1) { _screeningRefusal = value.Substring(0, 1); }
				else 
				{ _screeningRefusal = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string ChemicalRefusal
		{
			get { return _chemicalRefusal; }
			set
			{
                if (value.Length > 1) { _chemicalRefusal = value.Substring(0, 1); }
				else 
				{ _chemicalRefusal = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string Resisted
		{
			get { return _resisted; }
			set
			{
                if (value.Length > 1) { _resisted = value.Substring(0, 1); }
				else 
				{ _resisted = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string AdmissionsOther
		{
			get { return _admissionsOther; }
			set
			{
                if (value.Length > 1) { _admissionsOther = value.Substring(0, 1); }
				else 
				{ _admissionsOther = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string AdmissionsOtherDesc
		{
			get { return _admissionsOtherDesc; }
			set
			{
                // Field 83, 40 characters at offset 571, followed by OpenContainer at 611.
                if (value.Length > 40) { _admissionsOtherDesc = value.Substring(0, 40); }
				else 
				{ _admissionsOtherDesc = GetAutoTrimmedField(value, 40); }
			}
		}
		
		public string OpenContainer
		{
			get { return _openContainer; }
			set
			{
                if (value.Length > 1) { _openContainer = value.Substring(0, 1); }
				else 
				{ _openContainer = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string BreathScreening
		{
			get { return _breathScreening; }
			set
			{
                if (value.Length > 1) { _breathScreening = value.Substring(0, 1); }
				else 
				{ _breathScreening = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string ScreeningTime
		{
			get { return _screeningTime; }
			set
			{
                // Field 86, 4 characters at offset 613, between two one-character fields.
                if (value.Length > 4) { _screeningTime = value.Substring(0, 4); }
				else 
				{ _screeningTime = GetAutoTrimmedField(value, 4); }
			}
		}
		
		public string EvidenceCivilian
		{
			get { return _evidenceCivilian; }
			set
			{
                if (value.Length > 1) { _evidenceCivilian = value.Substring(0, 1); }
				else 
				{ _evidenceCivilian = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string EvidenceOther
		{
			get { return _evidenceOther; }
			set
			{
                if (value.Length > 1) { _evidenceOther = value.Substring(0, 1); }
				else 
				{ _evidenceOther = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string EvidenceOtherDesc
		{
			get { return _evidenceOtherDesc; }
			set
			{
                if (value.Length > 40) { _evidenceOtherDesc = value.Substring(0, 40); }
				else 
				{ _evidenceOtherDesc = GetAutoTrimmedField(value, 40); }
			}
		}
		
		public string PoliceObserv
		{
			get { return _policeObserv; }
			set
			{
                if (value.Length > 1) { _policeObserv = value.Substring(0, 1); }
				else 
				{ _policeObserv = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string NoAlcAdmissions
		{
			get { return _noAlcAdmissions; }
			set
			{
                if (value.Length > 1) { _noAlcAdmissions = value.Substring(0, 1); }
				else 
				{ _noAlcAdmissions = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string NoAlcoholCivilian
		{
			get { return _noAlcoholCivilian; }
			set
			{
                if (value.Length > 1) { _noAlcoholCivilian = value.Substring(0, 1); }
				else 
				{ _noAlcoholCivilian = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string Video
		{
			get { return _video; }
			set
			{
                if (value.Length > 1) { _video = value.Substring(0, 1); }
				else 
				{ _video = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string NoAlcoholOther
		{
			get { return _noAlcoholOther; }
			set
			{
                if (value.Length > 1) { _noAlcoholOther = value.Substring(0, 1); }
				else 
				{ _noAlcoholOther = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string NoAlcoholOtherDesc
		{
			get { return _noAlcoholOtherDesc; }
			set
			{
                // Field 95, 80 characters at offset 664; it ends at 743, so TimeOfTest starts at
                // 744.
                if (value.Length > 80) { _noAlcoholOtherDesc = value.Substring(0, 80); }
				else 
				{ _noAlcoholOtherDesc = GetAutoTrimmedField(value, 80); }
			}
		}
		
		public string TimeOfTest
		{
			get { return _timeOfTest; }
			set
			{
                if (value.Length > 4) { _timeOfTest = value.Substring(0, 4); }
				else 
				{ _timeOfTest = GetAutoTrimmedField(value, 4); }
			}
		}
		
		public string LocationOfTest
		{
			get { return _locationOfTest; }
			set
			{
                // Field 97, 25 characters at offset 748, between the 4-wide TimeOfTest and the
                // one-character BloodTest at 773.
                if (value.Length > 25) { _locationOfTest = value.Substring(0, 25); }
				else 
				{ _locationOfTest = GetAutoTrimmedField(value, 25); }
			}
		}
		
		public string BloodTest
		{
			get { return _bloodTest; }
			set
			{
                if (value.Length > 1) { _bloodTest = value.Substring(0, 1); }
				else 
				{ _bloodTest = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string BloodDrawnBy
		{
			get { return _bloodDrawnBy; }
			set
			{
                if (value.Length > 25) { _bloodDrawnBy = value.Substring(0, 25); }
				else 
				{ _bloodDrawnBy = GetAutoTrimmedField(value, 25); }
			}
		}
		
		public string Nurse
		{
			get { return _nurse; }
			set
			{
                if (value.Length > 1) { _nurse = value.Substring(0, 1); }
				else 
				{ _nurse = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string Physician
		{
			get { return _physician; }
			set
			{
                if (value.Length > 1) { _physician = value.Substring(0, 1); }
				else 
				{ _physician = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string EMT
		{
			get { return _eMT; }
			set
			{
                if (value.Length > 1) { _eMT = value.Substring(0, 1); }
				else 
				{ _eMT = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string LabTech
		{
			get { return _labTech; }
			set
			{
                if (value.Length > 1) { _labTech = value.Substring(0, 1); }
				else 
				{ _labTech = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string CourtOrdered
		{
			get { return _courtOrdered; }
			set
			{
                if (value.Length > 1) { _courtOrdered = value.Substring(0, 1); }
				else 
				{ _courtOrdered = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string Judge
		{
			get { return _judge; }
			set
			{
                // Field 105, 40 characters at offset 804; LabLocation follows at 844.
                if (value.Length > 40) { _judge = value.Substring(0, 40); }
				else 
				{ _judge = GetAutoTrimmedField(value, 40); }
			}
		}
		
		public string LabLocation
		{
			get { return _labLocation; }
			set
			{
                if (value.Length > 75) { _labLocation = value.Substring(0, 75); }
				else 
				{ _labLocation = GetAutoTrimmedField(value, 75); }
			}
		}
		
		public string BreathTest
		{
			get { return _breathTest; }
			set
			{
                if (value.Length > 1) { _breathTest = value.Substring(0, 1); }
				else 
				{ _breathTest = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string BreathBAC
		{
			get { return _breathBAC; }
			set
			{
                // Field 108, 3 characters at offset 920, held as text; "1234" would be stored as
                // "123".
                if (value.Length > 3) { _breathBAC = value.Substring(0, 3); }
				else 
				{ _breathBAC = GetAutoTrimmedField(value, 3); }
			}
		}
		
		public string AmpNum
		{
			get { return _ampNum; }
			set
			{
                // Field 109, 10 characters at offset 923, the only field of that width.
                if (value.Length > 10) { _ampNum = value.Substring(0, 10); }
				else 
				{ _ampNum = GetAutoTrimmedField(value, 10); }
			}
		}
		
		public string PermitNum
		{
			get { return _permitNum; }
			set
			{
                // Field 110, 25 characters at offset 933, followed by the 4-wide SimulatorTime at
                // 958.
                if (value.Length > 25) { _permitNum = value.Substring(0, 25); }
				else 
				{ _permitNum = GetAutoTrimmedField(value, 25); }
			}
		}
		
		public string SimulatorTime
		{
			get { return _simulatorTime; }
			set
			{
                if (value.Length > 4) { _simulatorTime = value.Substring(0, 4); }
				else 
				{ _simulatorTime = GetAutoTrimmedField(value, 4); }
			}
		}
		
		public string SimulatorResults
		{
			get { return _simulatorResults; }
			set
			{
                if (value.Length > 3) { _simulatorResults = value.Substring(0, 3); }
				else 
				{ _simulatorResults = GetAutoTrimmedField(value, 3); }
			}
		}
		
		public string SimulatorTemp
		{
			get { return _simulatorTemp; }
			set
			{
                // Field 113, 5 characters at offset 965, the only field of that width.
                if (value.Length > 5) { _simulatorTemp = value.Substring(0, 5); }
				else 
				{ _simulatorTemp = GetAutoTrimmedField(value, 5); }
			}
		}
		
		public string OtherTest
		{
			get { return _otherTest; }
			set
			{
                if (value.Length > 1) { _otherTest = value.Substring(0, 1); }
				else 
				{ _otherTest = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string TestOtherDesc
		{
			get { return _testOtherDesc; }
			set
			{
                if (value.Length > 25) { _testOtherDesc = value.Substring(0, 25); }
				else 
				{ _testOtherDesc = GetAutoTrimmedField(value, 25); }
			}
		}
		
		public string OtherBAC
		{
			get { return _otherBAC; }
			set
			{
                // Field 116, 3 characters at offset 996, immediately before the run of
                // one-character fields from 117 to 123.
                if (value.Length > 3) { _otherBAC = value.Substring(0, 3); }
				else 
				{ _otherBAC = GetAutoTrimmedField(value, 3); }
			}
		}
		
		public string Refusal
		{
			get { return _refusal; }
			set
			{
                if (value.Length > 1) { _refusal = value.Substring(0, 1); }
				else 
				{ _refusal = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string DWAI
		{
			get { return _dWAI; }
			set
			{
                if (value.Length > 1) { _dWAI = value.Substring(0, 1); }
				else 
				{ _dWAI = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string DWI10
		{
			get { return _dWI10; }
			set
			{
                if (value.Length > 1) { _dWI10 = value.Substring(0, 1); }
				else 
				{ _dWI10 = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string DWIIntox
		{
			get { return _dWIIntox; }
			set
			{
                if (value.Length > 1) { _dWIIntox = value.Substring(0, 1); }
				else 
				{ _dWIIntox = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string Felony10
		{
			get { return _felony10; }
			set
			{
                if (value.Length > 1) { _felony10 = value.Substring(0, 1); }
				else 
				{ _felony10 = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string FelonyDWI
		{
			get { return _felonyDWI; }
			set
			{
                if (value.Length > 1) { _felonyDWI = value.Substring(0, 1); }
				else 
				{ _felonyDWI = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string PresentVTL
		{
			get { return _presentVTL; }
			set
			{
                if (value.Length > 1) { _presentVTL = value.Substring(0, 1); }
				else 
				{ _presentVTL = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string PresentVTLDesc
		{
			get { return _presentVTLDesc; }
			set
			{
                // Field 124, 75 characters at offset 1006; it ends at 1080, so Offenses begins at
                // 1081.
                if (value.Length > 75) { _presentVTLDesc = value.Substring(0, 75); }
				else 
				{ _presentVTLDesc = GetAutoTrimmedField(value, 75); }
			}
		}
		
		public string Offenses
		{
			get { return _offenses; }
			set
			{
                if (value.Length > 1) { _offenses = value.Substring(0, 1); }
				else 
				{ _offenses = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string OffensesDesc
		{
			get { return _offensesDesc; }
			set
			{
                // Field 126, 75 characters at offset 1082; it ends at 1156, so SuspRevoc begins at
                // 1157.
                if (value.Length > 75) { _offensesDesc = value.Substring(0, 75); }
				else 
				{ _offensesDesc = GetAutoTrimmedField(value, 75); }
			}
		}
		
		public string SuspRevoc
		{
			get { return _suspRevoc; }
			set
			{
                if (value.Length > 1) { _suspRevoc = value.Substring(0, 1); }
				else 
				{ _suspRevoc = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string Deposition
		{
			get { return _deposition; }
			set
			{
                if (value.Length > 1) { _deposition = value.Substring(0, 1); }
				else 
				{ _deposition = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string VehDirection
		{
			get { return _vehDirection; }
			set
			{
                // Field 129, 25 characters at offset 1159, the last multi-character field before
                // Filler.
                if (value.Length > 25) { _vehDirection = value.Substring(0, 25); }
				else 
				{ _vehDirection = GetAutoTrimmedField(value, 25); }
			}
		}
		
		public string DrugTestGiven
		{
			get { return _drugTestGiven; }
			set
			{
                if (value.Length > 1) { _drugTestGiven = value.Substring(0, 1); }
				else 
				{ _drugTestGiven = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string DrugTestResult
		{
			get { return _drugTestResult; }
			set
			{
                // Field 131, one character at offset 1185, the last field before Filler at 1186.
                if (value.Length > 1) { _drugTestResult = value.Substring(0, 1); }
				else 
				{ _drugTestResult = GetAutoTrimmedField(value, 1); }
			}
		}
		
		public string Filler
		{
			get { return _filler; }
			set
			{
                // Field 132, 449 characters at offset 1186. It is split and rebuilt like any other
                // fixed field, so text placed here survives a round trip through tRecBuffer,
                // trimmed or padded as AutoTrimFields dictates.
                if (value.Length > 449) { _filler = value.Substring(0, 449); }
				else 
				{ _filler = GetAutoTrimmedField(value, 449); }
			}
		}
		
		public string VarPortion
		{
			get { return _varPortion; }
			set
			{
				// Stored exactly as given, with no limit, trimming or padding, and null is
				// accepted. tRecBuffer appends it after position 1635 and reads back whatever
				// follows that position.
				_varPortion = value;
			}
		}
		
		#endregion
	}
}
