using System;

namespace QuaveVik.Zalvero.Common.Objects {
  /// <summary>
  ///		<c>AccInvldCT</c> defines objects for a particular ZALVERO common record.  Refer to the ZALVERO Field Definitions
  ///		Document for information on this class.
  /// </summary>
  [Serializable]
  public class AccInvldCT : IDisposable, IZalveroCommonObject {
    #region Fields

    /// <summary>
    /// This class holds one involved-party record as 95 fixed-width fields followed by VarPortion,
    /// which has no set width. The fixed part is 1368 characters. That equals both VarPortion's
    /// start position and the end of Filler (748 + 620). A change to any field width must change
    /// this value, the start and length tables, and that field's setter together.
    /// </summary>
    private short _fixedRecordLength = 1368;

    /// <summary>
    /// Field numbers run from 0 to 95. Every numbered switch below has exactly these cases, and
    /// tRecBuffer walks from 0 to tFieldCount - 1. A new field therefore needs a case in all six
    /// switches, a property, and a higher count here.
    /// </summary>
    private int _fieldCount = 96;

    /// <summary>
    /// Only Dispose sets this flag. No member reads it, so a disposed object works as before.
    /// </summary>
    private bool _disposed;

    /// <summary>
    /// This is false by default, so a new object pads each value to its field width as it is
    /// assigned.
    /// </summary>
    private bool _autoTrimFields;

    /// <summary>
    /// Fields start as string.Empty rather than padded values. The tRecBuffer getter pads them
    /// anyway, so a new object still yields 1368 spaces.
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

    private string _licenceClass = string.Empty;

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

    private string _injurySeverity = string.Empty;

    private string _seatPos = string.Empty;

    private string _protectionSystemUsed = string.Empty;

    private string _airbag = string.Empty;

    private string _ejection = string.Empty;

    private string _pedManeuver = string.Empty;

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

    private string _direction = string.Empty;

    private string _route = string.Empty;

    private string _vehType = string.Empty;

    private string _damAge = string.Empty;

    private string _towedDueToDamAge = string.Empty;

    private string _bodyType = string.Empty;

    private string _objectStruck1 = string.Empty;

    private string _objLoc1 = string.Empty;

    private string _objStruck2 = string.Empty;

    private string _objLoc2 = string.Empty;

    private string _maneuverPrefix = string.Empty;

    private string _maneuverSuffix = string.Empty;

    private string _properLicenseClass = string.Empty;

    private string _enforcementActionTaken = string.Empty;

    private string _statuteOrOrdinanceNum = string.Empty;

    private string _subjectOfAction = string.Empty;

    private string _carrierName = string.Empty;

    private string _carrierAddress = string.Empty;

    private string _trailerType = string.Empty;

    private string _axles = string.Empty;

    private string _nameSourcePDV = string.Empty;

    private string _defectiveEquipment = string.Empty;

    private string _grossRatingNum = string.Empty;

    private string _usdotIccmc = string.Empty;

    private string _dotNum = string.Empty;

    private string _event1 = string.Empty;

    private string _event2 = string.Empty;

    private string _event3 = string.Empty;

    private string _event4 = string.Empty;

    private string _hazCargoReleased = string.Empty;

    private string _placardRequired = string.Empty;

    private string _displayed = string.Empty;

    private string _hazmatNum1 = string.Empty;

    private string _hazmatNum = string.Empty;

    private string _filler = string.Empty;

    /// <summary>
    /// This is the only field with no width limit. It holds everything after position 1368 and can
    /// be null if null was assigned through VarPortion.
    /// </summary>
    private string _varPortion = string.Empty;

    /// <summary>
    /// PrepGetField sets this and GetField reads it. It keeps the last split string after the split
    /// ends.
    /// </summary>
    private string _recordToSplit;

    /// <summary>
    /// This is a 1-based position, unlike the 0-based offsets from tFieldStartPosition. A value of
    /// -1 means the record is used up or a read failed, and every later GetField then returns
    /// string.Empty.
    /// </summary>
    private short _nextStartField;

    /// <summary>
    /// This collects the record in the tRecBuffer getter. It is cleared before each build and keeps
    /// the last built string afterwards.
    /// </summary>
    private string _recordToBuild;
    #endregion

    #region Constructors
    /// <summary>
    /// A new object has every field empty and auto trimming off. Fill it through the properties,
    /// tSetFieldValue or the tRecBuffer setter.
    /// </summary>
    public AccInvldCT() {}
    #endregion

    #region Destructor
    // Dispose() calls Dispose(true)
    public void Dispose() {
      // The object holds no resources, so Dispose only sets _disposed. It can be called any number
      // of times.
      Dispose(true);

      // take yourself off the Finalization queue to prevent finalization code for this 
      // object from executing a second time.
      GC.SuppressFinalize(this);
    }
    // Allows implementations of this class to perform resource cleanup.
    private void Dispose(bool disposing) {
      // Check to see if Dispose has already been called.
      if (!_disposed) {
        // If disposing equals true, dispose all managed and unmanaged resources.
      }
          
      // Setting the flag again on a repeated call has no other effect.
      _disposed = true;
    }
    #endregion

