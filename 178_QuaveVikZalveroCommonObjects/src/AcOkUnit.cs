/*
 * Holds one 1016-character fixed-width record of 96 text fields. Each field is kept in its own
 * string and exposed through a property whose setter cuts the value to the field's width and then
 * trims it or right-pads it with spaces, depending on AutoTrimFields. The numbered switches
 * (tFieldName, tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue, tSetFieldValue)
 * let callers walk the fields by index 0 through 95 instead of by property. Reading tRecBuffer
 * joins every field, space-padded to its width, in index order; assigning it slices a string back
 * into the fields in that same order through a shared cursor. tClearRec, tClone and the
 * AutoTrimFields setter all write through tRecBuffer or tSetFieldValue, so every change still
 * passes through the per-field setters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Being serializable with no field excluded, a formatter that honors this attribute also
    /// carries the parse cursor, the last parsed input and the build buffer along with the 96 field
    /// values.
    /// </summary>
    [Serializable]
    public class AcOkUnit : IDisposable, IZalveroCommonObject
    {

        #region constructors

        #region public

        /// <summary>
        /// Every field string starts as an empty string, not padded, and AutoTrimFields starts
        /// false. A property read right after construction therefore returns "", while reading
        /// tRecBuffer still yields 1016 spaces because the getter pads each field to its width.
        /// </summary>
        public AcOkUnit()
        {
        }

        #endregion public

        #endregion constructors


        #region properties

        #region public

        /// <summary>
        /// Chooses, for every later assignment, whether values shorter than or equal to their width
        /// are trimmed (true) or right-padded with spaces (false). Values longer than the width are
        /// cut in either mode.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Assigning the buffer to itself reformats every stored value under the new mode.
                // The getter joins the fields padded to width, and the setter splits that string
                // and sends each piece back through its property setter, which now trims or pads.
                // Example: with UnitNum holding "7", turning the flag off stores "7  ", and
                // turning it back on stores "7". This step must follow the flag assignment, or the
                // values would be rewritten under the old mode.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Fixed at 96, the number of cases in each index table, so loops run s from 0 to
        /// tFieldCount - 1 = 95.
        /// </summary>
        public int tFieldCount { get { return _fieldCount; } }

        /// <summary>
        /// 1016, which is Filler's start 861 plus its width 155, so the widths in tFieldLength add
        /// up to exactly this length.
        /// </summary>
        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// The whole record as one string: reading serializes the current field values, and writing
        /// parses a string into them. Both directions depend on the same index order and the same
        /// widths from tFieldLength.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Resets the shared build buffer. Without this, a second read would append to the
                // text of the previous read.
                PrepAddToRecord();
                // Walks the indices in ascending order, which is what places each field at the
                // offset listed in tFieldStartPosition. Offsets are never looked up here; they
                // come out of the running sum of widths.
                for (short s = 0; s <= (tFieldCount - 1); s++)
                {
                    // Each value is padded to its width before being appended. Setters never store
                    // more than the width, so each piece is exactly tFieldLength characters; for
                    // example, an AutoTrim-shortened UnitID "A1" goes in as "A1" plus 8 spaces. A
                    // field named VarPortion would instead be passed with length -1 and appended
                    // as is.
                    if (tFieldName(s) != "VarPortion")
                        AddToRecord(tGetFieldValue(s).PadRight(tFieldLength(s)), tFieldLength(s));
                    else if (tFieldName(s) == "VarPortion")
                        AddToRecord(tGetFieldValue(s), -1);
                }

                // With all 96 pieces at full width the built text is already 1016 characters, so
                // GetRecord returns it unchanged. It pads only when the build comes out shorter
                // than that.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the incoming string and sets the one-based cursor to 1. A null value does
                // not throw here: the first GetField fails inside its try, and every field then
                // receives an empty string.
                PrepGetField(value);
                // Fields are consumed in index order, so each GetField call begins where the
                // previous one ended and reordering the loop would shift every later field.
                // Characters beyond offset 1015 of a longer input are left unread and stored
                // nowhere.
                for (short s = 0; s <= (tFieldCount - 1); s++)
                {
                    // Each fixed field takes exactly its width from the cursor. When the input is
                    // short, the field that crosses the end gets an empty string rather than a
                    // partial value, and so do all later fields. For a 25-character input,
                    // AccidentNum gets offsets 0–19, UnitNum 20–22, and UnitOrder (needing 23–25)
                    // comes back empty, as does everything after it.
                    if (tFieldName(s) != "VarPortion")
                        tSetFieldValue(s, GetField(tFieldLength(s)));
                    else if (tFieldName(s) == "VarPortion")
                        tSetFieldValue(s, GetField(-1));
                }
            }
        }


        /// <summary>
        /// Index 0, width 20 at record offsets 0–19. A longer value is cut to its first 20
        /// characters and is then neither trimmed nor padded, even with AutoTrimFields on. A
        /// shorter or equal value goes to GetAutoTrimmedField. A null value fails at value.Length
        /// with a NullReferenceException, as in every property setter below.
        /// </summary>
        public string AccidentNum
        {
            get { return this._accidentNum; }
            set
            {
                // Example: with AutoTrimFields off, "  A1" is stored as "  A1" plus 16 spaces;
                // with it on, it is stored as "A1".
                if (value.Length > 20)
                    _accidentNum = value.Substring(0, 20);
                else
                    _accidentNum = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Index 1, width 3 at offsets 20–22. "1234" is stored as "123"; with AutoTrimFields off,
        /// "7" becomes "7" plus two spaces.
        /// </summary>
        public string UnitNum
        {
            get { return this._unitNum; }
            set
            {
                if (value.Length > 3)
                    _unitNum = value.Substring(0, 3);
                else
                    _unitNum = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Index 2, width 3 at offsets 23–25, with the same cut-then-trim-or-pad rule as UnitNum.
        /// It is the first field left empty when a parsed record is only 25 characters long.
        /// </summary>
        public string UnitOrder
        {
            get { return this._unitOrder; }
            set
            {
                if (value.Length > 3)
                    _unitOrder = value.Substring(0, 3);
                else
                    _unitOrder = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Index 3, width 10 at offsets 26–35. A ten-character value skips the cut but still goes
        /// through GetAutoTrimmedField, where AutoTrimFields on can shorten it if it has spaces at
        /// either end.
        /// </summary>
        public string UnitID
        {
            get { return this._unitID; }
            set
            {
                if (value.Length > 10)
                    _unitID = value.Substring(0, 10);
                else
                    _unitID = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Index 4, a single character at offset 36. With AutoTrimFields on, a lone space is stored
        /// as an empty string; with it off, an empty string becomes one space.
        /// </summary>
        public string UnitType
        {
            get { return this._unitType; }
            set
            {
                if (value.Length > 1)
                    _unitType = value.Substring(0, 1);
                else
                    _unitType = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 5, a single character at offset 37. Anything longer keeps only its first
        /// character, so "AB" is stored as "A".
        /// </summary>
        public string UnitSubType
        {
            get { return this._unitSubType; }
            set
            {
                if (value.Length > 1)
                    _unitSubType = value.Substring(0, 1);
                else
                    _unitSubType = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 6, width 15 at offsets 38–52.
        /// </summary>
        public string CommercialMotorVehicle
        {
            get { return this._commercialMotorVehicle; }
            set
            {
                if (value.Length > 15)
                    _commercialMotorVehicle = value.Substring(0, 15);
                else
                    _commercialMotorVehicle = GetAutoTrimmedField(value, 15);
            }
        }

        /// <summary>
        /// Index 7, width 10 at offsets 53–62.
        /// </summary>
        public string HazMatPlacard
        {
            get { return this._hazMatPlacard; }
            set
            {
                if (value.Length > 10)
                    _hazMatPlacard = value.Substring(0, 10);
                else
                    _hazMatPlacard = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Index 8, one character at offset 63.
        /// </summary>
        public string ChemicalTest
        {
            get { return this._chemicalTest; }
            set
            {
                if (value.Length > 1)
                    _chemicalTest = value.Substring(0, 1);
                else
                    _chemicalTest = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 9, width 4 at offsets 64–67. "12345" is cut to "1234" without trimming.
        /// </summary>
        public string ChemicalTestResults
        {
            get { return this._chemicalTestResults; }
            set
            {
                if (value.Length > 4)
                    _chemicalTestResults = value.Substring(0, 4);
                else
                    _chemicalTestResults = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Index 10, width 2 at offsets 68–69. It is the first of three consecutive two-character
        /// fields with identical rules.
        /// </summary>
        public string DriverPedestrianCondition1
        {
            get { return this._driverPedestrianCondition1; }
            set
            {
                if (value.Length > 2)
                    _driverPedestrianCondition1 = value.Substring(0, 2);
                else
                    _driverPedestrianCondition1 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 11, width 2 at offsets 70–71.
        /// </summary>
        public string DriverPedestrianCondition2
        {
            get { return this._driverPedestrianCondition2; }
            set
            {
                if (value.Length > 2)
                    _driverPedestrianCondition2 = value.Substring(0, 2);
                else
                    _driverPedestrianCondition2 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 12, width 2 at offsets 72–73.
        /// </summary>
        public string DriverPedestrianCondition3
        {
            get { return this._driverPedestrianCondition3; }
            set
            {
                if (value.Length > 2)
                    _driverPedestrianCondition3 = value.Substring(0, 2);
                else
                    _driverPedestrianCondition3 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 13, width 45 at offsets 74–118. The next field, VehSize, therefore starts at 74 +
        /// 45 = 119.
        /// </summary>
        public string TowedVehicle
        {
            get { return this._towedVehicle; }
            set
            {
                if (value.Length > 45)
                    _towedVehicle = value.Substring(0, 45);
                else
                    _towedVehicle = GetAutoTrimmedField(value, 45);
            }
        }

        /// <summary>
        /// Index 14, one character at offset 119.
        /// </summary>
        public string VehSize
        {
            get { return this._vehSize; }
            set
            {
                if (value.Length > 1)
                    _vehSize = value.Substring(0, 1);
                else
                    _vehSize = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 15, one character at offset 120.
        /// </summary>
        public string SecurityVerification
        {
            get { return this._securityVerification; }
            set
            {
                if (value.Length > 1)
                    _securityVerification = value.Substring(0, 1);
                else
                    _securityVerification = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 16, width 8 at offsets 121–128. The value is kept as text; no parsing or content
        /// check happens here.
        /// </summary>
        public string InsuranceFrom
        {
            get { return this._insuranceFrom; }
            set
            {
                if (value.Length > 8)
                    _insuranceFrom = value.Substring(0, 8);
                else
                    _insuranceFrom = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Index 17, width 8 at offsets 129–136, stored as plain text like InsuranceFrom.
        /// </summary>
        public string InsuranceTo
        {
            get { return this._insuranceTo; }
            set
            {
                if (value.Length > 8)
                    _insuranceTo = value.Substring(0, 8);
                else
                    _insuranceTo = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Index 18, width 25 at offsets 137–161.
        /// </summary>
        public string InsuranceAgentName
        {
            get { return this._insuranceAgentName; }
            set
            {
                if (value.Length > 25)
                    _insuranceAgentName = value.Substring(0, 25);
                else
                    _insuranceAgentName = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Index 19, width 25 at offsets 162–186. A 30-character value keeps its first 25
        /// characters, with any spaces among them left in place.
        /// </summary>
        public string InsuranceAgentAddress
        {
            get { return this._insuranceAgentAddress; }
            set
            {
                if (value.Length > 25)
                    _insuranceAgentAddress = value.Substring(0, 25);
                else
                    _insuranceAgentAddress = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Index 20, width 15 at offsets 187–201.
        /// </summary>
        public string InsuranceAgentCity
        {
            get { return this._insuranceAgentCity; }
            set
            {
                if (value.Length > 15)
                    _insuranceAgentCity = value.Substring(0, 15);
                else
                    _insuranceAgentCity = GetAutoTrimmedField(value, 15);
            }
        }

        /// <summary>
        /// Index 21, width 2 at offsets 202–203.
        /// </summary>
        public string InsuranceAgentState
        {
            get { return this._insuranceAgentState; }
            set
            {
                if (value.Length > 2)
                    _insuranceAgentState = value.Substring(0, 2);
                else
                    _insuranceAgentState = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 22, width 10 at offsets 204–213. Any characters are accepted up to the width.
        /// </summary>
        public string InsuranceAgentZip
        {
            get { return this._insuranceAgentZip; }
            set
            {
                if (value.Length > 10)
                    _insuranceAgentZip = value.Substring(0, 10);
                else
                    _insuranceAgentZip = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Index 23, one character at offset 214. Only the length is limited, not which character
        /// is used.
        /// </summary>
        public string VehicleRemovedByDriverYN
        {
            get { return this._vehicleRemovedByDriverYN; }
            set
            {
                if (value.Length > 1)
                    _vehicleRemovedByDriverYN = value.Substring(0, 1);
                else
                    _vehicleRemovedByDriverYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 24, width 3 at offsets 215–217. Numbers are held as text, so "65" stays "65" with
        /// AutoTrimFields on and becomes "65 " with it off: padded on the right, not zero-filled.
        /// </summary>
        public string LegalSpeed
        {
            get { return this._legalSpeed; }
            set
            {
                if (value.Length > 3)
                    _legalSpeed = value.Substring(0, 3);
                else
                    _legalSpeed = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Index 25, width 3 at offsets 218–220. "1000" is cut to "100".
        /// </summary>
        public string BeforeContactSpeed
        {
            get { return this._beforeContactSpeed; }
            set
            {
                if (value.Length > 3)
                    _beforeContactSpeed = value.Substring(0, 3);
                else
                    _beforeContactSpeed = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Index 26, width 3 at offsets 221–223.
        /// </summary>
        public string ContactSpeed
        {
            get { return this._contactSpeed; }
            set
            {
                if (value.Length > 3)
                    _contactSpeed = value.Substring(0, 3);
                else
                    _contactSpeed = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Index 27, width 8 at offsets 224–231, stored as text with no numeric conversion.
        /// </summary>
        public string EstimatedDamages
        {
            get { return this._estimatedDamages; }
            set
            {
                if (value.Length > 8)
                    _estimatedDamages = value.Substring(0, 8);
                else
                    _estimatedDamages = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Index 28, one character at offset 232.
        /// </summary>
        public string BurnedYN
        {
            get { return this._burnedYN; }
            set
            {
                if (value.Length > 1)
                    _burnedYN = value.Substring(0, 1);
                else
                    _burnedYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 29, width 20 at offsets 233–252. StatuteNumber and CitationNumber alternate
        /// through index 34, each pair taking 40 characters.
        /// </summary>
        public string StatuteNumber1
        {
            get { return this._statuteNumber1; }
            set
            {
                if (value.Length > 20)
                    _statuteNumber1 = value.Substring(0, 20);
                else
                    _statuteNumber1 = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Index 30, width 20 at offsets 253–272.
        /// </summary>
        public string CitationNumber1
        {
            get { return this._citationNumber1; }
            set
            {
                if (value.Length > 20)
                    _citationNumber1 = value.Substring(0, 20);
                else
                    _citationNumber1 = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Index 31, width 20 at offsets 273–292.
        /// </summary>
        public string StatuteNumber2
        {
            get { return this._statuteNumber2; }
            set
            {
                if (value.Length > 20)
                    _statuteNumber2 = value.Substring(0, 20);
                else
                    _statuteNumber2 = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Index 32, width 20 at offsets 293–312.
        /// </summary>
        public string CitationNumber2
        {
            get { return this._citationNumber2; }
            set
            {
                if (value.Length > 20)
                    _citationNumber2 = value.Substring(0, 20);
                else
                    _citationNumber2 = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Index 33, width 20 at offsets 313–332.
        /// </summary>
        public string StatuteNumber3
        {
            get { return this._statuteNumber3; }
            set
            {
                if (value.Length > 20)
                    _statuteNumber3 = value.Substring(0, 20);
                else
                    _statuteNumber3 = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Index 34, width 20 at offsets 333–352. The six 20-character fields from index 29 end
        /// here, and 233 + 6 × 20 = 353 is where AnimalDescription begins.
        /// </summary>
        public string CitationNumber3
        {
            get { return this._citationNumber3; }
            set
            {
                if (value.Length > 20)
                    _citationNumber3 = value.Substring(0, 20);
                else
                    _citationNumber3 = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Index 35, width 45 at offsets 353–397.
        /// </summary>
        public string AnimalDescription
        {
            get { return this._animalDescription; }
            set
            {
                if (value.Length > 45)
                    _animalDescription = value.Substring(0, 45);
                else
                    _animalDescription = GetAutoTrimmedField(value, 45);
            }
        }

        /// <summary>
        /// Index 36, width 45 at offsets 398–442, held as one text field.
        /// </summary>
        public string AnimalColorAndWeight
        {
            get { return this._animalColorAndWeight; }
            set
            {
                if (value.Length > 45)
                    _animalColorAndWeight = value.Substring(0, 45);
                else
                    _animalColorAndWeight = GetAutoTrimmedField(value, 45);
            }
        }

        /// <summary>
        /// Index 37, one character at offset 443.
        /// </summary>
        public string DirectionOfTravel
        {
            get { return this._directionOfTravel; }
            set
            {
                if (value.Length > 1)
                    _directionOfTravel = value.Substring(0, 1);
                else
                    _directionOfTravel = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 38, one character at offset 444.
        /// </summary>
        public string TelephoneInstalledYN
        {
            get { return this._telephoneInstalledYN; }
            set
            {
                if (value.Length > 1)
                    _telephoneInstalledYN = value.Substring(0, 1);
                else
                    _telephoneInstalledYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 39, one character at offset 445.
        /// </summary>
        public string TelephoneInUseYN
        {
            get { return this._telephoneInUseYN; }
            set
            {
                if (value.Length > 1)
                    _telephoneInUseYN = value.Substring(0, 1);
                else
                    _telephoneInUseYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 40, width 2 at offsets 446–447. Its companion text field follows immediately.
        /// </summary>
        public string WhatVehicleWasGoingToDo
        {
            get { return this._whatVehicleWasGoingToDo; }
            set
            {
                if (value.Length > 2)
                    _whatVehicleWasGoingToDo = value.Substring(0, 2);
                else
                    _whatVehicleWasGoingToDo = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 41, width 12 at offsets 448–459.
        /// </summary>
        public string WhatVehicleWasGoingToDoOther
        {
            get { return this._whatVehicleWasGoingToDoOther; }
            set
            {
                if (value.Length > 12)
                    _whatVehicleWasGoingToDoOther = value.Substring(0, 12);
                else
                    _whatVehicleWasGoingToDoOther = GetAutoTrimmedField(value, 12);
            }
        }

        /// <summary>
        /// Index 42, width 2 at offsets 460–461.
        /// </summary>
        public string WhatVehicleDid
        {
            get { return this._whatVehicleDid; }
            set
            {
                if (value.Length > 2)
                    _whatVehicleDid = value.Substring(0, 2);
                else
                    _whatVehicleDid = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 43, width 15 at offsets 462–476.
        /// </summary>
        public string WhatVehicleDidOther
        {
            get { return this._whatVehicleDidOther; }
            set
            {
                if (value.Length > 15)
                    _whatVehicleDidOther = value.Substring(0, 15);
                else
                    _whatVehicleDidOther = GetAutoTrimmedField(value, 15);
            }
        }

        /// <summary>
        /// Index 44, width 2 at offsets 477–478.
        /// </summary>
        public string TrafficControl1
        {
            get { return this._trafficControl1; }
            set
            {
                if (value.Length > 2)
                    _trafficControl1 = value.Substring(0, 2);
                else
                    _trafficControl1 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 45, width 2 at offsets 479–480.
        /// </summary>
        public string TrafficControl2
        {
            get { return this._trafficControl2; }
            set
            {
                if (value.Length > 2)
                    _trafficControl2 = value.Substring(0, 2);
                else
                    _trafficControl2 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 46, width 17 at offsets 481–497.
        /// </summary>
        public string TrafficControlOther
        {
            get { return this._trafficControlOther; }
            set
            {
                if (value.Length > 17)
                    _trafficControlOther = value.Substring(0, 17);
                else
                    _trafficControlOther = GetAutoTrimmedField(value, 17);
            }
        }

        /// <summary>
        /// Index 47, width 2 at offsets 498–499.
        /// </summary>
        public string TypeOfRoad1
        {
            get { return this._typeOfRoad1; }
            set
            {
                if (value.Length > 2)
                    _typeOfRoad1 = value.Substring(0, 2);
                else
                    _typeOfRoad1 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 48, width 2 at offsets 500–501.
        /// </summary>
        public string TypeOfRoad2
        {
            get { return this._typeOfRoad2; }
            set
            {
                if (value.Length > 2)
                    _typeOfRoad2 = value.Substring(0, 2);
                else
                    _typeOfRoad2 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 49, width 12 at offsets 502–513.
        /// </summary>
        public string TypeOfRoadOther
        {
            get { return this._typeOfRoadOther; }
            set
            {
                if (value.Length > 12)
                    _typeOfRoadOther = value.Substring(0, 12);
                else
                    _typeOfRoadOther = GetAutoTrimmedField(value, 12);
            }
        }

        /// <summary>
        /// Index 50, one character at offset 514.
        /// </summary>
        public string RoadCharacter
        {
            get { return this._roadCharacter; }
            set
            {
                if (value.Length > 1)
                    _roadCharacter = value.Substring(0, 1);
                else
                    _roadCharacter = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 51, width 27 at offsets 515–541.
        /// </summary>
        public string RoadCharacterOther
        {
            get { return this._roadCharacterOther; }
            set
            {
                if (value.Length > 27)
                    _roadCharacterOther = value.Substring(0, 27);
                else
                    _roadCharacterOther = GetAutoTrimmedField(value, 27);
            }
        }

        /// <summary>
        /// Index 52, width 2 at offsets 542–543.
        /// </summary>
        public string ObjectStruckByVehicleOrLoadOnFirstContact
        {
            get { return this._objectStruckByVehicleOrLoadOnFirstContact; }
            set
            {
                if (value.Length > 2)
                    _objectStruckByVehicleOrLoadOnFirstContact = value.Substring(0, 2);
                else
                    _objectStruckByVehicleOrLoadOnFirstContact = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 53, width 27 at offsets 544–570.
        /// </summary>
        public string ObjectStruckByVehicleOrLoadOnFirstContactOther
        {
            get { return this._objectStruckByVehicleOrLoadOnFirstContactOther; }
            set
            {
                if (value.Length > 27)
                    _objectStruckByVehicleOrLoadOnFirstContactOther = value.Substring(0, 27);
                else
                    _objectStruckByVehicleOrLoadOnFirstContactOther = GetAutoTrimmedField(value, 27);
            }
        }

        /// <summary>
        /// Index 54, one character at offset 571.
        /// </summary>
        public string RoadSurface
        {
            get { return this._roadSurface; }
            set
            {
                if (value.Length > 1)
                    _roadSurface = value.Substring(0, 1);
                else
                    _roadSurface = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 55, width 18 at offsets 572–589.
        /// </summary>
        public string RoadSurfaceOther
        {
            get { return this._roadSurfaceOther; }
            set
            {
                if (value.Length > 18)
                    _roadSurfaceOther = value.Substring(0, 18);
                else
                    _roadSurfaceOther = GetAutoTrimmedField(value, 18);
            }
        }

        /// <summary>
        /// Index 56, width 2 at offsets 590–591.
        /// </summary>
        public string RoadCondition
        {
            get { return this._roadCondition; }
            set
            {
                if (value.Length > 2)
                    _roadCondition = value.Substring(0, 2);
                else
                    _roadCondition = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 57, width 22 at offsets 592–613.
        /// </summary>
        public string RoadConditionOther
        {
            get { return this._roadConditionOther; }
            set
            {
                if (value.Length > 22)
                    _roadConditionOther = value.Substring(0, 22);
                else
                    _roadConditionOther = GetAutoTrimmedField(value, 22);
            }
        }

        /// <summary>
        /// Index 58, width 2 at offsets 614–615.
        /// </summary>
        public string PointOfFirstContact
        {
            get { return this._pointOfFirstContact; }
            set
            {
                if (value.Length > 2)
                    _pointOfFirstContact = value.Substring(0, 2);
                else
                    _pointOfFirstContact = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 59, width 2 at offsets 616–617.
        /// </summary>
        public string PointOfFirstContactTopBottomLocation
        {
            get { return this._pointOfFirstContactTopBottomLocation; }
            set
            {
                if (value.Length > 2)
                    _pointOfFirstContactTopBottomLocation = value.Substring(0, 2);
                else
                    _pointOfFirstContactTopBottomLocation = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 60, one character at offset 618.
        /// </summary>
        public string VehicleCondition
        {
            get { return this._vehicleCondition; }
            set
            {
                if (value.Length > 1)
                    _vehicleCondition = value.Substring(0, 1);
                else
                    _vehicleCondition = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 61, width 30 at offsets 619–648.
        /// </summary>
        public string VehicleConditionOther
        {
            get { return this._vehicleConditionOther; }
            set
            {
                if (value.Length > 30)
                    _vehicleConditionOther = value.Substring(0, 30);
                else
                    _vehicleConditionOther = GetAutoTrimmedField(value, 30);
            }
        }

        /// <summary>
        /// Index 62, width 2 at offsets 649–650.
        /// </summary>
        public string PedestrianAction
        {
            get { return this._pedestrianAction; }
            set
            {
                if (value.Length > 2)
                    _pedestrianAction = value.Substring(0, 2);
                else
                    _pedestrianAction = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 63, width 22 at offsets 651–672.
        /// </summary>
        public string PedestrianActionOther
        {
            get { return this._pedestrianActionOther; }
            set
            {
                if (value.Length > 22)
                    _pedestrianActionOther = value.Substring(0, 22);
                else
                    _pedestrianActionOther = GetAutoTrimmedField(value, 22);
            }
        }

        /// <summary>
        /// Index 64, one character at offset 673. It is the first of ten consecutive one-character
        /// fields that run to OtherDescribeYN at offset 682.
        /// </summary>
        public string FailedToYeildStopYN
        {
            get { return this._failedToYeildStopYN; }
            set
            {
                if (value.Length > 1)
                    _failedToYeildStopYN = value.Substring(0, 1);
                else
                    _failedToYeildStopYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 65, one character at offset 674.
        /// </summary>
        public string FollowedTooCloselyYN
        {
            get { return this._followedTooCloselyYN; }
            set
            {
                if (value.Length > 1)
                    _followedTooCloselyYN = value.Substring(0, 1);
                else
                    _followedTooCloselyYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 66, one character at offset 675.
        /// </summary>
        public string UnsafeSpeedYN
        {
            get { return this._unsafeSpeedYN; }
            set
            {
                if (value.Length > 1)
                    _unsafeSpeedYN = value.Substring(0, 1);
                else
                    _unsafeSpeedYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 67, one character at offset 676.
        /// </summary>
        public string MadeImproperTurnYN
        {
            get { return this._madeImproperTurnYN; }
            set
            {
                if (value.Length > 1)
                    _madeImproperTurnYN = value.Substring(0, 1);
                else
                    _madeImproperTurnYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 68, one character at offset 677.
        /// </summary>
        public string ChangeLanesUnsafelyYN
        {
            get { return this._changeLanesUnsafelyYN; }
            set
            {
                if (value.Length > 1)
                    _changeLanesUnsafelyYN = value.Substring(0, 1);
                else
                    _changeLanesUnsafelyYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 69, one character at offset 678.
        /// </summary>
        public string UnsafeVehicleYN
        {
            get { return this._unsafeVehicleYN; }
            set
            {
                if (value.Length > 1)
                    _unsafeVehicleYN = value.Substring(0, 1);
                else
                    _unsafeVehicleYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 70, one character at offset 679.
        /// </summary>
        public string LeftOfCenterPassingYN
        {
            get { return this._leftOfCenterPassingYN; }
            set
            {
                if (value.Length > 1)
                    _leftOfCenterPassingYN = value.Substring(0, 1);
                else
                    _leftOfCenterPassingYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 71, one character at offset 680.
        /// </summary>
        public string NotKnownNoImproperActionYN
        {
            get { return this._notKnownNoImproperActionYN; }
            set
            {
                if (value.Length > 1)
                    _notKnownNoImproperActionYN = value.Substring(0, 1);
                else
                    _notKnownNoImproperActionYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 72, one character at offset 681.
        /// </summary>
        public string PedestrianBycycleActionYN
        {
            get { return this._pedestrianBycycleActionYN; }
            set
            {
                if (value.Length > 1)
                    _pedestrianBycycleActionYN = value.Substring(0, 1);
                else
                    _pedestrianBycycleActionYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 73, one character at offset 682, the last of the ten one-character fields.
        /// </summary>
        public string OtherDescribeYN
        {
            get { return this._otherDescribeYN; }
            set
            {
                if (value.Length > 1)
                    _otherDescribeYN = value.Substring(0, 1);
                else
                    _otherDescribeYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 74, one character at offset 683. BlkFiller and BlkRemarks alternate five times,
        /// each pair taking 1 + 25 = 26 characters, so pair n starts at 683 + 26 × (n − 1); pair 5
        /// starts at 787.
        /// </summary>
        public string BlkFiller1
        {
            get { return this._blkFiller1; }
            set
            {
                if (value.Length > 1)
                    _blkFiller1 = value.Substring(0, 1);
                else
                    _blkFiller1 = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 75, width 25 at offsets 684–708.
        /// </summary>
        public string BlkRemarks1
        {
            get { return this._blkRemarks1; }
            set
            {
                if (value.Length > 25)
                    _blkRemarks1 = value.Substring(0, 25);
                else
                    _blkRemarks1 = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Index 76, one character at offset 709.
        /// </summary>
        public string BlkFiller2
        {
            get { return this._blkFiller2; }
            set
            {
                if (value.Length > 1)
                    _blkFiller2 = value.Substring(0, 1);
                else
                    _blkFiller2 = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 77, width 25 at offsets 710–734.
        /// </summary>
        public string BlkRemarks2
        {
            get { return this._blkRemarks2; }
            set
            {
                if (value.Length > 25)
                    _blkRemarks2 = value.Substring(0, 25);
                else
                    _blkRemarks2 = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Index 78, one character at offset 735.
        /// </summary>
        public string BlkFiller3
        {
            get { return this._blkFiller3; }
            set
            {
                if (value.Length > 1)
                    _blkFiller3 = value.Substring(0, 1);
                else
                    _blkFiller3 = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 79, width 25 at offsets 736–760.
        /// </summary>
        public string BlkRemarks3
        {
            get { return this._blkRemarks3; }
            set
            {
                if (value.Length > 25)
                    _blkRemarks3 = value.Substring(0, 25);
                else
                    _blkRemarks3 = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Index 80, one character at offset 761.
        /// </summary>
        public string BlkFiller4
        {
            get { return this._blkFiller4; }
            set
            {
                if (value.Length > 1)
                    _blkFiller4 = value.Substring(0, 1);
                else
                    _blkFiller4 = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 81, width 25 at offsets 762–786.
        /// </summary>
        public string BlkRemarks4
        {
            get { return this._blkRemarks4; }
            set
            {
                if (value.Length > 25)
                    _blkRemarks4 = value.Substring(0, 25);
                else
                    _blkRemarks4 = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Index 82, one character at offset 787.
        /// </summary>
        public string BlkFiller5
        {
            get { return this._blkFiller5; }
            set
            {
                if (value.Length > 1)
                    _blkFiller5 = value.Substring(0, 1);
                else
                    _blkFiller5 = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Index 83, width 25 at offsets 788–812.
        /// </summary>
        public string BlkRemarks5
        {
            get { return this._blkRemarks5; }
            set
            {
                if (value.Length > 25)
                    _blkRemarks5 = value.Substring(0, 25);
                else
                    _blkRemarks5 = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Index 84, width 2 at offsets 813–814. BlkNum1 through BlkNum5 are five two-character
        /// fields covering 813 to 822.
        /// </summary>
        public string BlkNum1
        {
            get { return this._blkNum1; }
            set
            {
                if (value.Length > 2)
                    _blkNum1 = value.Substring(0, 2);
                else
                    _blkNum1 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 85, width 2 at offsets 815–816.
        /// </summary>
        public string BlkNum2
        {
            get { return this._blkNum2; }
            set
            {
                if (value.Length > 2)
                    _blkNum2 = value.Substring(0, 2);
                else
                    _blkNum2 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 86, width 2 at offsets 817–818.
        /// </summary>
        public string BlkNum3
        {
            get { return this._blkNum3; }
            set
            {
                if (value.Length > 2)
                    _blkNum3 = value.Substring(0, 2);
                else
                    _blkNum3 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 87, width 2 at offsets 819–820.
        /// </summary>
        public string BlkNum4
        {
            get { return this._blkNum4; }
            set
            {
                if (value.Length > 2)
                    _blkNum4 = value.Substring(0, 2);
                else
                    _blkNum4 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 88, width 2 at offsets 821–822.
        /// </summary>
        public string BlkNum5
        {
            get { return this._blkNum5; }
            set
            {
                if (value.Length > 2)
                    _blkNum5 = value.Substring(0, 2);
                else
                    _blkNum5 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 89, width 8 at offsets 823–830. No format check is made; any eight characters are
        /// kept.
        /// </summary>
        public string CreatedDate
        {
            get { return this._createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Index 90, width 4 at offsets 831–834.
        /// </summary>
        public string CreatedTime
        {
            get { return this._createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Index 91, width 7 at offsets 835–841.
        /// </summary>
        public string CreatedID
        {
            get { return this._createdID; }
            set
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Index 92, width 8 at offsets 842–849.
        /// </summary>
        public string ModifiedDate
        {
            get { return this._modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Index 93, width 4 at offsets 850–853.
        /// </summary>
        public string ModifiedTime
        {
            get { return this._modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Index 94, width 7 at offsets 854–860.
        /// </summary>
        public string ModifiedID
        {
            get { return this._modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Index 95, width 155 at offsets 861–1015, closing the 1016-character record. Parsing any
        /// string shorter than 1016 leaves this field empty, because its slice would run past the
        /// end.
        /// </summary>
        public string Filler
        {
            get { return this._filler; }
            set
            {
                if (value.Length > 155)
                    _filler = value.Substring(0, 155);
                else
                    _filler = GetAutoTrimmedField(value, 155);
            }
        }


        #endregion public

        #endregion properties


        #region methods

        #region public

        /// <summary>
        /// Only sets _disposed through Dispose(bool). The field values and every member stay usable
        /// after the call, since none of them reads that flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Maps an index from 0 to 95 to its property name, in the order tRecBuffer uses.
        /// tFieldByName is its inverse, so a field added or moved must be changed in all six index
        /// switches at the same position.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "AccidentNum";
                case 1:
                    return "UnitNum";
                case 2:
                    return "UnitOrder";
                case 3:
                    return "UnitID";
                case 4:
                    return "UnitType";
                case 5:
                    return "UnitSubType";
                case 6:
                    return "CommercialMotorVehicle";
                case 7:
                    return "HazMatPlacard";
                case 8:
                    return "ChemicalTest";
                case 9:
                    return "ChemicalTestResults";
                case 10:
                    return "DriverPedestrianCondition1";
                case 11:
                    return "DriverPedestrianCondition2";
                case 12:
                    return "DriverPedestrianCondition3";
                case 13:
                    return "TowedVehicle";
                case 14:
                    return "VehSize";
                case 15:
                    return "SecurityVerification";
                case 16:
                    return "InsuranceFrom";
                case 17:
                    return "InsuranceTo";
                case 18:
                    return "InsuranceAgentName";
                case 19:
                    return "InsuranceAgentAddress";
                case 20:
                    return "InsuranceAgentCity";
                case 21:
                    return "InsuranceAgentState";
                case 22:
                    return "InsuranceAgentZip";
                case 23:
                    return "VehicleRemovedByDriverYN";
                case 24:
                    return "LegalSpeed";
                case 25:
                    return "BeforeContactSpeed";
                case 26:
                    return "ContactSpeed";
                case 27:
                    return "EstimatedDamages";
                case 28:
                    return "BurnedYN";
                case 29:
                    return "StatuteNumber1";
                case 30:
                    return "CitationNumber1";
                case 31:
                    return "StatuteNumber2";
                case 32:
                    return "CitationNumber2";
                case 33:
                    return "StatuteNumber3";
                case 34:
                    return "CitationNumber3";
                case 35:
                    return "AnimalDescription";
                case 36:
                    return "AnimalColorAndWeight";
                case 37:
                    return "DirectionOfTravel";
                case 38:
                    return "TelephoneInstalledYN";
                case 39:
                    return "TelephoneInUseYN";
                case 40:
                    return "WhatVehicleWasGoingToDo";
                case 41:
                    return "WhatVehicleWasGoingToDoOther";
                case 42:
                    return "WhatVehicleDid";
                case 43:
                    return "WhatVehicleDidOther";
                case 44:
                    return "TrafficControl1";
                case 45:
                    return "TrafficControl2";
                case 46:
                    return "TrafficControlOther";
                case 47:
                    return "TypeOfRoad1";
                case 48:
                    return "TypeOfRoad2";
                case 49:
                    return "TypeOfRoadOther";
                case 50:
                    return "RoadCharacter";
                case 51:
                    return "RoadCharacterOther";
                case 52:
                    return "ObjectStruckByVehicleOrLoadOnFirstContact";
                case 53:
                    return "ObjectStruckByVehicleOrLoadOnFirstContactOther";
                case 54:
                    return "RoadSurface";
                case 55:
                    return "RoadSurfaceOther";
                case 56:
                    return "RoadCondition";
                case 57:
                    return "RoadConditionOther";
                case 58:
                    return "PointOfFirstContact";
                case 59:
                    return "PointOfFirstContactTopBottomLocation";
                case 60:
                    return "VehicleCondition";
                case 61:
                    return "VehicleConditionOther";
                case 62:
                    return "PedestrianAction";
                case 63:
                    return "PedestrianActionOther";
                case 64:
                    return "FailedToYeildStopYN";
                case 65:
                    return "FollowedTooCloselyYN";
                case 66:
                    return "UnsafeSpeedYN";
                case 67:
                    return "MadeImproperTurnYN";
                case 68:
                    return "ChangeLanesUnsafelyYN";
                case 69:
                    return "UnsafeVehicleYN";
                case 70:
                    return "LeftOfCenterPassingYN";
                case 71:
                    return "NotKnownNoImproperActionYN";
                case 72:
                    return "PedestrianBycycleActionYN";
                case 73:
                    return "OtherDescribeYN";
                case 74:
                    return "BlkFiller1";
                case 75:
                    return "BlkRemarks1";
                case 76:
                    return "BlkFiller2";
                case 77:
                    return "BlkRemarks2";
                case 78:
                    return "BlkFiller3";
                case 79:
                    return "BlkRemarks3";
                case 80:
                    return "BlkFiller4";
                case 81:
                    return "BlkRemarks4";
                case 82:
                    return "BlkFiller5";
                case 83:
                    return "BlkRemarks5";
                case 84:
                    return "BlkNum1";
                case 85:
                    return "BlkNum2";
                case 86:
                    return "BlkNum3";
                case 87:
                    return "BlkNum4";
                case 88:
                    return "BlkNum5";
                case 89:
                    return "CreatedDate";
                case 90:
                    return "CreatedTime";
                case 91:
                    return "CreatedID";
                case 92:
                    return "ModifiedDate";
                case 93:
                    return "ModifiedTime";
                case 94:
                    return "ModifiedID";
                case 95:
                    return "Filler";
            }
            // Returned for negative indices and for 96 and above. tRecBuffer compares names only
            // against VarPortion, so an empty name would be handled as a fixed-width field.
            return string.Empty;
        }

        /// <summary>
        /// Matches names exactly as written, case-sensitively, so "accidentnum" does not match. A
        /// null name matches no case and falls through to -1 without throwing.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AccidentNum":
                    return 0;
                case "UnitNum":
                    return 1;
                case "UnitOrder":
                    return 2;
                case "UnitID":
                    return 3;
                case "UnitType":
                    return 4;
                case "UnitSubType":
                    return 5;
                case "CommercialMotorVehicle":
                    return 6;
                case "HazMatPlacard":
                    return 7;
                case "ChemicalTest":
                    return 8;
                case "ChemicalTestResults":
                    return 9;
                case "DriverPedestrianCondition1":
                    return 10;
                case "DriverPedestrianCondition2":
                    return 11;
                case "DriverPedestrianCondition3":
                    return 12;
                case "TowedVehicle":
                    return 13;
                case "VehSize":
                    return 14;
                case "SecurityVerification":
                    return 15;
                case "InsuranceFrom":
                    return 16;
                case "InsuranceTo":
                    return 17;
                case "InsuranceAgentName":
                    return 18;
                case "InsuranceAgentAddress":
                    return 19;
                case "InsuranceAgentCity":
                    return 20;
                case "InsuranceAgentState":
                    return 21;
                case "InsuranceAgentZip":
                    return 22;
                case "VehicleRemovedByDriverYN":
                    return 23;
                case "LegalSpeed":
                    return 24;
                case "BeforeContactSpeed":
                    return 25;
                case "ContactSpeed":
                    return 26;
                case "EstimatedDamages":
                    return 27;
                case "BurnedYN":
                    return 28;
                case "StatuteNumber1":
                    return 29;
                case "CitationNumber1":
                    return 30;
                case "StatuteNumber2":
                    return 31;
                case "CitationNumber2":
                    return 32;
                case "StatuteNumber3":
                    return 33;
                case "CitationNumber3":
                    return 34;
                case "AnimalDescription":
                    return 35;
                case "AnimalColorAndWeight":
                    return 36;
                case "DirectionOfTravel":
                    return 37;
                case "TelephoneInstalledYN":
                    return 38;
                case "TelephoneInUseYN":
                    return 39;
                case "WhatVehicleWasGoingToDo":
                    return 40;
                case "WhatVehicleWasGoingToDoOther":
                    return 41;
                case "WhatVehicleDid":
                    return 42;
                case "WhatVehicleDidOther":
                    return 43;
                case "TrafficControl1":
                    return 44;
                case "TrafficControl2":
                    return 45;
                case "TrafficControlOther":
                    return 46;
                case "TypeOfRoad1":
                    return 47;
                case "TypeOfRoad2":
                    return 48;
                case "TypeOfRoadOther":
                    return 49;
                case "RoadCharacter":
                    return 50;
                case "RoadCharacterOther":
                    return 51;
                case "ObjectStruckByVehicleOrLoadOnFirstContact":
                    return 52;
                case "ObjectStruckByVehicleOrLoadOnFirstContactOther":
                    return 53;
                case "RoadSurface":
                    return 54;
                case "RoadSurfaceOther":
                    return 55;
                case "RoadCondition":
                    return 56;
                case "RoadConditionOther":
                    return 57;
                case "PointOfFirstContact":
                    return 58;
                case "PointOfFirstContactTopBottomLocation":
                    return 59;
                case "VehicleCondition":
                    return 60;
                case "VehicleConditionOther":
                    return 61;
                case "PedestrianAction":
                    return 62;
                case "PedestrianActionOther":
                    return 63;
                case "FailedToYeildStopYN":
                    return 64;
                case "FollowedTooCloselyYN":
                    return 65;
                case "UnsafeSpeedYN":
                    return 66;
                case "MadeImproperTurnYN":
                    return 67;
                case "ChangeLanesUnsafelyYN":
                    return 68;
                case "UnsafeVehicleYN":
                    return 69;
                case "LeftOfCenterPassingYN":
                    return 70;
                case "NotKnownNoImproperActionYN":
                    return 71;
                case "PedestrianBycycleActionYN":
                    return 72;
                case "OtherDescribeYN":
                    return 73;
                case "BlkFiller1":
                    return 74;
                case "BlkRemarks1":
                    return 75;
                case "BlkFiller2":
                    return 76;
                case "BlkRemarks2":
                    return 77;
                case "BlkFiller3":
                    return 78;
                case "BlkRemarks3":
                    return 79;
                case "BlkFiller4":
                    return 80;
                case "BlkRemarks4":
                    return 81;
                case "BlkFiller5":
                    return 82;
                case "BlkRemarks5":
                    return 83;
                case "BlkNum1":
                    return 84;
                case "BlkNum2":
                    return 85;
                case "BlkNum3":
                    return 86;
                case "BlkNum4":
                    return 87;
                case "BlkNum5":
                    return 88;
                case "CreatedDate":
                    return 89;
                case "CreatedTime":
                    return 90;
                case "CreatedID":
                    return 91;
                case "ModifiedDate":
                    return 92;
                case "ModifiedTime":
                    return 93;
                case "ModifiedID":
                    return 94;
                case "Filler":
                    return 95;
            }
            // -1 marks an unknown name. Passed on to the index methods it yields an empty name,
            // start 0, width 0, an empty value, or a silent no-op in tSetFieldValue.
            return -1;
        }

        /// <summary>
        /// Gives the zero-based offset of each field inside the 1016-character record. Each entry
        /// is the previous offset plus the previous width from tFieldLength, so this table must be
        /// kept consistent with tFieldLength when either one changes.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                // 0 + 20, the width of AccidentNum.
                case 1:
                    return 20;
                case 2:
                    return 23;
                case 3:
                    return 26;
                case 4:
                    return 36;
                case 5:
                    return 37;
                case 6:
                    return 38;
                case 7:
                    return 53;
                case 8:
                    return 63;
                case 9:
                    return 64;
                case 10:
                    return 68;
                case 11:
                    return 70;
                case 12:
                    return 72;
                // 72 + 2 = 74, after the third two-character condition field.
                case 13:
                    return 74;
                // 74 + 45 = 119, past the 45-character TowedVehicle field.
                case 14:
                    return 119;
                case 15:
                    return 120;
                case 16:
                    return 121;
                case 17:
                    return 129;
                case 18:
                    return 137;
                case 19:
                    return 162;
                case 20:
                    return 187;
                case 21:
                    return 202;
                case 22:
                    return 204;
                case 23:
                    return 214;
                case 24:
                    return 215;
                case 25:
                    return 218;
                case 26:
                    return 221;
                case 27:
                    return 224;
                case 28:
                    return 232;
                // 232 + 1 = 233, after the one-character field at offset 232.
                case 29:
                    return 233;
                case 30:
                    return 253;
                case 31:
                    return 273;
                case 32:
                    return 293;
                case 33:
                    return 313;
                case 34:
                    return 333;
                case 35:
                    return 353;
                case 36:
                    return 398;
                case 37:
                    return 443;
                case 38:
                    return 444;
                case 39:
                    return 445;
                case 40:
                    return 446;
                case 41:
                    return 448;
                case 42:
                    return 460;
                case 43:
                    return 462;
                case 44:
                    return 477;
                case 45:
                    return 479;
                case 46:
                    return 481;
                case 47:
                    return 498;
                case 48:
                    return 500;
                case 49:
                    return 502;
                case 50:
                    return 514;
                case 51:
                    return 515;
                case 52:
                    return 542;
                case 53:
                    return 544;
                case 54:
                    return 571;
                case 55:
                    return 572;
                case 56:
                    return 590;
                case 57:
                    return 592;
                case 58:
                    return 614;
                case 59:
                    return 616;
                case 60:
                    return 618;
                case 61:
                    return 619;
                case 62:
                    return 649;
                case 63:
                    return 651;
                // 651 + 22 = 673, after the 22-character field that starts at 651.
                case 64:
                    return 673;
                case 65:
                    return 674;
                case 66:
                    return 675;
                case 67:
                    return 676;
                case 68:
                    return 677;
                case 69:
                    return 678;
                case 70:
                    return 679;
                case 71:
                    return 680;
                case 72:
                    return 681;
                case 73:
                    return 682;
                // 682 + 1 = 683, right after the run of ten one-character fields.
                case 74:
                    return 683;
                case 75:
                    return 684;
                case 76:
                    return 709;
                case 77:
                    return 710;
                case 78:
                    return 735;
                case 79:
                    return 736;
                case 80:
                    return 761;
                case 81:
                    return 762;
                case 82:
                    return 787;
                case 83:
                    return 788;
                // 788 + 25 = 813, after the fifth BlkRemarks field.
                case 84:
                    return 813;
                case 85:
                    return 815;
                case 86:
                    return 817;
                case 87:
                    return 819;
                case 88:
                    return 821;
                // 821 + 2 = 823, after BlkNum5.
                case 89:
                    return 823;
                case 90:
                    return 831;
                case 91:
                    return 835;
                case 92:
                    return 842;
                case 93:
                    return 850;
                case 94:
                    return 854;
                // 854 + 7 = 861, and 861 + 155 = 1016, which equals tFixedRecLen.
                case 95:
                    return 861;
            }
            // An unknown index returns 0, the same value as AccidentNum's real offset, so this
            // result alone cannot show that the index was invalid.
            return 0;
        }

        /// <summary>
        /// Gives the width per index. These are the same limits the property setters enforce and
        /// the widths tRecBuffer pads and slices with, and all 96 of them sum to 1016.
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
                    return 3;
                case 3:
                    return 10;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 15;
                case 7:
                    return 10;
                case 8:
                    return 1;
                case 9:
                    return 4;
                case 10:
                    return 2;
                case 11:
                    return 2;
                case 12:
                    return 2;
                case 13:
                    return 45;
                case 14:
                    return 1;
                case 15:
                    return 1;
                case 16:
                    return 8;
                case 17:
                    return 8;
                case 18:
                    return 25;
                case 19:
                    return 25;
                case 20:
                    return 15;
                case 21:
                    return 2;
                case 22:
                    return 10;
                case 23:
                    return 1;
                case 24:
                    return 3;
                case 25:
                    return 3;
                case 26:
                    return 3;
                case 27:
                    return 8;
                case 28:
                    return 1;
                case 29:
                    return 20;
                case 30:
                    return 20;
                case 31:
                    return 20;
                case 32:
                    return 20;
                case 33:
                    return 20;
                case 34:
                    return 20;
                case 35:
                    return 45;
                case 36:
                    return 45;
                case 37:
                    return 1;
                case 38:
                    return 1;
                case 39:
                    return 1;
                case 40:
                    return 2;
                case 41:
                    return 12;
                case 42:
                    return 2;
                case 43:
                    return 15;
                case 44:
                    return 2;
                case 45:
                    return 2;
                case 46:
                    return 17;
                case 47:
                    return 2;
                case 48:
                    return 2;
                case 49:
                    return 12;
                case 50:
                    return 1;
                case 51:
                    return 27;
                case 52:
                    return 2;
                case 53:
                    return 27;
                case 54:
                    return 1;
                case 55:
                    return 18;
                case 56:
                    return 2;
                case 57:
                    return 22;
                case 58:
                    return 2;
                case 59:
                    return 2;
                case 60:
                    return 1;
                case 61:
                    return 30;
                case 62:
                    return 2;
                case 63:
                    return 22;
                case 64:
                    return 1;
                case 65:
                    return 1;
                case 66:
                    return 1;
                case 67:
                    return 1;
                case 68:
                    return 1;
                case 69:
                    return 1;
                case 70:
                    return 1;
                case 71:
                    return 1;
                case 72:
                    return 1;
                case 73:
                    return 1;
                case 74:
                    return 1;
                case 75:
                    return 25;
                case 76:
                    return 1;
                case 77:
                    return 25;
                case 78:
                    return 1;
                case 79:
                    return 25;
                case 80:
                    return 1;
                case 81:
                    return 25;
                case 82:
                    return 1;
                case 83:
                    return 25;
                case 84:
                    return 2;
                case 85:
                    return 2;
                case 86:
                    return 2;
                case 87:
                    return 2;
                case 88:
                    return 2;
                case 89:
                    return 8;
                case 90:
                    return 4;
                case 91:
                    return 7;
                case 92:
                    return 8;
                case 93:
                    return 4;
                case 94:
                    return 7;
                case 95:
                    // Filler is the widest field at 155 characters.
                    return 155;
            }
            // Returns zero for an unknown index. If a zero width reached GetField, it would take
            // the remaining-portion branch, because that method tests fieldLength > 0.
            return 0;
        }

        /// <summary>
        /// Returns the stored string as the property holds it: padded if AutoTrimFields was off
        /// when it was assigned, and trimmed if it was on. The same value can therefore differ in
        /// length depending on the mode in force at that time. An unknown index returns
        /// string.Empty.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.AccidentNum;
                case 1:
                    return this.UnitNum;
                case 2:
                    return this.UnitOrder;
                case 3:
                    return this.UnitID;
                case 4:
                    return this.UnitType;
                case 5:
                    return this.UnitSubType;
                case 6:
                    return this.CommercialMotorVehicle;
                case 7:
                    return this.HazMatPlacard;
                case 8:
                    return this.ChemicalTest;
                case 9:
                    return this.ChemicalTestResults;
                case 10:
                    return this.DriverPedestrianCondition1;
                case 11:
                    return this.DriverPedestrianCondition2;
                case 12:
                    return this.DriverPedestrianCondition3;
                case 13:
                    return this.TowedVehicle;
                case 14:
                    return this.VehSize;
                case 15:
                    return this.SecurityVerification;
                case 16:
                    return this.InsuranceFrom;
                case 17:
                    return this.InsuranceTo;
                case 18:
                    return this.InsuranceAgentName;
                case 19:
                    return this.InsuranceAgentAddress;
                case 20:
                    return this.InsuranceAgentCity;
                case 21:
                    return this.InsuranceAgentState;
                case 22:
                    return this.InsuranceAgentZip;
                case 23:
                    return this.VehicleRemovedByDriverYN;
                case 24:
                    return this.LegalSpeed;
                case 25:
                    return this.BeforeContactSpeed;
                case 26:
                    return this.ContactSpeed;
                case 27:
                    return this.EstimatedDamages;
                case 28:
                    return this.BurnedYN;
                case 29:
                    return this.StatuteNumber1;
                case 30:
                    return this.CitationNumber1;
                case 31:
                    return this.StatuteNumber2;
                case 32:
                    return this.CitationNumber2;
                case 33:
                    return this.StatuteNumber3;
                case 34:
                    return this.CitationNumber3;
                case 35:
                    return this.AnimalDescription;
                case 36:
                    return this.AnimalColorAndWeight;
                case 37:
                    return this.DirectionOfTravel;
                case 38:
                    return this.TelephoneInstalledYN;
                case 39:
                    return this.TelephoneInUseYN;
                case 40:
                    return this.WhatVehicleWasGoingToDo;
                case 41:
                    return this.WhatVehicleWasGoingToDoOther;
                case 42:
                    return this.WhatVehicleDid;
                case 43:
                    return this.WhatVehicleDidOther;
                case 44:
                    return this.TrafficControl1;
                case 45:
                    return this.TrafficControl2;
                case 46:
                    return this.TrafficControlOther;
                case 47:
                    return this.TypeOfRoad1;
                case 48:
                    return this.TypeOfRoad2;
                case 49:
                    return this.TypeOfRoadOther;
                case 50:
                    return this.RoadCharacter;
                case 51:
                    return this.RoadCharacterOther;
                case 52:
                    return this.ObjectStruckByVehicleOrLoadOnFirstContact;
                case 53:
                    return this.ObjectStruckByVehicleOrLoadOnFirstContactOther;
                case 54:
                    return this.RoadSurface;
                case 55:
                    return this.RoadSurfaceOther;
                case 56:
                    return this.RoadCondition;
                case 57:
                    return this.RoadConditionOther;
                case 58:
                    return this.PointOfFirstContact;
                case 59:
                    return this.PointOfFirstContactTopBottomLocation;
                case 60:
                    return this.VehicleCondition;
                case 61:
                    return this.VehicleConditionOther;
                case 62:
                    return this.PedestrianAction;
                case 63:
                    return this.PedestrianActionOther;
                case 64:
                    return this.FailedToYeildStopYN;
                case 65:
                    return this.FollowedTooCloselyYN;
                case 66:
                    return this.UnsafeSpeedYN;
                case 67:
                    return this.MadeImproperTurnYN;
                case 68:
                    return this.ChangeLanesUnsafelyYN;
                case 69:
                    return this.UnsafeVehicleYN;
                case 70:
                    return this.LeftOfCenterPassingYN;
                case 71:
                    return this.NotKnownNoImproperActionYN;
                case 72:
                    return this.PedestrianBycycleActionYN;
                case 73:
                    return this.OtherDescribeYN;
                case 74:
                    return this.BlkFiller1;
                case 75:
                    return this.BlkRemarks1;
                case 76:
                    return this.BlkFiller2;
                case 77:
                    return this.BlkRemarks2;
                case 78:
                    return this.BlkFiller3;
                case 79:
                    return this.BlkRemarks3;
                case 80:
                    return this.BlkFiller4;
                case 81:
                    return this.BlkRemarks4;
                case 82:
                    return this.BlkFiller5;
                case 83:
                    return this.BlkRemarks5;
                case 84:
                    return this.BlkNum1;
                case 85:
                    return this.BlkNum2;
                case 86:
                    return this.BlkNum3;
                case 87:
                    return this.BlkNum4;
                case 88:
                    return this.BlkNum5;
                case 89:
                    return this.CreatedDate;
                case 90:
                    return this.CreatedTime;
                case 91:
                    return this.CreatedID;
                case 92:
                    return this.ModifiedDate;
                case 93:
                    return this.ModifiedTime;
                case 94:
                    return this.ModifiedID;
                case 95:
                    return this.Filler;
            }
            return string.Empty;
        }

        /// <summary>
        /// Will trim the tFieldValue, even if AutoTrimFields is false, when the tFieldValue is being validated
        /// for acceptable length
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Routes each value through its named property, so the width cut and the trim-or-pad
            // step apply the same way as a direct property assignment. A null value throws from
            // that property's length check.
            switch (fieldNumber)
            {
                case 0:
                    this.AccidentNum = fieldValue;
                    return;
                case 1:
                    this.UnitNum = fieldValue;
                    return;
                case 2:
                    this.UnitOrder = fieldValue;
                    return;
                case 3:
                    this.UnitID = fieldValue;
                    return;
                case 4:
                    this.UnitType = fieldValue;
                    return;
                case 5:
                    this.UnitSubType = fieldValue;
                    return;
                case 6:
                    this.CommercialMotorVehicle = fieldValue;
                    return;
                case 7:
                    this.HazMatPlacard = fieldValue;
                    return;
                case 8:
                    this.ChemicalTest = fieldValue;
                    return;
                case 9:
                    this.ChemicalTestResults = fieldValue;
                    return;
                case 10:
                    this.DriverPedestrianCondition1 = fieldValue;
                    return;
                case 11:
                    this.DriverPedestrianCondition2 = fieldValue;
                    return;
                case 12:
                    this.DriverPedestrianCondition3 = fieldValue;
                    return;
                case 13:
                    this.TowedVehicle = fieldValue;
                    return;
                case 14:
                    this.VehSize = fieldValue;
                    return;
                case 15:
                    this.SecurityVerification = fieldValue;
                    return;
                case 16:
                    this.InsuranceFrom = fieldValue;
                    return;
                case 17:
                    this.InsuranceTo = fieldValue;
                    return;
                case 18:
                    this.InsuranceAgentName = fieldValue;
                    return;
                case 19:
                    this.InsuranceAgentAddress = fieldValue;
                    return;
                case 20:
                    this.InsuranceAgentCity = fieldValue;
                    return;
                case 21:
                    this.InsuranceAgentState = fieldValue;
                    return;
                case 22:
                    this.InsuranceAgentZip = fieldValue;
                    return;
                case 23:
                    this.VehicleRemovedByDriverYN = fieldValue;
                    return;
                case 24:
                    this.LegalSpeed = fieldValue;
                    return;
                case 25:
                    this.BeforeContactSpeed = fieldValue;
                    return;
                case 26:
                    this.ContactSpeed = fieldValue;
                    return;
                case 27:
                    this.EstimatedDamages = fieldValue;
                    return;
                case 28:
                    this.BurnedYN = fieldValue;
                    return;
                case 29:
                    this.StatuteNumber1 = fieldValue;
                    return;
                case 30:
                    this.CitationNumber1 = fieldValue;
                    return;
                case 31:
                    this.StatuteNumber2 = fieldValue;
                    return;
                case 32:
                    this.CitationNumber2 = fieldValue;
                    return;
                case 33:
                    this.StatuteNumber3 = fieldValue;
                    return;
                case 34:
                    this.CitationNumber3 = fieldValue;
                    return;
                case 35:
                    this.AnimalDescription = fieldValue;
                    return;
                case 36:
                    this.AnimalColorAndWeight = fieldValue;
                    return;
                case 37:
                    this.DirectionOfTravel = fieldValue;
                    return;
                case 38:
                    this.TelephoneInstalledYN = fieldValue;
                    return;
                case 39:
                    this.TelephoneInUseYN = fieldValue;
                    return;
                case 40:
                    this.WhatVehicleWasGoingToDo = fieldValue;
                    return;
                case 41:
                    this.WhatVehicleWasGoingToDoOther = fieldValue;
                    return;
                case 42:
                    this.WhatVehicleDid = fieldValue;
                    return;
                case 43:
                    this.WhatVehicleDidOther = fieldValue;
                    return;
                case 44:
                    this.TrafficControl1 = fieldValue;
                    return;
                case 45:
                    this.TrafficControl2 = fieldValue;
                    return;
                case 46:
                    this.TrafficControlOther = fieldValue;
                    return;
                case 47:
                    this.TypeOfRoad1 = fieldValue;
                    return;
                case 48:
                    this.TypeOfRoad2 = fieldValue;
                    return;
                case 49:
                    this.TypeOfRoadOther = fieldValue;
                    return;
                case 50:
                    this.RoadCharacter = fieldValue;
                    return;
                case 51:
                    this.RoadCharacterOther = fieldValue;
                    return;
                case 52:
                    this.ObjectStruckByVehicleOrLoadOnFirstContact = fieldValue;
                    return;
                case 53:
                    this.ObjectStruckByVehicleOrLoadOnFirstContactOther = fieldValue;
                    return;
                case 54:
                    this.RoadSurface = fieldValue;
                    return;
                case 55:
                    this.RoadSurfaceOther = fieldValue;
                    return;
                case 56:
                    this.RoadCondition = fieldValue;
                    return;
                case 57:
                    this.RoadConditionOther = fieldValue;
                    return;
                case 58:
                    this.PointOfFirstContact = fieldValue;
                    return;
                case 59:
                    this.PointOfFirstContactTopBottomLocation = fieldValue;
                    return;
                case 60:
                    this.VehicleCondition = fieldValue;
                    return;
                case 61:
                    this.VehicleConditionOther = fieldValue;
                    return;
                case 62:
                    this.PedestrianAction = fieldValue;
                    return;
                case 63:
                    this.PedestrianActionOther = fieldValue;
                    return;
                case 64:
                    this.FailedToYeildStopYN = fieldValue;
                    return;
                case 65:
                    this.FollowedTooCloselyYN = fieldValue;
                    return;
                case 66:
                    this.UnsafeSpeedYN = fieldValue;
                    return;
                case 67:
                    this.MadeImproperTurnYN = fieldValue;
                    return;
                case 68:
                    this.ChangeLanesUnsafelyYN = fieldValue;
                    return;
                case 69:
                    this.UnsafeVehicleYN = fieldValue;
                    return;
                case 70:
                    this.LeftOfCenterPassingYN = fieldValue;
                    return;
                case 71:
                    this.NotKnownNoImproperActionYN = fieldValue;
                    return;
                case 72:
                    this.PedestrianBycycleActionYN = fieldValue;
                    return;
                case 73:
                    this.OtherDescribeYN = fieldValue;
                    return;
                case 74:
                    this.BlkFiller1 = fieldValue;
                    return;
                case 75:
                    this.BlkRemarks1 = fieldValue;
                    return;
                case 76:
                    this.BlkFiller2 = fieldValue;
                    return;
                case 77:
                    this.BlkRemarks2 = fieldValue;
                    return;
                case 78:
                    this.BlkFiller3 = fieldValue;
                    return;
                case 79:
                    this.BlkRemarks3 = fieldValue;
                    return;
                case 80:
                    this.BlkFiller4 = fieldValue;
                    return;
                case 81:
                    this.BlkRemarks4 = fieldValue;
                    return;
                case 82:
                    this.BlkFiller5 = fieldValue;
                    return;
                case 83:
                    this.BlkRemarks5 = fieldValue;
                    return;
                case 84:
                    this.BlkNum1 = fieldValue;
                    return;
                case 85:
                    this.BlkNum2 = fieldValue;
                    return;
                case 86:
                    this.BlkNum3 = fieldValue;
                    return;
                case 87:
                    this.BlkNum4 = fieldValue;
                    return;
                case 88:
                    this.BlkNum5 = fieldValue;
                    return;
                case 89:
                    this.CreatedDate = fieldValue;
                    return;
                case 90:
                    this.CreatedTime = fieldValue;
                    return;
                case 91:
                    this.CreatedID = fieldValue;
                    return;
                case 92:
                    this.ModifiedDate = fieldValue;
                    return;
                case 93:
                    this.ModifiedTime = fieldValue;
                    return;
                case 94:
                    this.ModifiedID = fieldValue;
                    return;
                case 95:
                    // Filler is the last index. Any index below 0 or above 95 falls out of the
                    // switch with nothing assigned and no error.
                    this.Filler = fieldValue;
                    return;
            }
        }

        public void tClearRec()
        {
            // Setting each field to empty stores width-many spaces when AutoTrimFields is off
            // (AccidentNum becomes 20 spaces) and empty strings when it is on. Either way,
            // tRecBuffer then returns 1016 spaces.
            for (short s = 0; s <= this.tFieldCount - 1; s++)
                tSetFieldValue(s, string.Empty);
        }

        /// <summary>
        /// Will replace current object's OWN property values with source object's OWN property values. A null or empty
        /// source object indicates that all of the current object's OWN fields should be cleared.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // The copy goes through the 1016-character buffer, so only the 96 record fields
                // move and AutoTrimFields is not copied. The source values arrive padded by the
                // source's getter and are then trimmed or padded again under this object's own
                // mode.
                if (sourceRecObj != null)
                {
                    // Compares only the short type name, not namespace or assembly. A same-named
                    // type from elsewhere passes this test, but GetValue then rejects an object
                    // that is not this type, and the catch below clears the record. Reading the
                    // source's tRecBuffer also rebuilds the source's own build buffer.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        this.tRecBuffer = string.Empty;
                }
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                // A failure while reading the source ends with this object cleared, the same
                // result as a null source or one of another type.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion public

        #endregion methods

        #region private methods

        private void Dispose(bool disposing)
        {
            // The disposing argument is not consulted. A second call finds _disposed already true
            // and changes nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Returns the field value, but possibly auto-trimmed depending on this component's
        /// autoTrimFields property
        /// </summary>
        /// <param name="fieldValue">The value to return, but possibly auto-trimmed</param>
        /// <param name="fieldLength">The expected fixed length of the field to return</param>
        /// <returns>The field value, but possibly auto-trimmed</returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes whitespace at both ends, not just padding, so " 12" is stored as "12"
            // in trim mode. PadRight never shortens; callers have already cut longer values to
            // fieldLength, so the padding branch yields exactly fieldLength characters.
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Prepares this component to add fields to record
        /// </summary>
        private void PrepAddToRecord()
        {
            // Must run before the AddToRecord calls of each build; tRecBuffer's getter calls it
            // first.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Adds field to record, padding or trimming as needed
        /// </summary>
        /// <param name="field">Field value</param>
        /// <param name="fieldLength">Fixed field length</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive width pads but never truncates, so this relies on the setters having
            // already cut values to width. A width of 0 or below appends the value unpadded, which
            // is how the -1 used for a VarPortion field lets variable-length text through.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// Prepares this component to break apart a record, field by field
        /// </summary>
        /// <param name="entireRecord">Entire record to break apart</param>
        private void PrepGetField(string entireRecord)
        {
            // The same string stays in _recordToSplit after parsing, until the next assignment
            // replaces it.
            _recordToSplit = entireRecord;
            // The cursor is one-based: 1 means the next field starts at string index 0, and
            // GetField subtracts 1 before each Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Gets the next available substring portion out as the next field, based on a specified
        /// fixed length
        /// </summary>
        /// <param name="fieldLength">Fixed length of field portion</param>
        /// <returns>Next field</returns>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;

            try
            {
                // A cursor of -1, set once the input is used up or a slice has failed, makes every
                // later call return an empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0) //next start location and fixed length supplied
                    {
                        // Substring throws when fewer than fieldLength characters remain, and the
                        // catch turns that into an empty field and stops parsing.
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // Reaching the end exactly also stops parsing. For a 23-character input,
                        // the cursor is 24 after AccidentNum and UnitNum, which is greater than
                        // 23, so it becomes -1 and UnitOrder onward come back empty.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else //remaining portion
                    {
                        // Takes everything from the cursor to the end, for a width of zero or
                        // less, and then stops further parsing.
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // This branch also catches a null input, where Substring fails on the null
                // reference.
                _nextStartField = -1;
                return string.Empty;
            }

            return field;
        }

        /// <summary>
        /// Returns the record as currently built via AddToRecord()
        /// </summary>
        /// <param name="smallestLength">Minimum length required for built record</param>
        /// <returns>The record as built via AddToRecord()</returns>
        private string GetRecord(short smallestLength)
        {
            string recordToReturn = string.Empty;

            // smallestLength is a minimum, not an exact size: a longer build is returned whole.
            // From tRecBuffer it is 1016, and a 1000-character build would gain 16 trailing
            // spaces; the Substring after PadRight leaves that padded string unchanged in length.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    recordToReturn = _recordToBuild;
            }
            else
                recordToReturn = _recordToBuild;

            return recordToReturn;
        }

        #endregion private methods

        #region data

        #region private

        #region common storage

        /// <summary>
        /// Set once by Dispose(bool) and never reset.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// False by default, so values are padded until a caller turns trimming on.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Input held between PrepGetField and the GetField calls that consume it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next unread character, or -1 once parsing has stopped. It is a
        /// short, which is ample for 1016-character records.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Null until PrepAddToRecord first runs. It is rebuilt from scratch on every tRecBuffer
        /// read.
        /// </summary>
        private string _recordToBuild;

        #endregion common storage

        #region record storage

        /// <summary>
        /// The sum of the widths in tFieldLength, used by tRecBuffer as the minimum length of a
        /// built record.
        /// </summary>
        private short _fixedRecordLength = 1016;
        /// <summary>
        /// Must equal the number of cases in the index tables (0–95), because tRecBuffer and
        /// tClearRec loop up to tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 96;

        /// <summary>
        /// Every field below starts empty rather than padded, whatever AutoTrimFields is, and only
        /// a setter call pads or trims it.
        /// </summary>
        private string _accidentNum = string.Empty;
        private string _unitNum = string.Empty;
        private string _unitOrder = string.Empty;
        private string _unitID = string.Empty;
        private string _unitType = string.Empty;
        private string _unitSubType = string.Empty;
        private string _commercialMotorVehicle = string.Empty;
        private string _hazMatPlacard = string.Empty;
        private string _chemicalTest = string.Empty;
        private string _chemicalTestResults = string.Empty;
        private string _driverPedestrianCondition1 = string.Empty;
        private string _driverPedestrianCondition2 = string.Empty;
        private string _driverPedestrianCondition3 = string.Empty;
        private string _towedVehicle = string.Empty;
        private string _vehSize = string.Empty;
        private string _securityVerification = string.Empty;
        private string _insuranceFrom = string.Empty;
        private string _insuranceTo = string.Empty;
        private string _insuranceAgentName = string.Empty;
        private string _insuranceAgentAddress = string.Empty;
        private string _insuranceAgentCity = string.Empty;
        private string _insuranceAgentState = string.Empty;
        private string _insuranceAgentZip = string.Empty;
        private string _vehicleRemovedByDriverYN = string.Empty;
        private string _legalSpeed = string.Empty;
        private string _beforeContactSpeed = string.Empty;
        private string _contactSpeed = string.Empty;
        private string _estimatedDamages = string.Empty;
        private string _burnedYN = string.Empty;
        private string _statuteNumber1 = string.Empty;
        private string _citationNumber1 = string.Empty;
        private string _statuteNumber2 = string.Empty;
        private string _citationNumber2 = string.Empty;
        private string _statuteNumber3 = string.Empty;
        private string _citationNumber3 = string.Empty;
        private string _animalDescription = string.Empty;
        private string _animalColorAndWeight = string.Empty;
        private string _directionOfTravel = string.Empty;
        private string _telephoneInstalledYN = string.Empty;
        private string _telephoneInUseYN = string.Empty;
        private string _whatVehicleWasGoingToDo = string.Empty;
        private string _whatVehicleWasGoingToDoOther = string.Empty;
        private string _whatVehicleDid = string.Empty;
        private string _whatVehicleDidOther = string.Empty;
        private string _trafficControl1 = string.Empty;
        private string _trafficControl2 = string.Empty;
        private string _trafficControlOther = string.Empty;
        private string _typeOfRoad1 = string.Empty;
        private string _typeOfRoad2 = string.Empty;
        private string _typeOfRoadOther = string.Empty;
        private string _roadCharacter = string.Empty;
        private string _roadCharacterOther = string.Empty;
        private string _objectStruckByVehicleOrLoadOnFirstContact = string.Empty;
        private string _objectStruckByVehicleOrLoadOnFirstContactOther = string.Empty;
        private string _roadSurface = string.Empty;
        private string _roadSurfaceOther = string.Empty;
        private string _roadCondition = string.Empty;
        private string _roadConditionOther = string.Empty;
        private string _pointOfFirstContact = string.Empty;
        private string _pointOfFirstContactTopBottomLocation = string.Empty;
        private string _vehicleCondition = string.Empty;
        private string _vehicleConditionOther = string.Empty;
        private string _pedestrianAction = string.Empty;
        private string _pedestrianActionOther = string.Empty;
        private string _failedToYeildStopYN = string.Empty;
        private string _followedTooCloselyYN = string.Empty;
        private string _unsafeSpeedYN = string.Empty;
        private string _madeImproperTurnYN = string.Empty;
        private string _changeLanesUnsafelyYN = string.Empty;
        private string _unsafeVehicleYN = string.Empty;
        private string _leftOfCenterPassingYN = string.Empty;
        private string _notKnownNoImproperActionYN = string.Empty;
        private string _pedestrianBycycleActionYN = string.Empty;
        private string _otherDescribeYN = string.Empty;
        private string _blkFiller1 = string.Empty;
        private string _blkRemarks1 = string.Empty;
        private string _blkFiller2 = string.Empty;
        private string _blkRemarks2 = string.Empty;
        private string _blkFiller3 = string.Empty;
        private string _blkRemarks3 = string.Empty;
        private string _blkFiller4 = string.Empty;
        private string _blkRemarks4 = string.Empty;
        private string _blkFiller5 = string.Empty;
        private string _blkRemarks5 = string.Empty;
        private string _blkNum1 = string.Empty;
        private string _blkNum2 = string.Empty;
        private string _blkNum3 = string.Empty;
        private string _blkNum4 = string.Empty;
        private string _blkNum5 = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        #endregion record storage

        #endregion private

        #endregion data

    }
}
