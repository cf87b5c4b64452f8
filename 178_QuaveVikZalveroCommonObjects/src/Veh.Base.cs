using System;
using System.Reflection;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    ///  This VEH component record will be used throughout the Stacom application for most, if not all, vehicle needs.
    /// </summary>
    [Serializable()] 
    public class Veh : IDisposable , IZalveroCommonObject
    {
        #region Notes

        //[ CASENUM, SEQ, LINKEDTOOFFENSE, LINKEDTOPERSONTYPE, LINKEDTOPERSON, TYPEOFLOSS, CALLNUM, NIBRSPROPERTYCODE, VEHYR, MAKE, STYLE, MODEL, COLOR1, COLOR2, VIN, REGSTATE, REGNUM, PLATETYPE, REGEXPDATE, ESTVALUE, RECOVEREDDATE, RECOVEREDCONDITION, RECOVEREDVALUE, RECOVEREDZONE, RECOVEREDSTREETNUM, RECOVEREDSTREETNAME, RECOVEREDSTREETSUF, RECOVEREDLOCATION, RECOVEREDJUR, RECOVEREDCITY, RECOVEREDSTATE, TOWEDTOCODE, TOWEDTODESC, TOWEDTOSTREETNUM, TOWEDTOSTREETNAME, TOWEDTOSTREETSUF, TOWEDTOSTREETAPT, TOWEDTOJUR, TOWEDTOCITY, TOWEDTOSTATE, TOWEDTOZIP, TOWEDBYCODE, TOWEDBYDESC, TOWINGCHARGES, RELEASEDTOLAST, RELEASEDTOFIRST, RELEASEDTOMIDDLE, RELEASEDTOQUAL, CREATEDINARREST, STATEREFSTAT, STATEREFDATE, STATEREFNUM, NCICREFSTAT, NCICREFDATE, NCICREFNUM, ORIGINALCASENUM, ORIGINALCASESEQ, ENTEREDDATE, STOLENRECOVEREDDESIG, HULLSN, COASTGUARDDOCNUM, OWNERAPPLIEDNUM, BOATBRAND, BOATTYPE, HULLMATERIAL, HULLSHAPE, EPD, PROPULSION, BOATCATEGORY, BOATMAKE, BOATLENGTH, EPDAMOUNT, IBRDIRTY, CREATEDDATE, CREATEDTIME, CREATEDID, MODIFIEDDATE, MODIFIEDTIME, MODIFIEDID, PROPERTYNUMBER, TROOP, BARRACKS, VEHID, OWNERGUID, RECOVEREDSTREETPREDIR, RECOVEREDSTREETPOSTDIR, TOWEDTOSTREETPREDIR, TOWEDTOSTREETPOSTDIR, CARJACKINGYN, CARJACKINGBUMPROBYN, CARJACKINGWITNESSYN, CARJACKINGSHOOTINGYN, FILLER]

        #endregion

        #region Private Variables and Public Accessors

        /// <summary>
        ///  Determines if this class will automatically trim rtrim() fields that are assigned to it. 
        ///  NOTE: This should only be enabled for testing and during the beta stages of a new project. This makes the class 
        ///  run slower, and can cause problems in an application if it's expected to return padded space fields with every call. 
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag has to be stored before the round trip that follows. Reading tRecBuffer
                // and assigning it back sends every field through its setter again, and the
                // setters read this flag. Turning trimming on changes a stored Seq of "7  " into
                // "7", and turning it off pads "7" back to "7  ". Trim cuts both ends, so leading
                // spaces are lost as well: " 7 " becomes "7". Because of this round trip, the
                // stored form of every field matches the current setting.
                _autoTrimFields = value;
                //Refresh all fields based on preference for whether to trim or not. 
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Off by default, so every field is stored padded to its full width unless a caller turns
        /// trimming on.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        ///  Returns the number of fields in this record structure. 
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        /// <summary>
        /// The loops in tRecBuffer and tClearRec run field numbers 0 through this value minus 1. It
        /// has to equal the number of cases in tFieldName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue: 93 covers 0-92.
        /// </summary>
        private int _fieldCount = 93;


        /// <summary>
        ///  Returns the number of characters in a record from this record structure.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        /// <summary>
        /// 967 is the sum of all 93 widths, which equals filler's start of 823 plus its width of
        /// 144. GetRecord pads the built record to this length. Adding, removing or resizing a
        /// field means changing this value, the widths, the start positions and the setter caps
        /// together.
        /// </summary>
        private short _fixedRecordLength = 967;

        /// <summary>
        ///  Provide the record in a raw form. If any fields are truncated due to being larger than the allowed size, they may be affected when the record is returned. If getting the raw record, all data will begin with left alignment using padded spaces out to the full length of the field. If setting it, it is direct assignment. 
        /// </summary>
        public string tRecBuffer
        {
            // Builds the record in field-number order, each value left-aligned and space-padded to
            // its width. Every setter caps its value at that width, so each piece is exactly its
            // width. The result is therefore always 967 characters, whatever AutoTrimFields is set
            // to. Worked example: a Casenum of "A123" fills characters 0-3, 16 spaces fill 4-19,
            // and Seq starts at 20. A new instance serializes to 967 spaces.
            get
            {
                //First build the raw record. 
                //Prepare to build out a freshly built local record. 
                PrepAddToRecord();

                //Go through all available fields for this local record structure. 
                for (short index = 0; index <= (tFieldCount - 1); index++)
                {
                    //Delimited fields MUST have the VarPortion last... 
                    if (tFieldName(index) != "VarPortion")
                    {
                        //If this field is fixed width, then let's assume that it is to be left-aligned
                        //(Note: this typification was discerned from the original DotNetCOM model, which had been updated manually to do this by default)
                        AddToRecord(tGetFieldValue(index).PadRight(tFieldLength(index)), -1);
                    }
                    else if (tFieldName(index) == "VarPortion")
                    {
                        //Regardless of specialized formatting duties, nothing needs doing with the varport. If it was "delimited" then we already 
                        //know that theit has contained in it possible field seperator characters already by design. So just run it directly. 
                        AddToRecord(tGetFieldValue(index), -1);
                    }
                }
                //Set the return value equal to the fully built record. This may be padded to the length of the fixed record length. 
                return GetRecord(tFixedRecLen);
            }
            // Splits the text by walking the widths in field-number order from the first
            // character. tFieldStartPosition is not consulted, so order and widths alone decide
            // where each field lies. Each slice goes through its property setter, so
            // AutoTrimFields decides whether it is stored trimmed or at full width. Characters
            // past 967 are ignored. A shorter record fills only the fields that fit completely and
            // leaves the rest blank. Null or an empty string leaves every field blank, which is
            // how tClone clears the record. Blank means spaces to full width unless AutoTrimFields
            // is on.
            set
            {
                //Prepare to auto-slice the record into its fields. 
                PrepGetField(value);

                //Cycle through all fields and assign the appropriate local fields with the below values. 
                for (short index = 0; index <= (tFieldCount - 1); index++)
                {
                    //If it ISN'T the varport yet, use this format... 
                    if (tFieldName(index) != "VarPortion")
                    {
                        //Extract and asign the field value
                        tSetFieldValue(index, GetField(tFieldLength(index)));
                    }
                    else if (tFieldName(index) == "VarPortion")
                    {
                        //Using this logic, the varport will be expected to have already been properly configured within the record if it is delimited. 
                        tSetFieldValue(index, GetField(-1));
                    }
                }
            }
        }

        /// <summary> 
        ///  UniqueKey reference to the case number   
        /// </summary> 
        public string Casenum
        {
            // Returns the stored form without re-padding. That is the full width when
            // AutoTrimFields is off and possibly shorter when it is on. On a new instance it is ""
            // until something assigns it. tRecBuffer pads it to width when it builds the record.
            get
            {
                return _casenum;
            }
            // Every field setter follows this pattern with its own width. A value longer than the
            // width keeps its first 20 characters and is stored as cut, with no trimming and no
            // padding, even when AutoTrimFields is on. A value that fits goes through
            // GetAutoTrimmedField. There it is padded with spaces to 20 by default, or trimmed
            // when AutoTrimFields is on. The value must not be null, because its Length is read
            // first and a null throws.
            set { if (value.Length > 20) { _casenum = value.Substring(0, 20); } else { _casenum = GetAutoTrimmedField(value, 20); } }
        }

        /// <summary> 
        ///  Sequence since there can be multiple vehs attached to a case header.   
        /// </summary> 
        public string Seq
        {
            get
            {
                return _seq;
            }
            // A cut value skips trimming. With AutoTrimFields on, "12 45" is longer than 3 and is
            // cut to "12 ", which keeps the trailing space. "12 " on its own fits and is trimmed
            // to "12".
            set { if (value.Length > 3) { _seq = value.Substring(0, 3); } else { _seq = GetAutoTrimmedField(value, 3); } }
        }

        /// <summary> 
        ///  Reference to the offense that this Veh record is applied to from the case record   
        /// </summary> 
        public string LinkedToOffense
        {
            get
            {
                return _linkedToOffense;
            }
            set { if (value.Length > 3) { _linkedToOffense = value.Substring(0, 3); } else { _linkedToOffense = GetAutoTrimmedField(value, 3); } }
        }

        /// <summary> 
        ///  Reference to the persontype that this Veh record is applied to from the VCAD file.   
        /// </summary> 
        public string LinkedToPersonType
        {
            get
            {
                return _linkedToPersonType;
            }
            set { if (value.Length > 1) { _linkedToPersonType = value.Substring(0, 1); } else { _linkedToPersonType = GetAutoTrimmedField(value, 1); } }
        }

        /// <summary> 
        ///  Reference to the person number that this Veh record is applied to from the offense record   
        /// </summary> 
        public string LinkedToPerson
        {
            get
            {
                return _linkedToPerson;
            }
            set { if (value.Length > 3) { _linkedToPerson = value.Substring(0, 3); } else { _linkedToPerson = GetAutoTrimmedField(value, 3); } }
        }

        /// <summary> 
        ///  Property draws on the thefttype codes from the original STACOM veh file.   
        /// </summary> 
        public string TypeOfLoss
        {
            get
            {
                return _typeOfLoss;
            }
            set { if (value.Length > 2) { _typeOfLoss = value.Substring(0, 2); } else { _typeOfLoss = GetAutoTrimmedField(value, 2); } }
        }

        /// <summary> 
        ///  Similar across all other file structures   
        /// </summary> 
        public string CallNum
        {
            get
            {
                return _callNum;
            }
            set { if (value.Length > 3) { _callNum = value.Substring(0, 3); } else { _callNum = GetAutoTrimmedField(value, 3); } }
        }

        /// <summary> 
        ///  For IBR / NIBRS formatting   
        /// </summary> 
        public string NIBRSPropertyCode
        {
            get
            {
                return _nIBRSPropertyCode;
            }
            set { if (value.Length > 4) { _nIBRSPropertyCode = value.Substring(0, 4); } else { _nIBRSPropertyCode = GetAutoTrimmedField(value, 4); } }
        }

        /// <summary> 
        ///  Vehicle's year   
        /// </summary> 
        public string VehYr
        {
            get
            {
                return _vehYr;
            }
            set { if (value.Length > 4) { _vehYr = value.Substring(0, 4); } else { _vehYr = GetAutoTrimmedField(value, 4); } }
        }

        /// <summary> 
        ///  Property is the car manufacturer   
        /// </summary> 
        public string Make
        {
            get
            {
                return _make;
            }
            set { if (value.Length > 4) { _make = value.Substring(0, 4); } else { _make = GetAutoTrimmedField(value, 4); } }
        }

        /// <summary> 
        ///  Vehicled type / style (i.e. :Dodge, Intrepid, Jeep, Grand Cherokee)   
        /// </summary> 
        public string Style
        {
            get
            {
                return _style;
            }
            set { if (value.Length > 2) { _style = value.Substring(0, 2); } else { _style = GetAutoTrimmedField(value, 2); } }
        }

        /// <summary> 
        ///  For IBR / NIBRS formatting as well   
        /// </summary> 
        public string Model
        {
            get
            {
                return _model;
            }
            set { if (value.Length > 30) { _model = value.Substring(0, 30); } else { _model = GetAutoTrimmedField(value, 30); } }
        }

        /// <summary> 
        ///  Main color   
        /// </summary> 
        public string Color1
        {
            get
            {
                return _color1;
            }
            set { if (value.Length > 3) { _color1 = value.Substring(0, 3); } else { _color1 = GetAutoTrimmedField(value, 3); } }
        }

        /// <summary> 
        ///  Secondary color if any   
        /// </summary> 
        public string Color2
        {
            get
            {
                return _color2;
            }
            set { if (value.Length > 3) { _color2 = value.Substring(0, 3); } else { _color2 = GetAutoTrimmedField(value, 3); } }
        }

        /// <summary>  
        /// </summary> 
        public string VIN
        {
            get
            {
                return _vIN;
            }
            set { if (value.Length > 17) { _vIN = value.Substring(0, 17); } else { _vIN = GetAutoTrimmedField(value, 17); } }
        }

        /// <summary> 
        ///  Abbreviated state of vehicle's registration origin   
        /// </summary> 
        public string RegState
        {
            get
            {
                return _regState;
            }
            set { if (value.Length > 2) { _regState = value.Substring(0, 2); } else { _regState = GetAutoTrimmedField(value, 2); } }
        }

        /// <summary> 
        ///  Vehicle's given registration number   
        /// </summary> 
        public string RegNum
        {
            get
            {
                return _regNum;
            }
            set { if (value.Length > 12) { _regNum = value.Substring(0, 12); } else { _regNum = GetAutoTrimmedField(value, 12); } }
        }

        /// <summary> 
        ///  Type of plate   
        /// </summary> 
        public string PlateType
        {
            get
            {
                return _plateType;
            }
            set { if (value.Length > 10) { _plateType = value.Substring(0, 10); } else { _plateType = GetAutoTrimmedField(value, 10); } }
        }

        /// <summary> 
        ///  When the registration plate for this vehicle expires   
        /// </summary> 
        public string RegExpDate
        {
            get
            {
                return _regExpDate;
            }
            set { if (value.Length > 8) { _regExpDate = value.Substring(0, 8); } else { _regExpDate = GetAutoTrimmedField(value, 8); } }
        }

        /// <summary> 
        ///  Estimated value of this vehicle   
        /// </summary> 
        public string ESTValue
        {
            get
            {
                return _eSTValue;
            }
            set { if (value.Length > 12) { _eSTValue = value.Substring(0, 12); } else { _eSTValue = GetAutoTrimmedField(value, 12); } }
        }

        /// <summary> 
        ///  IF recovered, when recovered   
        /// </summary> 
        public string RecoveredDate
        {
            get
            {
                return _recoveredDate;
            }
            set { if (value.Length > 8) { _recoveredDate = value.Substring(0, 8); } else { _recoveredDate = GetAutoTrimmedField(value, 8); } }
        }

        /// <summary> 
        ///  UC text description for now, might change to a code later (i.e. : TotallyStripped)   
        /// </summary> 
        public string RecoveredCondition
        {
            get
            {
                return _recoveredCondition;
            }
            set { if (value.Length > 35) { _recoveredCondition = value.Substring(0, 35); } else { _recoveredCondition = GetAutoTrimmedField(value, 35); } }
        }

        /// <summary> 
        ///  Estimated value of the vehicle's current condition / state   
        /// </summary> 
        public string RecoveredValue
        {
            get
            {
                return _recoveredValue;
            }
            set { if (value.Length > 12) { _recoveredValue = value.Substring(0, 12); } else { _recoveredValue = GetAutoTrimmedField(value, 12); } }
        }

        /// <summary> 
        ///  If recovered, specific zone that the vehicle was recovered in   
        /// </summary> 
        public string RecoveredZone
        {
            get
            {
                return _recoveredZone;
            }
            set { if (value.Length > 6) { _recoveredZone = value.Substring(0, 6); } else { _recoveredZone = GetAutoTrimmedField(value, 6); } }
        }

        /// <summary> 
        ///  If recovered, where at on the street   
        /// </summary> 
        public string RecoveredStreetNum
        {
            get
            {
                return _recoveredStreetNum;
            }
            set { if (value.Length > 6) { _recoveredStreetNum = value.Substring(0, 6); } else { _recoveredStreetNum = GetAutoTrimmedField(value, 6); } }
        }

        /// <summary> 
        ///  Street name where vehicle has been recovered   
        /// </summary> 
        public string RecoveredStreetName
        {
            get
            {
                return _recoveredStreetName;
            }
            set { if (value.Length > 25) { _recoveredStreetName = value.Substring(0, 25); } else { _recoveredStreetName = GetAutoTrimmedField(value, 25); } }
        }

        /// <summary> 
        ///  Street suffix for the street location where vehicle has been recovered   
        /// </summary> 
        public string RecoveredStreetSuf
        {
            get
            {
                return _recoveredStreetSuf;
            }
            set { if (value.Length > 4) { _recoveredStreetSuf = value.Substring(0, 4); } else { _recoveredStreetSuf = GetAutoTrimmedField(value, 4); } }
        }

        /// <summary> 
        ///  If street location not determined / applicable for vehicle recovery (lake, etc) then list text context here   
        /// </summary> 
        public string RecoveredLocation
        {
            get
            {
                return _recoveredLocation;
            }
            set { if (value.Length > 50) { _recoveredLocation = value.Substring(0, 50); } else { _recoveredLocation = GetAutoTrimmedField(value, 50); } }
        }

        /// <summary> 
        ///  What jurisdiction was responsible for recovering the vehicle, if applicable   
        /// </summary> 
        public string RecoveredJur
        {
            get
            {
                return _recoveredJur;
            }
            set { if (value.Length > 3) { _recoveredJur = value.Substring(0, 3); } else { _recoveredJur = GetAutoTrimmedField(value, 3); } }
        }

        /// <summary> 
        ///  In what city the vehicle was recovered in as well   
        /// </summary> 
        public string RecoveredCity
        {
            get
            {
                return _recoveredCity;
            }
            set { if (value.Length > 25) { _recoveredCity = value.Substring(0, 25); } else { _recoveredCity = GetAutoTrimmedField(value, 25); } }
        }

        /// <summary> 
        ///  In what state the vehicle was recovered at   
        /// </summary> 
        public string RecoveredState
        {
            get
            {
                return _recoveredState;
            }
            set { if (value.Length > 2) { _recoveredState = value.Substring(0, 2); } else { _recoveredState = GetAutoTrimmedField(value, 2); } }
        }

        /// <summary> 
        ///  If a towed vehicle, what company towed it   
        /// </summary> 
        public string TowedToCode
        {
            get
            {
                return _towedToCode;
            }
            set { if (value.Length > 5) { _towedToCode = value.Substring(0, 5); } else { _towedToCode = GetAutoTrimmedField(value, 5); } }
        }

        /// <summary> 
        ///  Text description of previous tow company if any   
        /// </summary> 
        public string TowedToDesc
        {
            get
            {
                return _towedToDesc;
            }
            set { if (value.Length > 30) { _towedToDesc = value.Substring(0, 30); } else { _towedToDesc = GetAutoTrimmedField(value, 30); } }
        }

        /// <summary> 
        ///  If known, location of where tow company lot situated   
        /// </summary> 
        public string TowedToStreetNum
        {
            get
            {
                return _towedToStreetNum;
            }
            set { if (value.Length > 6) { _towedToStreetNum = value.Substring(0, 6); } else { _towedToStreetNum = GetAutoTrimmedField(value, 6); } }
        }

        /// <summary> 
        ///  The street name / type associated with the tow company address   
        /// </summary> 
        public string TowedToStreetName
        {
            get
            {
                return _towedToStreetName;
            }
            set { if (value.Length > 25) { _towedToStreetName = value.Substring(0, 25); } else { _towedToStreetName = GetAutoTrimmedField(value, 25); } }
        }

        /// <summary> 
        ///  Street suffix for the Street Name   
        /// </summary> 
        public string TowedToStreetSuf
        {
            get
            {
                return _towedToStreetSuf;
            }
            set { if (value.Length > 4) { _towedToStreetSuf = value.Substring(0, 4); } else { _towedToStreetSuf = GetAutoTrimmedField(value, 4); } }
        }

        /// <summary> 
        ///  apartment number if any   
        /// </summary> 
        public string TowedToStreetApt
        {
            get
            {
                return _towedToStreetApt;
            }
            set { if (value.Length > 5) { _towedToStreetApt = value.Substring(0, 5); } else { _towedToStreetApt = GetAutoTrimmedField(value, 5); } }
        }

        /// <summary> 
        ///  jurisdiction tow company is located within   
        /// </summary> 
        public string TowedToJur
        {
            get
            {
                return _towedToJur;
            }
            set { if (value.Length > 3) { _towedToJur = value.Substring(0, 3); } else { _towedToJur = GetAutoTrimmedField(value, 3); } }
        }

        /// <summary> 
        ///  City that tow company is located within   
        /// </summary> 
        public string TowedToCity
        {
            get
            {
                return _towedToCity;
            }
            set { if (value.Length > 25) { _towedToCity = value.Substring(0, 25); } else { _towedToCity = GetAutoTrimmedField(value, 25); } }
        }

        /// <summary> 
        ///  State that tow company is located within   
        /// </summary> 
        public string TowedToState
        {
            get
            {
                return _towedToState;
            }
            set { if (value.Length > 2) { _towedToState = value.Substring(0, 2); } else { _towedToState = GetAutoTrimmedField(value, 2); } }
        }

        /// <summary> 
        ///  Zip code for the tow companies address location   
        /// </summary> 
        public string TowedToZip
        {
            get
            {
                return _towedToZip;
            }
            set { if (value.Length > 10) { _towedToZip = value.Substring(0, 10); } else { _towedToZip = GetAutoTrimmedField(value, 10); } }
        }

        /// <summary> 
        ///  what PDCAD code describes the business that caught the tow   
        /// </summary> 
        public string TowedByCode
        {
            get
            {
                return _towedByCode;
            }
            set { if (value.Length > 5) { _towedByCode = value.Substring(0, 5); } else { _towedByCode = GetAutoTrimmedField(value, 5); } }
        }

        /// <summary> 
        ///  text description of the business that caught the tow   
        /// </summary> 
        public string TowedByDesc
        {
            get
            {
                return _towedByDesc;
            }
            set { if (value.Length > 30) { _towedByDesc = value.Substring(0, 30); } else { _towedByDesc = GetAutoTrimmedField(value, 30); } }
        }

        /// <summary> 
        ///  how much money was charged to tow and store the vehicle   
        /// </summary> 
        public string TowingCharges
        {
            get
            {
                return _towingCharges;
            }
            set { if (value.Length > 9) { _towingCharges = value.Substring(0, 9); } else { _towingCharges = GetAutoTrimmedField(value, 9); } }
        }

        /// <summary> 
        ///  LastName portion of person who is claiming vehicle   
        /// </summary> 
        public string ReleasedToLast
        {
            get
            {
                return _releasedToLast;
            }
            set { if (value.Length > 20) { _releasedToLast = value.Substring(0, 20); } else { _releasedToLast = GetAutoTrimmedField(value, 20); } }
        }

        /// <summary> 
        ///  FirstName portion of person who is claiming vehicle   
        /// </summary> 
        public string ReleasedToFirst
        {
            get
            {
                return _releasedToFirst;
            }
            set { if (value.Length > 14) { _releasedToFirst = value.Substring(0, 14); } else { _releasedToFirst = GetAutoTrimmedField(value, 14); } }
        }

        /// <summary> 
        ///  MiddleName portion of person who is claiming vehicle   
        /// </summary> 
        public string ReleasedToMiddle
        {
            get
            {
                return _releasedToMiddle;
            }
            set { if (value.Length > 14) { _releasedToMiddle = value.Substring(0, 14); } else { _releasedToMiddle = GetAutoTrimmedField(value, 14); } }
        }

        /// <summary> 
        ///  Suffix quailifer portion of person who is claiming vehicle   
        /// </summary> 
        public string ReleasedToQual
        {
            get
            {
                return _releasedToQual;
            }
            set { if (value.Length > 4) { _releasedToQual = value.Substring(0, 4); } else { _releasedToQual = GetAutoTrimmedField(value, 4); } }
        }

        /// <summary> 
        ///  Whether vehicle was involved with an arrest   
        /// </summary> 
        public string CreatedInArrest
        {
            get
            {
                return _createdInArrest;
            }
            set { if (value.Length > 1) { _createdInArrest = value.Substring(0, 1); } else { _createdInArrest = GetAutoTrimmedField(value, 1); } }
        }

        /// <summary> 
        ///  State reference stat   
        /// </summary> 
        public string StateRefStat
        {
            get
            {
                return _stateRefStat;
            }
            set { if (value.Length > 1) { _stateRefStat = value.Substring(0, 1); } else { _stateRefStat = GetAutoTrimmedField(value, 1); } }
        }

        /// <summary> 
        ///  State reference date   
        /// </summary> 
        public string StateRefDate
        {
            get
            {
                return _stateRefDate;
            }
            set { if (value.Length > 8) { _stateRefDate = value.Substring(0, 8); } else { _stateRefDate = GetAutoTrimmedField(value, 8); } }
        }

        /// <summary> 
        ///  State reference Number   
        /// </summary> 
        public string StateRefNum
        {
            get
            {
                return _stateRefNum;
            }
            set { if (value.Length > 10) { _stateRefNum = value.Substring(0, 10); } else { _stateRefNum = GetAutoTrimmedField(value, 10); } }
        }

        /// <summary> 
        ///  NCIC reference stat   
        /// </summary> 
        public string NCICRefStat
        {
            get
            {
                return _nCICRefStat;
            }
            set { if (value.Length > 1) { _nCICRefStat = value.Substring(0, 1); } else { _nCICRefStat = GetAutoTrimmedField(value, 1); } }
        }

        /// <summary> 
        ///  NCIC reference date   
        /// </summary> 
        public string NCICRefDate
        {
            get
            {
                return _nCICRefDate;
            }
            set { if (value.Length > 8) { _nCICRefDate = value.Substring(0, 8); } else { _nCICRefDate = GetAutoTrimmedField(value, 8); } }
        }

        /// <summary> 
        ///  Nation Criminal Investigative Computer reference Number (national registery)   
        /// </summary> 
        public string NCICRefNum
        {
            get
            {
                return _nCICRefNum;
            }
            set { if (value.Length > 10) { _nCICRefNum = value.Substring(0, 10); } else { _nCICRefNum = GetAutoTrimmedField(value, 10); } }
        }

        /// <summary> 
        ///  Test field used for conversion purposes to refer back to the original VCAD dataset   
        /// </summary> 
        public string OriginalCaseNum
        {
            get
            {
                return _originalCaseNum;
            }
            set { if (value.Length > 20) { _originalCaseNum = value.Substring(0, 20); } else { _originalCaseNum = GetAutoTrimmedField(value, 20); } }
        }

        /// <summary> 
        ///  Test field used for conversion purposes to refer back to the original VCAD dataset   
        /// </summary> 
        public string OriginalCaseSeq
        {
            get
            {
                return _originalCaseSeq;
            }
            set { if (value.Length > 3) { _originalCaseSeq = value.Substring(0, 3); } else { _originalCaseSeq = GetAutoTrimmedField(value, 3); } }
        }

        /// <summary> 
        ///  date this was even created   
        /// </summary> 
        public string EnteredDate
        {
            get
            {
                return _enteredDate;
            }
            set { if (value.Length > 8) { _enteredDate = value.Substring(0, 8); } else { _enteredDate = GetAutoTrimmedField(value, 8); } }
        }

        /// <summary> 
        ///  Whether vehicle is a stolenreported or recovered designation   
        /// </summary> 
        public string StolenRecoveredDesig
        {
            get
            {
                return _stolenRecoveredDesig;
            }
            set { if (value.Length > 1) { _stolenRecoveredDesig = value.Substring(0, 1); } else { _stolenRecoveredDesig = GetAutoTrimmedField(value, 1); } }
        }

        /// <summary> 
        ///  Vehicle Identification Number: this should only be used for IBR formatting   
        /// </summary> 
        public string HullSN
        {
            get
            {
                return _hullSN;
            }
            set { if (value.Length > 20) { _hullSN = value.Substring(0, 20); } else { _hullSN = GetAutoTrimmedField(value, 20); } }
        }

        /// <summary> 
        ///  USGC record number   
        /// </summary> 
        public string CoastGuardDocNum
        {
            get
            {
                return _coastGuardDocNum;
            }
            set { if (value.Length > 10) { _coastGuardDocNum = value.Substring(0, 10); } else { _coastGuardDocNum = GetAutoTrimmedField(value, 10); } }
        }

        /// <summary> 
        ///  Number applied to vehicle by agency or owner   
        /// </summary> 
        public string OwnerAppliedNum
        {
            get
            {
                return _ownerAppliedNum;
            }
            set { if (value.Length > 20) { _ownerAppliedNum = value.Substring(0, 20); } else { _ownerAppliedNum = GetAutoTrimmedField(value, 20); } }
        }

        /// <summary> 
        ///  Brand of vehicle ie:BOAT-US   
        /// </summary> 
        public string BoatBrand
        {
            get
            {
                return _boatBrand;
            }
            set { if (value.Length > 4) { _boatBrand = value.Substring(0, 4); } else { _boatBrand = GetAutoTrimmedField(value, 4); } }
        }

        /// <summary> 
        ///  If boat-i.e. :Y for yACHt   
        /// </summary> 
        public string BoatType
        {
            get
            {
                return _boatType;
            }
            set { if (value.Length > 3) { _boatType = value.Substring(0, 3); } else { _boatType = GetAutoTrimmedField(value, 3); } }
        }

        /// <summary> 
        ///  If boat: material of vehicle's hull ie: F for fiberglass   
        /// </summary> 
        public string HullMaterial
        {
            get
            {
                return _hullMaterial;
            }
            set { if (value.Length > 2) { _hullMaterial = value.Substring(0, 2); } else { _hullMaterial = GetAutoTrimmedField(value, 2); } }
        }

        /// <summary> 
        ///  If boat: material of vehicle's hull ie: R for rounded   
        /// </summary> 
        public string HullShape
        {
            get
            {
                return _hullShape;
            }
            set { if (value.Length > 2) { _hullShape = value.Substring(0, 2); } else { _hullShape = GetAutoTrimmedField(value, 2); } }
        }

        /// <summary> 
        ///  If boat: describes whether there is an engine attached for power or not. Y for yes, N if not   
        /// </summary> 
        public string EPD
        {
            get
            {
                return _ePD;
            }
            set { if (value.Length > 1) { _ePD = value.Substring(0, 1); } else { _ePD = GetAutoTrimmedField(value, 1); } }
        }

        /// <summary> 
        ///  For boats -and may be extended to vehicles as needed: Describes whether power 'propelled' the object or not, such as MECH for a sailboat   
        /// </summary> 
        public string Propulsion
        {
            get
            {
                return _propulsion;
            }
            set { if (value.Length > 2) { _propulsion = value.Substring(0, 2); } else { _propulsion = GetAutoTrimmedField(value, 2); } }
        }

        /// <summary> 
        ///  CG code for what type of object this vehicle is (i.e. : PWC stands for PersonalWatercraft)   
        /// </summary> 
        public string BoatCategory
        {
            get
            {
                return _boatCategory;
            }
            set { if (value.Length > 2) { _boatCategory = value.Substring(0, 2); } else { _boatCategory = GetAutoTrimmedField(value, 2); } }
        }

        /// <summary> 
        ///  CG code for the more specific manufacturer involved with this vessel   
        /// </summary> 
        public string BoatMake
        {
            get
            {
                return _boatMake;
            }
            set { if (value.Length > 4) { _boatMake = value.Substring(0, 4); } else { _boatMake = GetAutoTrimmedField(value, 4); } }
        }

        /// <summary> 
        ///  If boat -CG code for the estimated length of this vessel   
        /// </summary> 
        public string BoatLength
        {
            get
            {
                return _boatLength;
            }
            set { if (value.Length > 4) { _boatLength = value.Substring(0, 4); } else { _boatLength = GetAutoTrimmedField(value, 4); } }
        }

        /// <summary> 
        ///  If boat-amount of engines   
        /// </summary> 
        public string EPDAmount
        {
            get
            {
                return _ePDAmount;
            }
            set { if (value.Length > 4) { _ePDAmount = value.Substring(0, 4); } else { _ePDAmount = GetAutoTrimmedField(value, 4); } }
        }

        /// <summary> 
        ///  Whether vehicle record is clean for IBR purposes or not   
        /// </summary> 
        public string IBRdirty
        {
            get
            {
                return _iBRdirty;
            }
            set { if (value.Length > 1) { _iBRdirty = value.Substring(0, 1); } else { _iBRdirty = GetAutoTrimmedField(value, 1); } }
        }

        /// <summary> 
        ///  date this veh record was created   
        /// </summary> 
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set { if (value.Length > 8) { _createdDate = value.Substring(0, 8); } else { _createdDate = GetAutoTrimmedField(value, 8); } }
        }

        /// <summary> 
        ///  time that this veh record was created   
        /// </summary> 
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set { if (value.Length > 4) { _createdTime = value.Substring(0, 4); } else { _createdTime = GetAutoTrimmedField(value, 4); } }
        }

        /// <summary> 
        ///  officer id who created this record   
        /// </summary> 
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set { if (value.Length > 7) { _createdID = value.Substring(0, 7); } else { _createdID = GetAutoTrimmedField(value, 7); } }
        }

        /// <summary> 
        ///  date this vehicle record was modified   
        /// </summary> 
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set { if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); } else { _modifiedDate = GetAutoTrimmedField(value, 8); } }
        }

        /// <summary> 
        ///  time this vehicle record was modified   
        /// </summary> 
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set { if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); } else { _modifiedTime = GetAutoTrimmedField(value, 4); } }
        }

        /// <summary> 
        ///  officer who modified this record   
        /// </summary> 
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set { if (value.Length > 7) { _modifiedID = value.Substring(0, 7); } else { _modifiedID = GetAutoTrimmedField(value, 7); } }
        }

        /// <summary> 
        ///  property number that this vehicle has been tracked with   
        /// </summary> 
        public string PropertyNumberIfUsed
        {
            get
            {
                return _propertyNumberIfUsed;
            }
            set { if (value.Length > 20) { _propertyNumberIfUsed = value.Substring(0, 20); } else { _propertyNumberIfUsed = GetAutoTrimmedField(value, 20); } }
        }

        /// <summary> 
        ///  Troop   
        /// </summary> 
        public string Troop
        {
            get
            {
                return _troop;
            }
            set { if (value.Length > 3) { _troop = value.Substring(0, 3); } else { _troop = GetAutoTrimmedField(value, 3); } }
        }

        /// <summary> 
        ///  Barracks   
        /// </summary> 
        public string Barracks
        {
            get
            {
                return _barracks;
            }
            set { if (value.Length > 3) { _barracks = value.Substring(0, 3); } else { _barracks = GetAutoTrimmedField(value, 3); } }
        }

        /// <summary> 
        ///  Unique Key via SQL GUID   
        /// </summary> 
        public string VehID
        {
            get
            {
                return _vehID;
            }
            // 32 characters holds a GUID written as hex digits without hyphens. A 36-character
            // hyphenated GUID string is cut to its first 32 characters: it keeps the four hyphens
            // and drops the last four hex digits.
            set { if (value.Length > 32) { _vehID = value.Substring(0, 32); } else { _vehID = GetAutoTrimmedField(value, 32); } }
        }

        /// <summary> 
        ///  OwnerGUID   
        /// </summary> 
        public string OwnerGUID
        {
            get
            {
                return _ownerGUID;
            }
            // Same 32-character cap as VehID.
            set { if (value.Length > 32) { _ownerGUID = value.Substring(0, 32); } else { _ownerGUID = GetAutoTrimmedField(value, 32); } }
        }

        /// <summary> 
        ///  If known, direction that proceeded it   
        /// </summary> 
        public string RecoveredStreetPreDir
        {
            get
            {
                return _recoveredStreetPreDir;
            }
            set { if (value.Length > 2) { _recoveredStreetPreDir = value.Substring(0, 2); } else { _recoveredStreetPreDir = GetAutoTrimmedField(value, 2); } }
        }

        /// <summary> 
        ///  If known, direction that followed it   
        /// </summary> 
        public string RecoveredStreetPostDir
        {
            get
            {
                return _recoveredStreetPostDir;
            }
            set { if (value.Length > 2) { _recoveredStreetPostDir = value.Substring(0, 2); } else { _recoveredStreetPostDir = GetAutoTrimmedField(value, 2); } }
        }

        /// <summary> 
        ///  If known, direction proceeded   
        /// </summary> 
        public string TowedToStreetPreDir
        {
            get
            {
                return _towedToStreetPreDir;
            }
            set { if (value.Length > 2) { _towedToStreetPreDir = value.Substring(0, 2); } else { _towedToStreetPreDir = GetAutoTrimmedField(value, 2); } }
        }

        /// <summary> 
        ///  If known, Direction that followed after street name   
        /// </summary> 
        public string TowedToStreetPostDir
        {
            get
            {
                return _towedToStreetPostDir;
            }
            set { if (value.Length > 2) { _towedToStreetPostDir = value.Substring(0, 2); } else { _towedToStreetPostDir = GetAutoTrimmedField(value, 2); } }
        }

        /// <summary> 
        ///  Carickacking   
        /// </summary> 
        public string CarJackingYN
        {
            get
            {
                return _carJackingYN;
            }
            // One-character flag: "YES" is cut to "Y". An empty value is stored as one space
            // unless AutoTrimFields is on.
            set { if (value.Length > 1) { _carJackingYN = value.Substring(0, 1); } else { _carJackingYN = GetAutoTrimmedField(value, 1); } }
        }

        /// <summary> 
        ///  Carickacking Bump Rob   
        /// </summary> 
        public string CarJackingBumpRobYN
        {
            get
            {
                return _carJackingBumpRobYN;
            }
            set { if (value.Length > 1) { _carJackingBumpRobYN = value.Substring(0, 1); } else { _carJackingBumpRobYN = GetAutoTrimmedField(value, 1); } }
        }

        /// <summary> 
        ///  Carickacking Withness by driver   
        /// </summary> 
        public string CarJackingWitnessYN
        {
            get
            {
                return _carJackingWitnessYN;
            }
            set { if (value.Length > 1) { _carJackingWitnessYN = value.Substring(0, 1); } else { _carJackingWitnessYN = GetAutoTrimmedField(value, 1); } }
        }

        /// <summary> 
        ///  Carickacking Shooting Occured Y/N   
        /// </summary> 
        public string CarJackingShootingYN
        {
            get
            {
                return _carJackingShootingYN;
            }
            set { if (value.Length > 1) { _carJackingShootingYN = value.Substring(0, 1); } else { _carJackingShootingYN = GetAutoTrimmedField(value, 1); } }
        }

        /// <summary> 
        ///  filler for future fields   
        /// </summary> 
        public string filler
        {
            get
            {
                return _filler;
            }
            // The last field; its 144 characters run from position 823 to the end of the
            // 967-character record.
            set { if (value.Length > 144) { _filler = value.Substring(0, 144); } else { _filler = GetAutoTrimmedField(value, 144); } }
        }
        #region Private Fields

        //Private fields. Hide this data directly. 

        private string _recordToSplit;

        /// <summary>
        /// Next read position for GetField, 1-based, so 1 means the first character. -1 means
        /// splitting is finished and every further GetField returns an empty string. Only
        /// PrepGetField sets it back to 1, so every split has to begin with PrepGetField.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Holds the record while tRecBuffer builds it. PrepAddToRecord resets it at the start of
        /// each build.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// The backing fields start as "" rather than padded, so a new instance returns "" from
        /// every property until it is assigned. The record it builds is still 967 spaces, because
        /// tRecBuffer pads each field.
        /// </summary>
        private string _casenum = string.Empty;

        private string _seq = string.Empty;

        private string _linkedToOffense = string.Empty;

        private string _linkedToPersonType = string.Empty;

        private string _linkedToPerson = string.Empty;

        private string _typeOfLoss = string.Empty;

        private string _callNum = string.Empty;

        private string _nIBRSPropertyCode = string.Empty;

        private string _vehYr = string.Empty;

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

        private string _eSTValue = string.Empty;

        private string _recoveredDate = string.Empty;

        private string _recoveredCondition = string.Empty;

        private string _recoveredValue = string.Empty;

        private string _recoveredZone = string.Empty;

        private string _recoveredStreetNum = string.Empty;

        private string _recoveredStreetName = string.Empty;

        private string _recoveredStreetSuf = string.Empty;

        private string _recoveredLocation = string.Empty;

        private string _recoveredJur = string.Empty;

        private string _recoveredCity = string.Empty;

        private string _recoveredState = string.Empty;

        private string _towedToCode = string.Empty;

        private string _towedToDesc = string.Empty;

        private string _towedToStreetNum = string.Empty;

        private string _towedToStreetName = string.Empty;

        private string _towedToStreetSuf = string.Empty;

        private string _towedToStreetApt = string.Empty;

        private string _towedToJur = string.Empty;

        private string _towedToCity = string.Empty;

        private string _towedToState = string.Empty;

        private string _towedToZip = string.Empty;

        private string _towedByCode = string.Empty;

        private string _towedByDesc = string.Empty;

        private string _towingCharges = string.Empty;

        private string _releasedToLast = string.Empty;

        private string _releasedToFirst = string.Empty;

        private string _releasedToMiddle = string.Empty;

        private string _releasedToQual = string.Empty;

        private string _createdInArrest = string.Empty;

        private string _stateRefStat = string.Empty;

        private string _stateRefDate = string.Empty;

        private string _stateRefNum = string.Empty;

        private string _nCICRefStat = string.Empty;

        private string _nCICRefDate = string.Empty;

        private string _nCICRefNum = string.Empty;

        private string _originalCaseNum = string.Empty;

        private string _originalCaseSeq = string.Empty;

        private string _enteredDate = string.Empty;

        private string _stolenRecoveredDesig = string.Empty;

        private string _hullSN = string.Empty;

        private string _coastGuardDocNum = string.Empty;

        private string _ownerAppliedNum = string.Empty;

        private string _boatBrand = string.Empty;

        private string _boatType = string.Empty;

        private string _hullMaterial = string.Empty;

        private string _hullShape = string.Empty;

        private string _ePD = string.Empty;

        private string _propulsion = string.Empty;

        private string _boatCategory = string.Empty;

        private string _boatMake = string.Empty;

        private string _boatLength = string.Empty;

        private string _ePDAmount = string.Empty;

        private string _iBRdirty = string.Empty;

        private string _createdDate = string.Empty;

        private string _createdTime = string.Empty;

        private string _createdID = string.Empty;

        private string _modifiedDate = string.Empty;

        private string _modifiedTime = string.Empty;

        private string _modifiedID = string.Empty;

        private string _propertyNumberIfUsed = string.Empty;

        private string _troop = string.Empty;

        private string _barracks = string.Empty;

        private string _vehID = string.Empty;

        private string _ownerGUID = string.Empty;

        private string _recoveredStreetPreDir = string.Empty;

        private string _recoveredStreetPostDir = string.Empty;

        private string _towedToStreetPreDir = string.Empty;

        private string _towedToStreetPostDir = string.Empty;

        private string _carJackingYN = string.Empty;

        private string _carJackingBumpRobYN = string.Empty;

        private string _carJackingWitnessYN = string.Empty;

        private string _carJackingShootingYN = string.Empty;

        private string _filler = string.Empty;

        #endregion

        #endregion

        #region Constructor and Destructors

        /// <summary>
        ///  Default Constructor for class 
        /// </summary>
        public Veh()
        {
        }

        /// <summary>
        ///  Implement IDisposable.
        /// </summary>
        public void Dispose()
        {
            //Put cleanup code in the Dispose(bool disposing) method. 
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///  Properly clean up resources the garbage collector
        /// </summary>
        private bool _disposed;

        /// <summary>
        ///  For proper cleanup of resources
        /// </summary>
        private void Dispose(bool disposing)
        {
            // A second call changes nothing. The class holds only strings, shorts and bools, so
            // there is nothing to release.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        #region Standard Record Logic

        /// <summary>
        ///  Returns field name for the desired position 
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            //Return the appropriate field name based on the field position. 
            switch (fieldNumber)
            {
                // The names are the property names and have to mirror tFieldByName in both
                // directions. A number outside 0-92 gives an empty string.
                case 0:
			        return "Casenum";
		        case 1:
			        return "Seq";
		        case 2:
			        return "LinkedToOffense";
		        case 3:
			        return "LinkedToPersonType";
		        case 4:
			        return "LinkedToPerson";
		        case 5:
			        return "TypeOfLoss";
		        case 6:
			        return "CallNum";
		        case 7:
			        return "NIBRSPropertyCode";
		        case 8:
			        return "VehYr";
		        case 9:
			        return "Make";
		        case 10:
			        return "Style";
		        case 11:
			        return "Model";
		        case 12:
			        return "Color1";
		        case 13:
			        return "Color2";
		        case 14:
			        return "VIN";
		        case 15:
			        return "RegState";
		        case 16:
			        return "RegNum";
		        case 17:
			        return "PlateType";
		        case 18:
			        return "RegExpDate";
		        case 19:
			        return "ESTValue";
		        case 20:
			        return "RecoveredDate";
		        case 21:
			        return "RecoveredCondition";
		        case 22:
			        return "RecoveredValue";
		        case 23:
			        return "RecoveredZone";
		        case 24:
			        return "RecoveredStreetNum";
		        case 25:
			        return "RecoveredStreetName";
		        case 26:
			        return "RecoveredStreetSuf";
		        case 27:
			        return "RecoveredLocation";
		        case 28:
			        return "RecoveredJur";
		        case 29:
			        return "RecoveredCity";
		        case 30:
			        return "RecoveredState";
		        case 31:
			        return "TowedToCode";
		        case 32:
			        return "TowedToDesc";
		        case 33:
			        return "TowedToStreetNum";
		        case 34:
			        return "TowedToStreetName";
		        case 35:
			        return "TowedToStreetSuf";
		        case 36:
			        return "TowedToStreetApt";
		        case 37:
			        return "TowedToJur";
		        case 38:
			        return "TowedToCity";
		        case 39:
			        return "TowedToState";
		        case 40:
			        return "TowedToZip";
		        case 41:
			        return "TowedByCode";
		        case 42:
			        return "TowedByDesc";
		        case 43:
			        return "TowingCharges";
		        case 44:
			        return "ReleasedToLast";
		        case 45:
			        return "ReleasedToFirst";
		        case 46:
			        return "ReleasedToMiddle";
		        case 47:
			        return "ReleasedToQual";
		        case 48:
			        return "CreatedInArrest";
		        case 49:
			        return "StateRefStat";
		        case 50:
			        return "StateRefDate";
		        case 51:
			        return "StateRefNum";
		        case 52:
			        return "NCICRefStat";
		        case 53:
			        return "NCICRefDate";
		        case 54:
			        return "NCICRefNum";
		        case 55:
			        return "OriginalCaseNum";
		        case 56:
			        return "OriginalCaseSeq";
		        case 57:
			        return "EnteredDate";
		        case 58:
			        return "StolenRecoveredDesig";
		        case 59:
			        return "HullSN";
		        case 60:
			        return "CoastGuardDocNum";
		        case 61:
			        return "OwnerAppliedNum";
		        case 62:
			        return "BoatBrand";
		        case 63:
			        return "BoatType";
		        case 64:
			        return "HullMaterial";
		        case 65:
			        return "HullShape";
		        case 66:
			        return "EPD";
		        case 67:
			        return "Propulsion";
		        case 68:
			        return "BoatCategory";
		        case 69:
			        return "BoatMake";
		        case 70:
			        return "BoatLength";
		        case 71:
			        return "EPDAmount";
		        case 72:
			        return "IBRdirty";
		        case 73:
			        return "CreatedDate";
		        case 74:
			        return "CreatedTime";
		        case 75:
			        return "CreatedID";
		        case 76:
			        return "ModifiedDate";
		        case 77:
			        return "ModifiedTime";
		        case 78:
			        return "ModifiedID";
		        case 79:
			        return "PropertyNumberIfUsed";
		        case 80:
			        return "Troop";
		        case 81:
			        return "Barracks";
		        case 82:
			        return "VehID";
		        case 83:
			        return "OwnerGUID";
		        case 84:
			        return "RecoveredStreetPreDir";
		        case 85:
			        return "RecoveredStreetPostDir";
		        case 86:
			        return "TowedToStreetPreDir";
		        case 87:
			        return "TowedToStreetPostDir";
		        case 88:
			        return "CarJackingYN";
		        case 89:
			        return "CarJackingBumpRobYN";
		        case 90:
			        return "CarJackingWitnessYN";
		        case 91:
			        return "CarJackingShootingYN";
		        case 92:
			        return "filler";
                default:
                    break;
            }
            //Otherwise return an empty string. 
            return string.Empty;
        }

        /// <summary>
        ///  Returns the field number associated with the field name
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            //Return the appropriate field number from the fieldname. 
            switch (fieldName)
            {
                // The switch compares names exactly and case-sensitively. "filler" matches, while
                // "Filler" returns -1.
                case "Casenum":
			        return 0;
		        case "Seq":
			        return 1;
		        case "LinkedToOffense":
			        return 2;
		        case "LinkedToPersonType":
			        return 3;
		        case "LinkedToPerson":
			        return 4;
		        case "TypeOfLoss":
			        return 5;
		        case "CallNum":
			        return 6;
		        case "NIBRSPropertyCode":
			        return 7;
		        case "VehYr":
			        return 8;
		        case "Make":
			        return 9;
		        case "Style":
			        return 10;
		        case "Model":
			        return 11;
		        case "Color1":
			        return 12;
		        case "Color2":
			        return 13;
		        case "VIN":
			        return 14;
		        case "RegState":
			        return 15;
		        case "RegNum":
			        return 16;
		        case "PlateType":
			        return 17;
		        case "RegExpDate":
			        return 18;
		        case "ESTValue":
			        return 19;
		        case "RecoveredDate":
			        return 20;
		        case "RecoveredCondition":
			        return 21;
		        case "RecoveredValue":
			        return 22;
		        case "RecoveredZone":
			        return 23;
		        case "RecoveredStreetNum":
			        return 24;
		        case "RecoveredStreetName":
			        return 25;
		        case "RecoveredStreetSuf":
			        return 26;
		        case "RecoveredLocation":
			        return 27;
		        case "RecoveredJur":
			        return 28;
		        case "RecoveredCity":
			        return 29;
		        case "RecoveredState":
			        return 30;
		        case "TowedToCode":
			        return 31;
		        case "TowedToDesc":
			        return 32;
		        case "TowedToStreetNum":
			        return 33;
		        case "TowedToStreetName":
			        return 34;
		        case "TowedToStreetSuf":
			        return 35;
		        case "TowedToStreetApt":
			        return 36;
		        case "TowedToJur":
			        return 37;
		        case "TowedToCity":
			        return 38;
		        case "TowedToState":
			        return 39;
		        case "TowedToZip":
			        return 40;
		        case "TowedByCode":
			        return 41;
		        case "TowedByDesc":
			        return 42;
		        case "TowingCharges":
			        return 43;
		        case "ReleasedToLast":
			        return 44;
		        case "ReleasedToFirst":
			        return 45;
		        case "ReleasedToMiddle":
			        return 46;
		        case "ReleasedToQual":
			        return 47;
		        case "CreatedInArrest":
			        return 48;
		        case "StateRefStat":
			        return 49;
		        case "StateRefDate":
			        return 50;
		        case "StateRefNum":
			        return 51;
		        case "NCICRefStat":
			        return 52;
		        case "NCICRefDate":
			        return 53;
		        case "NCICRefNum":
			        return 54;
		        case "OriginalCaseNum":
			        return 55;
		        case "OriginalCaseSeq":
			        return 56;
		        case "EnteredDate":
			        return 57;
		        case "StolenRecoveredDesig":
			        return 58;
		        case "HullSN":
			        return 59;
		        case "CoastGuardDocNum":
			        return 60;
		        case "OwnerAppliedNum":
			        return 61;
		        case "BoatBrand":
			        return 62;
		        case "BoatType":
			        return 63;
		        case "HullMaterial":
			        return 64;
		        case "HullShape":
			        return 65;
		        case "EPD":
			        return 66;
		        case "Propulsion":
			        return 67;
		        case "BoatCategory":
			        return 68;
		        case "BoatMake":
			        return 69;
		        case "BoatLength":
			        return 70;
		        case "EPDAmount":
			        return 71;
		        case "IBRdirty":
			        return 72;
		        case "CreatedDate":
			        return 73;
		        case "CreatedTime":
			        return 74;
		        case "CreatedID":
			        return 75;
		        case "ModifiedDate":
			        return 76;
		        case "ModifiedTime":
			        return 77;
		        case "ModifiedID":
			        return 78;
		        case "PropertyNumberIfUsed":
			        return 79;
		        case "Troop":
			        return 80;
		        case "Barracks":
			        return 81;
		        case "VehID":
			        return 82;
		        case "OwnerGUID":
			        return 83;
		        case "RecoveredStreetPreDir":
			        return 84;
		        case "RecoveredStreetPostDir":
			        return 85;
		        case "TowedToStreetPreDir":
			        return 86;
		        case "TowedToStreetPostDir":
			        return 87;
		        case "CarJackingYN":
			        return 88;
		        case "CarJackingBumpRobYN":
			        return 89;
		        case "CarJackingWitnessYN":
			        return 90;
		        case "CarJackingShootingYN":
			        return 91;
		        case "filler":
			        return 92;
                default:
                    break;
            }
            // -1 stands for any unknown name. Field numbers start at 0, so -1 never collides with
            // a real field.
            return -1;
        }

        /// <summary>
        ///  Returns the field start position for fixed length records 
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            //Return the appropriate start position based on field. 
            switch (fieldNumber)
            {
                case 0:
			        // Starts are 0-based, and each one is the previous start plus the previous
			        // width. Seq starts at 20 = 0 + 20, and filler at 823 = 822 + 1. The build and
			        // split in tRecBuffer never read this table; they walk the widths in order.
			        // This table therefore has to be kept in step with tFieldLength by hand.
			        return 0;
		        case 1:
			        return 20;
		        case 2:
			        return 23;
		        case 3:
			        return 26;
		        case 4:
			        return 27;
		        case 5:
			        return 30;
		        case 6:
			        return 32;
		        case 7:
			        return 35;
		        case 8:
			        return 39;
		        case 9:
			        return 43;
		        case 10:
			        return 47;
		        case 11:
			        return 49;
		        case 12:
			        return 79;
		        case 13:
			        return 82;
		        case 14:
			        return 85;
		        case 15:
			        return 102;
		        case 16:
			        return 104;
		        case 17:
			        return 116;
		        case 18:
			        return 126;
		        case 19:
			        return 134;
		        case 20:
			        return 146;
		        case 21:
			        return 154;
		        case 22:
			        return 189;
		        case 23:
			        return 201;
		        case 24:
			        return 207;
		        case 25:
			        return 213;
		        case 26:
			        return 238;
		        case 27:
			        return 242;
		        case 28:
			        return 292;
		        case 29:
			        return 295;
		        case 30:
			        return 320;
		        case 31:
			        return 322;
		        case 32:
			        return 327;
		        case 33:
			        return 357;
		        case 34:
			        return 363;
		        case 35:
			        return 388;
		        case 36:
			        return 392;
		        case 37:
			        return 397;
		        case 38:
			        return 400;
		        case 39:
			        return 425;
		        case 40:
			        return 427;
		        case 41:
			        return 437;
		        case 42:
			        return 442;
		        case 43:
			        return 472;
		        case 44:
			        return 481;
		        case 45:
			        return 501;
		        case 46:
			        return 515;
		        case 47:
			        return 529;
		        case 48:
			        return 533;
		        case 49:
			        return 534;
		        case 50:
			        return 535;
		        case 51:
			        return 543;
		        case 52:
			        return 553;
		        case 53:
			        return 554;
		        case 54:
			        return 562;
		        case 55:
			        return 572;
		        case 56:
			        return 592;
		        case 57:
			        return 595;
		        case 58:
			        return 603;
		        case 59:
			        return 604;
		        case 60:
			        return 624;
		        case 61:
			        return 634;
		        case 62:
			        return 654;
		        case 63:
			        return 658;
		        case 64:
			        return 661;
		        case 65:
			        return 663;
		        case 66:
			        return 665;
		        case 67:
			        return 666;
		        case 68:
			        return 668;
		        case 69:
			        return 670;
		        case 70:
			        return 674;
		        case 71:
			        return 678;
		        case 72:
			        return 682;
		        case 73:
			        return 683;
		        case 74:
			        return 691;
		        case 75:
			        return 695;
		        case 76:
			        return 702;
		        case 77:
			        return 710;
		        case 78:
			        return 714;
		        case 79:
			        return 721;
		        case 80:
			        return 741;
		        case 81:
			        return 744;
		        case 82:
			        return 747;
		        case 83:
			        return 779;
		        case 84:
			        return 811;
		        case 85:
			        return 813;
		        case 86:
			        return 815;
		        case 87:
			        return 817;
		        case 88:
			        return 819;
		        case 89:
			        return 820;
		        case 90:
			        return 821;
		        case 91:
			        return 822;
		        case 92:
			        // filler is the last field: 823 + 144 = 967, the fixed record length.
			        return 823;
                default:
                    break;
            }
            // A number outside 0-92 also returns 0, the same value as Casenum. A caller has to
            // check the number first to tell the two apart.
            return 0;
        }

        /// <summary> 
        ///  Returns the field length based on the field number. 
        /// </summary> 
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                // Each width here has to match the cap in the setter of the same field, e.g.
                // Casenum's 20 and its Substring(0, 20). tRecBuffer pads and slices by these
                // widths, so a mismatch shifts every later field.
                case 0:
			        return 20;
		        case 1:
			        return 3;
		        case 2:
			        return 3;
		        case 3:
			        return 1;
		        case 4:
			        return 3;
		        case 5:
			        return 2;
		        case 6:
			        return 3;
		        case 7:
			        return 4;
		        case 8:
			        return 4;
		        case 9:
			        return 4;
		        case 10:
			        return 2;
		        case 11:
			        return 30;
		        case 12:
			        return 3;
		        case 13:
			        return 3;
		        case 14:
			        return 17;
		        case 15:
			        return 2;
		        case 16:
			        return 12;
		        case 17:
			        return 10;
		        case 18:
			        return 8;
		        case 19:
			        return 12;
		        case 20:
			        return 8;
		        case 21:
			        return 35;
		        case 22:
			        return 12;
		        case 23:
			        return 6;
		        case 24:
			        return 6;
		        case 25:
			        return 25;
		        case 26:
			        return 4;
		        case 27:
			        return 50;
		        case 28:
			        return 3;
		        case 29:
			        return 25;
		        case 30:
			        return 2;
		        case 31:
			        return 5;
		        case 32:
			        return 30;
		        case 33:
			        return 6;
		        case 34:
			        return 25;
		        case 35:
			        return 4;
		        case 36:
			        return 5;
		        case 37:
			        return 3;
		        case 38:
			        return 25;
		        case 39:
			        return 2;
		        case 40:
			        return 10;
		        case 41:
			        return 5;
		        case 42:
			        return 30;
		        case 43:
			        return 9;
		        case 44:
			        return 20;
		        case 45:
			        return 14;
		        case 46:
			        return 14;
		        case 47:
			        return 4;
		        case 48:
			        return 1;
		        case 49:
			        return 1;
		        case 50:
			        return 8;
		        case 51:
			        return 10;
		        case 52:
			        return 1;
		        case 53:
			        return 8;
		        case 54:
			        return 10;
		        case 55:
			        return 20;
		        case 56:
			        return 3;
		        case 57:
			        return 8;
		        case 58:
			        return 1;
		        case 59:
			        return 20;
		        case 60:
			        return 10;
		        case 61:
			        return 20;
		        case 62:
			        return 4;
		        case 63:
			        return 3;
		        case 64:
			        return 2;
		        case 65:
			        return 2;
		        case 66:
			        return 1;
		        case 67:
			        return 2;
		        case 68:
			        return 2;
		        case 69:
			        return 4;
		        case 70:
			        return 4;
		        case 71:
			        return 4;
		        case 72:
			        return 1;
		        case 73:
			        return 8;
		        case 74:
			        return 4;
		        case 75:
			        return 7;
		        case 76:
			        return 8;
		        case 77:
			        return 4;
		        case 78:
			        return 7;
		        case 79:
			        return 20;
		        case 80:
			        return 3;
		        case 81:
			        return 3;
		        case 82:
			        return 32;
		        case 83:
			        return 32;
		        case 84:
			        return 2;
		        case 85:
			        return 2;
		        case 86:
			        return 2;
		        case 87:
			        return 2;
		        case 88:
			        return 1;
		        case 89:
			        return 1;
		        case 90:
			        return 1;
		        case 91:
			        return 1;
		        case 92:
			        // filler's 144 characters close the record at position 967.
			        return 144;
            }
            //If nothing matches (or it's a delimited field, return a 0 value) 
            return 0;
        }

        /// <summary> 
        ///  Returns a string field value from a specified field in our local record structure. 
        /// </summary> 
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                // Returns the stored form through the property getter, so it is unpadded when
                // AutoTrimFields is on. A number outside 0-92 returns an empty string.
                case 0:
			        return Casenum;
		        case 1:
			        return Seq;
		        case 2:
			        return LinkedToOffense;
		        case 3:
			        return LinkedToPersonType;
		        case 4:
			        return LinkedToPerson;
		        case 5:
			        return TypeOfLoss;
		        case 6:
			        return CallNum;
		        case 7:
			        return NIBRSPropertyCode;
		        case 8:
			        return VehYr;
		        case 9:
			        return Make;
		        case 10:
			        return Style;
		        case 11:
			        return Model;
		        case 12:
			        return Color1;
		        case 13:
			        return Color2;
		        case 14:
			        return VIN;
		        case 15:
			        return RegState;
		        case 16:
			        return RegNum;
		        case 17:
			        return PlateType;
		        case 18:
			        return RegExpDate;
		        case 19:
			        return ESTValue;
		        case 20:
			        return RecoveredDate;
		        case 21:
			        return RecoveredCondition;
		        case 22:
			        return RecoveredValue;
		        case 23:
			        return RecoveredZone;
		        case 24:
			        return RecoveredStreetNum;
		        case 25:
			        return RecoveredStreetName;
		        case 26:
			        return RecoveredStreetSuf;
		        case 27:
			        return RecoveredLocation;
		        case 28:
			        return RecoveredJur;
		        case 29:
			        return RecoveredCity;
		        case 30:
			        return RecoveredState;
		        case 31:
			        return TowedToCode;
		        case 32:
			        return TowedToDesc;
		        case 33:
			        return TowedToStreetNum;
		        case 34:
			        return TowedToStreetName;
		        case 35:
			        return TowedToStreetSuf;
		        case 36:
			        return TowedToStreetApt;
		        case 37:
			        return TowedToJur;
		        case 38:
			        return TowedToCity;
		        case 39:
			        return TowedToState;
		        case 40:
			        return TowedToZip;
		        case 41:
			        return TowedByCode;
		        case 42:
			        return TowedByDesc;
		        case 43:
			        return TowingCharges;
		        case 44:
			        return ReleasedToLast;
		        case 45:
			        return ReleasedToFirst;
		        case 46:
			        return ReleasedToMiddle;
		        case 47:
			        return ReleasedToQual;
		        case 48:
			        return CreatedInArrest;
		        case 49:
			        return StateRefStat;
		        case 50:
			        return StateRefDate;
		        case 51:
			        return StateRefNum;
		        case 52:
			        return NCICRefStat;
		        case 53:
			        return NCICRefDate;
		        case 54:
			        return NCICRefNum;
		        case 55:
			        return OriginalCaseNum;
		        case 56:
			        return OriginalCaseSeq;
		        case 57:
			        return EnteredDate;
		        case 58:
			        return StolenRecoveredDesig;
		        case 59:
			        return HullSN;
		        case 60:
			        return CoastGuardDocNum;
		        case 61:
			        return OwnerAppliedNum;
		        case 62:
			        return BoatBrand;
		        case 63:
			        return BoatType;
		        case 64:
			        return HullMaterial;
		        case 65:
			        return HullShape;
		        case 66:
			        return EPD;
		        case 67:
			        return Propulsion;
		        case 68:
			        return BoatCategory;
		        case 69:
			        return BoatMake;
		        case 70:
			        return BoatLength;
		        case 71:
			        return EPDAmount;
		        case 72:
			        return IBRdirty;
		        case 73:
			        return CreatedDate;
		        case 74:
			        return CreatedTime;
		        case 75:
			        return CreatedID;
		        case 76:
			        return ModifiedDate;
		        case 77:
			        return ModifiedTime;
		        case 78:
			        return ModifiedID;
		        case 79:
			        return PropertyNumberIfUsed;
		        case 80:
			        return Troop;
		        case 81:
			        return Barracks;
		        case 82:
			        return VehID;
		        case 83:
			        return OwnerGUID;
		        case 84:
			        return RecoveredStreetPreDir;
		        case 85:
			        return RecoveredStreetPostDir;
		        case 86:
			        return TowedToStreetPreDir;
		        case 87:
			        return TowedToStreetPostDir;
		        case 88:
			        return CarJackingYN;
		        case 89:
			        return CarJackingBumpRobYN;
		        case 90:
			        return CarJackingWitnessYN;
		        case 91:
			        return CarJackingShootingYN;
		        case 92:
			        return filler;
            }
            //If none of the above fire (or it was a delimited field) return a blank string. 
            return string.Empty;
        }

        /// <summary>  
        ///  Sets a string value into a specific field. 
        /// </summary> 
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                // Assigns through the property setter, so the width cap and AutoTrimFields both
                // apply, and a null value throws when the setter reads its Length. A number
                // outside 0-92 is ignored without error.
                case 0:
			        Casenum = fieldValue;
			        break;
		        case 1:
			        Seq = fieldValue;
			        break;
		        case 2:
			        LinkedToOffense = fieldValue;
			        break;
		        case 3:
			        LinkedToPersonType = fieldValue;
			        break;
		        case 4:
			        LinkedToPerson = fieldValue;
			        break;
		        case 5:
			        TypeOfLoss = fieldValue;
			        break;
		        case 6:
			        CallNum = fieldValue;
			        break;
		        case 7:
			        NIBRSPropertyCode = fieldValue;
			        break;
		        case 8:
			        VehYr = fieldValue;
			        break;
		        case 9:
			        Make = fieldValue;
			        break;
		        case 10:
			        Style = fieldValue;
			        break;
		        case 11:
			        Model = fieldValue;
			        break;
		        case 12:
			        Color1 = fieldValue;
			        break;
		        case 13:
			        Color2 = fieldValue;
			        break;
		        case 14:
			        VIN = fieldValue;
			        break;
		        case 15:
			        RegState = fieldValue;
			        break;
		        case 16:
			        RegNum = fieldValue;
			        break;
		        case 17:
			        PlateType = fieldValue;
			        break;
		        case 18:
			        RegExpDate = fieldValue;
			        break;
		        case 19:
			        ESTValue = fieldValue;
			        break;
		        case 20:
			        RecoveredDate = fieldValue;
			        break;
		        case 21:
			        RecoveredCondition = fieldValue;
			        break;
		        case 22:
			        RecoveredValue = fieldValue;
			        break;
		        case 23:
			        RecoveredZone = fieldValue;
			        break;
		        case 24:
			        RecoveredStreetNum = fieldValue;
			        break;
		        case 25:
			        RecoveredStreetName = fieldValue;
			        break;
		        case 26:
			        RecoveredStreetSuf = fieldValue;
			        break;
		        case 27:
			        RecoveredLocation = fieldValue;
			        break;
		        case 28:
			        RecoveredJur = fieldValue;
			        break;
		        case 29:
			        RecoveredCity = fieldValue;
			        break;
		        case 30:
			        RecoveredState = fieldValue;
			        break;
		        case 31:
			        TowedToCode = fieldValue;
			        break;
		        case 32:
			        TowedToDesc = fieldValue;
			        break;
		        case 33:
			        TowedToStreetNum = fieldValue;
			        break;
		        case 34:
			        TowedToStreetName = fieldValue;
			        break;
		        case 35:
			        TowedToStreetSuf = fieldValue;
			        break;
		        case 36:
			        TowedToStreetApt = fieldValue;
			        break;
		        case 37:
			        TowedToJur = fieldValue;
			        break;
		        case 38:
			        TowedToCity = fieldValue;
			        break;
		        case 39:
			        TowedToState = fieldValue;
			        break;
		        case 40:
			        TowedToZip = fieldValue;
			        break;
		        case 41:
			        TowedByCode = fieldValue;
			        break;
		        case 42:
			        TowedByDesc = fieldValue;
			        break;
		        case 43:
			        TowingCharges = fieldValue;
			        break;
		        case 44:
			        ReleasedToLast = fieldValue;
			        break;
		        case 45:
			        ReleasedToFirst = fieldValue;
			        break;
		        case 46:
			        ReleasedToMiddle = fieldValue;
			        break;
		        case 47:
			        ReleasedToQual = fieldValue;
			        break;
		        case 48:
			        CreatedInArrest = fieldValue;
			        break;
		        case 49:
			        StateRefStat = fieldValue;
			        break;
		        case 50:
			        StateRefDate = fieldValue;
			        break;
		        case 51:
			        StateRefNum = fieldValue;
			        break;
		        case 52:
			        NCICRefStat = fieldValue;
			        break;
		        case 53:
			        NCICRefDate = fieldValue;
			        break;
		        case 54:
			        NCICRefNum = fieldValue;
			        break;
		        case 55:
			        OriginalCaseNum = fieldValue;
			        break;
		        case 56:
			        OriginalCaseSeq = fieldValue;
			        break;
		        case 57:
			        EnteredDate = fieldValue;
			        break;
		        case 58:
			        StolenRecoveredDesig = fieldValue;
			        break;
		        case 59:
			        HullSN = fieldValue;
			        break;
		        case 60:
			        CoastGuardDocNum = fieldValue;
			        break;
		        case 61:
			        OwnerAppliedNum = fieldValue;
			        break;
		        case 62:
			        BoatBrand = fieldValue;
			        break;
		        case 63:
			        BoatType = fieldValue;
			        break;
		        case 64:
			        HullMaterial = fieldValue;
			        break;
		        case 65:
			        HullShape = fieldValue;
			        break;
		        case 66:
			        EPD = fieldValue;
			        break;
		        case 67:
			        Propulsion = fieldValue;
			        break;
		        case 68:
			        BoatCategory = fieldValue;
			        break;
		        case 69:
			        BoatMake = fieldValue;
			        break;
		        case 70:
			        BoatLength = fieldValue;
			        break;
		        case 71:
			        EPDAmount = fieldValue;
			        break;
		        case 72:
			        IBRdirty = fieldValue;
			        break;
		        case 73:
			        CreatedDate = fieldValue;
			        break;
		        case 74:
			        CreatedTime = fieldValue;
			        break;
		        case 75:
			        CreatedID = fieldValue;
			        break;
		        case 76:
			        ModifiedDate = fieldValue;
			        break;
		        case 77:
			        ModifiedTime = fieldValue;
			        break;
		        case 78:
			        ModifiedID = fieldValue;
			        break;
		        case 79:
			        PropertyNumberIfUsed = fieldValue;
			        break;
		        case 80:
			        Troop = fieldValue;
			        break;
		        case 81:
			        Barracks = fieldValue;
			        break;
		        case 82:
			        VehID = fieldValue;
			        break;
		        case 83:
			        OwnerGUID = fieldValue;
			        break;
		        case 84:
			        RecoveredStreetPreDir = fieldValue;
			        break;
		        case 85:
			        RecoveredStreetPostDir = fieldValue;
			        break;
		        case 86:
			        TowedToStreetPreDir = fieldValue;
			        break;
		        case 87:
			        TowedToStreetPostDir = fieldValue;
			        break;
		        case 88:
			        CarJackingYN = fieldValue;
			        break;
		        case 89:
			        CarJackingBumpRobYN = fieldValue;
			        break;
		        case 90:
			        CarJackingWitnessYN = fieldValue;
			        break;
		        case 91:
			        CarJackingShootingYN = fieldValue;
			        break;
		        case 92:
			        filler = fieldValue;
			        break;
            }
        }
        #endregion

        #region Standard Methods Across All Common Objects

        /// <summary>
        ///  Set all fields to a blank value. 
        /// </summary>
        public void tClearRec()
        {
            // Clears through the setters. With AutoTrimFields off each field becomes spaces to its
            // full width, so Casenum becomes 20 spaces; with it on each field becomes "". Either
            // way tRecBuffer then yields 967 spaces.
            for (short i = 0; i <= (tFieldCount - 1); i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        ///  Attempts to clone object of compatible type. 
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // Every path ends in an assignment to tRecBuffer. After tClone this record holds
            // either the source's fields or all-blank fields, and its previous values never
            // survive. A null source, a type mismatch and any exception all clear it.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type names are compared, not namespaces. A source whose
                    // class derives from Veh has a different name and clears this record. A
                    // same-named class from another namespace passes this check. It then fails the
                    // reflection read below, which lands in the catch and also clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The copy passes through the source's 967-character text, read with this
                        // class's own tRecBuffer property. Only field values cross over;
                        // AutoTrimFields is not copied. This instance's own setting decides
                        // whether the copied values are stored trimmed or padded.
                        tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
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
        #endregion

        #region Utility Methods

        /// <summary>
        ///  Returns either a trimmed version of the supplied string or a left-aligned padded version based on whether AutoTrimFields is enabled.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            //Return either the auto-set vaue for this field, or handle as necessary
            if (this._autoTrimFields)
            {
                // Trim removes whitespace from both ends, not only the right, so leading spaces
                // are lost too: " 7 " becomes "7". Only values no longer than the width reach this
                // point, so the result is never longer than the width.
                return fieldValue.Trim();
            }
            else
            {
                // PadRight never cuts. Callers pass only values no longer than fieldLength, so the
                // result is exactly fieldLength long: "7" with width 3 becomes "7  ".
                return fieldValue.PadRight(fieldLength);
            }
        }

        #endregion

        #region Manual Record Generation Logic

        /// <summary>
        ///  Call this to prepare to autoset a record into its associated fields. 
        /// </summary>
        private void PrepAddToRecord()
        {
            // Without this reset a second read of tRecBuffer would append to the first. GetRecord
            // does not cut a longer build, so the second read would return 1934 characters.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        ///  Call this to maintain synchronization within the class
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // A width of zero or less appends the value unchanged. tRecBuffer passes -1 and pads
            // each value itself, so padding is never applied twice.
            if (fieldLength > 0)
            {
                //Add it to the end of the built record...(and if it's FL do so with padded spaces)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
                // Returning here keeps the value from being appended a second time by the line
                // below.
                return;
            }
            //Otherwise this field does not have a set guaranteed maximum width, so just add it.
            _recordToBuild = _recordToBuild + field;
        }

        #endregion

        #region Automatic Record Slicing and Dicing Logic

        /// <summary>
        ///  Call this to prepare to autoset a record into its associated fields. 
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            //Set the global storage of the record to be split= entireRecord
            this._recordToSplit = entireRecord;
            //Return the field to the beginning. 
            _nextStartField = 1;
        }

        /// <summary>
        ///  This method will be called multiple times based upon the number of fields in the record&apos;s record layout. 
        /// </summary>
        private string GetField(short fieldLength)
        {
            //simiilar to the MS SQL SUBSTRING() method that takes three parameters:expression, start, and length

            string returnFieldValue = string.Empty;
            // The cursor is 1-based, which is why each Substring call subtracts one. After
            // PrepGetField, GetField(20) returns characters 0-19 and moves the cursor to 21.
            // GetField(3) then returns 20-22 and moves it to 24. Once the cursor is -1, further
            // calls return an empty string.
            try
            {
                //So long as we are not out of space for possible fields..(SHOULD not happen if there are hooks back to this behaviors class)... 
                if (_nextStartField > 0)
                {
                    // A width of zero or less reads from the cursor to the end of the record.
                    // tFieldLength returns 0 only for numbers outside 0-92, so the fixed-width
                    // loop in tRecBuffer always takes this first branch.
                    if (fieldLength > 0)
                    {
                        //Return the chunk from the character that's come next.(Again, keeping in mind that VB.NET starts the character at a "1" value, just to be confusing.
                        returnFieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        //Move the number forward so the next time this is called it will start there instead. 
                        _nextStartField += fieldLength; //<- This is why it was important to NOT manipulate the original "copy" of the record. The OffSet needed to be in there to stop it from iteratively applying this. 
                        // After a read the cursor sits one past the last character taken. A record
                        // of exactly 967 characters therefore leaves the cursor at 968 after
                        // filler and is marked finished here. A record that ends exactly on a
                        // field boundary also stops here without an exception, and later calls
                        // then return an empty string.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            //... This would be a good place to throw an error message if this returns "incorrect" behavior. But we could also allow the
                            //programmer to presume it's valid if for no other reason than to avoid extraneous code. 
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        //This is a "to-the-end" record. 
                        returnFieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        //Then trigger that this is complete.
                        _nextStartField = -1;
                    }
                }
                else
                {
                    //Do NOT return anything further. End the process. 
                }
            }
            catch
            {
                //A read from beyond the end of the record ends the process and returns an empty value. 
                _nextStartField = -1;
                // An exception here comes from a null record, or from a slice that runs past the
                // end of a short record. In both cases the cursor is parked at -1, so this field
                // and every later field come back empty instead of partly read. Worked example:
                // with a 25-character record, Casenum (0-19) and Seq (20-22) are read.
                // LinkedToOffense needs characters 23-25, so Substring throws, and fields 2
                // through 92 end up blank.
                return string.Empty;
            }
            //Return whatever was meant to be returned. 
            return returnFieldValue;
        }

        /// <summary>
        ///  Returns the built record. 
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            //Preempt the return value
            string returnRecordValue = string.Empty;

            //Assume a return value of the built local record. 
            if (_recordToBuild.Length < smallestLength)
            {
                //The _recordToBuild was shorter than the expected size. Pad it out with spaces to make it complete. 
                if (smallestLength > 0) //NOTE: Using zero for the FIRST parameter in the .subString() method is THE SAME as the NULL.
                {
                    // Pads a build shorter than smallestLength with trailing spaces: a
                    // 950-character build plus 17 spaces makes 967. A build that is already that
                    // long or longer is returned whole and never cut.
                    returnRecordValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    // A requested length of zero or less returns the build unchanged.
                    returnRecordValue = _recordToBuild;
                }
            }
            else
            {
                //All the data was added that would possibly be kept for this record. Set this equal to the record itself. 
                returnRecordValue = _recordToBuild;
            }
            return returnRecordValue;
        }
        #endregion
    }
}