    #region Methods to support string field processing
    /// <summary>
    ///		This method returns the name of a field given a field number.
    /// </summary>
    /// <param name="fieldNumber">The field number for which a corresponding field name will be returned.</param>
    /// <returns>This method returns the string name of the fieldNumber provided.</returns>
    public string tFieldName(short fieldNumber) {
      // Range check fieldNumber
      switch (fieldNumber) {
        // These names must match tFieldByName and the property names. The tRecBuffer getter and
        // setter both compare against "VarPortion" to find the variable part, so renaming case 95
        // changes how records are built and split. Any other number, including a negative one or
        // 96, falls through to string.Empty.
        case 0:
          return "AccidentNum";
        case 1:
          return "PersonNum";
        case 2:
          return "OwnerRecord";
        case 3:
          return "AccidentDate";
        case 4:
          return "InvolvedType";
        case 5:
          return "VehNum";
        case 6:
          return "LastName";
        case 7:
          return "FirstName";
        case 8:
          return "MiddleName";
        case 9:
          return "NameQual";
        case 10:
          return "StreetNum";
        case 11:
          return "StreetName";
        case 12:
          return "StreetSuf";
        case 13:
          return "StreetApt";
        case 14:
          return "Jur";
        case 15:
          return "City";
        case 16:
          return "State";
        case 17:
          return "Zip";
        case 18:
          return "SSN";
        case 19:
          return "DOB";
        case 20:
          return "Age";
        case 21:
          return "Sex";
        case 22:
          return "InjuredYNFatal";
        case 23:
          return "HomeTel";
        case 24:
          return "WorkTel";
        case 25:
          return "LicenseState";
        case 26:
          return "LicenseNum";
        case 27:
          return "LicenceClass";
        case 28:
          return "InsuranceCo";
        case 29:
          return "PolicyNum";
        case 30:
          return "Citation1";
        case 31:
          return "Citation2";
        case 32:
          return "OwnerInfoYNS";
        case 33:
          return "InjuryStringLen";
        case 34:
          return "DispatchCarNum";
        case 35:
          return "Eyes";
        case 36:
          return "StreetPreDir";
        case 37:
          return "StreetPostDir";
        case 38:
          return "FixedFiller";
        case 39:
          return "InjurySeverity";
        case 40:
          return "SeatPos";
        case 41:
          return "ProtectionSystemUsed";
        case 42:
          return "Airbag";
        case 43:
          return "Ejection";
        case 44:
          return "PedManeuver";
        case 45:
          return "Year";
        case 46:
          return "Make";
        case 47:
          return "Style";
        case 48:
          return "Model";
        case 49:
          return "Color1";
        case 50:
          return "Color2";
        case 51:
          return "VIN";
        case 52:
          return "RegState";
        case 53:
          return "RegNum";
        case 54:
          return "PlateType";
        case 55:
          return "RegExpDate";
        case 56:
          return "TowedToCode";
        case 57:
          return "TowedToDesc";
        case 58:
          return "TowedByCode";
        case 59:
          return "TowedByDesc";
        case 60:
          return "Direction";
        case 61:
          return "Route";
        case 62:
          return "VehType";
        case 63:
          return "DamAge";
        case 64:
          return "TowedDueToDamAge";
        case 65:
          return "BodyType";
        case 66:
          return "ObjectStruck1";
        case 67:
          return "ObjLoc1";
        case 68:
          return "ObjStruck2";
        case 69:
          return "ObjLoc2";
        case 70:
          return "ManeuverPrefix";
        case 71:
          return "ManeuverSuffix";
        case 72:
          return "ProperLicenseClass";
        case 73:
          return "EnforcementActionTaken";
        case 74:
          return "StatuteOrOrdinanceNum";
        case 75:
          return "SubjectOfAction";
        case 76:
          return "CarrierName";
        case 77:
          return "CarrierAddress";
        case 78:
          return "TrailerType";
        case 79:
          return "Axles";
        case 80:
          return "NameSourcePDV";
        case 81:
          return "DefectiveEquipment";
        case 82:
          return "GrossRatingNum";
        case 83:
          return "UsdotIccmc";
        case 84:
          return "DotNum";
        case 85:
          return "Event1";
        case 86:
          return "Event2";
        case 87:
          return "Event3";
        case 88:
          return "Event4";
        case 89:
          return "HazCargoReleased";
        case 90:
          return "PlacardRequired";
        case 91:
          return "Displayed";
        case 92:
          return "HazmatNum1";
        case 93:
          return "HazmatNum";
        case 94:
          return "Filler";
        case 95:
          return "VarPortion";
      }
      // Time we should return string.empty
      return string.Empty;
    }
    /// <summary>
    ///		This method returns the number of a field given its name.
    /// </summary>
    /// <param name="fieldName">The name of the field for which the field number will be returned.</param>
    /// <returns>This method returns the number of the fieldName provided.</returns>
    public short tFieldByName(string fieldName) {
      // Return the field number
      switch (fieldName) {
        // This is the reverse of tFieldName. Matching is exact and case-sensitive, as with any C#
        // string switch, so "lastname", an unknown name or null gives -1. Passing -1 on to the
        // other lookups gives string.Empty or 0.
        case "AccidentNum":
          return 0;
        case "PersonNum":
          return 1;
        case "OwnerRecord":
          return 2;
        case "AccidentDate":
          return 3;
        case "InvolvedType":
          return 4;
        case "VehNum":
          return 5;
        case "LastName":
          return 6;
        case "FirstName":
          return 7;
        case "MiddleName":
          return 8;
        case "NameQual":
          return 9;
        case "StreetNum":
          return 10;
        case "StreetName":
          return 11;
        case "StreetSuf":
          return 12;
        case "StreetApt":
          return 13;
        case "Jur":
          return 14;
        case "City":
          return 15;
        case "State":
          return 16;
        case "Zip":
          return 17;
        case "SSN":
          return 18;
        case "DOB":
          return 19;
        case "Age":
          return 20;
        case "Sex":
          return 21;
        case "InjuredYNFatal":
          return 22;
        case "HomeTel":
          return 23;
        case "WorkTel":
          return 24;
        case "LicenseState":
          return 25;
        case "LicenseNum":
          return 26;
        case "LicenceClass":
          return 27;
        case "InsuranceCo":
          return 28;
        case "PolicyNum":
          return 29;
        case "Citation1":
          return 30;
        case "Citation2":
          return 31;
        case "OwnerInfoYNS":
          return 32;
        case "InjuryStringLen":
          return 33;
        case "DispatchCarNum":
          return 34;
        case "Eyes":
          return 35;
        case "StreetPreDir":
          return 36;
        case "StreetPostDir":
          return 37;
        case "FixedFiller":
          return 38;
        case "InjurySeverity":
          return 39;
        case "SeatPos":
          return 40;
        case "ProtectionSystemUsed":
          return 41;
        case "Airbag":
          return 42;
        case "Ejection":
          return 43;
        case "PedManeuver":
          return 44;
        case "Year":
          return 45;
        case "Make":
          return 46;
        case "Style":
          return 47;
        case "Model":
          return 48;
        case "Color1":
          return 49;
        case "Color2":
          return 50;
        case "VIN":
          return 51;
        case "RegState":
          return 52;
        case "RegNum":
          return 53;
        case "PlateType":
          return 54;
        case "RegExpDate":
          return 55;
        case "TowedToCode":
          return 56;
        case "TowedToDesc":
          return 57;
        case "TowedByCode":
          return 58;
        case "TowedByDesc":
          return 59;
        case "Direction":
          return 60;
        case "Route":
          return 61;
        case "VehType":
          return 62;
        case "DamAge":
          return 63;
        case "TowedDueToDamAge":
          return 64;
        case "BodyType":
          return 65;
        case "ObjectStruck1":
          return 66;
        case "ObjLoc1":
          return 67;
        case "ObjStruck2":
          return 68;
        case "ObjLoc2":
          return 69;
        case "ManeuverPrefix":
          return 70;
        case "ManeuverSuffix":
          return 71;
        case "ProperLicenseClass":
          return 72;
        case "EnforcementActionTaken":
          return 73;
        case "StatuteOrOrdinanceNum":
          return 74;
        case "SubjectOfAction":
          return 75;
        case "CarrierName":
          return 76;
        case "CarrierAddress":
          return 77;
        case "TrailerType":
          return 78;
        case "Axles":
          return 79;
        case "NameSourcePDV":
          return 80;
        case "DefectiveEquipment":
          return 81;
        case "GrossRatingNum":
          return 82;
        case "UsdotIccmc":
          return 83;
        case "DotNum":
          return 84;
        case "Event1":
          return 85;
        case "Event2":
          return 86;
        case "Event3":
          return 87;
        case "Event4":
          return 88;
        case "HazCargoReleased":
          return 89;
        case "PlacardRequired":
          return 90;
        case "Displayed":
          return 91;
        case "HazmatNum1":
          return 92;
        case "HazmatNum":
          return 93;
        case "Filler":
          return 94;
        case "VarPortion":
          return 95;
      }
      // Time we should return negative one
      return -1;
    }
    /// <summary>
    ///		This method returns the start position of a field given its number in a fixed length record
    /// </summary>
    /// <param name="fieldNumber">The number of the field for which the position will be returned.</param>
    /// <returns>This method returns the start position of the fieldNumber provided.</returns>
    public short tFieldStartPosition(short fieldNumber) {
      // Return the starting position of a field
      switch (fieldNumber) {
        // Starts are 0-based offsets into tRecBuffer. Each one is the previous start plus the
        // previous length, e.g. PersonNum at 20 = 0 + 20 and OwnerRecord at 23 = 20 + 3.
        // tRecBuffer never reads this table; it lays fields end to end by length and order.
        // Changing a start here alone moves nothing in the record. Unknown numbers give 0, which
        // cannot be told apart from AccidentNum's start.
        case 0:
          return 0;
        case 1:
          return 20;
        case 2:
          return 23;
        case 3:
          return 24;
        case 4:
          return 32;
        case 5:
          return 33;
        case 6:
          return 35;
        case 7:
          return 55;
        case 8:
          return 69;
        case 9:
          return 83;
        case 10:
          return 88;
        case 11:
          return 94;
        case 12:
          return 119;
        case 13:
          return 123;
        case 14:
          return 128;
        case 15:
          return 131;
        case 16:
          return 156;
        case 17:
          return 158;
        case 18:
          return 168;
        case 19:
          return 179;
        case 20:
          return 187;
        case 21:
          return 191;
        case 22:
          return 192;
        case 23:
          return 193;
        case 24:
          return 207;
        case 25:
          return 221;
        case 26:
          return 223;
        case 27:
          return 253;
        case 28:
          return 273;
        case 29:
          return 298;
        case 30:
          return 318;
        case 31:
          return 338;
        case 32:
          return 358;
        case 33:
          return 359;
        case 34:
          return 362;
        case 35:
          return 364;
        case 36:
          return 367;
        case 37:
          return 369;
        case 38:
          return 371;
        case 39:
          return 378;
        case 40:
          return 379;
        case 41:
          return 381;
        case 42:
          return 382;
        case 43:
          return 383;
        case 44:
          return 384;
        case 45:
          return 386;
        case 46:
          return 390;
        case 47:
          return 394;
        case 48:
          return 396;
        case 49:
          return 426;
        case 50:
          return 429;
        case 51:
          return 432;
        case 52:
          return 449;
        case 53:
          return 451;
        case 54:
          return 463;
        case 55:
          return 473;
        case 56:
          return 481;
        case 57:
          return 486;
        case 58:
          return 516;
        case 59:
          return 521;
        case 60:
          return 551;
        case 61:
          return 552;
        case 62:
          return 577;
        case 63:
          return 579;
        case 64:
          return 614;
        case 65:
          return 615;
        case 66:
          return 622;
        case 67:
          return 624;
        case 68:
          return 625;
        case 69:
          return 627;
        case 70:
          return 628;
        case 71:
          return 629;
        case 72:
          return 631;
        case 73:
          return 632;
        case 74:
          return 633;
        case 75:
          return 653;
        case 76:
          return 654;
        case 77:
          return 684;
        case 78:
          return 714;
        case 79:
          return 715;
        case 80:
          return 717;
        case 81:
          return 718;
        case 82:
          return 719;
        case 83:
          return 724;
        case 84:
          return 725;
        case 85:
          return 732;
        case 86:
          return 734;
        case 87:
          return 736;
        case 88:
          return 738;
        case 89:
          return 740;
        case 90:
          return 741;
        case 91:
          return 742;
        case 92:
          return 743;
        case 93:
          return 747;
        case 94:
          return 748;
        case 95:
          // VarPortion starts right after the fixed part, at tFixedRecLen, which is Filler's 748 +
          // 620.
          return 1368;
      }
      // Time to return zero
      return 0;
    }
    /// <summary>
    ///		This method returns the length of a field given its field number in a fixed length record
    /// </summary>
    /// <param name="fieldNumber">The number of the field for which the length will be returned.</param>
    /// <returns>This method returns the length of the fieldNumber provided.</returns>
    public short tFieldLength(short fieldNumber) {
      // Return the starting length of the field field
      switch (fieldNumber) {
        // These widths drive both building and splitting the record. Each must equal the limit its
        // property setter cuts to; LastName, for example, is 20 here and 20 in its setter. Unknown
        // numbers give 0.
        case 0:
          return 20;
        case 1:
          return 3;
        case 2:
          return 1;
        case 3:
          return 8;
        case 4:
          return 1;
        case 5:
          return 2;
        case 6:
          return 20;
        case 7:
          return 14;
        case 8:
          return 14;
        case 9:
          return 5;
        case 10:
          return 6;
        case 11:
          return 25;
        case 12:
          return 4;
        case 13:
          return 5;
        case 14:
          return 3;
        case 15:
          return 25;
        case 16:
          return 2;
        case 17:
          return 10;
        case 18:
          return 11;
        case 19:
          return 8;
        case 20:
          return 4;
        case 21:
          return 1;
        case 22:
          return 1;
        case 23:
          return 14;
        case 24:
          return 14;
        case 25:
          return 2;
        case 26:
          return 30;
        case 27:
          return 20;
        case 28:
          return 25;
        case 29:
          return 20;
        case 30:
          return 20;
        case 31:
          return 20;
        case 32:
          return 1;
        case 33:
          return 3;
        case 34:
          return 2;
        case 35:
          return 3;
        case 36:
          return 2;
        case 37:
          return 2;
        case 38:
          return 7;
        case 39:
          return 1;
        case 40:
          return 2;
        case 41:
          return 1;
        case 42:
          return 1;
        case 43:
          return 1;
        case 44:
          return 2;
        case 45:
          return 4;
        case 46:
          return 4;
        case 47:
          return 2;
        case 48:
          return 30;
        case 49:
          return 3;
        case 50:
          return 3;
        case 51:
          return 17;
        case 52:
          return 2;
        case 53:
          return 12;
        case 54:
          return 10;
        case 55:
          return 8;
        case 56:
          return 5;
        case 57:
          return 30;
        case 58:
          return 5;
        case 59:
          return 30;
        case 60:
          return 1;
        case 61:
          return 25;
        case 62:
          return 2;
        case 63:
          return 35;
        case 64:
          return 1;
        case 65:
          return 7;
        case 66:
          return 2;
        case 67:
          return 1;
        case 68:
          return 2;
        case 69:
          return 1;
        case 70:
          return 1;
        case 71:
          return 2;
        case 72:
          return 1;
        case 73:
          return 1;
        case 74:
          return 20;
        case 75:
          return 1;
        case 76:
          return 30;
        case 77:
          return 30;
        case 78:
          return 1;
        case 79:
          return 2;
        case 80:
          return 1;
        case 81:
          return 1;
        case 82:
          return 5;
        case 83:
          return 1;
        case 84:
          return 7;
        case 85:
          return 2;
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
          return 4;
        case 93:
          return 1;
        case 94:
          // Filler is what makes the fixed part end at exactly 1368.
          return 620;
        case 95:
          // tRecBuffer writes and reads VarPortion with no width, so this figure affects neither.
          // Nothing cuts VarPortion to it.
          return 15016;
      }
      // Time to return zero
      return 0;
    }
    /// <summary>
    ///		This method returns the value of a field in string format given a field number.
    /// </summary>
    /// <param name="fieldNumber">The field number for which the value will be returned.</param>
    /// <returns>The requested field value is returned to the calling process from this method.</returns>
    public string tGetFieldValue(short fieldNumber) {
      // Return the appropriate field value
      switch (fieldNumber) {
        // Values come back as stored: padded to full width while AutoTrimFields is false, and
        // trimmed while it is true. VarPortion can be null. Unknown numbers give string.Empty.
        case 0:
          return AccidentNum;
        case 1:
          return PersonNum;
        case 2:
          return OwnerRecord;
        case 3:
          return AccidentDate;
        case 4:
          return InvolvedType;
        case 5:
          return VehNum;
        case 6:
          return LastName;
        case 7:
          return FirstName;
        case 8:
          return MiddleName;
        case 9:
          return NameQual;
        case 10:
          return StreetNum;
        case 11:
          return StreetName;
        case 12:
          return StreetSuf;
        case 13:
          return StreetApt;
        case 14:
          return Jur;
        case 15:
          return City;
        case 16:
          return State;
        case 17:
          return Zip;
        case 18:
          return SSN;
        case 19:
          return DOB;
        case 20:
          return Age;
        case 21:
          return Sex;
        case 22:
          return InjuredYNFatal;
        case 23:
          return HomeTel;
        case 24:
          return WorkTel;
        case 25:
          return LicenseState;
        case 26:
          return LicenseNum;
        case 27:
          return LicenceClass;
        case 28:
          return InsuranceCo;
        case 29:
          return PolicyNum;
        case 30:
          return Citation1;
        case 31:
          return Citation2;
        case 32:
          return OwnerInfoYNS;
        case 33:
          return InjuryStringLen;
        case 34:
          return DispatchCarNum;
        case 35:
          return Eyes;
        case 36:
          return StreetPreDir;
        case 37:
          return StreetPostDir;
        case 38:
          return FixedFiller;
        case 39:
          return InjurySeverity;
        case 40:
          return SeatPos;
        case 41:
          return ProtectionSystemUsed;
        case 42:
          return Airbag;
        case 43:
          return Ejection;
        case 44:
          return PedManeuver;
        case 45:
          return Year;
        case 46:
          return Make;
        case 47:
          return Style;
        case 48:
          return Model;
        case 49:
          return Color1;
        case 50:
          return Color2;
        case 51:
          return VIN;
        case 52:
          return RegState;
        case 53:
          return RegNum;
        case 54:
          return PlateType;
        case 55:
          return RegExpDate;
        case 56:
          return TowedToCode;
        case 57:
          return TowedToDesc;
        case 58:
          return TowedByCode;
        case 59:
          return TowedByDesc;
        case 60:
          return Direction;
        case 61:
          return Route;
        case 62:
          return VehType;
        case 63:
          return DamAge;
        case 64:
          return TowedDueToDamAge;
        case 65:
          return BodyType;
        case 66:
          return ObjectStruck1;
        case 67:
          return ObjLoc1;
        case 68:
          return ObjStruck2;
        case 69:
          return ObjLoc2;
        case 70:
          return ManeuverPrefix;
        case 71:
          return ManeuverSuffix;
        case 72:
          return ProperLicenseClass;
        case 73:
          return EnforcementActionTaken;
        case 74:
          return StatuteOrOrdinanceNum;
        case 75:
          return SubjectOfAction;
        case 76:
          return CarrierName;
        case 77:
          return CarrierAddress;
        case 78:
          return TrailerType;
        case 79:
          return Axles;
        case 80:
          return NameSourcePDV;
        case 81:
          return DefectiveEquipment;
        case 82:
          return GrossRatingNum;
        case 83:
          return UsdotIccmc;
        case 84:
          return DotNum;
        case 85:
          return Event1;
        case 86:
          return Event2;
        case 87:
          return Event3;
        case 88:
          return Event4;
        case 89:
          return HazCargoReleased;
        case 90:
          return PlacardRequired;
        case 91:
          return Displayed;
        case 92:
          return HazmatNum1;
        case 93:
          return HazmatNum;
        case 94:
          return Filler;
        case 95:
          return VarPortion;
      }
      // Time to return an empty string
      return string.Empty;
    }
    /// <summary>
    ///		This method sets the value of a field, given its field number.
    /// </summary>
    /// <param name="fieldNumber">The field number for which the value will be set.</param>
    /// <param name="fieldValue">The value which will be assigned to the fieldNumber provided.</param>
    public void tSetFieldValue(short fieldNumber, string fieldValue) {
      // Set the appropriate field value
      switch (fieldNumber) {
        // Each case assigns through the property, so the value is cut to width and then trimmed or
        // padded. Fields 0 through 94 throw NullReferenceException for a null value because their
        // setters read value.Length. VarPortion stores null as given. Numbers outside 0 to 95 are
        // ignored.
        case 0:
          AccidentNum = fieldValue;
          break;
        case 1:
          PersonNum = fieldValue;
          break;
        case 2:
          OwnerRecord = fieldValue;
          break;
        case 3:
          AccidentDate = fieldValue;
          break;
        case 4:
          InvolvedType = fieldValue;
          break;
        case 5:
          VehNum = fieldValue;
          break;
        case 6:
          LastName = fieldValue;
          break;
        case 7:
          FirstName = fieldValue;
          break;
        case 8:
          MiddleName = fieldValue;
          break;
        case 9:
          NameQual = fieldValue;
          break;
        case 10:
          StreetNum = fieldValue;
          break;
        case 11:
          StreetName = fieldValue;
          break;
        case 12:
          StreetSuf = fieldValue;
          break;
        case 13:
          StreetApt = fieldValue;
          break;
        case 14:
          Jur = fieldValue;
          break;
        case 15:
          City = fieldValue;
          break;
        case 16:
          State = fieldValue;
          break;
        case 17:
          Zip = fieldValue;
          break;
        case 18:
          SSN = fieldValue;
          break;
        case 19:
          DOB = fieldValue;
          break;
        case 20:
          Age = fieldValue;
          break;
        case 21:
          Sex = fieldValue;
          break;
        case 22:
          InjuredYNFatal = fieldValue;
          break;
        case 23:
          HomeTel = fieldValue;
          break;
        case 24:
          WorkTel = fieldValue;
          break;
        case 25:
          LicenseState = fieldValue;
          break;
        case 26:
          LicenseNum = fieldValue;
          break;
        case 27:
          LicenceClass = fieldValue;
          break;
        case 28:
          InsuranceCo = fieldValue;
          break;
        case 29:
          PolicyNum = fieldValue;
          break;
        case 30:
          Citation1 = fieldValue;
          break;
        case 31:
          Citation2 = fieldValue;
          break;
        case 32:
          OwnerInfoYNS = fieldValue;
          break;
        case 33:
          InjuryStringLen = fieldValue;
          break;
        case 34:
          DispatchCarNum = fieldValue;
          break;
        case 35:
          Eyes = fieldValue;
          break;
        case 36:
          StreetPreDir = fieldValue;
          break;
        case 37:
          StreetPostDir = fieldValue;
          break;
        case 38:
          FixedFiller = fieldValue;
          break;
        case 39:
          InjurySeverity = fieldValue;
          break;
        case 40:
          SeatPos = fieldValue;
          break;
        case 41:
          ProtectionSystemUsed = fieldValue;
          break;
        case 42:
          Airbag = fieldValue;
          break;
        case 43:
          Ejection = fieldValue;
          break;
        case 44:
          PedManeuver = fieldValue;
          break;
        case 45:
          Year = fieldValue;
          break;
        case 46:
          Make = fieldValue;
          break;
        case 47:
          Style = fieldValue;
          break;
        case 48:
          Model = fieldValue;
          break;
        case 49:
          Color1 = fieldValue;
          break;
        case 50:
          Color2 = fieldValue;
          break;
        case 51:
          VIN = fieldValue;
          break;
        case 52:
          RegState = fieldValue;
          break;
        case 53:
          RegNum = fieldValue;
          break;
        case 54:
          PlateType = fieldValue;
          break;
        case 55:
          RegExpDate = fieldValue;
          break;
        case 56:
          TowedToCode = fieldValue;
          break;
        case 57:
          TowedToDesc = fieldValue;
          break;
        case 58:
          TowedByCode = fieldValue;
          break;
        case 59:
          TowedByDesc = fieldValue;
          break;
        case 60:
          Direction = fieldValue;
          break;
        case 61:
          Route = fieldValue;
          break;
        case 62:
          VehType = fieldValue;
          break;
        case 63:
          DamAge = fieldValue;
          break;
        case 64:
          TowedDueToDamAge = fieldValue;
          break;
        case 65:
          BodyType = fieldValue;
          break;
        case 66:
          ObjectStruck1 = fieldValue;
          break;
        case 67:
          ObjLoc1 = fieldValue;
          break;
        case 68:
          ObjStruck2 = fieldValue;
          break;
        case 69:
          ObjLoc2 = fieldValue;
          break;
        case 70:
          ManeuverPrefix = fieldValue;
          break;
        case 71:
          ManeuverSuffix = fieldValue;
          break;
        case 72:
          ProperLicenseClass = fieldValue;
          break;
        case 73:
          EnforcementActionTaken = fieldValue;
          break;
        case 74:
          StatuteOrOrdinanceNum = fieldValue;
          break;
        case 75:
          SubjectOfAction = fieldValue;
          break;
        case 76:
          CarrierName = fieldValue;
          break;
        case 77:
          CarrierAddress = fieldValue;
          break;
        case 78:
          TrailerType = fieldValue;
          break;
        case 79:
          Axles = fieldValue;
          break;
        case 80:
          NameSourcePDV = fieldValue;
          break;
        case 81:
          DefectiveEquipment = fieldValue;
          break;
        case 82:
          GrossRatingNum = fieldValue;
          break;
        case 83:
          UsdotIccmc = fieldValue;
          break;
        case 84:
          DotNum = fieldValue;
          break;
        case 85:
          Event1 = fieldValue;
          break;
        case 86:
          Event2 = fieldValue;
          break;
        case 87:
          Event3 = fieldValue;
          break;
        case 88:
          Event4 = fieldValue;
          break;
        case 89:
          HazCargoReleased = fieldValue;
          break;
        case 90:
          PlacardRequired = fieldValue;
          break;
        case 91:
          Displayed = fieldValue;
          break;
        case 92:
          HazmatNum1 = fieldValue;
          break;
        case 93:
          HazmatNum = fieldValue;
          break;
        case 94:
          Filler = fieldValue;
          break;
        case 95:
          VarPortion = fieldValue;
          break;
      }
    }
    /// <summary>
    ///		This method resets all the fields of a structure to an empty string.
    /// </summary>
    public void tClearRec() {
      // Loop through the fields
      for (short i = 0; i <= this.tFieldCount; i++)
        // Clear the field
        this.tSetFieldValue(i, string.Empty);
    }
    /// <summary>
    ///		This method initializes the fields of a structure with the fields of another instance of the structure.
    /// </summary>
    /// <param name="sourceRecObj">The structure which will be copied to this object.</param>
    public void tClone(object sourceRecObj) {
      // The copy goes through the source's tRecBuffer text and this object's tRecBuffer setter.
      // Values are therefore trimmed or padded by this object's AutoTrimFields, not the source's,
      // and VarPortion is copied too.
      string _objectType;
      string _sourceObjectType;
      try {
        if (sourceRecObj != null) {
          // Get the object type
          _objectType = this.GetType().Name;
          // Only the short type name is compared, without namespace or assembly.
          _sourceObjectType = sourceRecObj.GetType().Name;

          // If they are the same type
          if (_objectType == _sourceObjectType)
            // Populate the record buffer
            tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
          else
            tRecBuffer = string.Empty;

        } else {
          // A null source empties this record instead of leaving it unchanged. With AutoTrimFields
          // false, each fixed field then holds spaces to its width.
          tRecBuffer = string.Empty;
        }
      } catch {
        // Any exception in the reflection call or the copy is swallowed and leaves this record
        // emptied. A failed clone looks the same as cloning an empty record.
        tRecBuffer = string.Empty;
      }
    }
    #endregion

