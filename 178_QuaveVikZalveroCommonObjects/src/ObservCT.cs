//********************************************************
// ObservCT Structure Class
//********************************************************
using System;



namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Holds one fixed-layout text record of 82 fields: 81 fixed-width string fields packed end to
    /// end into 1673 characters, then a VarPortion of any length. Values live in private strings
    /// behind properties that cap each one at its width. The numbered lookup methods map an index
    /// to a name, offset, width and value. tRecBuffer joins all fields into one string or splits
    /// one back into them. AutoTrimFields decides whether stored values are right-padded to their
    /// width or trimmed. The private build and split helpers share cursor fields, so they must be
    /// called in their Prep-then-read order.
    /// </summary>
    [Serializable]
    public class ObservCT : IDisposable, IZalveroCommonObject
    {
        #region Data Members

        /// <summary>
        /// Set by Dispose(bool) on the first call and never cleared; no other member reads it.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// When true, property setters store shorter values trimmed instead of padded. It changes
        /// only through AutoTrimFields, which also re-normalizes every stored field. It defaults to
        /// false.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The string being split by GetField; PrepGetField sets it and GetField reads it one slice
        /// at a time as _nextStartField advances.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position in _recordToSplit. PrepGetField sets it to 1 and GetField moves
        /// it on by each field's width. -1 marks the record as used up, so later GetField calls
        /// return empty strings. For fixed fields it never goes above 1674, so Int16 holds it.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Accumulates record text between PrepAddToRecord and GetRecord; only the tRecBuffer
        /// getter fills it.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Width of the fixed part. FILLER starts at offset 826 and is 847 wide, and 826 + 847 =
        /// 1673, which is also where VarPortion starts. GetRecord pads any shorter build to this
        /// length.
        /// </summary>
        private Int16 _fixedRecordLength = 1673;
        /// <summary>
        /// Number of field indices, 0 through 81. The tRecBuffer loops use it as their bound, so it
        /// has to agree with the case lists in the lookup switches.
        /// </summary>
        private Int32 _fieldCount = 82;

        /// <summary>
        /// Backing values in record order. They start as empty strings, not padded, so a field
        /// reads back as "" until a setter runs. The tRecBuffer getter still pads each one to its
        /// width, so the record layout is the same either way.
        /// </summary>
        private string _arrestNum = string.Empty;
        private string _commonLength = string.Empty;
        private string _refused1A = string.Empty;
        private string _hanInjIllPrevYNR = string.Empty;
        private string _ifYes = string.Empty;
        private string _jerkiness1 = string.Empty;
        private string _jerkiness2 = string.Empty;
        private string _sure1 = string.Empty;
        private string _other1 = string.Empty;
        private string _explain = string.Empty;
        private string _lackOfPrusuit = string.Empty;
        private string _refused2A = string.Empty;
        private string _losesBalance = string.Empty;
        private string _noHeelToToe = string.Empty;
        private string _stepsOffLine = string.Empty;
        private string _sure2 = string.Empty;
        private string _raisesArms = string.Empty;
        private string _startsToSoon = string.Empty;
        private string _cannotPerform = string.Empty;
        private string _refused3A = string.Empty;
        private string _incorrectNumberSteps = string.Empty;
        private string _stopstoSteadySelf = string.Empty;
        private string _sways = string.Empty;
        private string _armsRaised = string.Empty;
        private string _footDown = string.Empty;
        private string _hopping = string.Empty;
        private string _putsFootDown = string.Empty;
        private string _bendsKnee = string.Empty;
        private string _sure3 = string.Empty;
        private string _refused4A = string.Empty;
        private string _otherTest1 = string.Empty;
        private string _erraticDriving = string.Empty;
        private string _liquorOdoronBreath = string.Empty;
        private string _fieldTest = string.Empty;
        private string _other2 = string.Empty;
        private string _explainOther = string.Empty;
        private string _rightsGiven = string.Empty;
        private string _refused1B = string.Empty;
        private string _injured = string.Empty;
        private string _descInj = string.Empty;
        private string _ill = string.Empty;
        private string _descIll = string.Empty;
        private string _diabetic = string.Empty;
        private string _insulin = string.Empty;
        private string _doseDate = string.Empty;
        private string _doseTime = string.Empty;
        private string _medication = string.Empty;
        private string _whatType = string.Empty;
        private string _takenDate = string.Empty;
        private string _takenTime = string.Empty;
        private string _needMedNow = string.Empty;
        private string _whichType = string.Empty;
        private string _weight = string.Empty;
        private string _refused2B = string.Empty;
        private string _timeStart = string.Empty;
        private string _refused3B = string.Empty;
        private string _timeStopped = string.Empty;
        private string _refused4B = string.Empty;
        private string _alcoholType = string.Empty;
        private string _refused5B = string.Empty;
        private string _amountDrink = string.Empty;
        private string _refused6B = string.Empty;
        private string _drinkLocation = string.Empty;
        private string _refused7B = string.Empty;
        private string _lastAte = string.Empty;
        private string _refused8B = string.Empty;
        private string _drugsTaken = string.Empty;
        private string _drugType = string.Empty;
        private string _refused9B = string.Empty;
        private string _refused10B = string.Empty;
        private string _refused11B = string.Empty;
        private string _refused12B = string.Empty;
        private string _refused13B = string.Empty;
        private string _turnsIncorrectly = string.Empty;
        private string _mvCrash = string.Empty;
        private string _accidentDate = string.Empty;
        private string _accidentTime = string.Empty;
        private string _witnessStatement = string.Empty;
        private string _operAdmission = string.Empty;
        private string _arrestedbyWarrant = string.Empty;
        /// <summary>
        /// FILLER is 847 wide and closes the fixed part at offset 1673; it is read and written like
        /// any other fixed field.
        /// </summary>
        private string _fILLER = string.Empty;
        /// <summary>
        /// The only field with no width limit. Its setter stores the value untouched, and
        /// tRecBuffer appends it after the fixed 1673 characters.
        /// </summary>
        private string _varPortion = string.Empty;

        #endregion //Data Members

        #region Constructor/Destructor

        /// <summary>
        /// All fields start empty and AutoTrimFields starts false; a record is normally loaded by
        /// assigning tRecBuffer or by calling tClone.
        /// </summary>
        public ObservCT()
        { }

        /// <summary>
        /// Only marks the object as disposed, since the class holds nothing but strings and
        /// numbers.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            // Tells the runtime not to run a finalizer for this object once Dispose has run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is not consulted. Either way the only effect is setting
        /// _disposed, and calls after the first change nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion //Constructor/Destructor


        #region Public Methods

        /// <summary>
        /// Maps a field index to its property name. tRecBuffer uses it to single out VarPortion,
        /// and tFieldByName is its exact inverse.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                // Index order is record order: index 0 sits at offset 0, and each higher index
                // starts where the previous field ends.
                case 0:
                    return "ArrestNum";
                case 1:
                    return "CommonLength";
                case 2:
                    return "Refused1A";
                case 3:
                    return "HanInjIllPrevYNR";
                case 4:
                    return "IfYes";
                case 5:
                    return "Jerkiness1";
                case 6:
                    return "Jerkiness2";
                case 7:
                    return "Sure1";
                case 8:
                    return "Other1";
                case 9:
                    return "Explain";
                case 10:
                    return "LackOfPrusuit";
                case 11:
                    return "Refused2A";
                case 12:
                    return "LosesBalance";
                case 13:
                    return "NoHeelToToe";
                case 14:
                    return "StepsOffLine";
                case 15:
                    return "Sure2";
                case 16:
                    return "RaisesArms";
                case 17:
                    return "StartsToSoon";
                case 18:
                    return "CannotPerform";
                case 19:
                    return "Refused3A";
                case 20:
                    return "IncorrectNumberSteps";
                case 21:
                    return "StopstoSteadySelf";
                case 22:
                    return "Sways";
                case 23:
                    return "ArmsRaised";
                case 24:
                    return "FootDown";
                case 25:
                    return "Hopping";
                case 26:
                    return "PutsFootDown";
                case 27:
                    return "BendsKnee";
                case 28:
                    return "Sure3";
                case 29:
                    return "Refused4A";
                case 30:
                    return "OtherTest1";
                case 31:
                    return "ErraticDriving";
                case 32:
                    return "LiquorOdoronBreath";
                case 33:
                    return "FieldTest";
                case 34:
                    return "Other2";
                case 35:
                    return "ExplainOther";
                case 36:
                    return "RightsGiven";
                case 37:
                    return "Refused1B";
                case 38:
                    return "Injured";
                case 39:
                    return "DescInj";
                case 40:
                    return "Ill";
                case 41:
                    return "DescIll";
                case 42:
                    return "Diabetic";
                case 43:
                    return "Insulin";
                case 44:
                    return "DoseDate";
                case 45:
                    return "DoseTime";
                case 46:
                    return "Medication";
                case 47:
                    return "WhatType";
                case 48:
                    return "TakenDate";
                case 49:
                    return "TakenTime";
                case 50:
                    return "NeedMedNow";
                case 51:
                    return "WhichType";
                case 52:
                    return "Weight";
                case 53:
                    return "Refused2B";
                case 54:
                    return "TimeStart";
                case 55:
                    return "Refused3B";
                case 56:
                    return "TimeStopped";
                case 57:
                    return "Refused4B";
                case 58:
                    return "AlcoholType";
                case 59:
                    return "Refused5B";
                case 60:
                    return "AmountDrink";
                case 61:
                    return "Refused6B";
                case 62:
                    return "DrinkLocation";
                case 63:
                    return "Refused7B";
                case 64:
                    return "LastAte";
                case 65:
                    return "Refused8B";
                case 66:
                    return "DrugsTaken";
                case 67:
                    return "DrugType";
                case 68:
                    return "Refused9B";
                case 69:
                    return "Refused10B";
                case 70:
                    return "Refused11B";
                case 71:
                    return "Refused12B";
                case 72:
                    return "Refused13B";
                case 73:
                    return "TurnsIncorrectly";
                case 74:
                    return "MvCrash";
                case 75:
                    return "AccidentDate";
                case 76:
                    return "AccidentTime";
                case 77:
                    return "WitnessStatement";
                case 78:
                    return "OperAdmission";
                case 79:
                    return "ArrestedbyWarrant";
                case 80:
                    return "FILLER";
                // VarPortion is last and is the only variable-length field, so tRecBuffer handles
                // index 81 apart from the others.
                case 81:
                    return "VarPortion";
                // Indices outside 0..81, negatives included, return an empty string. The
                // tRecBuffer loops never reach this case because they stop at tFieldCount - 1.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the index for a property name, for example "Weight" gives 52, or -1 when the
        /// name is unknown. Matching is exact and case-sensitive, so "weight" gives -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            // A null name matches no case and falls to the default, so it also yields -1 rather
            // than an exception.
            switch (fieldName)
            {
                // Each string here equals the one tFieldName returns for the same index, so
                // tFieldByName(tFieldName(i)) gives back i for every i from 0 to 81.
                case "ArrestNum":
                    return 0;
                case "CommonLength":
                    return 1;
                case "Refused1A":
                    return 2;
                case "HanInjIllPrevYNR":
                    return 3;
                case "IfYes":
                    return 4;
                case "Jerkiness1":
                    return 5;
                case "Jerkiness2":
                    return 6;
                case "Sure1":
                    return 7;
                case "Other1":
                    return 8;
                case "Explain":
                    return 9;
                case "LackOfPrusuit":
                    return 10;
                case "Refused2A":
                    return 11;
                case "LosesBalance":
                    return 12;
                case "NoHeelToToe":
                    return 13;
                case "StepsOffLine":
                    return 14;
                case "Sure2":
                    return 15;
                case "RaisesArms":
                    return 16;
                case "StartsToSoon":
                    return 17;
                case "CannotPerform":
                    return 18;
                case "Refused3A":
                    return 19;
                case "IncorrectNumberSteps":
                    return 20;
                case "StopstoSteadySelf":
                    return 21;
                case "Sways":
                    return 22;
                case "ArmsRaised":
                    return 23;
                case "FootDown":
                    return 24;
                case "Hopping":
                    return 25;
                case "PutsFootDown":
                    return 26;
                case "BendsKnee":
                    return 27;
                case "Sure3":
                    return 28;
                case "Refused4A":
                    return 29;
                case "OtherTest1":
                    return 30;
                case "ErraticDriving":
                    return 31;
                case "LiquorOdoronBreath":
                    return 32;
                case "FieldTest":
                    return 33;
                case "Other2":
                    return 34;
                case "ExplainOther":
                    return 35;
                case "RightsGiven":
                    return 36;
                case "Refused1B":
                    return 37;
                case "Injured":
                    return 38;
                case "DescInj":
                    return 39;
                case "Ill":
                    return 40;
                case "DescIll":
                    return 41;
                case "Diabetic":
                    return 42;
                case "Insulin":
                    return 43;
                case "DoseDate":
                    return 44;
                case "DoseTime":
                    return 45;
                case "Medication":
                    return 46;
                case "WhatType":
                    return 47;
                case "TakenDate":
                    return 48;
                case "TakenTime":
                    return 49;
                case "NeedMedNow":
                    return 50;
                case "WhichType":
                    return 51;
                case "Weight":
                    return 52;
                case "Refused2B":
                    return 53;
                case "TimeStart":
                    return 54;
                case "Refused3B":
                    return 55;
                case "TimeStopped":
                    return 56;
                case "Refused4B":
                    return 57;
                case "AlcoholType":
                    return 58;
                case "Refused5B":
                    return 59;
                case "AmountDrink":
                    return 60;
                case "Refused6B":
                    return 61;
                case "DrinkLocation":
                    return 62;
                case "Refused7B":
                    return 63;
                case "LastAte":
                    return 64;
                case "Refused8B":
                    return 65;
                case "DrugsTaken":
                    return 66;
                case "DrugType":
                    return 67;
                case "Refused9B":
                    return 68;
                case "Refused10B":
                    return 69;
                case "Refused11B":
                    return 70;
                case "Refused12B":
                    return 71;
                case "Refused13B":
                    return 72;
                case "TurnsIncorrectly":
                    return 73;
                case "MvCrash":
                    return 74;
                case "AccidentDate":
                    return 75;
                case "AccidentTime":
                    return 76;
                case "WitnessStatement":
                    return 77;
                case "OperAdmission":
                    return 78;
                case "ArrestedbyWarrant":
                    return 79;
                case "FILLER":
                    return 80;
                case "VarPortion":
                    return 81;
                // -1 signals an unknown name. Passed on to the other lookups it gets their
                // defaults: an empty name or value, offset 0, width 0, and no change from
                // tSetFieldValue.
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the zero-based offset of a field inside the record. Each offset is the previous
        /// offset plus the previous field's width, for example IfYes at 25 plus width 41 gives
        /// Jerkiness1 at 66. GetField never reads these offsets; it walks the widths in index
        /// order. A change to a width must therefore be matched here, in tFieldLength and in that
        /// field's property setter.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                // ArrestNum opens the record at offset 0; GetField's one-based cursor starts at 1
                // for the same position.
                case 0:
                    return 0; //	ArrestNum
                case 1:
                    return 20; //	CommonLength
                case 2:
                    return 23; //	Refused1A
                case 3:
                    return 24; //	HanInjIllPrevYNR
                case 4:
                    return 25; //	IfYes
                case 5:
                    return 66; //	Jerkiness1
                case 6:
                    return 67; //	Jerkiness2
                case 7:
                    return 68; //	Sure1
                case 8:
                    return 69; //	Other1
                case 9:
                    return 70; //	Explain
                case 10:
                    return 84; //	LackOfPrusuit
                case 11:
                    return 85; //	Refused2A
                case 12:
                    return 86; //	LosesBalance
                case 13:
                    return 87; // 	NoHeelToToe
                case 14:
                    return 88; // 	StepsOffLine
                case 15:
                    return 89; // 	Sure2
                case 16:
                    return 90; // 	RaisesArms
                case 17:
                    return 91; // 	StartsToSoon
                case 18:
                    return 92; // 	CannotPerform
                case 19:
                    return 93; // 	Refused3A
                case 20:
                    return 94; // 	IncorrectNumberSteps
                case 21:
                    return 95; // 	StopstoSteadySelf
                case 22:
                    return 96; // 	Sways
                case 23:
                    return 97; // 	ArmsRaised
                case 24:
                    return 98; // 	FootDown
                case 25:
                    return 99; // 	Hopping
                case 26:
                    return 100; // 	PutsFootDown
                case 27:
                    return 101; // 	BendsKnee
                case 28:
                    return 102; // 	Sure3
                case 29:
                    return 103; // 	Refused4A
                case 30:
                    return 104; // 	OtherTest1
                // OtherTest1 is 304 wide from offset 104, so ErraticDriving begins at 104 + 304 =
                // 408.
                case 31:
                    return 408; //	ErraticDriving
                case 32:
                    return 409; // 	LiquorOdoronBreath
                case 33:
                    return 410; // 	FieldTest
                case 34:
                    return 411; // 	Other2
                case 35:
                    return 412; // 	ExplainOther
                // RightsGiven starts at 412 + 56 = 468, after the 56-wide ExplainOther.
                case 36:
                    return 468; //	RightsGiven
                case 37:
                    return 469; // 	Refused1B
                case 38:
                    return 470; // 	Injured
                case 39:
                    return 471; // 	DescInj
                case 40:
                    return 501; // 	Ill
                case 41:
                    return 502; // 	DescIll
                case 42:
                    return 532; // 	Diabetic
                case 43:
                    return 533; // 	Insulin
                case 44:
                    return 534; // 	DoseDate
                case 45:
                    return 544; // 	DoseTime
                case 46:
                    return 548; // 	Medication
                case 47:
                    return 549; // 	WhatType
                case 48:
                    return 579; // 	TakenDate
                case 49:
                    return 589; // 	TakenTime
                case 50:
                    return 593; // 	NeedMedNow
                case 51:
                    return 594; // 	WhichType
                case 52:
                    return 624; // 	Weight
                case 53:
                    return 627; // 	Refused2B
                case 54:
                    return 628; // 	TimeStart
                case 55:
                    return 643; // 	Refused3B
                case 56:
                    return 644; // 	TimeStopped
                case 57:
                    return 659; // 	Refused4B
                case 58:
                    return 660; // 	AlcoholType
                case 59:
                    return 675; // 	Refused5B
                case 60:
                    return 676; // 	AmountDrink
                case 61:
                    return 707; // 	Refused6B
                case 62:
                    return 708; // 	DrinkLocation
                case 63:
                    return 739; // 	Refused7B
                case 64:
                    return 740; // 	LastAte
                case 65:
                    return 771; // 	Refused8B
                case 66:
                    return 772; // 	DrugsTaken
                case 67:
                    return 773; // 	DrugType
                case 68:
                    return 804; // 	Refused9B
                case 69:
                    return 805; // 	Refused10B
                case 70:
                    return 806; // 	Refused11B
                case 71:
                    return 807; // 	Refused12B
                case 72:
                    return 808; // 	Refused13B
                case 73:
                    return 809; // 	TurnsIncorrectly
                case 74:
                    return 810; // 	MvCrash
                case 75:
                    return 811; // 	AccidentDate
                case 76:
                    return 819; // 	AccidentTime
                case 77:
                    return 823; // 	WitnessStatement
                case 78:
                    return 824; // 	OperAdmission
                case 79:
                    return 825; // 	ArrestedbyWarrant
                // FILLER starts at 826 and runs 847 characters to 1673, the end of the fixed part.
                case 80:
                    return 826; // 	FILLER
                // VarPortion starts at 1673, equal to _fixedRecordLength, because it follows all
                // fixed fields.
                case 81:
                    return 1673; // 	VarPortion
                // Unknown indices return 0, the same value as ArrestNum's offset, so check the
                // index before relying on this result.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns each field's width in characters. The tRecBuffer getter pads to it and the
        /// setter cuts slices of it. The widths of indices 0 to 80 add up to 1673, and unknown
        /// indices return 0. Each property setter hard-codes the same width, so a change must be
        /// made in both places.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                // Index 0 is 20 wide, so the next field, CommonLength, starts at 20.
                case 0:
                    return 20; //	ArrestNum
                case 1:
                    return 3; //	CommonLength
                case 2:
                    return 1; //	Refused1A
                case 3:
                    return 1; //	HanInjIllPrevYNR
                case 4:
                    return 41; //	IfYes
                case 5:
                    return 1; //	Jerkiness1
                case 6:
                    return 1; //	Jerkiness2
                case 7:
                    return 1; //	Sure1
                case 8:
                    return 1; //	Other1
                case 9:
                    return 14; //	Explain
                case 10:
                    return 1; //	LackOfPrusuit
                case 11:
                    return 1; //	Refused2A
                case 12:
                    return 1; //	LosesBalance
                case 13:
                    return 1; // 	NoHeelToToe
                case 14:
                    return 1; // 	StepsOffLine
                case 15:
                    return 1; // 	Sure2
                case 16:
                    return 1; // 	RaisesArms
                case 17:
                    return 1; // 	StartsToSoon
                case 18:
                    return 1; // 	CannotPerform
                case 19:
                    return 1; // 	Refused3A
                case 20:
                    return 1; // 	IncorrectNumberSteps
                case 21:
                    return 1; // 	StopstoSteadySelf
                case 22:
                    return 1; // 	Sways
                case 23:
                    return 1; // 	ArmsRaised
                case 24:
                    return 1; // 	FootDown
                case 25:
                    return 1; // 	Hopping
                case 26:
                    return 1; // 	PutsFootDown
                case 27:
                    return 1; // 	BendsKnee
                case 28:
                    return 1; // 	Sure3
                case 29:
                    return 1; // 	Refused4A
                // OtherTest1 is the widest field before FILLER, at 304 characters.
                case 30:
                    return 304; // 	OtherTest1
                case 31:
                    return 1; //	ErraticDriving
                case 32:
                    return 1; // 	LiquorOdoronBreath
                case 33:
                    return 1; // 	FieldTest
                case 34:
                    return 1; // 	Other2
                case 35:
                    return 56; // 	ExplainOther
                case 36:
                    return 1; //	RightsGiven
                case 37:
                    return 1; // 	Refused1B
                case 38:
                    return 1; // 	Injured
                case 39:
                    return 30; // 	DescInj
                case 40:
                    return 1; // 	Ill
                case 41:
                    return 30; // 	DescIll
                case 42:
                    return 1; // 	Diabetic
                case 43:
                    return 1; // 	Insulin
                case 44:
                    return 10; // 	DoseDate
                case 45:
                    return 4; // 	DoseTime
                case 46:
                    return 1; // 	Medication
                case 47:
                    return 30; // 	WhatType
                case 48:
                    return 10; // 	TakenDate
                case 49:
                    return 4; // 	TakenTime
                case 50:
                    return 1; // 	NeedMedNow
                case 51:
                    return 30; // 	WhichType
                case 52:
                    return 3; // 	Weight
                case 53:
                    return 1; // 	Refused2B
                case 54:
                    return 15; // 	TimeStart
                case 55:
                    return 1; // 	Refused3B
                case 56:
                    return 15; // 	TimeStopped
                case 57:
                    return 1; // 	Refused4B
                case 58:
                    return 15; // 	AlcoholType
                case 59:
                    return 1; // 	Refused5B
                case 60:
                    return 31; // 	AmountDrink
                case 61:
                    return 1; // 	Refused6B
                case 62:
                    return 31; // 	DrinkLocation
                case 63:
                    return 1; // 	Refused7B
                case 64:
                    return 31; // 	LastAte
                case 65:
                    return 1; // 	Refused8B
                case 66:
                    return 1; // 	DrugsTaken
                case 67:
                    return 31; // 	DrugType
                case 68:
                    return 1; // 	Refused9B
                case 69:
                    return 1; // 	Refused10B
                case 70:
                    return 1; // 	Refused11B
                case 71:
                    return 1; // 	Refused12B
                case 72:
                    return 1; // 	Refused13B
                case 73:
                    return 1; // 	TurnsIncorrectly
                case 74:
                    return 1; // 	MvCrash
                case 75:
                    return 8; // 	AccidentDate
                case 76:
                    return 4; // 	AccidentTime
                case 77:
                    return 1; // 	WitnessStatement
                case 78:
                    return 1; // 	OperAdmission
                case 79:
                    return 1; // 	ArrestedbyWarrant
                // FILLER takes 847 characters, which brings the fixed part to 1673.
                case 80:
                    return 847; // 	FILLER
                // VarPortion's listed width is 14711, but tRecBuffer never uses it. The getter
                // appends VarPortion unpadded and the setter takes whatever remains after offset
                // 1673. This method still returns 14711 for index 81.
                case 81:
                    return 14711; // 	VarPortion
                // Unknown indices return width 0.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns a field's stored value by index through its property getter. The value is padded
        /// or trimmed according to the AutoTrimFields setting at the time it was set. Unknown
        /// indices return an empty string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                // Each case reads the property, whose getter adds nothing, so the result is
                // exactly what the setter stored.
                case 0:
                    return ArrestNum;
                case 1:
                    return CommonLength;
                case 2:
                    return Refused1A;
                case 3:
                    return HanInjIllPrevYNR;
                case 4:
                    return IfYes;
                case 5:
                    return Jerkiness1;
                case 6:
                    return Jerkiness2;
                case 7:
                    return Sure1;
                case 8:
                    return Other1;
                case 9:
                    return Explain;
                case 10:
                    return LackOfPrusuit;
                case 11:
                    return Refused2A;
                case 12:
                    return LosesBalance;
                case 13:
                    return NoHeelToToe;
                case 14:
                    return StepsOffLine;
                case 15:
                    return Sure2;
                case 16:
                    return RaisesArms;
                case 17:
                    return StartsToSoon;
                case 18:
                    return CannotPerform;
                case 19:
                    return Refused3A;
                case 20:
                    return IncorrectNumberSteps;
                case 21:
                    return StopstoSteadySelf;
                case 22:
                    return Sways;
                case 23:
                    return ArmsRaised;
                case 24:
                    return FootDown;
                case 25:
                    return Hopping;
                case 26:
                    return PutsFootDown;
                case 27:
                    return BendsKnee;
                case 28:
                    return Sure3;
                case 29:
                    return Refused4A;
                case 30:
                    return OtherTest1;
                case 31:
                    return ErraticDriving;
                case 32:
                    return LiquorOdoronBreath;
                case 33:
                    return FieldTest;
                case 34:
                    return Other2;
                case 35:
                    return ExplainOther;
                case 36:
                    return RightsGiven;
                case 37:
                    return Refused1B;
                case 38:
                    return Injured;
                case 39:
                    return DescInj;
                case 40:
                    return Ill;
                case 41:
                    return DescIll;
                case 42:
                    return Diabetic;
                case 43:
                    return Insulin;
                case 44:
                    return DoseDate;
                case 45:
                    return DoseTime;
                case 46:
                    return Medication;
                case 47:
                    return WhatType;
                case 48:
                    return TakenDate;
                case 49:
                    return TakenTime;
                case 50:
                    return NeedMedNow;
                case 51:
                    return WhichType;
                case 52:
                    return Weight;
                case 53:
                    return Refused2B;
                case 54:
                    return TimeStart;
                case 55:
                    return Refused3B;
                case 56:
                    return TimeStopped;
                case 57:
                    return Refused4B;
                case 58:
                    return AlcoholType;
                case 59:
                    return Refused5B;
                case 60:
                    return AmountDrink;
                case 61:
                    return Refused6B;
                case 62:
                    return DrinkLocation;
                case 63:
                    return Refused7B;
                case 64:
                    return LastAte;
                case 65:
                    return Refused8B;
                case 66:
                    return DrugsTaken;
                case 67:
                    return DrugType;
                case 68:
                    return Refused9B;
                case 69:
                    return Refused10B;
                case 70:
                    return Refused11B;
                case 71:
                    return Refused12B;
                case 72:
                    return Refused13B;
                case 73:
                    return TurnsIncorrectly;
                case 74:
                    return MvCrash;
                case 75:
                    return AccidentDate;
                case 76:
                    return AccidentTime;
                case 77:
                    return WitnessStatement;
                case 78:
                    return OperAdmission;
                case 79:
                    return ArrestedbyWarrant;
                case 80:
                    return FILLER;
                case 81:
                    return VarPortion;
                // Indices outside 0..81 return an empty string.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns a field by index through its property setter, so the width cap and
        /// AutoTrimFields apply exactly as for a direct assignment. A null value throws from the
        /// setter's Length check, except for VarPortion, which stores it.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // There is no default case, so an index outside 0..81 changes nothing and raises no
            // error.
            switch (fieldNumber)
            {
                // Case order matches tFieldName, so an index and its name always reach the same
                // property.
                case 0:
                    ArrestNum = fieldValue;
                    break;
                case 1:
                    CommonLength = fieldValue;
                    break;
                case 2:
                    Refused1A = fieldValue;
                    break;
                case 3:
                    HanInjIllPrevYNR = fieldValue;
                    break;
                case 4:
                    IfYes = fieldValue;
                    break;
                case 5:
                    Jerkiness1 = fieldValue;
                    break;
                case 6:
                    Jerkiness2 = fieldValue;
                    break;
                case 7:
                    Sure1 = fieldValue;
                    break;
                case 8:
                    Other1 = fieldValue;
                    break;
                case 9:
                    Explain = fieldValue;
                    break;
                case 10:
                    LackOfPrusuit = fieldValue;
                    break;
                case 11:
                    Refused2A = fieldValue;
                    break;
                case 12:
                    LosesBalance = fieldValue;
                    break;
                case 13:
                    NoHeelToToe = fieldValue;
                    break;
                case 14:
                    StepsOffLine = fieldValue;
                    break;
                case 15:
                    Sure2 = fieldValue;
                    break;
                case 16:
                    RaisesArms = fieldValue;
                    break;
                case 17:
                    StartsToSoon = fieldValue;
                    break;
                case 18:
                    CannotPerform = fieldValue;
                    break;
                case 19:
                    Refused3A = fieldValue;
                    break;
                case 20:
                    IncorrectNumberSteps = fieldValue;
                    break;
                case 21:
                    StopstoSteadySelf = fieldValue;
                    break;
                case 22:
                    Sways = fieldValue;
                    break;
                case 23:
                    ArmsRaised = fieldValue;
                    break;
                case 24:
                    FootDown = fieldValue;
                    break;
                case 25:
                    Hopping = fieldValue;
                    break;
                case 26:
                    PutsFootDown = fieldValue;
                    break;
                case 27:
                    BendsKnee = fieldValue;
                    break;
                case 28:
                    Sure3 = fieldValue;
                    break;
                case 29:
                    Refused4A = fieldValue;
                    break;
                case 30:
                    OtherTest1 = fieldValue;
                    break;
                case 31:
                    ErraticDriving = fieldValue;
                    break;
                case 32:
                    LiquorOdoronBreath = fieldValue;
                    break;
                case 33:
                    FieldTest = fieldValue;
                    break;
                case 34:
                    Other2 = fieldValue;
                    break;
                case 35:
                    ExplainOther = fieldValue;
                    break;
                case 36:
                    RightsGiven = fieldValue;
                    break;
                case 37:
                    Refused1B = fieldValue;
                    break;
                case 38:
                    Injured = fieldValue;
                    break;
                case 39:
                    DescInj = fieldValue;
                    break;
                case 40:
                    Ill = fieldValue;
                    break;
                case 41:
                    DescIll = fieldValue;
                    break;
                case 42:
                    Diabetic = fieldValue;
                    break;
                case 43:
                    Insulin = fieldValue;
                    break;
                case 44:
                    DoseDate = fieldValue;
                    break;
                case 45:
                    DoseTime = fieldValue;
                    break;
                case 46:
                    Medication = fieldValue;
                    break;
                case 47:
                    WhatType = fieldValue;
                    break;
                case 48:
                    TakenDate = fieldValue;
                    break;
                case 49:
                    TakenTime = fieldValue;
                    break;
                case 50:
                    NeedMedNow = fieldValue;
                    break;
                case 51:
                    WhichType = fieldValue;
                    break;
                case 52:
                    Weight = fieldValue;
                    break;
                case 53:
                    Refused2B = fieldValue;
                    break;
                case 54:
                    TimeStart = fieldValue;
                    break;
                case 55:
                    Refused3B = fieldValue;
                    break;
                case 56:
                    TimeStopped = fieldValue;
                    break;
                case 57:
                    Refused4B = fieldValue;
                    break;
                case 58:
                    AlcoholType = fieldValue;
                    break;
                case 59:
                    Refused5B = fieldValue;
                    break;
                case 60:
                    AmountDrink = fieldValue;
                    break;
                case 61:
                    Refused6B = fieldValue;
                    break;
                case 62:
                    DrinkLocation = fieldValue;
                    break;
                case 63:
                    Refused7B = fieldValue;
                    break;
                case 64:
                    LastAte = fieldValue;
                    break;
                case 65:
                    Refused8B = fieldValue;
                    break;
                case 66:
                    DrugsTaken = fieldValue;
                    break;
                case 67:
                    DrugType = fieldValue;
                    break;
                case 68:
                    Refused9B = fieldValue;
                    break;
                case 69:
                    Refused10B = fieldValue;
                    break;
                case 70:
                    Refused11B = fieldValue;
                    break;
                case 71:
                    Refused12B = fieldValue;
                    break;
                case 72:
                    Refused13B = fieldValue;
                    break;
                case 73:
                    TurnsIncorrectly = fieldValue;
                    break;
                case 74:
                    MvCrash = fieldValue;
                    break;
                case 75:
                    AccidentDate = fieldValue;
                    break;
                case 76:
                    AccidentTime = fieldValue;
                    break;
                case 77:
                    WitnessStatement = fieldValue;
                    break;
                case 78:
                    OperAdmission = fieldValue;
                    break;
                case 79:
                    ArrestedbyWarrant = fieldValue;
                    break;
                case 80:
                    FILLER = fieldValue;
                    break;
                // VarPortion is stored as given, with no width cap or trimming.
                case 81:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Resets every field to an empty value through tSetFieldValue. With AutoTrimFields false
        /// each fixed field becomes spaces of its width, for example ArrestNum becomes 20 spaces.
        /// With it true they become empty strings. VarPortion becomes empty either way.
        /// </summary>
        public void tClearRec()
        {
            // The loop runs to tFieldCount inclusive, so its last pass uses index 82, which
            // tSetFieldValue ignores.
            for (Int16 i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record into this one by reading the source's tRecBuffer string and
        /// assigning it here. The fields are therefore re-parsed under this object's AutoTrimFields
        /// setting, not the source's. A null source, a source of another type, or any failure
        /// leaves the fields as if an empty buffer had been assigned.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
				// A null source yields an empty record rather than an exception.
				if (sourceRecObj != null)
				{
					// Types are compared by simple name only, without namespace, so a different
					// class with the same name also passes this test.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// The PropertyInfo comes from this object's type but is invoked on the
						// source. If the source is a different type that only shares the name,
						// GetValue throws and the catch below empties the record.
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// A source of another type is not copied. Assigning an empty buffer
						// empties every field, padding each to its width if AutoTrimFields is
						// false.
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
                // Any exception during the copy ends with an empty buffer assigned, so no error
                // reaches the caller.
                tRecBuffer = string.Empty;
            }
        }

        #endregion //Public Methods

        #region Public Properties

        /// <summary>
        /// Switches the fixed fields between padded and trimmed storage.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is set before the round trip below so that the setters it triggers
                // already see the new mode.
                _autoTrimFields = value;
                // Self-assignment is a round trip. The getter packs all fields at full width, then
                // the setter splits them and sends each through its property setter under the new
                // mode. Example: with trimming off, Explain holds "OK" plus 12 spaces; after
                // setting this to true it holds "OK", and setting it back to false pads it to 14
                // characters again. VarPortion comes back unchanged because it is written and read
                // as the tail.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Read-only count of field indices; the loops in tRecBuffer run from 0 to this value minus
        /// 1.
        /// </summary>
        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Read-only width of the fixed part, 1673; the getter passes it to GetRecord as the
        /// minimum record length.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The whole record as one string. Reading it yields 1673 fixed characters plus VarPortion,
        /// and assigning it splits a string back into the fields. Both directions reuse this
        /// instance's private build and split fields, which are reset at the start of each call.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string tempBuffer = string.Empty;

                // Clears text left from any earlier read before fields are appended.
                PrepAddToRecord();

                // Indices 0 to 81 in order, so the output positions match the offsets from
                // tFieldStartPosition.
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    // Every fixed field is padded to its width. PadRight never shortens, but the
                    // setters already cap values at the width, so each fixed field adds exactly
                    // its width.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Example: with trimming on, Weight stored as "80" is written as "80 ",
                        // which keeps every later field at its listed offset. The -1 tells
                        // AddToRecord not to pad again.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is appended as is, with no padding, so it makes up everything
                        // after offset 1673.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // The fixed fields already total 1673 characters, so the padding to tFixedRecLen
                // changes nothing here. The returned length is 1673 plus the length of VarPortion.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the split cursor to the start of the new string; without it, reading
                // would continue from wherever the previous assignment stopped. A null or empty
                // string makes the first GetField call fail inside its catch, so every field comes
                // back empty.
                PrepGetField(value);

                // Fields are read in index order because GetField takes each slice from where the
                // last one ended, not from tFieldStartPosition.
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice goes through the property setter, so it is trimmed or kept
                        // padded per AutoTrimFields. Once the input runs out, the remaining fields
                        // are emptied. Example: a 100-character string fills fields through
                        // Hopping at offset 99, and PutsFootDown onward become empty. A
                        // 110-character string also empties OtherTest1: its 304-wide slice from
                        // offset 104 does not fit, so those last 6 characters are dropped.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion takes everything after offset 1673. A string of exactly 1673
                        // characters gives an empty VarPortion, because the cursor is already used
                        // up after FILLER. A 1680-character string gives a 7-character VarPortion.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// ArrestNum: 20 characters at offset 0, the first field of the record. Every fixed field
        /// below follows this setter's pattern with its own width.
        /// </summary>
        public string ArrestNum
        {
            get { return _arrestNum; }
            set
            {
                // Longer input keeps only its first 20 characters, untrimmed even when
                // AutoTrimFields is on; shorter input goes through GetAutoTrimmedField. Example:
                // "A1" is stored as "A1" plus 18 spaces when trimming is off, and " A1 " is stored
                // as "A1" when it is on. A null value throws here because Length is read first.
                if (value.Length > 20)
                { _arrestNum = value.Substring(0, 20); }
                else
                { _arrestNum = GetAutoTrimmedField(value, 20); }
            }
        }
        /// <summary>
        /// CommonLength: 3 characters at offset 20, right after the 20-wide ArrestNum; a value such
        /// as "1234" is stored as "123".
        /// </summary>
        public string CommonLength
        {
            get { return _commonLength; }
            set
            {
                if (value.Length > 3)
                { _commonLength = value.Substring(0, 3); }
                else
                { _commonLength = GetAutoTrimmedField(value, 3); }
            }
        }
        /// <summary>
        /// Refused1A: one character at offset 23; any longer value keeps only its first character.
        /// </summary>
        public string Refused1A
        {
            get { return _refused1A; }
            set
            {
                if (value.Length > 1)
                { _refused1A = value.Substring(0, 1); }
                else
                { _refused1A = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// HanInjIllPrevYNR: one character at offset 24. With trimming on, a lone space is stored
        /// as an empty string, and tRecBuffer writes it back as one space.
        /// </summary>
        public string HanInjIllPrevYNR
        {
            get { return _hanInjIllPrevYNR; }
            set
            {
                if (value.Length > 1)
                { _hanInjIllPrevYNR = value.Substring(0, 1); }
                else
                { _hanInjIllPrevYNR = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// IfYes: 41 characters at offset 25, ending where Jerkiness1 starts, 25 + 41 = 66.
        /// </summary>
        public string IfYes
        {
            get { return _ifYes; }
            set
            {
                if (value.Length > 41)
                { _ifYes = value.Substring(0, 41); }
                else
                { _ifYes = GetAutoTrimmedField(value, 41); }
            }
        }
        /// <summary>
        /// Jerkiness1: one character at offset 66.
        /// </summary>
        public string Jerkiness1
        {
            get { return _jerkiness1; }
            set
            {
                if (value.Length > 1)
                { _jerkiness1 = value.Substring(0, 1); }
                else
                { _jerkiness1 = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Jerkiness2: one character at offset 67. As with every 1-wide field, an empty value is
        /// stored as one space when trimming is off.
        /// </summary>
        public string Jerkiness2
        {
            get { return _jerkiness2; }
            set
            {
                if (value.Length > 1)
                { _jerkiness2 = value.Substring(0, 1); }
                else
                { _jerkiness2 = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Sure1: one character at offset 68.
        /// </summary>
        public string Sure1
        {
            get { return _sure1; }
            set
            {
                if (value.Length > 1)
                { _sure1 = value.Substring(0, 1); }
                else
                { _sure1 = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Other1: one character at offset 69.
        /// </summary>
        public string Other1
        {
            get { return _other1; }
            set
            {
                if (value.Length > 1)
                { _other1 = value.Substring(0, 1); }
                else
                { _other1 = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Explain: 14 characters at offset 70, reaching 84, where LackOfPrusuit starts.
        /// </summary>
        public string Explain
        {
            get { return _explain; }
            set
            {
                if (value.Length > 14)
                { _explain = value.Substring(0, 14); }
                else
                { _explain = GetAutoTrimmedField(value, 14); }
            }
        }
        /// <summary>
        /// LackOfPrusuit: one character at offset 84.
        /// </summary>
        public string LackOfPrusuit
        {
            get { return _lackOfPrusuit; }
            set
            {
                if (value.Length > 1)
                { _lackOfPrusuit = value.Substring(0, 1); }
                else
                { _lackOfPrusuit = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Refused2A: one character at offset 85.
        /// </summary>
        public string Refused2A
        {
            get { return _refused2A; }
            set
            {
                if (value.Length > 1)
                { _refused2A = value.Substring(0, 1); }
                else
                { _refused2A = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// LosesBalance: one character at offset 86.
        /// </summary>
        public string LosesBalance
        {
            get { return _losesBalance; }
            set
            {
                if (value.Length > 1)
                { _losesBalance = value.Substring(0, 1); }
                else
                { _losesBalance = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// NoHeelToToe: one character at offset 87.
        /// </summary>
        public string NoHeelToToe
        {
            get { return _noHeelToToe; }
            set
            {
                if (value.Length > 1)
                { _noHeelToToe = value.Substring(0, 1); }
                else
                { _noHeelToToe = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// StepsOffLine: one character at offset 88.
        /// </summary>
        public string StepsOffLine
        {
            get { return _stepsOffLine; }
            set
            {
                if (value.Length > 1)
                { _stepsOffLine = value.Substring(0, 1); }
                else
                { _stepsOffLine = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Sure2: one character at offset 89.
        /// </summary>
        public string Sure2
        {
            get { return _sure2; }
            set
            {
                if (value.Length > 1)
                { _sure2 = value.Substring(0, 1); }
                else
                { _sure2 = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// RaisesArms: one character at offset 90.
        /// </summary>
        public string RaisesArms
        {
            get { return _raisesArms; }
            set
            {
                if (value.Length > 1)
                { _raisesArms = value.Substring(0, 1); }
                else
                { _raisesArms = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// StartsToSoon: one character at offset 91.
        /// </summary>
        public string StartsToSoon
        {
            get { return _startsToSoon; }
            set
            {
                if (value.Length > 1)
                { _startsToSoon = value.Substring(0, 1); }
                else
                { _startsToSoon = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// CannotPerform: one character at offset 92.
        /// </summary>
        public string CannotPerform
        {
            get { return _cannotPerform; }
            set
            {
                if (value.Length > 1)
                { _cannotPerform = value.Substring(0, 1); }
                else
                { _cannotPerform = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Refused3A: one character at offset 93.
        /// </summary>
        public string Refused3A
        {
            get { return _refused3A; }
            set
            {
                if (value.Length > 1)
                { _refused3A = value.Substring(0, 1); }
                else
                { _refused3A = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// IncorrectNumberSteps: one character at offset 94.
        /// </summary>
        public string IncorrectNumberSteps
        {
            get { return _incorrectNumberSteps; }
            set
            {
                if (value.Length > 1)
                { _incorrectNumberSteps = value.Substring(0, 1); }
                else
                { _incorrectNumberSteps = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// StopstoSteadySelf: one character at offset 95.
        /// </summary>
        public string StopstoSteadySelf
        {
            get { return _stopstoSteadySelf; }
            set
            {
                if (value.Length > 1)
                { _stopstoSteadySelf = value.Substring(0, 1); }
                else
                { _stopstoSteadySelf = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Sways: one character at offset 96.
        /// </summary>
        public string Sways
        {
            get { return _sways; }
            set
            {
                if (value.Length > 1)
                { _sways = value.Substring(0, 1); }
                else
                { _sways = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// ArmsRaised: one character at offset 97.
        /// </summary>
        public string ArmsRaised
        {
            get { return _armsRaised; }
            set
            {
                if (value.Length > 1)
                { _armsRaised = value.Substring(0, 1); }
                else
                { _armsRaised = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// FootDown: one character at offset 98.
        /// </summary>
        public string FootDown
        {
            get { return _footDown; }
            set
            {
                if (value.Length > 1)
                { _footDown = value.Substring(0, 1); }
                else
                { _footDown = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Hopping: one character at offset 99, the last field a 100-character record fills
        /// completely.
        /// </summary>
        public string Hopping
        {
            get { return _hopping; }
            set
            {
                if (value.Length > 1)
                { _hopping = value.Substring(0, 1); }
                else
                { _hopping = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// PutsFootDown: one character at offset 100.
        /// </summary>
        public string PutsFootDown
        {
            get { return _putsFootDown; }
            set
            {
                if (value.Length > 1)
                { _putsFootDown = value.Substring(0, 1); }
                else
                { _putsFootDown = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// BendsKnee: one character at offset 101.
        /// </summary>
        public string BendsKnee
        {
            get { return _bendsKnee; }
            set
            {
                if (value.Length > 1)
                { _bendsKnee = value.Substring(0, 1); }
                else
                { _bendsKnee = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Sure3: one character at offset 102.
        /// </summary>
        public string Sure3
        {
            get { return _sure3; }
            set
            {
                if (value.Length > 1)
                { _sure3 = value.Substring(0, 1); }
                else
                { _sure3 = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Refused4A: one character at offset 103, the last of the run of 1-wide fields that starts
        /// at 84.
        /// </summary>
        public string Refused4A
        {
            get { return _refused4A; }
            set
            {
                if (value.Length > 1)
                { _refused4A = value.Substring(0, 1); }
                else
                { _refused4A = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// OtherTest1: 304 characters at offset 104, ending at 408. A 310-character value keeps its
        /// first 304 characters.
        /// </summary>
        public string OtherTest1
        {
            get { return _otherTest1; }
            set
            {
                if (value.Length > 304)
                { _otherTest1 = value.Substring(0, 304); }
                else
                { _otherTest1 = GetAutoTrimmedField(value, 304); }
            }
        }
        /// <summary>
        /// ErraticDriving: one character at offset 408.
        /// </summary>
        public string ErraticDriving
        {
            get { return _erraticDriving; }
            set
            {
                if (value.Length > 1)
                { _erraticDriving = value.Substring(0, 1); }
                else
                { _erraticDriving = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// LiquorOdoronBreath: one character at offset 409.
        /// </summary>
        public string LiquorOdoronBreath
        {
            get { return _liquorOdoronBreath; }
            set
            {
                if (value.Length > 1)
                { _liquorOdoronBreath = value.Substring(0, 1); }
                else
                { _liquorOdoronBreath = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// FieldTest: one character at offset 410.
        /// </summary>
        public string FieldTest
        {
            get { return _fieldTest; }
            set
            {
                if (value.Length > 1)
                { _fieldTest = value.Substring(0, 1); }
                else
                { _fieldTest = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Other2: one character at offset 411.
        /// </summary>
        public string Other2
        {
            get { return _other2; }
            set
            {
                if (value.Length > 1)
                { _other2 = value.Substring(0, 1); }
                else
                { _other2 = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// ExplainOther: 56 characters at offset 412, ending at 468.
        /// </summary>
        public string ExplainOther
        {
            get { return _explainOther; }
            set
            {
                if (value.Length > 56)
                { _explainOther = value.Substring(0, 56); }
                else
                { _explainOther = GetAutoTrimmedField(value, 56); }
            }
        }
        /// <summary>
        /// RightsGiven: one character at offset 468.
        /// </summary>
        public string RightsGiven
        {
            get { return _rightsGiven; }
            set
            {
                if (value.Length > 1)
                { _rightsGiven = value.Substring(0, 1); }
                else
                { _rightsGiven = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Refused1B: one character at offset 469.
        /// </summary>
        public string Refused1B
        {
            get { return _refused1B; }
            set
            {
                if (value.Length > 1)
                { _refused1B = value.Substring(0, 1); }
                else
                { _refused1B = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Injured: one character at offset 470.
        /// </summary>
        public string Injured
        {
            get { return _injured; }
            set
            {
                if (value.Length > 1)
                { _injured = value.Substring(0, 1); }
                else
                { _injured = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// DescInj: 30 characters at offset 471, ending at 501 where Ill starts.
        /// </summary>
        public string DescInj
        {
            get { return _descInj; }
            set
            {
                if (value.Length > 30)
                { _descInj = value.Substring(0, 30); }
                else
                { _descInj = GetAutoTrimmedField(value, 30); }
            }
        }
        /// <summary>
        /// Ill: one character at offset 501.
        /// </summary>
        public string Ill
        {
            get { return _ill; }
            set
            {
                if (value.Length > 1)
                { _ill = value.Substring(0, 1); }
                else
                { _ill = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// DescIll: 30 characters at offset 502, ending at 532.
        /// </summary>
        public string DescIll
        {
            get { return _descIll; }
            set
            {
                if (value.Length > 30)
                { _descIll = value.Substring(0, 30); }
                else
                { _descIll = GetAutoTrimmedField(value, 30); }
            }
        }
        /// <summary>
        /// Diabetic: one character at offset 532.
        /// </summary>
        public string Diabetic
        {
            get { return _diabetic; }
            set
            {
                if (value.Length > 1)
                { _diabetic = value.Substring(0, 1); }
                else
                { _diabetic = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Insulin: one character at offset 533.
        /// </summary>
        public string Insulin
        {
            get { return _insulin; }
            set
            {
                if (value.Length > 1)
                { _insulin = value.Substring(0, 1); }
                else
                { _insulin = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// DoseDate: 10 characters at offset 534, ending at 544.
        /// </summary>
        public string DoseDate
        {
            get { return _doseDate; }
            set
            {
                if (value.Length > 10)
                { _doseDate = value.Substring(0, 10); }
                else
                { _doseDate = GetAutoTrimmedField(value, 10); }
            }
        }
        /// <summary>
        /// DoseTime: 4 characters at offset 544, ending at 548; a 5-character value keeps its first
        /// 4.
        /// </summary>
        public string DoseTime
        {
            get { return _doseTime; }
            set
            {
                if (value.Length > 4)
                { _doseTime = value.Substring(0, 4); }
                else
                { _doseTime = GetAutoTrimmedField(value, 4); }
            }
        }
        /// <summary>
        /// Medication: one character at offset 548.
        /// </summary>
        public string Medication
        {
            get { return _medication; }
            set
            {
                if (value.Length > 1)
                { _medication = value.Substring(0, 1); }
                else
                { _medication = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// WhatType: 30 characters at offset 549, ending at 579.
        /// </summary>
        public string WhatType
        {
            get { return _whatType; }
            set
            {
                if (value.Length > 30)
                { _whatType = value.Substring(0, 30); }
                else
                { _whatType = GetAutoTrimmedField(value, 30); }
            }
        }
        /// <summary>
        /// TakenDate: 10 characters at offset 579, ending at 589.
        /// </summary>
        public string TakenDate
        {
            get { return _takenDate; }
            set
            {
                if (value.Length > 10)
                { _takenDate = value.Substring(0, 10); }
                else
                { _takenDate = GetAutoTrimmedField(value, 10); }
            }
        }
        /// <summary>
        /// TakenTime: 4 characters at offset 589, ending at 593.
        /// </summary>
        public string TakenTime
        {
            get { return _takenTime; }
            set
            {
                if (value.Length > 4)
                { _takenTime = value.Substring(0, 4); }
                else
                { _takenTime = GetAutoTrimmedField(value, 4); }
            }
        }
        /// <summary>
        /// NeedMedNow: one character at offset 593.
        /// </summary>
        public string NeedMedNow
        {
            get { return _needMedNow; }
            set
            {
                if (value.Length > 1)
                { _needMedNow = value.Substring(0, 1); }
                else
                { _needMedNow = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// WhichType: 30 characters at offset 594, ending at 624.
        /// </summary>
        public string WhichType
        {
            get { return _whichType; }
            set
            {
                if (value.Length > 30)
                { _whichType = value.Substring(0, 30); }
                else
                { _whichType = GetAutoTrimmedField(value, 30); }
            }
        }
        /// <summary>
        /// Weight: 3 characters at offset 624. With trimming off, "80" is stored as "80 ".
        /// </summary>
        public string Weight
        {
            get { return _weight; }
            set
            {
                if (value.Length > 3)
                { _weight = value.Substring(0, 3); }
                else
                { _weight = GetAutoTrimmedField(value, 3); }
            }
        }
        /// <summary>
        /// Refused2B: one character at offset 627.
        /// </summary>
        public string Refused2B
        {
            get { return _refused2B; }
            set
            {
                if (value.Length > 1)
                { _refused2B = value.Substring(0, 1); }
                else
                { _refused2B = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// TimeStart: 15 characters at offset 628, ending at 643.
        /// </summary>
        public string TimeStart
        {
            get { return _timeStart; }
            set
            {
                if (value.Length > 15)
                { _timeStart = value.Substring(0, 15); }
                else
                { _timeStart = GetAutoTrimmedField(value, 15); }
            }
        }
        /// <summary>
        /// Refused3B: one character at offset 643.
        /// </summary>
        public string Refused3B
        {
            get { return _refused3B; }
            set
            {
                if (value.Length > 1)
                { _refused3B = value.Substring(0, 1); }
                else
                { _refused3B = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// TimeStopped: 15 characters at offset 644, ending at 659.
        /// </summary>
        public string TimeStopped
        {
            get { return _timeStopped; }
            set
            {
                if (value.Length > 15)
                { _timeStopped = value.Substring(0, 15); }
                else
                { _timeStopped = GetAutoTrimmedField(value, 15); }
            }
        }
        /// <summary>
        /// Refused4B: one character at offset 659.
        /// </summary>
        public string Refused4B
        {
            get { return _refused4B; }
            set
            {
                if (value.Length > 1)
                { _refused4B = value.Substring(0, 1); }
                else
                { _refused4B = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// AlcoholType: 15 characters at offset 660, ending at 675.
        /// </summary>
        public string AlcoholType
        {
            get { return _alcoholType; }
            set
            {
                if (value.Length > 15)
                { _alcoholType = value.Substring(0, 15); }
                else
                { _alcoholType = GetAutoTrimmedField(value, 15); }
            }
        }
        /// <summary>
        /// Refused5B: one character at offset 675.
        /// </summary>
        public string Refused5B
        {
            get { return _refused5B; }
            set
            {
                if (value.Length > 1)
                { _refused5B = value.Substring(0, 1); }
                else
                { _refused5B = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// AmountDrink: 31 characters at offset 676, ending at 707.
        /// </summary>
        public string AmountDrink
        {
            get { return _amountDrink; }
            set
            {
                if (value.Length > 31)
                { _amountDrink = value.Substring(0, 31); }
                else
                { _amountDrink = GetAutoTrimmedField(value, 31); }
            }
        }
        /// <summary>
        /// Refused6B: one character at offset 707.
        /// </summary>
        public string Refused6B
        {
            get { return _refused6B; }
            set
            {
                if (value.Length > 1)
                { _refused6B = value.Substring(0, 1); }
                else
                { _refused6B = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// DrinkLocation: 31 characters at offset 708, ending at 739.
        /// </summary>
        public string DrinkLocation
        {
            get { return _drinkLocation; }
            set
            {
                if (value.Length > 31)
                { _drinkLocation = value.Substring(0, 31); }
                else
                { _drinkLocation = GetAutoTrimmedField(value, 31); }
            }
        }
        /// <summary>
        /// Refused7B: one character at offset 739.
        /// </summary>
        public string Refused7B
        {
            get { return _refused7B; }
            set
            {
                if (value.Length > 1)
                { _refused7B = value.Substring(0, 1); }
                else
                { _refused7B = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// LastAte: 31 characters at offset 740, ending at 771.
        /// </summary>
        public string LastAte
        {
            get { return _lastAte; }
            set
            {
                if (value.Length > 31)
                { _lastAte = value.Substring(0, 31); }
                else
                { _lastAte = GetAutoTrimmedField(value, 31); }
            }
        }
        /// <summary>
        /// Refused8B: one character at offset 771.
        /// </summary>
        public string Refused8B
        {
            get { return _refused8B; }
            set
            {
                if (value.Length > 1)
                { _refused8B = value.Substring(0, 1); }
                else
                { _refused8B = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// DrugsTaken: one character at offset 772.
        /// </summary>
        public string DrugsTaken
        {
            get { return _drugsTaken; }
            set
            {
                if (value.Length > 1)
                { _drugsTaken = value.Substring(0, 1); }
                else
                { _drugsTaken = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// DrugType: 31 characters at offset 773, ending at 804.
        /// </summary>
        public string DrugType
        {
            get { return _drugType; }
            set
            {
                if (value.Length > 31)
                { _drugType = value.Substring(0, 31); }
                else
                { _drugType = GetAutoTrimmedField(value, 31); }
            }
        }
        /// <summary>
        /// Refused9B: one character at offset 804.
        /// </summary>
        public string Refused9B
        {
            get { return _refused9B; }
            set
            {
                if (value.Length > 1)
                { _refused9B = value.Substring(0, 1); }
                else
                { _refused9B = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Refused10B: one character at offset 805.
        /// </summary>
        public string Refused10B
        {
            get { return _refused10B; }
            set
            {
                if (value.Length > 1)
                { _refused10B = value.Substring(0, 1); }
                else
                { _refused10B = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Refused11B: one character at offset 806.
        /// </summary>
        public string Refused11B
        {
            get { return _refused11B; }
            set
            {
                if (value.Length > 1)
                { _refused11B = value.Substring(0, 1); }
                else
                { _refused11B = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Refused12B: one character at offset 807.
        /// </summary>
        public string Refused12B
        {
            get { return _refused12B; }
            set
            {
                if (value.Length > 1)
                { _refused12B = value.Substring(0, 1); }
                else
                { _refused12B = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// Refused13B: one character at offset 808.
        /// </summary>
        public string Refused13B
        {
            get { return _refused13B; }
            set
            {
                if (value.Length > 1)
                { _refused13B = value.Substring(0, 1); }
                else
                { _refused13B = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// TurnsIncorrectly: one character at offset 809.
        /// </summary>
        public string TurnsIncorrectly
        {
            get { return _turnsIncorrectly; }
            set
            {
                if (value.Length > 1)
                { _turnsIncorrectly = value.Substring(0, 1); }
                else
                { _turnsIncorrectly = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// MvCrash: one character at offset 810.
        /// </summary>
        public string MvCrash
        {
            get { return _mvCrash; }
            set
            {
                if (value.Length > 1)
                { _mvCrash = value.Substring(0, 1); }
                else
                { _mvCrash = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// AccidentDate: 8 characters at offset 811, ending at 819. This is narrower than DoseDate,
        /// so a 10-character value loses its last two characters.
        /// </summary>
        public string AccidentDate
        {
            get { return _accidentDate; }
            set
            {
                if (value.Length > 8)
                { _accidentDate = value.Substring(0, 8); }
                else
                { _accidentDate = GetAutoTrimmedField(value, 8); }
            }
        }
        /// <summary>
        /// AccidentTime: 4 characters at offset 819, ending at 823.
        /// </summary>
        public string AccidentTime
        {
            get { return _accidentTime; }
            set
            {
                if (value.Length > 4)
                { _accidentTime = value.Substring(0, 4); }
                else
                { _accidentTime = GetAutoTrimmedField(value, 4); }
            }
        }
        /// <summary>
        /// WitnessStatement: one character at offset 823.
        /// </summary>
        public string WitnessStatement
        {
            get { return _witnessStatement; }
            set
            {
                if (value.Length > 1)
                { _witnessStatement = value.Substring(0, 1); }
                else
                { _witnessStatement = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// OperAdmission: one character at offset 824.
        /// </summary>
        public string OperAdmission
        {
            get { return _operAdmission; }
            set
            {
                if (value.Length > 1)
                { _operAdmission = value.Substring(0, 1); }
                else
                { _operAdmission = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// ArrestedbyWarrant: one character at offset 825, the last 1-wide field before FILLER.
        /// </summary>
        public string ArrestedbyWarrant
        {
            get { return _arrestedbyWarrant; }
            set
            {
                if (value.Length > 1)
                { _arrestedbyWarrant = value.Substring(0, 1); }
                else
                { _arrestedbyWarrant = GetAutoTrimmedField(value, 1); }
            }
        }
        /// <summary>
        /// FILLER: 847 characters at offset 826, ending at 1673. In trimmed mode an all-space
        /// FILLER is stored as an empty string, yet the built record still gets 847 spaces there.
        /// </summary>
        public string FILLER
        {
            get { return _fILLER; }
            set
            {
                if (value.Length > 847)
                { _fILLER = value.Substring(0, 847); }
                else
                { _fILLER = GetAutoTrimmedField(value, 847); }
            }
        }
        /// <summary>
        /// VarPortion: no width, no trimming and no null check. Whatever is stored here forms the
        /// record tail after offset 1673.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }

        #endregion //Public Properties

        #region Private Methods

        /// <summary>
        /// Applies the AutoTrimFields mode to a value no longer than its field. Trimmed mode
        /// removes leading and trailing white space; padded mode right-pads with spaces to
        /// fieldLength. Example for a 14-wide field: "  OK" becomes "OK" when trimming, or "  OK"
        /// plus 10 spaces when padding.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields == true)
            {
                // Trim can leave the value shorter than its field, even empty; the tRecBuffer
                // getter restores the width when it builds the record.
                return fieldValue.Trim();
            }
            else
            {
                // PadRight only lengthens. That is enough here because the setters cut longer
                // values before calling this method.
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Must run before the first AddToRecord of a build; otherwise text from the previous build
        /// would stay at the front of the new record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends one field to the record being built. A positive fieldLength pads the text to
        /// that width first. Zero or a negative value appends it unchanged, which is how tRecBuffer
        /// calls it for every field. The text is never shortened.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            if (fieldLength > 0)
            { _recordToBuild += field.PadRight(fieldLength); }
            else
            { _recordToBuild += field; }
        }

        /// <summary>
        /// Starts a split of entireRecord and must come before the first GetField call.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based, so 1 means the first character.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; a length of zero or
        /// less returns the rest of the record. Once the cursor is -1, every call returns an empty
        /// string. Any exception, such as a slice running past the end or a null record, sets the
        /// cursor to -1 and returns an empty string. A short record therefore empties the field at
        /// the cut and all fields after it.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string returnField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based, hence the - 1. Example: after ArrestNum the
                        // cursor is 21, so CommonLength's slice is Substring(20, 3).
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Landing one past the last character counts as used up. The field that
                        // ends on the last character is still returned, but the next call yields
                        // empty. Example: a 1673-character record moves the cursor to 1674 after
                        // FILLER, which marks it used up.
                        if (_nextStartField > _recordToSplit.Length)
                        { _nextStartField = -1; }
                    }
                    else
                    {
                        // Rest-of-record read used for VarPortion; nothing is left to read
                        // afterwards.
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Setting -1 makes every later field come back empty, instead of being read from a
                // position that no longer lines up.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnField;
        }

        /// <summary>
        /// Returns the built record, right-padded with spaces to at least smallestLength. A longer
        /// build is returned whole, never cut. Example: with smallestLength 1673, a 1600-character
        /// build gets 73 spaces added and a 1700-character build is returned as is.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string returnField = string.Empty;
            // Padding happens only when the build is shorter than the requested minimum.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                { returnField = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); }
                else
                { returnField = _recordToBuild; }
            }
            else
            { returnField = _recordToBuild; }
            return returnField;
        }

        #endregion //Private Methods
    }
}
