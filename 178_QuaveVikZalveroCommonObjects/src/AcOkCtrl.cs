/*
 * Holds one fixed-width record of 53 text fields, 504 characters long, and converts between that
 * flat string and separate string properties. Each field can be reached by its property or by its
 * number 0 to 52, through parallel switch tables that give its name, offset, width and value, and
 * that assign it. Reading tRecBuffer walks the numbers in order, pads each value to its width and
 * joins them. Assigning tRecBuffer walks the numbers again, cutting consecutive slices from the
 * string and passing each slice to the matching property setter. Every setter cuts an overlong
 * value to the field width, and otherwise pads it or, when AutoTrimFields is on, trims it, so what
 * is stored depends on that flag at the moment of assignment. Building uses one scratch field and
 * parsing uses two others, all on the instance, so each build or parse is a single pass that must
 * not overlap another of the same kind on one object.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Linq;
    
    
    /// <summary>
    /// This class stores data for the [ACOKCTRL] table or file for CAD Common Access.  For field definitions please refer to that entity in EsiPro1 or that flat file layout.  In general properties are named the same as the source table or file.  Data is provided with string representations for each field.  All strings are fixed length for 1 to 1 exchange with non-Java and non-ANSI code.
    /// </summary>
    [System.SerializableAttribute()]
    public class AcOkCtrl : System.IDisposable, IZalveroCommonObject
    {
        
        /// <summary>
        /// Set once by Dispose(bool). Nothing else in the class reads it, so a disposed object
        /// still accepts property reads and writes.
        /// </summary>
        private bool _disposed;
        
        // Record layout
        private short _fixedRecordLength = 504;
        
        /// <summary>
        /// Must equal the number of cases in each switch table, 0 through 52. tRecBuffer and
        /// tClearRec loop from 0 to this count minus one, and the widths of these 53 fields add up
        /// to 504, the fixed record length.
        /// </summary>
        private int _fieldCount = 53;
        
        // Custom properties
        private bool _autoTrimFields = false;
        
        /// <summary>
        /// The record being parsed by GetField. PrepGetField sets it at the start of each
        /// tRecBuffer assignment, and after that it is only read.
        /// </summary>
        private string _recordToSplit = "";
        
        /// <summary>
        /// One-based read position in _recordToSplit for the next GetField call. It is 0 before any
        /// parse, 1 after PrepGetField, and -1 once the end is passed or a slice fails; from then
        /// on every GetField returns an empty string.
        /// </summary>
        private short _nextStartField = 0;
        
        /// <summary>
        /// Accumulator for the record built by the tRecBuffer getter. PrepAddToRecord empties it,
        /// AddToRecord appends to it and GetRecord reads the result.
        /// </summary>
        private string _recordToBuild = "";
        
        // Schema properties
        private string _accidentNum = "";
        
        /// <summary>
        /// Like every schema field, this starts as an empty string rather than padded to its width.
        /// A new object therefore returns "" from each property until a setter runs, though
        /// tRecBuffer still pads the value to width when it builds.
        /// </summary>
        private string _incidentReportYN = "";
        
        private string _revisedReportYN = "";
        
        private string _fatalityYN = "";
        
        private string _investigationCompletedYN = "";
        
        private string _reportingAgency = "";
        
        private string _dayOfWeek = "";
        
        private string _county = "";
        
        private string _countyNumber = "";
        
        private string _inCity = "";
        
        private string _nearCity = "";
        
        private string _nameOfNearestCityOrTown = "";
        
        private string _cityNumber = "";
        
        private string _northSouthDistanceFromCityLimits = "";
        
        private string _northSouthOfCityLimitsNS = "";
        
        private string _eastWestDistanceFromCityLimits = "";
        
        private string _eastWestOfCityLimitsEW = "";
        
        private string _highwayClass = "";
        
        private string _stateHighwayControlNumber = "";
        
        private string _stateHighwayIntersectionID = "";
        
        private string _stateHighwayLocation = "";
        
        private string _countySectionLineGridEast = "";
        
        private string _countySectionLineGridNorth = "";
        
        private string _railroadCrossingNumber = "";
        
        private string _motorVehiclesInvolved = "";
        
        private string _numberKilled = "";
        
        private string _numberInjured = "";
        
        private string _diagramScale = "";
        
        private string _visibilityObscuredBy = "";
        
        private string _hitAndRunYN = "";
        
        private string _oversizeVehicleUnitNum = "";
        
        private string _oversizeVehiclePermittedExcortedPE = "";
        
        private string _weather = "";
        
        private string _light = "";
        
        private string _locality = "";
        
        private string _weatherOTHER = "";
        
        private string _lightOTHER = "";
        
        private string _localityOTHER = "";
        
        private string _propertyDamage = "";
        
        private string _propertyDamageCost = "";
        
        private string _propertyDamageOwnerName = "";
        
        private string _propertyDamageOwnerAddress = "";
        
        private string _modifiedDateTime = "";
        
        private string _modifiedID = "";
        
        private string _troopOrDivision = "";
        
        private string _routeName = "";
        
        private string _intersectRouteName = "";
        
        private string _createdDate = "";
        
        private string _createdTime = "";
        
        private string _createdID = "";
        
        private string _modifiedDate = "";
        
        private string _modifiedTime = "";
        
        /// <summary>
        /// Last slot of the record, offsets 490 to 503. Its end at 504 matches _fixedRecordLength.
        /// </summary>
        private string _filler = "";
        
        #region Constructors

        /// <summary>
        /// Fields keep their empty-string initializers and AutoTrimFields starts false, so later
        /// assignments pad values rather than trim them.
        /// </summary>
        public AcOkCtrl()
        {
        }
        #endregion


        #region IDisposable Members

        /// <summary>
        /// Only forwards to Dispose(true) and suppresses finalization. No resources are held, and a
        /// repeat call finds the flag already set and changes nothing.
        /// </summary>
        public void Dispose()
        {
        	Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// The disposing argument is not consulted. The method only records that disposal has
        /// happened.
        /// </summary>
        private void Dispose(bool disposing)
        {
        	if (!this._disposed)
        	{
        	    this._disposed = true;
        	}
        }
        #endregion


        /// <summary>
        /// Returns the name of the field for a given field position.  A System.String.Empty will be returned if the field number is out of the valid range.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // Numbers are zero-based and run from 0 to 52 in record order; negative numbers and
            // numbers above 52 fall to the default. These names are also the keys tFieldByName
            // accepts and the strings tRecBuffer compares with "VarPortion", so renaming a case
            // affects both.
            switch (fieldNumber)
            {
                case 0:
                    return "AccidentNum";
                case 1:
                    return "IncidentReportYN";
                case 2:
                    return "RevisedReportYN";
                case 3:
                    return "FatalityYN";
                case 4:
                    return "InvestigationCompletedYN";
                case 5:
                    return "ReportingAgency";
                case 6:
                    return "DayOfWeek";
                case 7:
                    return "County";
                case 8:
                    return "CountyNumber";
                case 9:
                    return "InCity";
                case 10:
                    return "NearCity";
                case 11:
                    return "NameOfNearestCityOrTown";
                case 12:
                    return "CityNumber";
                case 13:
                    return "NorthSouthDistanceFromCityLimits";
                case 14:
                    return "NorthSouthOfCityLimitsNS";
                case 15:
                    return "EastWestDistanceFromCityLimits";
                case 16:
                    return "EastWestOfCityLimitsEW";
                case 17:
                    return "HighwayClass";
                case 18:
                    return "StateHighwayControlNumber";
                case 19:
                    return "StateHighwayIntersectionID";
                case 20:
                    return "StateHighwayLocation";
                case 21:
                    return "CountySectionLineGridEast";
                case 22:
                    return "CountySectionLineGridNorth";
                case 23:
                    return "RailroadCrossingNumber";
                case 24:
                    return "MotorVehiclesInvolved";
                case 25:
                    return "NumberKilled";
                case 26:
                    return "NumberInjured";
                case 27:
                    return "DiagramScale";
                case 28:
                    return "VisibilityObscuredBy";
                case 29:
                    return "HitAndRunYN";
                case 30:
                    return "OversizeVehicleUnitNum";
                case 31:
                    return "OversizeVehiclePermittedExcortedPE";
                case 32:
                    return "Weather";
                case 33:
                    return "Light";
                case 34:
                    return "Locality";
                case 35:
                    return "WeatherOTHER";
                case 36:
                    return "LightOTHER";
                case 37:
                    return "LocalityOTHER";
                case 38:
                    return "PropertyDamage";
                case 39:
                    return "PropertyDamageCost";
                case 40:
                    return "PropertyDamageOwnerName";
                case 41:
                    return "PropertyDamageOwnerAddress";
                case 42:
                    return "ModifiedDateTime";
                case 43:
                    return "ModifiedID";
                case 44:
                    return "TroopOrDivision";
                case 45:
                    return "RouteName";
                case 46:
                    return "IntersectRouteName";
                case 47:
                    return "CreatedDate";
                case 48:
                    return "CreatedTime";
                case 49:
                    return "CreatedID";
                case 50:
                    return "ModifiedDate";
                case 51:
                    return "ModifiedTime";
                case 52:
                    return "Filler";
                default:
                    // An unknown number gets an empty string, not null, so callers can compare the
                    // result without a null check.
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Returns the position for a given field name.  Returns -1 if the field name is invalid.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // The match is exact and case-sensitive: "accidentnum" or " AccidentNum" returns -1,
            // and so does a null name. Each name must map back to the number tFieldName gives for
            // it; for example "Filler" maps to 52 and 52 maps to "Filler".
            switch (fieldName)
            {
                case "AccidentNum":
                    return 0;
                case "IncidentReportYN":
                    return 1;
                case "RevisedReportYN":
                    return 2;
                case "FatalityYN":
                    return 3;
                case "InvestigationCompletedYN":
                    return 4;
                case "ReportingAgency":
                    return 5;
                case "DayOfWeek":
                    return 6;
                case "County":
                    return 7;
                case "CountyNumber":
                    return 8;
                case "InCity":
                    return 9;
                case "NearCity":
                    return 10;
                case "NameOfNearestCityOrTown":
                    return 11;
                case "CityNumber":
                    return 12;
                case "NorthSouthDistanceFromCityLimits":
                    return 13;
                case "NorthSouthOfCityLimitsNS":
                    return 14;
                case "EastWestDistanceFromCityLimits":
                    return 15;
                case "EastWestOfCityLimitsEW":
                    return 16;
                case "HighwayClass":
                    return 17;
                case "StateHighwayControlNumber":
                    return 18;
                case "StateHighwayIntersectionID":
                    return 19;
                case "StateHighwayLocation":
                    return 20;
                case "CountySectionLineGridEast":
                    return 21;
                case "CountySectionLineGridNorth":
                    return 22;
                case "RailroadCrossingNumber":
                    return 23;
                case "MotorVehiclesInvolved":
                    return 24;
                case "NumberKilled":
                    return 25;
                case "NumberInjured":
                    return 26;
                case "DiagramScale":
                    return 27;
                case "VisibilityObscuredBy":
                    return 28;
                case "HitAndRunYN":
                    return 29;
                case "OversizeVehicleUnitNum":
                    return 30;
                case "OversizeVehiclePermittedExcortedPE":
                    return 31;
                case "Weather":
                    return 32;
                case "Light":
                    return 33;
                case "Locality":
                    return 34;
                case "WeatherOTHER":
                    return 35;
                case "LightOTHER":
                    return 36;
                case "LocalityOTHER":
                    return 37;
                case "PropertyDamage":
                    return 38;
                case "PropertyDamageCost":
                    return 39;
                case "PropertyDamageOwnerName":
                    return 40;
                case "PropertyDamageOwnerAddress":
                    return 41;
                case "ModifiedDateTime":
                    return 42;
                case "ModifiedID":
                    return 43;
                case "TroopOrDivision":
                    return 44;
                case "RouteName":
                    return 45;
                case "IntersectRouteName":
                    return 46;
                case "CreatedDate":
                    return 47;
                case "CreatedTime":
                    return 48;
                case "CreatedID":
                    return 49;
                case "ModifiedDate":
                    return 50;
                case "ModifiedTime":
                    return 51;
                case "Filler":
                    return 52;
                default:
                    // -1 lies outside 0 to 52, so passing it on gives an empty string from
                    // tGetFieldValue, and tSetFieldValue does nothing with it.
                    return -1;
            }
        }
        
        /// <summary>
        /// Returns the start position of the field with this position (field number).
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are zero-based, and each one equals the previous offset plus the previous
            // width. ReportingAgency starts at 24 with width 51, so DayOfWeek starts at 75. The
            // tRecBuffer parser never reads these values; it walks the widths in order. A width
            // change in tFieldLength must therefore be repeated here for every later field, or the
            // two views of the layout will disagree.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 21;
                case 3:
                    return 22;
                case 4:
                    return 23;
                case 5:
                    return 24;
                case 6:
                    return 75;
                case 7:
                    return 76;
                case 8:
                    return 101;
                case 9:
                    return 103;
                case 10:
                    return 104;
                case 11:
                    return 105;
                case 12:
                    return 130;
                case 13:
                    return 134;
                case 14:
                    return 139;
                case 15:
                    return 140;
                case 16:
                    return 145;
                case 17:
                    return 146;
                case 18:
                    return 147;
                case 19:
                    return 150;
                case 20:
                    return 154;
                case 21:
                    return 158;
                case 22:
                    return 162;
                case 23:
                    return 166;
                case 24:
                    return 174;
                case 25:
                    return 177;
                case 26:
                    return 180;
                case 27:
                    return 183;
                case 28:
                    return 186;
                case 29:
                    return 202;
                case 30:
                    return 203;
                case 31:
                    return 206;
                case 32:
                    return 207;
                case 33:
                    return 208;
                case 34:
                    return 209;
                case 35:
                    return 210;
                case 36:
                    return 227;
                case 37:
                    return 240;
                case 38:
                    return 257;
                case 39:
                    return 287;
                case 40:
                    return 296;
                case 41:
                    return 326;
                case 42:
                    return 358;
                case 43:
                    return 372;
                case 44:
                    return 379;
                case 45:
                    return 409;
                case 46:
                    return 434;
                case 47:
                    return 459;
                case 48:
                    return 467;
                case 49:
                    return 471;
                case 50:
                    return 478;
                case 51:
                    return 486;
                case 52:
                    return 490;
                default:
                    // An unknown number gets offset 0, which is also the real offset of field 0,
                    // so this result alone cannot tell a bad number from AccidentNum.
                    return 0;
            }
        }
        
        /// <summary>
        /// Returns the length of the field with this position (field number).
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both directions: the tRecBuffer getter pads to them and the
            // setter slices by them. Each property setter uses the same number as its own cut-off,
            // so changing a width means changing the matching setter and every later offset in
            // tFieldStartPosition.
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 51;
                case 6:
                    return 1;
                case 7:
                    return 25;
                case 8:
                    return 2;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 25;
                case 12:
                    return 4;
                case 13:
                    return 5;
                case 14:
                    return 1;
                case 15:
                    return 5;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 3;
                case 19:
                    return 4;
                case 20:
                    return 4;
                case 21:
                    return 4;
                case 22:
                    return 4;
                case 23:
                    return 8;
                case 24:
                    return 3;
                case 25:
                    return 3;
                case 26:
                    return 3;
                case 27:
                    return 3;
                case 28:
                    return 16;
                case 29:
                    return 1;
                case 30:
                    return 3;
                case 31:
                    return 1;
                case 32:
                    return 1;
                case 33:
                    return 1;
                case 34:
                    return 1;
                case 35:
                    return 17;
                case 36:
                    return 13;
                case 37:
                    return 17;
                case 38:
                    return 30;
                case 39:
                    return 9;
                case 40:
                    return 30;
                case 41:
                    return 32;
                case 42:
                    return 14;
                case 43:
                    return 7;
                case 44:
                    return 30;
                case 45:
                    return 25;
                case 46:
                    return 25;
                case 47:
                    return 8;
                case 48:
                    return 4;
                case 49:
                    return 7;
                case 50:
                    return 8;
                case 51:
                    return 4;
                case 52:
                    return 14;
                default:
                    // An unknown number gets width 0, and padding a value to width 0 leaves it
                    // unchanged.
                    return 0;
            }
        }
        
        /// <summary>
        /// Returns the value for a given field number.  Returns string.Empty if the field number is out of valid range.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the value as the property setter stored it: padded to full width if
            // AutoTrimFields was off at assignment, trimmed if it was on. The length of the result
            // can therefore vary for the same field.
            switch (fieldNumber)
            {
                case 0:
                    return this.AccidentNum;
                case 1:
                    return this.IncidentReportYN;
                case 2:
                    return this.RevisedReportYN;
                case 3:
                    return this.FatalityYN;
                case 4:
                    return this.InvestigationCompletedYN;
                case 5:
                    return this.ReportingAgency;
                case 6:
                    return this.DayOfWeek;
                case 7:
                    return this.County;
                case 8:
                    return this.CountyNumber;
                case 9:
                    return this.InCity;
                case 10:
                    return this.NearCity;
                case 11:
                    return this.NameOfNearestCityOrTown;
                case 12:
                    return this.CityNumber;
                case 13:
                    return this.NorthSouthDistanceFromCityLimits;
                case 14:
                    return this.NorthSouthOfCityLimitsNS;
                case 15:
                    return this.EastWestDistanceFromCityLimits;
                case 16:
                    return this.EastWestOfCityLimitsEW;
                case 17:
                    return this.HighwayClass;
                case 18:
                    return this.StateHighwayControlNumber;
                case 19:
                    return this.StateHighwayIntersectionID;
                case 20:
                    return this.StateHighwayLocation;
                case 21:
                    return this.CountySectionLineGridEast;
                case 22:
                    return this.CountySectionLineGridNorth;
                case 23:
                    return this.RailroadCrossingNumber;
                case 24:
                    return this.MotorVehiclesInvolved;
                case 25:
                    return this.NumberKilled;
                case 26:
                    return this.NumberInjured;
                case 27:
                    return this.DiagramScale;
                case 28:
                    return this.VisibilityObscuredBy;
                case 29:
                    return this.HitAndRunYN;
                case 30:
                    return this.OversizeVehicleUnitNum;
                case 31:
                    return this.OversizeVehiclePermittedExcortedPE;
                case 32:
                    return this.Weather;
                case 33:
                    return this.Light;
                case 34:
                    return this.Locality;
                case 35:
                    return this.WeatherOTHER;
                case 36:
                    return this.LightOTHER;
                case 37:
                    return this.LocalityOTHER;
                case 38:
                    return this.PropertyDamage;
                case 39:
                    return this.PropertyDamageCost;
                case 40:
                    return this.PropertyDamageOwnerName;
                case 41:
                    return this.PropertyDamageOwnerAddress;
                case 42:
                    return this.ModifiedDateTime;
                case 43:
                    return this.ModifiedID;
                case 44:
                    return this.TroopOrDivision;
                case 45:
                    return this.RouteName;
                case 46:
                    return this.IntersectRouteName;
                case 47:
                    return this.CreatedDate;
                case 48:
                    return this.CreatedTime;
                case 49:
                    return this.CreatedID;
                case 50:
                    return this.ModifiedDate;
                case 51:
                    return this.ModifiedTime;
                case 52:
                    return this.Filler;
                default:
                    // An unknown number gives an empty string, the same as a blank field that was
                    // trimmed, so the result alone does not reveal a bad number.
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Sets the value for a given field number.  The value must be the proper fixed length string for that field.  Setting the value does not validate the value in any way.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Each case goes through the property setter, so the value is cut, padded or trimmed
            // there. The setters read the value's Length, so a null value throws at this point for
            // any number from 0 to 52.
            switch (fieldNumber)
            {
                case 0:
                    this.AccidentNum = fieldValue;
                    break;
                case 1:
                    this.IncidentReportYN = fieldValue;
                    break;
                case 2:
                    this.RevisedReportYN = fieldValue;
                    break;
                case 3:
                    this.FatalityYN = fieldValue;
                    break;
                case 4:
                    this.InvestigationCompletedYN = fieldValue;
                    break;
                case 5:
                    this.ReportingAgency = fieldValue;
                    break;
                case 6:
                    this.DayOfWeek = fieldValue;
                    break;
                case 7:
                    this.County = fieldValue;
                    break;
                case 8:
                    this.CountyNumber = fieldValue;
                    break;
                case 9:
                    this.InCity = fieldValue;
                    break;
                case 10:
                    this.NearCity = fieldValue;
                    break;
                case 11:
                    this.NameOfNearestCityOrTown = fieldValue;
                    break;
                case 12:
                    this.CityNumber = fieldValue;
                    break;
                case 13:
                    this.NorthSouthDistanceFromCityLimits = fieldValue;
                    break;
                case 14:
                    this.NorthSouthOfCityLimitsNS = fieldValue;
                    break;
                case 15:
                    this.EastWestDistanceFromCityLimits = fieldValue;
                    break;
                case 16:
                    this.EastWestOfCityLimitsEW = fieldValue;
                    break;
                case 17:
                    this.HighwayClass = fieldValue;
                    break;
                case 18:
                    this.StateHighwayControlNumber = fieldValue;
                    break;
                case 19:
                    this.StateHighwayIntersectionID = fieldValue;
                    break;
                case 20:
                    this.StateHighwayLocation = fieldValue;
                    break;
                case 21:
                    this.CountySectionLineGridEast = fieldValue;
                    break;
                case 22:
                    this.CountySectionLineGridNorth = fieldValue;
                    break;
                case 23:
                    this.RailroadCrossingNumber = fieldValue;
                    break;
                case 24:
                    this.MotorVehiclesInvolved = fieldValue;
                    break;
                case 25:
                    this.NumberKilled = fieldValue;
                    break;
                case 26:
                    this.NumberInjured = fieldValue;
                    break;
                case 27:
                    this.DiagramScale = fieldValue;
                    break;
                case 28:
                    this.VisibilityObscuredBy = fieldValue;
                    break;
                case 29:
                    this.HitAndRunYN = fieldValue;
                    break;
                case 30:
                    this.OversizeVehicleUnitNum = fieldValue;
                    break;
                case 31:
                    this.OversizeVehiclePermittedExcortedPE = fieldValue;
                    break;
                case 32:
                    this.Weather = fieldValue;
                    break;
                case 33:
                    this.Light = fieldValue;
                    break;
                case 34:
                    this.Locality = fieldValue;
                    break;
                case 35:
                    this.WeatherOTHER = fieldValue;
                    break;
                case 36:
                    this.LightOTHER = fieldValue;
                    break;
                case 37:
                    this.LocalityOTHER = fieldValue;
                    break;
                case 38:
                    this.PropertyDamage = fieldValue;
                    break;
                case 39:
                    this.PropertyDamageCost = fieldValue;
                    break;
                case 40:
                    this.PropertyDamageOwnerName = fieldValue;
                    break;
                case 41:
                    this.PropertyDamageOwnerAddress = fieldValue;
                    break;
                case 42:
                    this.ModifiedDateTime = fieldValue;
                    break;
                case 43:
                    this.ModifiedID = fieldValue;
                    break;
                case 44:
                    this.TroopOrDivision = fieldValue;
                    break;
                case 45:
                    this.RouteName = fieldValue;
                    break;
                case 46:
                    this.IntersectRouteName = fieldValue;
                    break;
                case 47:
                    this.CreatedDate = fieldValue;
                    break;
                case 48:
                    this.CreatedTime = fieldValue;
                    break;
                case 49:
                    this.CreatedID = fieldValue;
                    break;
                case 50:
                    this.ModifiedDate = fieldValue;
                    break;
                case 51:
                    this.ModifiedTime = fieldValue;
                    break;
                // Filler is the last case. The switch has no default, so any other number leaves
                // every field unchanged without an error.
                case 52:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets all fields to empty strings
        /// </summary>
        public void tClearRec()
        {
            // Passing an empty string through each setter stores "" when AutoTrimFields is on and
            // a full-width blank otherwise, such as 20 spaces for AccidentNum. Either way,
            // tRecBuffer then yields 504 spaces.
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies all field values from source record to this one.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // Copying goes through tRecBuffer: the source's padded record is parsed again by this
            // object's setters, so this object's AutoTrimFields setting decides the stored form,
            // not the source's. Any exception inside ends in an empty buffer, which clears the
            // record instead of reaching the caller.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type names are compared, so a class with the same name in
                    // another namespace passes this test. The property lookup below comes from
                    // this object's type, so reading it from such a source fails and ends in the
                    // catch.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // This works only for objects of the exact same type.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)); // Use reflection to keep this procedure the same for all object types.
                    }
                    else
                    {
                        // A source of a different type leaves this record cleared rather than
                        // unchanged.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source also clears the record; the empty buffer is parsed into empty
                    // fields.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Reflection failures end here with the same result as a mismatched source: a
                // cleared record.
                this.tRecBuffer = string.Empty;
            }

        }

        /// <summary>
        /// If True fields will be trimmed of space before they are returned.  If False spaces will not be removed.  Default = False
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                // The flag must be stored before the resync below, so the setters that run during
                // the reparse use the new mode.
                this._autoTrimFields = value;
                // For example, turning the flag on while AccidentNum holds "A1" followed by 18
                // spaces: the getter places it in the record, the reparse slices 20 characters,
                // and the setter trims them to "A1". Turning the flag off again restores the
                // padded 20-character form.
                this.tRecBuffer = this.tRecBuffer; // Force a resync of the fields so that field values return appropriately
            }
        }
        
        /// <summary>
        /// Returns the number of fields for this object (entity).
        /// </summary>
        public int tFieldCount
        {
            // Sets the upper bound of the field loops in tRecBuffer and tClearRec.
            get
            {
                return this._fieldCount;
            }
        }
        
        /// <summary>
        /// Returns the fixed length of all records this object can store.
        /// </summary>
        public short tFixedRecLen
        {
            // The tRecBuffer getter uses this as the minimum length of the record it builds.
            get
            {
                return this._fixedRecordLength;
            }
        }

        /// <summary>
        /// Returns the concatenated record of all fields in this object.  Setting the record will parse all field values from the supplied record.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string record = string.Empty;  // This variable will contain the final return value

                // Empties the shared accumulator so the result cannot include text left over from
                // an earlier build.
                this.PrepAddToRecord();

                // Fields are appended strictly in number order, which places each one at the
                // offset tFieldStartPosition lists for it.
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // No name returned by tFieldName equals "VarPortion", so each field here takes
                    // the padded branch.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // PadRight only widens a string, and the setters never store a value
                        // longer than its width, so padding gives exactly that width: a trimmed
                        // "X" in the 20-character AccidentNum becomes "X" plus 19 spaces.
                        // AddToRecord receives -1 and appends the padded text as it is.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // This branch appends the value without padding.
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // 504 is a minimum: a shorter build is padded with spaces to 504, and a longer one
                // is returned unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }

            set
            {
                // Stores the incoming record and sets the read position to 1; GetField then
                // consumes it from left to right.
                this.PrepGetField(value);

                // Fields must be read in number order, because each GetField call resumes where
                // the previous one stopped.
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Slice widths come from tFieldLength, and characters after 504 are never
                        // read. In a record shorter than 504, the first slice that runs past the
                        // end comes back empty, and so does every slice after it. A 30-character
                        // record fills AccidentNum through InvestigationCompletedYN, which take 24
                        // characters, then loses ReportingAgency because it would need characters
                        // 24 to 74.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // A width of -1 makes GetField take everything that remains.
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
            
        }

        

        /// <summary>
        /// 20 characters at offset 0. Like every property here, its setter keeps the first 20
        /// characters of a longer value unchanged, even when trimming is on. A value of 20
        /// characters or fewer is trimmed when AutoTrimFields is true and padded to 20 otherwise. A
        /// null value throws when value.Length is read.
        /// </summary>
        public string AccidentNum
        {
            get
            {
                return this._accidentNum;
            }
            set
            {
                // For example, "  12345" with trimming on becomes "12345", and with trimming off
                // becomes "  12345" followed by 13 spaces. A 25-character input becomes its first
                // 20 characters, with any leading or trailing spaces in that range kept.
                if (value.Length > 20)
                {
                    this._accidentNum = value.Substring(0, 20);
                }
                else
                {
                    this._accidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        

        /// <summary>
        /// One character at offset 20. With AutoTrimFields on, a single space trims to "", and
        /// tRecBuffer pads it back to one space when it builds.
        /// </summary>
        public string IncidentReportYN
        {
            get
            {
                return this._incidentReportYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._incidentReportYN = value.Substring(0, 1);
                }
                else
                {
                    this._incidentReportYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        

        /// <summary>
        /// One character at offset 21. A longer value such as "YES" keeps only "Y", and nothing
        /// checks which character it is.
        /// </summary>
        public string RevisedReportYN
        {
            get
            {
                return this._revisedReportYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._revisedReportYN = value.Substring(0, 1);
                }
                else
                {
                    this._revisedReportYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        

        /// <summary>
        /// One character at offset 22.
        /// </summary>
        public string FatalityYN
        {
            get
            {
                return this._fatalityYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._fatalityYN = value.Substring(0, 1);
                }
                else
                {
                    this._fatalityYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        

        /// <summary>
        /// One character at offset 23. With AccidentNum and the three fields before it, it fills
        /// characters 0 to 23.
        /// </summary>
        public string InvestigationCompletedYN
        {
            get
            {
                return this._investigationCompletedYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._investigationCompletedYN = value.Substring(0, 1);
                }
                else
                {
                    this._investigationCompletedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        

        /// <summary>
        /// The widest field, 51 characters at offset 24. A cut-off here larger than tFieldLength(5)
        /// would let a value overflow its slot and push DayOfWeek and every later field to the
        /// right in the built record.
        /// </summary>
        public string ReportingAgency
        {
            get
            {
                return this._reportingAgency;
            }
            set
            {
                if (value.Length > 51)
                {
                    this._reportingAgency = value.Substring(0, 51);
                }
                else
                {
                    this._reportingAgency = GetAutoTrimmedField(value, 51);
                }
            }
        }
        
        

        /// <summary>
        /// One character at offset 75.
        /// </summary>
        public string DayOfWeek
        {
            get
            {
                return this._dayOfWeek;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._dayOfWeek = value.Substring(0, 1);
                }
                else
                {
                    this._dayOfWeek = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        

        /// <summary>
        /// 25 characters at offset 76.
        /// </summary>
        public string County
        {
            get
            {
                return this._county;
            }
            set
            {
                if (value.Length > 25)
                {
                    this._county = value.Substring(0, 25);
                }
                else
                {
                    this._county = GetAutoTrimmedField(value, 25);
                }
            }
        }
        
        

        /// <summary>
        /// Two characters at offset 101, stored as text: with trimming off, "7" becomes "7 " padded
        /// on the right, not "07".
        /// </summary>
        public string CountyNumber
        {
            get
            {
                return this._countyNumber;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._countyNumber = value.Substring(0, 2);
                }
                else
                {
                    this._countyNumber = GetAutoTrimmedField(value, 2);
                }
            }
        }
        
        

        /// <summary>
        /// One character at offset 103.
        /// </summary>
        public string InCity
        {
            get
            {
                return this._inCity;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._inCity = value.Substring(0, 1);
                }
                else
                {
                    this._inCity = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        

        /// <summary>
        /// One character at offset 104.
        /// </summary>
        public string NearCity
        {
            get
            {
                return this._nearCity;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._nearCity = value.Substring(0, 1);
                }
                else
                {
                    this._nearCity = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        

        /// <summary>
        /// 25 characters at offset 105.
        /// </summary>
        public string NameOfNearestCityOrTown
        {
            get
            {
                return this._nameOfNearestCityOrTown;
            }
            set
            {
                if (value.Length > 25)
                {
                    this._nameOfNearestCityOrTown = value.Substring(0, 25);
                }
                else
                {
                    this._nameOfNearestCityOrTown = GetAutoTrimmedField(value, 25);
                }
            }
        }
        
        

        /// <summary>
        /// Four characters at offset 130, stored as text with no numeric check.
        /// </summary>
        public string CityNumber
        {
            get
            {
                return this._cityNumber;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._cityNumber = value.Substring(0, 4);
                }
                else
                {
                    this._cityNumber = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        

        /// <summary>
        /// Five characters at offset 134. Any five characters are kept, and digits are not
        /// required.
        /// </summary>
        public string NorthSouthDistanceFromCityLimits
        {
            get
            {
                return this._northSouthDistanceFromCityLimits;
            }
            set
            {
                if (value.Length > 5)
                {
                    this._northSouthDistanceFromCityLimits = value.Substring(0, 5);
                }
                else
                {
                    this._northSouthDistanceFromCityLimits = GetAutoTrimmedField(value, 5);
                }
            }
        }
        
        

        /// <summary>
        /// One character at offset 139.
        /// </summary>
        public string NorthSouthOfCityLimitsNS
        {
            get
            {
                return this._northSouthOfCityLimitsNS;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._northSouthOfCityLimitsNS = value.Substring(0, 1);
                }
                else
                {
                    this._northSouthOfCityLimitsNS = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        

        /// <summary>
        /// Five characters at offset 140, handled the same way as NorthSouthDistanceFromCityLimits.
        /// </summary>
        public string EastWestDistanceFromCityLimits
        {
            get
            {
                return this._eastWestDistanceFromCityLimits;
            }
            set
            {
                if (value.Length > 5)
                {
                    this._eastWestDistanceFromCityLimits = value.Substring(0, 5);
                }
                else
                {
                    this._eastWestDistanceFromCityLimits = GetAutoTrimmedField(value, 5);
                }
            }
        }
        
        

        /// <summary>
        /// One character at offset 145.
        /// </summary>
        public string EastWestOfCityLimitsEW
        {
            get
            {
                return this._eastWestOfCityLimitsEW;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._eastWestOfCityLimitsEW = value.Substring(0, 1);
                }
                else
                {
                    this._eastWestOfCityLimitsEW = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        

        /// <summary>
        /// One character at offset 146.
        /// </summary>
        public string HighwayClass
        {
            get
            {
                return this._highwayClass;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._highwayClass = value.Substring(0, 1);
                }
                else
                {
                    this._highwayClass = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        

        /// <summary>
        /// Three characters at offset 147.
        /// </summary>
        public string StateHighwayControlNumber
        {
            get
            {
                return this._stateHighwayControlNumber;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._stateHighwayControlNumber = value.Substring(0, 3);
                }
                else
                {
                    this._stateHighwayControlNumber = GetAutoTrimmedField(value, 3);
                }
            }
        }
        
        

        /// <summary>
        /// Four characters at offset 150.
        /// </summary>
        public string StateHighwayIntersectionID
        {
            get
            {
                return this._stateHighwayIntersectionID;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._stateHighwayIntersectionID = value.Substring(0, 4);
                }
                else
                {
                    this._stateHighwayIntersectionID = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        

        /// <summary>
        /// Four characters at offset 154.
        /// </summary>
        public string StateHighwayLocation
        {
            get
            {
                return this._stateHighwayLocation;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._stateHighwayLocation = value.Substring(0, 4);
                }
                else
                {
                    this._stateHighwayLocation = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        

        /// <summary>
        /// Four characters at offset 158.
        /// </summary>
        public string CountySectionLineGridEast
        {
            get
            {
                return this._countySectionLineGridEast;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._countySectionLineGridEast = value.Substring(0, 4);
                }
                else
                {
                    this._countySectionLineGridEast = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        

        /// <summary>
        /// Four characters at offset 162.
        /// </summary>
        public string CountySectionLineGridNorth
        {
            get
            {
                return this._countySectionLineGridNorth;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._countySectionLineGridNorth = value.Substring(0, 4);
                }
                else
                {
                    this._countySectionLineGridNorth = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        

        /// <summary>
        /// Eight characters at offset 166.
        /// </summary>
        public string RailroadCrossingNumber
        {
            get
            {
                return this._railroadCrossingNumber;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._railroadCrossingNumber = value.Substring(0, 8);
                }
                else
                {
                    this._railroadCrossingNumber = GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        

        /// <summary>
        /// Three characters at offset 174. Counts are kept as text, so "1000" is cut to "100"
        /// without an error.
        /// </summary>
        public string MotorVehiclesInvolved
        {
            get
            {
                return this._motorVehiclesInvolved;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._motorVehiclesInvolved = value.Substring(0, 3);
                }
                else
                {
                    this._motorVehiclesInvolved = GetAutoTrimmedField(value, 3);
                }
            }
        }
        
        

        /// <summary>
        /// Three characters at offset 177. Like the other counts, it is not parsed or
        /// range-checked.
        /// </summary>
        public string NumberKilled
        {
            get
            {
                return this._numberKilled;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._numberKilled = value.Substring(0, 3);
                }
                else
                {
                    this._numberKilled = GetAutoTrimmedField(value, 3);
                }
            }
        }
        
        

        /// <summary>
        /// Three characters at offset 180.
        /// </summary>
        public string NumberInjured
        {
            get
            {
                return this._numberInjured;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._numberInjured = value.Substring(0, 3);
                }
                else
                {
                    this._numberInjured = GetAutoTrimmedField(value, 3);
                }
            }
        }
        
        

        /// <summary>
        /// Three characters at offset 183.
        /// </summary>
        public string DiagramScale
        {
            get
            {
                return this._diagramScale;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._diagramScale = value.Substring(0, 3);
                }
                else
                {
                    this._diagramScale = GetAutoTrimmedField(value, 3);
                }
            }
        }
        
        

        /// <summary>
        /// 16 characters at offset 186.
        /// </summary>
        public string VisibilityObscuredBy
        {
            get
            {
                return this._visibilityObscuredBy;
            }
            set
            {
                if (value.Length > 16)
                {
                    this._visibilityObscuredBy = value.Substring(0, 16);
                }
                else
                {
                    this._visibilityObscuredBy = GetAutoTrimmedField(value, 16);
                }
            }
        }
        
        

        /// <summary>
        /// One character at offset 202.
        /// </summary>
        public string HitAndRunYN
        {
            get
            {
                return this._hitAndRunYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._hitAndRunYN = value.Substring(0, 1);
                }
                else
                {
                    this._hitAndRunYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        

        /// <summary>
        /// Three characters at offset 203.
        /// </summary>
        public string OversizeVehicleUnitNum
        {
            get
            {
                return this._oversizeVehicleUnitNum;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._oversizeVehicleUnitNum = value.Substring(0, 3);
                }
                else
                {
                    this._oversizeVehicleUnitNum = GetAutoTrimmedField(value, 3);
                }
            }
        }
        
        

        /// <summary>
        /// One character at offset 206.
        /// </summary>
        public string OversizeVehiclePermittedExcortedPE
        {
            get
            {
                return this._oversizeVehiclePermittedExcortedPE;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._oversizeVehiclePermittedExcortedPE = value.Substring(0, 1);
                }
                else
                {
                    this._oversizeVehiclePermittedExcortedPE = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        

        /// <summary>
        /// One character at offset 207.
        /// </summary>
        public string Weather
        {
            get
            {
                return this._weather;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._weather = value.Substring(0, 1);
                }
                else
                {
                    this._weather = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        

        /// <summary>
        /// One character at offset 208.
        /// </summary>
        public string Light
        {
            get
            {
                return this._light;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._light = value.Substring(0, 1);
                }
                else
                {
                    this._light = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        

        /// <summary>
        /// One character at offset 209.
        /// </summary>
        public string Locality
        {
            get
            {
                return this._locality;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._locality = value.Substring(0, 1);
                }
                else
                {
                    this._locality = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        

        /// <summary>
        /// 17 characters at offset 210.
        /// </summary>
        public string WeatherOTHER
        {
            get
            {
                return this._weatherOTHER;
            }
            set
            {
                if (value.Length > 17)
                {
                    this._weatherOTHER = value.Substring(0, 17);
                }
                else
                {
                    this._weatherOTHER = GetAutoTrimmedField(value, 17);
                }
            }
        }
        
        

        /// <summary>
        /// 13 characters at offset 227.
        /// </summary>
        public string LightOTHER
        {
            get
            {
                return this._lightOTHER;
            }
            set
            {
                if (value.Length > 13)
                {
                    this._lightOTHER = value.Substring(0, 13);
                }
                else
                {
                    this._lightOTHER = GetAutoTrimmedField(value, 13);
                }
            }
        }
        
        

        /// <summary>
        /// 17 characters at offset 240.
        /// </summary>
        public string LocalityOTHER
        {
            get
            {
                return this._localityOTHER;
            }
            set
            {
                if (value.Length > 17)
                {
                    this._localityOTHER = value.Substring(0, 17);
                }
                else
                {
                    this._localityOTHER = GetAutoTrimmedField(value, 17);
                }
            }
        }
        
        

        /// <summary>
        /// 30 characters at offset 257.
        /// </summary>
        public string PropertyDamage
        {
            get
            {
                return this._propertyDamage;
            }
            set
            {
                if (value.Length > 30)
                {
                    this._propertyDamage = value.Substring(0, 30);
                }
                else
                {
                    this._propertyDamage = GetAutoTrimmedField(value, 30);
                }
            }
        }
        
        

        /// <summary>
        /// Nine characters at offset 287, kept as text with no numeric parsing, so "1234567890"
        /// becomes "123456789".
        /// </summary>
        public string PropertyDamageCost
        {
            get
            {
                return this._propertyDamageCost;
            }
            set
            {
                if (value.Length > 9)
                {
                    this._propertyDamageCost = value.Substring(0, 9);
                }
                else
                {
                    this._propertyDamageCost = GetAutoTrimmedField(value, 9);
                }
            }
        }
        
        

        /// <summary>
        /// 30 characters at offset 296.
        /// </summary>
        public string PropertyDamageOwnerName
        {
            get
            {
                return this._propertyDamageOwnerName;
            }
            set
            {
                if (value.Length > 30)
                {
                    this._propertyDamageOwnerName = value.Substring(0, 30);
                }
                else
                {
                    this._propertyDamageOwnerName = GetAutoTrimmedField(value, 30);
                }
            }
        }
        
        

        /// <summary>
        /// 32 characters at offset 326.
        /// </summary>
        public string PropertyDamageOwnerAddress
        {
            get
            {
                return this._propertyDamageOwnerAddress;
            }
            set
            {
                if (value.Length > 32)
                {
                    this._propertyDamageOwnerAddress = value.Substring(0, 32);
                }
                else
                {
                    this._propertyDamageOwnerAddress = GetAutoTrimmedField(value, 32);
                }
            }
        }
        
        

        /// <summary>
        /// 14 characters at offset 358. Its value is not validated or tied to ModifiedDate or
        /// ModifiedTime.
        /// </summary>
        public string ModifiedDateTime
        {
            get
            {
                return this._modifiedDateTime;
            }
            set
            {
                if (value.Length > 14)
                {
                    this._modifiedDateTime = value.Substring(0, 14);
                }
                else
                {
                    this._modifiedDateTime = GetAutoTrimmedField(value, 14);
                }
            }
        }
        
        

        /// <summary>
        /// Seven characters at offset 372.
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        

        /// <summary>
        /// 30 characters at offset 379.
        /// </summary>
        public string TroopOrDivision
        {
            get
            {
                return this._troopOrDivision;
            }
            set
            {
                if (value.Length > 30)
                {
                    this._troopOrDivision = value.Substring(0, 30);
                }
                else
                {
                    this._troopOrDivision = GetAutoTrimmedField(value, 30);
                }
            }
        }
        
        

        /// <summary>
        /// 25 characters at offset 409.
        /// </summary>
        public string RouteName
        {
            get
            {
                return this._routeName;
            }
            set
            {
                if (value.Length > 25)
                {
                    this._routeName = value.Substring(0, 25);
                }
                else
                {
                    this._routeName = GetAutoTrimmedField(value, 25);
                }
            }
        }
        
        

        /// <summary>
        /// 25 characters at offset 434.
        /// </summary>
        public string IntersectRouteName
        {
            get
            {
                return this._intersectRouteName;
            }
            set
            {
                if (value.Length > 25)
                {
                    this._intersectRouteName = value.Substring(0, 25);
                }
                else
                {
                    this._intersectRouteName = GetAutoTrimmedField(value, 25);
                }
            }
        }
        
        

        /// <summary>
        /// Eight characters at offset 459, stored as text without any date parsing.
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        

        /// <summary>
        /// Four characters at offset 467.
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return this._createdTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        

        /// <summary>
        /// Seven characters at offset 471.
        /// </summary>
        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        

        /// <summary>
        /// Eight characters at offset 478.
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        

        /// <summary>
        /// Four characters at offset 486.
        /// </summary>
        public string ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        

        /// <summary>
        /// The last field, 14 characters at offset 490. It ends at 504, which equals tFixedRecLen.
        /// </summary>
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                if (value.Length > 14)
                {
                    this._filler = value.Substring(0, 14);
                }
                else
                {
                    this._filler = GetAutoTrimmedField(value, 14);
                }
            }
        }

        #region Private Methods
        /// <summary>
        /// Called only for values no longer than the field width. With trimming on, spaces are
        /// removed from both ends, so " A " becomes "A" and the stored value can be shorter than
        /// the width. With trimming off, PadRight brings the value to exactly fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields == true) // Trim the value when requested.  The field will return a fixed length record.
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Must run before the AddToRecord calls of a build; otherwise the new fields would be
        /// appended after the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece first. Zero or a negative value appends it
        /// unchanged, which is how tRecBuffer calls it, with -1, after padding the value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild = this._recordToBuild + field;
            }
        }

        /// <summary>
        /// Starting at position 1 matches the minus one applied in GetField, so the first slice
        /// begins at index 0.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the position, or, for a width of
        /// zero or less, returns the rest of the record. Any exception, such as a slice running
        /// past the end or a null record, yields an empty string and ends all later reads by
        /// setting the position to -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty; // This variable will contain the final return value

            try
            {
                // Position 0 (never prepared) or -1 (finished) skips reading and returns the empty
                // string.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Positions are one-based, so the zero-based start index is one less:
                        // IncidentReportYN is read at position 21, which is index 20.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);

                        // After AccidentNum the position moves from 1 to 21.
                        this._nextStartField += fieldLength;

                        // Once the position passes the record length, later reads return empty
                        // strings. In a 504-character record, Filler is read at position 491 and
                        // the position then advances to 505, which is past 504.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A width of zero or less takes the remainder from the current position
                        // and ends the parse.
                        fieldValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Marking the parse as finished makes every later field in this pass empty too,
                // even one whose narrower slice would still fit.
                this._nextStartField = -1;
                return string.Empty;
            }

            return fieldValue;
        }

        /// <summary>
        /// Pads to smallestLength only when the built text is shorter. Text of that length or
        /// longer is returned whole and never truncated.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string recordToReturn = string.Empty;

            if (this._recordToBuild.Length < smallestLength)
            {
                // A minimum of zero or less means no padding at all.
                if (smallestLength > 0)
                {
                    // PadRight already produces exactly smallestLength characters, so the
                    // Substring keeps all of them: a 500-character build becomes 504 characters
                    // with four trailing spaces.
                    recordToReturn = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordToReturn = this._recordToBuild;
                }
            }
            else
            {
                recordToReturn = this._recordToBuild;
            }

            return recordToReturn;

        }
        #endregion
    }
}