    #region Properties
    /// <summary>
    ///		This property indicates whether string fields are to be automatically trimmed.
    /// </summary>
    public bool AutoTrimFields {
      get {
        return _autoTrimFields;
      }
      // The flag must be stored before the round trip below. Assigning tRecBuffer to itself builds
      // the record from current values and splits it again, which runs every field setter under
      // the new mode. Turning the flag on trims stored values; turning it off pads them back to
      // full width. Trim also removes leading spaces, so "  12" becomes "12" and is written
      // left-aligned from then on. A null VarPortion comes back as an empty string.
      set {
        // Set the state of the flag
        _autoTrimFields = value;
        // Reset the object
        tRecBuffer = tRecBuffer;
      }
    }
    /// <summary>
    ///		This property returns the number of fields in this record format.
    /// </summary>
    public int tFieldCount {
      // The count is 96, one more than the highest field number, 95.
      get {
        return _fieldCount;
      }
    }
    /// <summary>
    ///		This property returns the fixed record length of a fixed length record.
    /// </summary>
    public short tFixedRecLen {
      // This covers the fixed part only. A full record is longer by the length of VarPortion.
      get {
        return _fixedRecordLength;
      }
    }
    /// <summary>
    ///		This property is used to complete the record buffer with the contents of the struct's fields, or to populate the struct's fields with the contents of the record buffer.
    /// </summary>
    public string tRecBuffer {
      // The result is always 1368 characters plus the length of VarPortion, e.g. 1408 when
      // VarPortion holds 40 characters. The fixed fields alone fill 1368, so GetRecord never has
      // to pad.
      get {
      
        // This is declared short to match the field number parameter of the lookups.
        short i = 0;

        // No effect on record
        string _recordBuffer = string.Empty;

        // Prepare to add things to record
        PrepAddToRecord();

        // Add all the fields to buffer
        for (i = 0; i <= this.tFieldCount - 1; i++) {
          // Setters never store more than a field's width, so padding gives exactly that width.
          // Passing 0 to AddToRecord then appends the value as it stands. LastName "Smith", for
          // example, is written as "Smith" plus 15 spaces.
          if (tFieldName(i) != "VarPortion")
            AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), 0);
          else {
            if (tFieldName(i) == "VarPortion") {
              // VarPortion is appended with no padding or cutting. A null value appends nothing.
              AddToRecord(this.tGetFieldValue(i), -1);
            }
          }
        }

        // Build the record
        _recordBuffer = GetRecord(this.tFixedRecLen);

        // Return the results to the caller
        return _recordBuffer;
      }
      // Fields are read in number order from the first character, each taking its width, and
      // VarPortion gets whatever follows position 1368. A 1375-character record gives VarPortion
      // its last 7 characters, while exactly 1368 characters gives it an empty string. A shorter
      // record fills fields up to the first one that does not fit, then empties that field and all
      // later ones. With 100 characters, fields 0 to 10 are read (ending at offset 94), and
      // StreetName (94 + 25 = 119) and every field after it come back empty. A null or empty value
      // empties every field. No exception escapes this setter.
      set {
        // Prepare to get fields
        PrepGetField(value);
        
        // Loop through the fields
        for (short i = 0; i <= this.tFieldCount - 1; i++) {
          // Each value goes through its property setter, so it is trimmed or padded again per
          // AutoTrimFields.
          if (tFieldName(i) != "VarPortion")
            this.tSetFieldValue(i, GetField(tFieldLength(i)));
          else if (tFieldName(i) == "VarPortion") {
            // GetField(-1) reads to the end of the record, so tFieldLength(95) plays no part here.
            this.tSetFieldValue(i, GetField(-1));
          }
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		No information was provided in the ZALVERO documentation or naming standards document regarding this field.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string AccidentNum {
      get {
        return _accidentNum;
      }
      // Every fixed-width setter below follows this pattern with its own width. A null value
      // throws NullReferenceException. A longer value is cut to its first characters and stored as
      // cut, without passing through GetAutoTrimmedField. A value at or under the width is trimmed
      // or padded, so the stored length never exceeds the width.
      set {
        // Check the length of the field value
        if (value.Length > 20) {
          // Truncate the field value
          _accidentNum = value.Substring(0, 20);
        } else {
          // The width 20 here must equal tFieldLength(0).
          _accidentNum = GetAutoTrimmedField(value, 20);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Unit Participation file line or person participation entry index number. A unit may actually be involved in more than one accident, 
    ///		resulting in multiple unit’s participation file line entries. An accident number, person number and location number are assigned to each entry.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string PersonNum {
      get {
        return _personNum;
      }
      set {
        // Check the length of the field value
        if (value.Length > 3) {
          // Truncate the field value
          _personNum = value.Substring(0, 3);
        } else {
          // With AutoTrimFields false, "7" is stored as "7" plus 2 spaces, and that is what the
          // getter returns.
          _personNum = GetAutoTrimmedField(value, 3);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Indicates whether the entry the owner for the vehicle. (Y/N/S)
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string OwnerRecord {
      get {
        return _ownerRecord;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _ownerRecord = value.Substring(0, 1);
        } else {
          _ownerRecord = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Indicates the date of the accident datas.(YYYYMMDD).
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string AccidentDate {
      get {
        return _accidentDate;
      }
      set {
        // Check the length of the field value
        if (value.Length > 8) {
          // Truncate the field value
          _accidentDate = value.Substring(0, 8);
        } else {
          // Nothing checks that this is a date. Any 8 or fewer characters are kept as given.
          _accidentDate = GetAutoTrimmedField(value, 8);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Indicates the type of party being entered on the record.
    ///		V = Vehicle
    ///		P = Ped
    ///		B = Bike
    ///		H = Horse
    ///		O = Other
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string InvolvedType {
      get {
        return _involvedType;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _involvedType = value.Substring(0, 1);
        } else {
          _involvedType = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Unit/Vehicle number, which was assigned to the unit when the unit/vehicle was entered into the accident data.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string VehNum {
      get {
        return _vehNum;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _vehNum = value.Substring(0, 2);
        } else {
          _vehNum = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Last name of the person.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string LastName {
      get {
        return _lastName;
      }
      set {
        // Check the length of the field value
        if (value.Length > 20) {
          // Truncate the field value
          _lastName = value.Substring(0, 20);
        } else {
          // A 25-character value made of "Smith" and 20 spaces is cut to "Smith" plus 15 spaces.
          // It keeps those spaces even while AutoTrimFields is true, because cut values skip
          // trimming.
          _lastName = GetAutoTrimmedField(value, 20);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Person first name.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string FirstName {
      get {
        return _firstName;
      }
      set {
        // Check the length of the field value
        if (value.Length > 14) {
          // Truncate the field value
          _firstName = value.Substring(0, 14);
        } else {
          _firstName = GetAutoTrimmedField(value, 14);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Person middle name.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string MiddleName {
      get {
        return _middleName;
      }
      set {
        // Check the length of the field value
        if (value.Length > 14) {
          // Truncate the field value
          _middleName = value.Substring(0, 14);
        } else {
          _middleName = GetAutoTrimmedField(value, 14);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Name suffix such as “Jr.”
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string NameQual {
      get {
        return _nameQual;
      }
      set {
        // Check the length of the field value
        if (value.Length > 5) {
          // Truncate the field value
          _nameQual = value.Substring(0, 5);
        } else {
          _nameQual = GetAutoTrimmedField(value, 5);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Numeric portion of the street number.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string StreetNum {
      get {
        return _streetNum;
      }
      set {
        // Check the length of the field value
        if (value.Length > 6) {
          // Truncate the field value
          _streetNum = value.Substring(0, 6);
        } else {
          _streetNum = GetAutoTrimmedField(value, 6);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Street name of address, e.g.; “Main”
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string StreetName {
      get {
        return _streetName;
      }
      set {
        // Check the length of the field value
        if (value.Length > 25) {
          // Truncate the field value
          _streetName = value.Substring(0, 25);
        } else {
          _streetName = GetAutoTrimmedField(value, 25);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Street suffix, e.g., “Ave.”
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string StreetSuf {
      get {
        return _streetSuf;
      }
      set {
        // Check the length of the field value
        if (value.Length > 4) {
          // Truncate the field value
          _streetSuf = value.Substring(0, 4);
        } else {
          _streetSuf = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Apartment number, e.g., “201”
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string StreetApt {
      get {
        return _streetApt;
      }
      set {
        // Check the length of the field value
        if (value.Length > 5) {
          // Truncate the field value
          _streetApt = value.Substring(0, 5);
        } else {
          _streetApt = GetAutoTrimmedField(value, 5);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		City or jurisdiction, usually numeric.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Jur {
      get {
        return _jur;
      }
      set {
        // Check the length of the field value
        if (value.Length > 3) {
          // Truncate the field value
          _jur = value.Substring(0, 3);
        } else {
          _jur = GetAutoTrimmedField(value, 3);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		City from address, e.g., “New Berlin”
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string City {
      get {
        return _city;
      }
      set {
        // Check the length of the field value
        if (value.Length > 25) {
          // Truncate the field value
          _city = value.Substring(0, 25);
        } else {
          _city = GetAutoTrimmedField(value, 25);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		2 Character State abbreviation, e.g., “WI”
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string State {
      get {
        return _state;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _state = value.Substring(0, 2);
        } else {
          _state = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Zip code from address such as “53005” or “53005-1234”.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Zip {
      get {
        return _zip;
      }
      set {
        // Check the length of the field value
        if (value.Length > 10) {
          // Truncate the field value
          _zip = value.Substring(0, 10);
        } else {
          // A ZIP+4 such as "53005-1234" is exactly 10 characters and fits without cutting.
          _zip = GetAutoTrimmedField(value, 10);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Social security number.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string SSN {
      get {
        return _sSN;
      }
      set {
        // Check the length of the field value
        if (value.Length > 11) {
          // Truncate the field value
          _sSN = value.Substring(0, 11);
        } else {
          // A nine-digit number written with two dashes is 11 characters and fits exactly.
          _sSN = GetAutoTrimmedField(value, 11);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Date of birth. (YYYYMMDD)
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string DOB {
      get {
        return _dOB;
      }
      set {
        // Check the length of the field value
        if (value.Length > 8) {
          // Truncate the field value
          _dOB = value.Substring(0, 8);
        } else {
          _dOB = GetAutoTrimmedField(value, 8);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Person age; may need to be calculated by some agencies.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Age {
      get {
        return _age;
      }
      set {
        // Check the length of the field value
        if (value.Length > 4) {
          // Truncate the field value
          _age = value.Substring(0, 4);
        } else {
          _age = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Person sex (M/F/U).
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Sex {
      get {
        return _sex;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _sex = value.Substring(0, 1);
        } else {
          _sex = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Indicates if the person was injured or not. (Y/N/F)
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string InjuredYNFatal {
      get {
        return _injuredYNFatal;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _injuredYNFatal = value.Substring(0, 1);
        } else {
          _injuredYNFatal = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Person’s home telephone number.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string HomeTel {
      get {
        return _homeTel;
      }
      set {
        // Check the length of the field value
        if (value.Length > 14) {
          // Truncate the field value
          _homeTel = value.Substring(0, 14);
        } else {
          _homeTel = GetAutoTrimmedField(value, 14);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Person’s work telephone number.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string WorkTel {
      get {
        return _workTel;
      }
      set {
        // Check the length of the field value
        if (value.Length > 14) {
          // Truncate the field value
          _workTel = value.Substring(0, 14);
        } else {
          _workTel = GetAutoTrimmedField(value, 14);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Initial driver license (2 Character State abbreviation)
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string LicenseState {
      get {
        return _licenseState;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _licenseState = value.Substring(0, 2);
        } else {
          _licenseState = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Initial driver licensePlate nNumber or license type.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string LicenseNum {
      get {
        return _licenseNum;
      }
      set {
        // Check the length of the field value
        if (value.Length > 30) {
          // Truncate the field value
          _licenseNum = value.Substring(0, 30);
        } else {
          _licenseNum = GetAutoTrimmedField(value, 30);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Initial driver license class.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string LicenceClass {
      get {
        return _licenceClass;
      }
      set {
        // Check the length of the field value
        if (value.Length > 20) {
          // Truncate the field value
          _licenceClass = value.Substring(0, 20);
        } else {
          _licenceClass = GetAutoTrimmedField(value, 20);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Insurance company name.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string InsuranceCo {
      get {
        return _insuranceCo;
      }
      set {
        // Check the length of the field value
        if (value.Length > 25) {
          // Truncate the field value
          _insuranceCo = value.Substring(0, 25);
        } else {
          _insuranceCo = GetAutoTrimmedField(value, 25);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Insurance policy number.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string PolicyNum {
      get {
        return _policyNum;
      }
      set {
        // Check the length of the field value
        if (value.Length > 20) {
          // Truncate the field value
          _policyNum = value.Substring(0, 20);
        } else {
          _policyNum = GetAutoTrimmedField(value, 20);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Citation number
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Citation1 {
      get {
        return _citation1;
      }
      set {
        // Check the length of the field value
        if (value.Length > 20) {
          // Truncate the field value
          _citation1 = value.Substring(0, 20);
        } else {
          _citation1 = GetAutoTrimmedField(value, 20);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Citation number
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Citation2 {
      get {
        return _citation2;
      }
      set {
        // Check the length of the field value
        if (value.Length > 20) {
          // Truncate the field value
          _citation2 = value.Substring(0, 20);
        } else {
          _citation2 = GetAutoTrimmedField(value, 20);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Vehicle owner information YES, NO or SAME.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string OwnerInfoYNS {
      get {
        return _ownerInfoYNS;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _ownerInfoYNS = value.Substring(0, 1);
        } else {
          _ownerInfoYNS = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This causes the 2nd half of the record to exist.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string InjuryStringLen {
      get {
        return _injuryStringLen;
      }
      set {
        // Check the length of the field value
        if (value.Length > 3) {
          // Truncate the field value
          _injuryStringLen = value.Substring(0, 3);
        } else {
          // This class does not read this value. VarPortion is built and split the same way
          // whatever this field holds.
          _injuryStringLen = GetAutoTrimmedField(value, 3);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Indicates the ambulance or transporting vehicle. It does not denote the mode. Blank Field, Ambulance, Helicopter, etc...
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string DispatchCarNum {
      get {
        return _dispatchCarNum;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _dispatchCarNum = value.Substring(0, 2);
        } else {
          _dispatchCarNum = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Person’s eye color (3 Characters) – per current NHTSA standards
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Eyes {
      get {
        return _eyes;
      }
      set {
        // Check the length of the field value
        if (value.Length > 3) {
          // Truncate the field value
          _eyes = value.Substring(0, 3);
        } else {
          _eyes = GetAutoTrimmedField(value, 3);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Pre road directional such as N, NW etc.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string StreetPreDir {
      get {
        return _streetPreDir;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _streetPreDir = value.Substring(0, 2);
        } else {
          _streetPreDir = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Post street directional such as N, NW etc…
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string StreetPostDir {
      get {
        return _streetPostDir;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _streetPostDir = value.Substring(0, 2);
        } else {
          _streetPostDir = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Filler
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string FixedFiller {
      get {
        return _fixedFiller;
      }
      set {
        // Check the length of the field value
        if (value.Length > 7) {
          // Truncate the field value
          _fixedFiller = value.Substring(0, 7);
        } else {
          _fixedFiller = GetAutoTrimmedField(value, 7);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Indicates what the most serious injury an individual person received. Applies to persons and passengers.
    ///		C - Suspected Serious Injury
    ///		B - Suspected Minor Injury
    ///		A - Incapacitating Injury
    ///		K - Killed
    ///		N - No Evidence of Injury
    ///		U - Unknown
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string InjurySeverity {
      get {
        return _injurySeverity;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _injurySeverity = value.Substring(0, 1);
        } else {
          _injurySeverity = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Seat position of the person.
    ///		This is a landan when DOT wants they will provide one.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string SeatPos {
      get {
        return _seatPos;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _seatPos = value.Substring(0, 2);
        } else {
          _seatPos = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Indicates if any type of protection was worn by the person/passenger.
    ///		1 = USED PROTECTION
    ///		2 = NO PROTECTION USED
    ///		9 = OTHER
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string ProtectionSystemUsed {
      get {
        return _protectionSystemUsed;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _protectionSystemUsed = value.Substring(0, 1);
        } else {
          _protectionSystemUsed = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Indicates if the airbag deployed for the person/passenger..
    ///		1 = DID NOT DEPLOY
    ///		2 = DEPLOYED SIDE
    ///		3 = DEPLOYED FRONT
    ///		9 = OTHER
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Airbag {
      get {
        return _airbag;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _airbag = value.Substring(0, 1);
        } else {
          _airbag = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Indicates if the person was ejected during the crash.
    ///		1 = NO EJECTION
    ///		2 = PARTIAL EJECTION
    ///		3 = COMPLETE EJECTION
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Ejection {
      get {
        return _ejection;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _ejection = value.Substring(0, 1);
        } else {
          _ejection = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		What prior pedestrian maneuver was entered as an incoming or outgoing manner of arrival or departure.
    /// </remarks>
    public string PedManeuver {
      get {
        return _pedManeuver;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _pedManeuver = value.Substring(0, 2);
        } else {
          _pedManeuver = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Vehicle year (YYYY)
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Year {
      get {
        return _year;
      }
      set {
        // Check the length of the field value
        if (value.Length > 4) {
          // Truncate the field value
          _year = value.Substring(0, 4);
        } else {
          _year = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Make of the vehicle.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Make {
      get {
        return _make;
      }
      set {
        // Check the length of the field value
        if (value.Length > 4) {
          // Truncate the field value
          _make = value.Substring(0, 4);
        } else {
          _make = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Body style.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Style {
      get {
        return _style;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _style = value.Substring(0, 2);
        } else {
          _style = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Vehicle model.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Model {
      get {
        return _model;
      }
      set {
        // Check the length of the field value
        if (value.Length > 30) {
          // Truncate the field value
          _model = value.Substring(0, 30);
        } else {
          _model = GetAutoTrimmedField(value, 30);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Primary vehicle color (3 Characters) Changed to 3 to be consistent with new NHTSA standards for color.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Color1 {
      get {
        return _color1;
      }
      set {
        // Check the length of the field value
        if (value.Length > 3) {
          // Truncate the field value
          _color1 = value.Substring(0, 3);
        } else {
          _color1 = GetAutoTrimmedField(value, 3);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Secondary vehicle color (3 Characters)
    ///		Changed to 3 to be consistent with new NHTSA standards for color.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Color2 {
      get {
        return _color2;
      }
      set {
        // Check the length of the field value
        if (value.Length > 3) {
          // Truncate the field value
          _color2 = value.Substring(0, 3);
        } else {
          _color2 = GetAutoTrimmedField(value, 3);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Vehicle manufacturing id number.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string VIN {
      get {
        return _vIN;
      }
      set {
        // Check the length of the field value
        if (value.Length > 17) {
          // Truncate the field value
          _vIN = value.Substring(0, 17);
        } else {
          _vIN = GetAutoTrimmedField(value, 17);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Registration state (2 Character State Abbreviation)
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string RegState {
      get {
        return _regState;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _regState = value.Substring(0, 2);
        } else {
          _regState = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Vehicle registration number.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string RegNum {
      get {
        return _regNum;
      }
      set {
        // Check the length of the field value
        if (value.Length > 12) {
          // Truncate the field value
          _regNum = value.Substring(0, 12);
        } else {
          _regNum = GetAutoTrimmedField(value, 12);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Plate type, such as “Truck” or “Farm”
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string PlateType {
      get {
        return _plateType;
      }
      set {
        // Check the length of the field value
        if (value.Length > 10) {
          // Truncate the field value
          _plateType = value.Substring(0, 10);
        } else {
          _plateType = GetAutoTrimmedField(value, 10);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Registration expiration date. (YYYYMMDD)
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string RegExpDate {
      get {
        return _regExpDate;
      }
      set {
        // Check the length of the field value
        if (value.Length > 8) {
          // Truncate the field value
          _regExpDate = value.Substring(0, 8);
        } else {
          _regExpDate = GetAutoTrimmedField(value, 8);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Ambulance/Vehicle towed to code (tow company).
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string TowedToCode {
      get {
        return _towedToCode;
      }
      set {
        // Check the length of the field value
        if (value.Length > 5) {
          // Truncate the field value
          _towedToCode = value.Substring(0, 5);
        } else {
          _towedToCode = GetAutoTrimmedField(value, 5);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Value description for the TowedTo field.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string TowedToDesc {
      get {
        return _towedToDesc;
      }
      set {
        // Check the length of the field value
        if (value.Length > 30) {
          // Truncate the field value
          _towedToDesc = value.Substring(0, 30);
        } else {
          _towedToDesc = GetAutoTrimmedField(value, 30);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Ambulance/Vehicle towed by code (tow company).
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string TowedByCode {
      get {
        return _towedByCode;
      }
      set {
        // Check the length of the field value
        if (value.Length > 5) {
          // Truncate the field value
          _towedByCode = value.Substring(0, 5);
        } else {
          _towedByCode = GetAutoTrimmedField(value, 5);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Value description for the towed by field.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string TowedByDesc {
      get {
        return _towedByDesc;
      }
      set {
        // Check the length of the field value
        if (value.Length > 30) {
          // Truncate the field value
          _towedByDesc = value.Substring(0, 30);
        } else {
          _towedByDesc = GetAutoTrimmedField(value, 30);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Vehicle direction. (N/S//E/all).
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Direction {
      get {
        return _direction;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _direction = value.Substring(0, 1);
        } else {
          _direction = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Route on which the unit was traveling.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Route {
      get {
        return _route;
      }
      set {
        // Check the length of the field value
        if (value.Length > 25) {
          // Truncate the field value
          _route = value.Substring(0, 25);
        } else {
          _route = GetAutoTrimmedField(value, 25);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		The grouped vehicle classification based on the vehicle body style.
    ///		C = COMPACT
    ///		L = LARGE
    ///		M = MEDIUM
    ///		K = MOTORCYCLE
    ///		P = PICKUP
    ///		S = SPORTS
    ///		U = SUV
    ///		V = MULTI-POIT
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string VehType {
      get {
        return _vehType;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _vehType = value.Substring(0, 2);
        } else {
          _vehType = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		A comma (,) separated list of damaged areas in a vehicle. (35 Characters)
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string DamAge {
      get {
        return _damAge;
      }
      set {
        // Check the length of the field value
        if (value.Length > 35) {
          // Truncate the field value
          _damAge = value.Substring(0, 35);
        } else {
          // The list of damaged areas is kept as one string. A list longer than 35 characters
          // loses its tail, including any entries past that point.
          _damAge = GetAutoTrimmedField(value, 35);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Vehicle towed from the scene due to damage.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string TowedDueToDamAge {
      get {
        return _towedDueToDamAge;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _towedDueToDamAge = value.Substring(0, 1);
        } else {
          _towedDueToDamAge = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Type of body damage to the vehicle.
    ///		1 (O) = Overhang
    ///		2 (M) = Mechanical
    ///		3 (A) = Auxiliary Axle
    ///		4 (C) = Axle Component
    ///		5 (L) = Load
    ///		6 (F) = Floor
    ///		7 (P) = Piping (pneumatic or hydraulic)
    ///		8 (S) = Suspension Component
    ///		U = Underride
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string BodyType {
      get {
        return _bodyType;
      }
      set {
        // Check the length of the field value
        if (value.Length > 7) {
          // Truncate the field value
          _bodyType = value.Substring(0, 7);
        } else {
          _bodyType = GetAutoTrimmedField(value, 7);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		An object/vehicle the vehicle struck.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string ObjectStruck1 {
      get {
        return _objectStruck1;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _objectStruck1 = value.Substring(0, 2);
        } else {
          _objectStruck1 = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		The location of the struck object (on or off roadway)
    ///		Currently on is used if a vehicle runs off a bridge, another example of on the roadway would be if a vehicle swerves to the shoulder of the road.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string ObjLoc1 {
      get {
        return _objLoc1;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _objLoc1 = value.Substring(0, 1);
        } else {
          _objLoc1 = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Second Object the vehicle struck
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string ObjStruck2 {
      get {
        return _objStruck2;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _objStruck2 = value.Substring(0, 2);
        } else {
          _objStruck2 = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		The external environment factor for the second struck object.
    /// </remarks>
    public string ObjLoc2 {
      get {
        return _objLoc2;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _objLoc2 = value.Substring(0, 1);
        } else {
          _objLoc2 = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Prefix for the maneuver the unit was performing prior to the crash
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string ManeuverPrefix {
      get {
        return _maneuverPrefix;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _maneuverPrefix = value.Substring(0, 1);
        } else {
          _maneuverPrefix = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Suffix for the maneuver the unit was performing prior to the crash
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string ManeuverSuffix {
      get {
        return _maneuverSuffix;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _maneuverSuffix = value.Substring(0, 2);
        } else {
          _maneuverSuffix = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Indicates if an operator had the proper class and type license for the vehicle.
    ///		1 (P) – Proper license
    ///		2 (E) – Clearly Exceeded
    ///		3 (U) – Unknown/Questionable
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string ProperLicenseClass {
      get {
        return _properLicenseClass;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _properLicenseClass = value.Substring(0, 1);
        } else {
          _properLicenseClass = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Indicates if any enforcement action was taken by the operator of the vehicle.
    ///		Typically, this field will only be filled out if the vehicle operator is the person at fault.
    ///		1 = A - Arrest
    ///		2 = I - Issued, Citation
    ///		3 = O - Officer Warning
    ///		4 = V - Verbal Warning
    ///		5 = N - No Action
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string EnforcementActionTaken {
      get {
        return _enforcementActionTaken;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _enforcementActionTaken = value.Substring(0, 1);
        } else {
          _enforcementActionTaken = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Statute or Ordinance Number 
    ///		The violation cited for a specific action taken number.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string StatuteOrOrdinanceNum {
      get {
        return _statuteOrOrdinanceNum;
      }
      set {
        // Check the length of the field value
        if (value.Length > 20) {
          // Truncate the field value
          _statuteOrOrdinanceNum = value.Substring(0, 20);
        } else {
          _statuteOrOrdinanceNum = GetAutoTrimmedField(value, 20);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		1 = C - Commercial Vehicle
    ///		2 = V - Vehicle Equipment
    ///		3 = D - Driver Action
    ///		4 = I - Other Worksite Involvement(Vehicles and Drivers NOT employed by the Construction Company)
    ///		5 = N - Not Worksite Related
    ///		6 = U - Unable to Determine
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string SubjectOfAction {
      get {
        return _subjectOfAction;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _subjectOfAction = value.Substring(0, 1);
        } else {
          _subjectOfAction = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Name of a company or individual who is responsible for a vehicle being used in commerce.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string CarrierName {
      get {
        return _carrierName;
      }
      set {
        // Check the length of the field value
        if (value.Length > 30) {
          // Truncate the field value
          _carrierName = value.Substring(0, 30);
        } else {
          _carrierName = GetAutoTrimmedField(value, 30);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Number where the business or company or individual can be reached at.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string CarrierAddress {
      get {
        return _carrierAddress;
      }
      set {
        // Check the length of the field value
        if (value.Length > 30) {
          // Truncate the field value
          _carrierAddress = value.Substring(0, 30);
        } else {
          _carrierAddress = GetAutoTrimmedField(value, 30);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This indicates trailer type for Commercial Motor Vehicle entries.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string TrailerType {
      get {
        return _trailerType;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _trailerType = value.Substring(0, 1);
        } else {
          _trailerType = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This indicates the number of axles on the commercial motor vehicle being reported.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Axles {
      get {
        return _axles;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _axles = value.Substring(0, 2);
        } else {
          _axles = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This indicates the source of the PDV.
    ///		1 Registration
    ///		2 Insurance
    ///		3 Bill of Lading
    ///		4 Operator
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string NameSourcePDV {
      get {
        return _nameSourcePDV;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _nameSourcePDV = value.Substring(0, 1);
        } else {
          _nameSourcePDV = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This indicates if the vehicle's equipment was in any way defective.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string DefectiveEquipment {
      get {
        return _defectiveEquipment;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _defectiveEquipment = value.Substring(0, 1);
        } else {
          _defectiveEquipment = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This indicates the gross vehicle rating, which is the maximum allowable weight of the CMV, Cargo and passengers.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string GrossRatingNum {
      get {
        return _grossRatingNum;
      }
      set {
        // Check the length of the field value
        if (value.Length > 5) {
          // Truncate the field value
          _grossRatingNum = value.Substring(0, 5);
        } else {
          _grossRatingNum = GetAutoTrimmedField(value, 5);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This indicates which of the 2 DOT Number fields below were placed into.
    ///		1 Use USDotNum
    ///		2 Use USIccMcMxNum from Suppvizpartlst record.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string UsdotIccmc {
      get {
        return _usdotIccmc;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _usdotIccmc = value.Substring(0, 1);
        } else {
          _usdotIccmc = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This indicates the DOT number as found on the side of the commercial motor vehicle.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string DotNum {
      get {
        return _dotNum;
      }
      set {
        // Check the length of the field value
        if (value.Length > 7) {
          // Truncate the field value
          _dotNum = value.Substring(0, 7);
        } else {
          _dotNum = GetAutoTrimmedField(value, 7);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This indicates each subsequent event that occurred after the initial 'first' harmful event.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Event1 {
      get {
        return _event1;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _event1 = value.Substring(0, 2);
        } else {
          _event1 = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This indicates each subsequent event that occurred after the initial 'first' harmful event.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Event2 {
      get {
        return _event2;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _event2 = value.Substring(0, 2);
        } else {
          _event2 = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This indicates each subsequent event that occurred after the initial 'first' harmful event.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Event3 {
      get {
        return _event3;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _event3 = value.Substring(0, 2);
        } else {
          _event3 = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This indicates each subsequent event that occurred after the initial 'first' harmful event.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Event4 {
      get {
        return _event4;
      }
      set {
        // Check the length of the field value
        if (value.Length > 2) {
          // Truncate the field value
          _event4 = value.Substring(0, 2);
        } else {
          _event4 = GetAutoTrimmedField(value, 2);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This inticates if hazardous materials stored in vehicle was released
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string HazCargoReleased {
      get {
        return _hazCargoReleased;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _hazCargoReleased = value.Substring(0, 1);
        } else {
          _hazCargoReleased = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This indicates if any hazardous cargo in the vehicle required placards to be properly displayed
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string PlacardRequired {
      get {
        return _placardRequired;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _placardRequired = value.Substring(0, 1);
        } else {
          _placardRequired = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This indicates if any and all hazardous cargo placards required were properly displayed
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Displayed {
      get {
        return _displayed;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _displayed = value.Substring(0, 1);
        } else {
          _displayed = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This indicates the identification number of a certain hazardous cargo in a specific vehicle. 1st of a possible of 2.
    /// </remarks>
    public string HazmatNum1 {
      get {
        return _hazmatNum1;
      }
      set {
        // Check the length of the field value
        if (value.Length > 4) {
          // Truncate the field value
          _hazmatNum1 = value.Substring(0, 4);
        } else {
          _hazmatNum1 = GetAutoTrimmedField(value, 4);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		This indicates if hazardous cargo was involved in the accident. This generally should be Y when there is a vehicle involved with hazardous cargo and there is also a spill, release or other incident that involves hazardous cargo, other than what the vehicle was carrying.
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string HazmatNum {
      get {
        return _hazmatNum;
      }
      set {
        // Check the length of the field value
        if (value.Length > 1) {
          // Truncate the field value
          _hazmatNum = value.Substring(0, 1);
        } else {
          _hazmatNum = GetAutoTrimmedField(value, 1);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Filler
    ///		However, this string will be trimmed via the auto field trimming process.
    /// </remarks>
    public string Filler {
      get {
        return _filler;
      }
      set {
        // Check the length of the field value
        if (value.Length > 620) {
          // Truncate the field value
          _filler = value.Substring(0, 620);
        } else {
          // With AutoTrimFields false, an empty Filler is stored as 620 spaces.
          _filler = GetAutoTrimmedField(value, 620);
        }
      }
    }
    /// <summary>
    ///		This property specifies the value for the specified field
    /// </summary>
    /// <remarks>
    ///		Vehicle damage description up to 6831 Characters.
    /// </remarks>
    public string VarPortion {
      get {
        return _varPortion;
      }
      set {
        // This setter has no length limit, no trimming, no padding and no null check. Whatever is
        // assigned is written as-is after position 1368.
        _varPortion = value;
      }
    }
    #endregion
    #region Methods to protect class integrity
    /// <summary>
    ///		This method returns a field value formatted per the autoTrimFields setting.
    /// </summary>
    /// <param name="fieldValue">The field value to be formatted.</param>
    /// <param name="fieldLength">The potential padding length of the field.</param>
    /// <returns>The formatted field value is returned to the calling procedure.</returns>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
      // Check the state of the flag
      if (_autoTrimFields) {
        // Return the value as trimmed
        return fieldValue.Trim();
      } else {
        // Return the value as padded
        return fieldValue.PadRight(fieldLength);
      }
    }
    #endregion
    #region Methods to support record building buffer
    /// <summary>
    ///		This method prepares the object to have things added to its record buffer through the AddToRecord method.
    /// </summary>
    private void PrepAddToRecord() {
      // Clear out the record to build
      _recordToBuild = string.Empty;
    }
    /// <summary>
    ///		This method adds information to the record being built.
    /// </summary>
    /// <param name="field">The field which will be added to the record being built.</param>
    /// <param name="fieldLength">The recommended length of the field when added to the record being built.</param>
    private void AddToRecord(string field, short fieldLength) {
      // Determine how we should add the field
      if (fieldLength > 0)
        // Add the field with padding
        _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
      else
        // Add the field
        _recordToBuild = _recordToBuild + field;
    }
    #endregion
    #region Methods to support record disecting buffer
    /// <summary>
    ///		This method prepares this object to retrieve fields from a record buffer.
    /// </summary>
    /// <param name="entireRecord">The record buffer which will be used to retrieve fields from.</param>
    private void PrepGetField(string entireRecord) {
      // PrepGetField must run before the first GetField of each split, because it resets the read
      // position left over from the last split.
      _recordToSplit = entireRecord;
      // Position 1 is the first character; GetField subtracts 1 for Substring. After AccidentNum
      // (20) and PersonNum (3) the position is 24, which is offset 23, where OwnerRecord starts.
      _nextStartField = 1;
    }
    /// <summary>
    ///		This method returns a field from a record buffer.
    /// </summary>
    /// <param name="fieldLength">The recommended length of the field to be retrieved from the record buffer.</param>
    /// <returns>The method will return the next extracted field to the calling process.</returns>
    private string GetField(short fieldLength) {
      // String to return to caller
      string _result = string.Empty;
      // Once the position is -1 it stays there until PrepGetField runs again. A field that ends
      // exactly on the last character also sets -1, so the read-to-end that follows returns
      // string.Empty instead of throwing. A fieldLength of 0 or less reads to the end.
      try {
        // Do we have a valid location
        if (_nextStartField > 0) {
          // Do we have a field length
          if (fieldLength > 0) {
            // Retrieve the field
            _result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            // Now set up for next field
            _nextStartField = (short)(_nextStartField + fieldLength);
            // Will we be out of bounds?
            if (_nextStartField > _recordToSplit.Length)
              _nextStartField = -1;
          }
          else {
            // Retrieve it all
            _result = _recordToSplit.Substring(_nextStartField - 1);
            // After a read to the end nothing is left, so later calls return string.Empty.
            _nextStartField = -1;
          }
        }
      } catch {
        // Substring throws on a null record or when fewer characters remain than the width asks
        // for. The failing field gets string.Empty rather than the partial text; with 10
        // characters left and a width of 25, for example, nothing is returned.
        _nextStartField = -1;
        // Returning here skips the partial _result, so a field is either read whole or left empty.
        return string.Empty;
      }

      // Return result
      return _result;
    }
    /// <summary>
    ///		This method retrieves the record from the record buffer, possibly padding it to meet a minimum length requirement.
    /// </summary>
    /// <param name="smallestLength">The minimum length of the record buffer, or zero if no specific minimum length is required.</param>
    /// <returns>The method returns the requested number of characters to the calling process.</returns>
    private string GetRecord(short smallestLength) {
      // New record
      string _return = string.Empty;

      // Is the built record small then the smallestLength
      if (_recordToBuild.Length < smallestLength) {
        // Do we have a length
        if (smallestLength > 0)
          // Build record to that size
          _return = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        else
          _return = _recordToBuild;
      } else
        _return = _recordToBuild;

      // Return result
      return _return;
    }
    #endregion
  }
}
