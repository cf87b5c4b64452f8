/*
 * Holds one fixed-width 963-character text record as 137 string properties and converts between
 * the record and those properties. Each property setter cuts its value to the field's width, then
 * trims or space-pads it according to AutoTrimFields. The tRecBuffer getter walks fields 0 to 136
 * through tGetFieldValue, pads each to tFieldLength and joins them with AddToRecord and GetRecord;
 * its setter slices input in the same order with PrepGetField and GetField and stores each slice
 * through tSetFieldValue. The index-keyed tables must agree on one ordering, because serialization
 * relies only on order and widths, not on tFieldStartPosition.
 */
#region Namespaces

using System;

#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// Marked Serializable, so runtime serialization copies every instance field, including the parse
  /// cursor _nextStartField and the build buffer _recordToBuild, not only the record values.
  /// Implementing IDisposable only flips _disposed; there are no buffers or handles here to
  /// release.
  /// </summary>
  [Serializable]
  public class Cithead :
    IDisposable,
    IZalveroCommonObject
  {
    #region Fields

    /// <summary>
    /// Total width of the serialized record. It equals the last field's start (962) plus its width
    /// (1), and it is passed to GetRecord as the minimum length, so a short build is space-padded
    /// to exactly this size.
    /// </summary>
    private const short FIXED_RECORD_LENGTH = 963;
    /// <summary>
    /// Number of fields, indices 0 through 136. Every loop in the class runs i from 0 to
    /// FIELD_COUNT - 1, so adding a field means updating this count and every index switch
    /// together.
    /// </summary>
    private const int FIELD_COUNT = 137;

    /// <summary>
    /// When true, setters store values with surrounding whitespace trimmed; when false, they store
    /// values space-padded to full width. It defaults to false, so a fresh instance pads.
    /// </summary>
    private bool _autoTrimFields;

    /// <summary>
    /// Guards Dispose(bool) so that its body takes effect only on the first call.
    /// </summary>
    private bool _disposed;

    /// <summary>
    /// All value fields start as empty strings, not null, so the tRecBuffer getter can pad them
    /// before any setter has run; an unset field serializes as all spaces of its width.
    /// </summary>
    private string _citationNum = string.Empty;
    private string _arrestNum = string.Empty;
    private string _accidentNum = string.Empty;
    private string _accidentVehNum = string.Empty;
    private string _callNum = string.Empty;
    private string _callVehNum = string.Empty;
    private string _citationDate = string.Empty;
    private string _citationTime = string.Empty;
    private string _violationDate = string.Empty;
    private string _officerID = string.Empty;
    private string _citationAction = string.Empty;
    private string _issuedTo_Oper_oWner = string.Empty;
    private string _givenInHandMailAgent = string.Empty;
    private string _operatorLastName = string.Empty;
    private string _operatorFirstName = string.Empty;
    private string _operatorMiddleName = string.Empty;
    private string _operatorNameQual = string.Empty;
    private string _operatorStreetNum = string.Empty;
    private string _operatorStreetName = string.Empty;
    private string _operatorStreetSuf = string.Empty;
    private string _operatorStreetApt = string.Empty;
    private string _operatorJur = string.Empty;
    private string _operatorCity = string.Empty;
    private string _operatorState = string.Empty;
    private string _operatorZip = string.Empty;
    private string _operatorSSN = string.Empty;
    private string _operatorDOB = string.Empty;
    private string _operatorLicenseState = string.Empty;
    private string _operatorLicenseNum = string.Empty;
    private string _operatorSex = string.Empty;
    private string _operatorRace = string.Empty;
    private string _operatorLicenseExpDate = string.Empty;
    private string _operatorLicenseSuspendedToDate = string.Empty;
    private string _ownerBorI = string.Empty;
    private string _ownerLastName = string.Empty;
    private string _ownerFirstName = string.Empty;
    private string _ownerMiddleName = string.Empty;
    private string _ownerNameQual = string.Empty;
    private string _ownerStreetNum = string.Empty;
    private string _ownerStreetName = string.Empty;
    private string _ownerStreetSuf = string.Empty;
    private string _ownerStreetApt = string.Empty;
    private string _ownerJur = string.Empty;
    private string _ownerCity = string.Empty;
    private string _ownerState = string.Empty;
    private string _ownerZip = string.Empty;
    private string _zone = string.Empty;
    private string _siteNum = string.Empty;
    private string _location = string.Empty;
    private string _streetNum = string.Empty;
    private string _streetName = string.Empty;
    private string _streetSuf = string.Empty;
    private string _streetApt = string.Empty;
    private string _jur = string.Empty;
    private string _city = string.Empty;
    private string _state = string.Empty;
    private string _zip = string.Empty;
    private string _hazMat = string.Empty;
    private string _comercialVeh = string.Empty;
    private string _roadConditions = string.Empty;
    private string _weatherVisibility = string.Empty;
    private string _trafficConditions = string.Empty;
    private string _numofLanes = string.Empty;
    private string _roadDivided = string.Empty;
    private string _accidentYN = string.Empty;
    private string _speedingMPH = string.Empty;
    private string _inMPHZone = string.Empty;
    private string _clockedRadarEst = string.Empty;
    private string _posted_PN = string.Empty;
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
    private string _licenseClass = string.Empty;
    private string _cDL = string.Empty;
    private string _sealed = string.Empty;
    private string _auditGenerate = string.Empty;
    private string _troop = string.Empty;
    private string _barracks = string.Empty;
    private string _operatorEthnicity = string.Empty;
    private string _raceProfile = string.Empty;
    private string _vehicleSearch = string.Empty;
    private string _cleary = string.Empty;
    private string _abandonedYN = string.Empty;
    private string _intersectStreetNum = string.Empty;
    private string _intersectStreetName = string.Empty;
    private string _intersectStreetSuf = string.Empty;
    private string _intersectStreetApt = string.Empty;
    private string _createdDate = string.Empty;
    private string _createdTime = string.Empty;
    private string _createdID = string.Empty;
    private string _modifiedDate = string.Empty;
    private string _modifiedTime = string.Empty;
    private string _modifiedID = string.Empty;
    private string _violationTime = string.Empty;
    private string _armedForcesYN = string.Empty;
    private string _iCCDOT = string.Empty;
    private string _cdlVehYN = string.Empty;
    private string _latitude = string.Empty;
    private string _longitude = string.Empty;
    private string _safeConstructionYN = string.Empty;
    private string _actualSpeed = string.Empty;
    private string _schoolZoneYN = string.Empty;
    private string _constructionZoneYN = string.Empty;
    private string _roadType = string.Empty;
    private string _nonMVCitation = string.Empty;
    private string _inspectionNum = string.Empty;
    private string _payOption = string.Empty;
    private string _eCitationYN = string.Empty;
    private string _eCitPrintedYN = string.Empty;
    private string _eCitInvalidYN = string.Empty;
    private string _isDirty = string.Empty;
    private string _exportedDate = string.Empty;
    private string _exportedID = string.Empty;
    private string _vehicleType = string.Empty;
    private string _registeredWeight = string.Empty;
    private string _actualWeight = string.Empty;
    private string _registrationType = string.Empty;
    private string _arrestTypeCode = string.Empty;
    private string _travelDirection = string.Empty;
    private string _photoLicenseShown = string.Empty;
    private string _assistingID = string.Empty;
    private string _highwayNumber = string.Empty;
    private string _clientAssignedNumber = string.Empty;
    private string _trackingCategory = string.Empty;
    private string _signature = string.Empty;
    private string _ownerNotCaptured = string.Empty;
    private string _ownerCountry = string.Empty;
    private string _operatorCountry = string.Empty;
    /// <summary>
    /// Last field in the layout, one character at offset 962, which brings the record to its 963
    /// characters.
    /// </summary>
    private string _filler = string.Empty;



    #endregion

    #region Constructors

    public Cithead()
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// Changing the mode rewrites every stored value: the self-assignment below serializes the
    /// current values and parses them back, so each passes through its setter again under the new
    /// mode.
    /// </summary>
    public bool AutoTrimFields
    {
      get { return _autoTrimFields; }
      set
      {
        // The flag has to be stored before the round trip; otherwise the re-parse would still
        // apply the old mode.
        _autoTrimFields = value;
        // Round trip example: with trimming turned on, a stored "AB" plus 18 spaces in a 20-wide
        // field is emitted padded, sliced back as 20 characters and trimmed to "AB". Turning
        // trimming off again pads it back to 20 characters.
        tRecBuffer = tRecBuffer;
      }
    }

    /// <summary>
    /// Reports FIELD_COUNT (137); the loops treat it as an exclusive upper bound on field indices.
    /// </summary>
    public int tFieldCount
    {
      get { return FIELD_COUNT; }
    }

    /// <summary>
    /// Reports FIXED_RECORD_LENGTH (963), which the getter of tRecBuffer uses as the minimum length
    /// of the built record.
    /// </summary>
    public short tFixedRecLen
    {
      get { return FIXED_RECORD_LENGTH; }
    }

    /// <summary>
    /// Whole-record view: reading builds a fresh string from the current values, and writing
    /// replaces every field from the supplied string.
    /// </summary>
    public string tRecBuffer
    {
      get
      {
        string returnValue = string.Empty;
        // Resets the shared build buffer so that text from a previous read leaves nothing behind.
        PrepAddToRecord();
        // Iterating in index order is what places each field at its start offset: field 0 fills
        // 0–19, field 1 follows at 20, and so on up to Filler at 962.
        for (short i = 0; i <= tFieldCount - 1; i++)
        {
          // A field named VarPortion would skip padding and be appended at its actual length;
          // every other name goes through the padded branch.
          if (tFieldName(i) != "VarPortion")
          {
            // Padding happens here, and AddToRecord gets -1 so it appends as-is. This keeps each
            // field at full width even when AutoTrimFields stored it trimmed; PadRight never
            // shortens, and the setters already cap each value at its width.
            AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
          }
          else if (tFieldName(i) == "VarPortion")
          {
            AddToRecord(tGetFieldValue(i), -1);
          }
        }
        // Pads a short result with spaces to 963 characters; a result that is already 963 or
        // longer comes back unchanged.
        returnValue = GetRecord(tFixedRecLen);
        return returnValue;
      }
      set
      {
        // Points the parse cursor at the first character (1-based position 1) of the new record.
        PrepGetField(value);
        // Every field is assigned, so a short, empty or null input still overwrites all 137
        // values.
        for (short i = 0; i <= tFieldCount - 1; i++)
        {
          if (tFieldName(i) != "VarPortion")
          {
            // Slices exactly tFieldLength characters. If the input is too short for a slice,
            // GetField returns empty and stops, so that field and all later ones get the empty
            // string, which becomes all spaces when trimming is off. Example: a 962-character
            // input fills fields 0–135, and Filler, at offset 962, ends up empty.
            tSetFieldValue(i, GetField(tFieldLength(i)));
          }
          else if (tFieldName(i) == "VarPortion")
          {
            // A length of -1 tells GetField to take everything left in the record.
            tSetFieldValue(i, GetField(-1));
          }
        }
      }
    }

    /// <summary>
    /// Field 0, the first 20 characters of the record (offsets 0–19). Its setter shows the pattern
    /// that every property below repeats with its own width.
    /// </summary>
    public string CitationNum
    {
      get { return _citationNum; }
      set
      {
        // An input longer than the width is cut to its first 20 characters and is not trimmed even
        // when AutoTrimFields is true, so trailing spaces inside the kept part stay. A null value
        // throws NullReferenceException here, as in every setter.
        if (value.Length > 20)
        {
          _citationNum = value.Substring(0, 20);
        }
        else
        {
          // Values of 20 characters or fewer go through GetAutoTrimmedField. With trimming off,
          // "A12" becomes "A12" plus 17 spaces; with it on, "  A12 " becomes "A12".
          _citationNum = GetAutoTrimmedField(value, 20);
        }
      }
    }

    /// <summary>
    /// Field 1, offsets 20–39, 20 characters wide; a 25-character input keeps its first 20
    /// characters untrimmed.
    /// </summary>
    public string ArrestNum
    {
      get { return _arrestNum; }
      set
      {
        if (value.Length > 20)
        {
          _arrestNum = value.Substring(0, 20);
        }
        else
        {
          _arrestNum = GetAutoTrimmedField(value, 20);
        }
      }
    }

    /// <summary>
    /// Field 2, offsets 40–59, 20 characters wide.
    /// </summary>
    public string AccidentNum
    {
      get { return _accidentNum; }
      set
      {
        if (value.Length > 20)
        {
          _accidentNum = value.Substring(0, 20);
        }
        else
        {
          _accidentNum = GetAutoTrimmedField(value, 20);
        }
      }
    }

    /// <summary>
    /// Field 3, offsets 60–62, 3 characters wide; "1" is stored as "1" followed by two spaces when
    /// trimming is off.
    /// </summary>
    public string AccidentVehNum
    {
      get { return _accidentVehNum; }
      set
      {
        if (value.Length > 3)
        {
          _accidentVehNum = value.Substring(0, 3);
        }
        else
        {
          _accidentVehNum = GetAutoTrimmedField(value, 3);
        }
      }
    }

    /// <summary>
    /// Field 4, offsets 63–77, 15 characters wide; a 16-character input loses its last character.
    /// </summary>
    public string CallNum
    {
      get { return _callNum; }
      set
      {
        if (value.Length > 15)
        {
          _callNum = value.Substring(0, 15);
        }
        else
        {
          _callNum = GetAutoTrimmedField(value, 15);
        }
      }
    }

    /// <summary>
    /// Field 5, offsets 78–79, 2 characters wide.
    /// </summary>
    public string CallVehNum
    {
      get { return _callVehNum; }
      set
      {
        if (value.Length > 2)
        {
          _callVehNum = value.Substring(0, 2);
        }
        else
        {
          _callVehNum = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Field 6, offsets 80–87, 8 characters wide. The setter checks only length, not content, so
    /// any 8 characters are accepted.
    /// </summary>
    public string CitationDate
    {
      get { return _citationDate; }
      set
      {
        if (value.Length > 8)
        {
          _citationDate = value.Substring(0, 8);
        }
        else
        {
          _citationDate = GetAutoTrimmedField(value, 8);
        }
      }
    }

    /// <summary>
    /// Field 7, offsets 88–91, 4 characters wide.
    /// </summary>
    public string CitationTime
    {
      get { return _citationTime; }
      set
      {
        if (value.Length > 4)
        {
          _citationTime = value.Substring(0, 4);
        }
        else
        {
          _citationTime = GetAutoTrimmedField(value, 4);
        }
      }
    }

    /// <summary>
    /// Field 8, offsets 92–99, 8 characters wide.
    /// </summary>
    public string ViolationDate
    {
      get { return _violationDate; }
      set
      {
        if (value.Length > 8)
        {
          _violationDate = value.Substring(0, 8);
        }
        else
        {
          _violationDate = GetAutoTrimmedField(value, 8);
        }
      }
    }

    /// <summary>
    /// Field 9, offsets 100–106, 7 characters wide.
    /// </summary>
    public string OfficerID
    {
      get { return _officerID; }
      set
      {
        if (value.Length > 7)
        {
          _officerID = value.Substring(0, 7);
        }
        else
        {
          _officerID = GetAutoTrimmedField(value, 7);
        }
      }
    }

    /// <summary>
    /// Field 10, the single character at offset 107; a longer input keeps only its first character.
    /// </summary>
    public string CitationAction
    {
      get { return _citationAction; }
      set
      {
        if (value.Length > 1)
        {
          _citationAction = value.Substring(0, 1);
        }
        else
        {
          _citationAction = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 11, one character at offset 108.
    /// </summary>
    public string IssuedTo_Oper_oWner
    {
      get { return _issuedTo_Oper_oWner; }
      set
      {
        if (value.Length > 1)
        {
          _issuedTo_Oper_oWner = value.Substring(0, 1);
        }
        else
        {
          _issuedTo_Oper_oWner = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 12, one character at offset 109. An empty input becomes one space with trimming off
    /// and stays empty with trimming on.
    /// </summary>
    public string GivenInHandMailAgent
    {
      get { return _givenInHandMailAgent; }
      set
      {
        if (value.Length > 1)
        {
          _givenInHandMailAgent = value.Substring(0, 1);
        }
        else
        {
          _givenInHandMailAgent = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 13, offsets 110–129, 20 characters wide.
    /// </summary>
    public string OperatorLastName
    {
      get { return _operatorLastName; }
      set
      {
        if (value.Length > 20)
        {
          _operatorLastName = value.Substring(0, 20);
        }
        else
        {
          _operatorLastName = GetAutoTrimmedField(value, 20);
        }
      }
    }

    /// <summary>
    /// Field 14, offsets 130–143, 14 characters wide.
    /// </summary>
    public string OperatorFirstName
    {
      get { return _operatorFirstName; }
      set
      {
        if (value.Length > 14)
        {
          _operatorFirstName = value.Substring(0, 14);
        }
        else
        {
          _operatorFirstName = GetAutoTrimmedField(value, 14);
        }
      }
    }

    /// <summary>
    /// Field 15, offsets 144–157, 14 characters wide.
    /// </summary>
    public string OperatorMiddleName
    {
      get { return _operatorMiddleName; }
      set
      {
        if (value.Length > 14)
        {
          _operatorMiddleName = value.Substring(0, 14);
        }
        else
        {
          _operatorMiddleName = GetAutoTrimmedField(value, 14);
        }
      }
    }

    /// <summary>
    /// Field 16, offsets 158–162, 5 characters wide.
    /// </summary>
    public string OperatorNameQual
    {
      get { return _operatorNameQual; }
      set
      {
        if (value.Length > 5)
        {
          _operatorNameQual = value.Substring(0, 5);
        }
        else
        {
          _operatorNameQual = GetAutoTrimmedField(value, 5);
        }
      }
    }

    /// <summary>
    /// Field 17, offsets 163–168, 6 characters wide. It is stored as text, so leading zeros and
    /// letters survive unchanged.
    /// </summary>
    public string OperatorStreetNum
    {
      get { return _operatorStreetNum; }
      set
      {
        if (value.Length > 6)
        {
          _operatorStreetNum = value.Substring(0, 6);
        }
        else
        {
          _operatorStreetNum = GetAutoTrimmedField(value, 6);
        }
      }
    }

    /// <summary>
    /// Field 18, offsets 169–193, 25 characters wide.
    /// </summary>
    public string OperatorStreetName
    {
      get { return _operatorStreetName; }
      set
      {
        if (value.Length > 25)
        {
          _operatorStreetName = value.Substring(0, 25);
        }
        else
        {
          _operatorStreetName = GetAutoTrimmedField(value, 25);
        }
      }
    }

    /// <summary>
    /// Field 19, offsets 194–197, 4 characters wide.
    /// </summary>
    public string OperatorStreetSuf
    {
      get { return _operatorStreetSuf; }
      set
      {
        if (value.Length > 4)
        {
          _operatorStreetSuf = value.Substring(0, 4);
        }
        else
        {
          _operatorStreetSuf = GetAutoTrimmedField(value, 4);
        }
      }
    }

    /// <summary>
    /// Field 20, offsets 198–202, 5 characters wide.
    /// </summary>
    public string OperatorStreetApt
    {
      get { return _operatorStreetApt; }
      set
      {
        if (value.Length > 5)
        {
          _operatorStreetApt = value.Substring(0, 5);
        }
        else
        {
          _operatorStreetApt = GetAutoTrimmedField(value, 5);
        }
      }
    }

    /// <summary>
    /// Field 21, offsets 203–205, 3 characters wide.
    /// </summary>
    public string OperatorJur
    {
      get { return _operatorJur; }
      set
      {
        if (value.Length > 3)
        {
          _operatorJur = value.Substring(0, 3);
        }
        else
        {
          _operatorJur = GetAutoTrimmedField(value, 3);
        }
      }
    }

    /// <summary>
    /// Field 22, offsets 206–230, 25 characters wide.
    /// </summary>
    public string OperatorCity
    {
      get { return _operatorCity; }
      set
      {
        if (value.Length > 25)
        {
          _operatorCity = value.Substring(0, 25);
        }
        else
        {
          _operatorCity = GetAutoTrimmedField(value, 25);
        }
      }
    }

    /// <summary>
    /// Field 23, offsets 231–232, 2 characters wide.
    /// </summary>
    public string OperatorState
    {
      get { return _operatorState; }
      set
      {
        if (value.Length > 2)
        {
          _operatorState = value.Substring(0, 2);
        }
        else
        {
          _operatorState = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Field 24, offsets 233–242, 10 characters wide.
    /// </summary>
    public string OperatorZip
    {
      get { return _operatorZip; }
      set
      {
        if (value.Length > 10)
        {
          _operatorZip = value.Substring(0, 10);
        }
        else
        {
          _operatorZip = GetAutoTrimmedField(value, 10);
        }
      }
    }

    /// <summary>
    /// Field 25, offsets 243–253, 11 characters wide; it is kept as the text given, with no format
    /// check.
    /// </summary>
    public string OperatorSSN
    {
      get { return _operatorSSN; }
      set
      {
        if (value.Length > 11)
        {
          _operatorSSN = value.Substring(0, 11);
        }
        else
        {
          _operatorSSN = GetAutoTrimmedField(value, 11);
        }
      }
    }

    /// <summary>
    /// Field 26, offsets 254–261, 8 characters wide.
    /// </summary>
    public string OperatorDOB
    {
      get { return _operatorDOB; }
      set
      {
        if (value.Length > 8)
        {
          _operatorDOB = value.Substring(0, 8);
        }
        else
        {
          _operatorDOB = GetAutoTrimmedField(value, 8);
        }
      }
    }

    /// <summary>
    /// Field 27, offsets 262–263, 2 characters wide.
    /// </summary>
    public string OperatorLicenseState
    {
      get { return _operatorLicenseState; }
      set
      {
        if (value.Length > 2)
        {
          _operatorLicenseState = value.Substring(0, 2);
        }
        else
        {
          _operatorLicenseState = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Field 28, offsets 264–293, 30 characters wide; only Location, at 45, is wider.
    /// </summary>
    public string OperatorLicenseNum
    {
      get { return _operatorLicenseNum; }
      set
      {
        if (value.Length > 30)
        {
          _operatorLicenseNum = value.Substring(0, 30);
        }
        else
        {
          _operatorLicenseNum = GetAutoTrimmedField(value, 30);
        }
      }
    }

    /// <summary>
    /// Field 29, one character at offset 294.
    /// </summary>
    public string OperatorSex
    {
      get { return _operatorSex; }
      set
      {
        if (value.Length > 1)
        {
          _operatorSex = value.Substring(0, 1);
        }
        else
        {
          _operatorSex = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 30, one character at offset 295.
    /// </summary>
    public string OperatorRace
    {
      get { return _operatorRace; }
      set
      {
        if (value.Length > 1)
        {
          _operatorRace = value.Substring(0, 1);
        }
        else
        {
          _operatorRace = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 31, offsets 296–303, 8 characters wide.
    /// </summary>
    public string OperatorLicenseExpDate
    {
      get { return _operatorLicenseExpDate; }
      set
      {
        if (value.Length > 8)
        {
          _operatorLicenseExpDate = value.Substring(0, 8);
        }
        else
        {
          _operatorLicenseExpDate = GetAutoTrimmedField(value, 8);
        }
      }
    }

    /// <summary>
    /// Field 32, offsets 304–311, 8 characters wide.
    /// </summary>
    public string OperatorLicenseSuspendedToDate
    {
      get { return _operatorLicenseSuspendedToDate; }
      set
      {
        if (value.Length > 8)
        {
          _operatorLicenseSuspendedToDate = value.Substring(0, 8);
        }
        else
        {
          _operatorLicenseSuspendedToDate = GetAutoTrimmedField(value, 8);
        }
      }
    }

    /// <summary>
    /// Field 33, one character at offset 312. It opens a block of owner fields whose widths from 34
    /// to 45 match those of operator fields 13 to 24.
    /// </summary>
    public string OwnerBorI
    {
      get { return _ownerBorI; }
      set
      {
        if (value.Length > 1)
        {
          _ownerBorI = value.Substring(0, 1);
        }
        else
        {
          _ownerBorI = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 34, offsets 313–332, 20 characters wide, the same width as OperatorLastName.
    /// </summary>
    public string OwnerLastName
    {
      get { return _ownerLastName; }
      set
      {
        if (value.Length > 20)
        {
          _ownerLastName = value.Substring(0, 20);
        }
        else
        {
          _ownerLastName = GetAutoTrimmedField(value, 20);
        }
      }
    }

    /// <summary>
    /// Field 35, offsets 333–346, 14 characters wide.
    /// </summary>
    public string OwnerFirstName
    {
      get { return _ownerFirstName; }
      set
      {
        if (value.Length > 14)
        {
          _ownerFirstName = value.Substring(0, 14);
        }
        else
        {
          _ownerFirstName = GetAutoTrimmedField(value, 14);
        }
      }
    }

    /// <summary>
    /// Field 36, offsets 347–360, 14 characters wide.
    /// </summary>
    public string OwnerMiddleName
    {
      get { return _ownerMiddleName; }
      set
      {
        if (value.Length > 14)
        {
          _ownerMiddleName = value.Substring(0, 14);
        }
        else
        {
          _ownerMiddleName = GetAutoTrimmedField(value, 14);
        }
      }
    }

    /// <summary>
    /// Field 37, offsets 361–365, 5 characters wide.
    /// </summary>
    public string OwnerNameQual
    {
      get { return _ownerNameQual; }
      set
      {
        if (value.Length > 5)
        {
          _ownerNameQual = value.Substring(0, 5);
        }
        else
        {
          _ownerNameQual = GetAutoTrimmedField(value, 5);
        }
      }
    }

    /// <summary>
    /// Field 38, offsets 366–371, 6 characters wide.
    /// </summary>
    public string OwnerStreetNum
    {
      get { return _ownerStreetNum; }
      set
      {
        if (value.Length > 6)
        {
          _ownerStreetNum = value.Substring(0, 6);
        }
        else
        {
          _ownerStreetNum = GetAutoTrimmedField(value, 6);
        }
      }
    }

    /// <summary>
    /// Field 39, offsets 372–396, 25 characters wide.
    /// </summary>
    public string OwnerStreetName
    {
      get { return _ownerStreetName; }
      set
      {
        if (value.Length > 25)
        {
          _ownerStreetName = value.Substring(0, 25);
        }
        else
        {
          _ownerStreetName = GetAutoTrimmedField(value, 25);
        }
      }
    }

    /// <summary>
    /// Field 40, offsets 397–400, 4 characters wide.
    /// </summary>
    public string OwnerStreetSuf
    {
      get { return _ownerStreetSuf; }
      set
      {
        if (value.Length > 4)
        {
          _ownerStreetSuf = value.Substring(0, 4);
        }
        else
        {
          _ownerStreetSuf = GetAutoTrimmedField(value, 4);
        }
      }
    }

    /// <summary>
    /// Field 41, offsets 401–405, 5 characters wide.
    /// </summary>
    public string OwnerStreetApt
    {
      get { return _ownerStreetApt; }
      set
      {
        if (value.Length > 5)
        {
          _ownerStreetApt = value.Substring(0, 5);
        }
        else
        {
          _ownerStreetApt = GetAutoTrimmedField(value, 5);
        }
      }
    }

    /// <summary>
    /// Field 42, offsets 406–408, 3 characters wide.
    /// </summary>
    public string OwnerJur
    {
      get { return _ownerJur; }
      set
      {
        if (value.Length > 3)
        {
          _ownerJur = value.Substring(0, 3);
        }
        else
        {
          _ownerJur = GetAutoTrimmedField(value, 3);
        }
      }
    }

    /// <summary>
    /// Field 43, offsets 409–433, 25 characters wide.
    /// </summary>
    public string OwnerCity
    {
      get { return _ownerCity; }
      set
      {
        if (value.Length > 25)
        {
          _ownerCity = value.Substring(0, 25);
        }
        else
        {
          _ownerCity = GetAutoTrimmedField(value, 25);
        }
      }
    }

    /// <summary>
    /// Field 44, offsets 434–435, 2 characters wide.
    /// </summary>
    public string OwnerState
    {
      get { return _ownerState; }
      set
      {
        if (value.Length > 2)
        {
          _ownerState = value.Substring(0, 2);
        }
        else
        {
          _ownerState = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Field 45, offsets 436–445, 10 characters wide.
    /// </summary>
    public string OwnerZip
    {
      get { return _ownerZip; }
      set
      {
        if (value.Length > 10)
        {
          _ownerZip = value.Substring(0, 10);
        }
        else
        {
          _ownerZip = GetAutoTrimmedField(value, 10);
        }
      }
    }

    /// <summary>
    /// Field 46, offsets 446–451, 6 characters wide.
    /// </summary>
    public string Zone
    {
      get { return _zone; }
      set
      {
        if (value.Length > 6)
        {
          _zone = value.Substring(0, 6);
        }
        else
        {
          _zone = GetAutoTrimmedField(value, 6);
        }
      }
    }

    /// <summary>
    /// Field 47, offsets 452–461, 10 characters wide.
    /// </summary>
    public string SiteNum
    {
      get { return _siteNum; }
      set
      {
        if (value.Length > 10)
        {
          _siteNum = value.Substring(0, 10);
        }
        else
        {
          _siteNum = GetAutoTrimmedField(value, 10);
        }
      }
    }

    /// <summary>
    /// Field 48, offsets 462–506, 45 characters wide and the widest field; a 50-character input
    /// loses its last 5 characters.
    /// </summary>
    public string Location
    {
      get { return _location; }
      set
      {
        if (value.Length > 45)
        {
          _location = value.Substring(0, 45);
        }
        else
        {
          _location = GetAutoTrimmedField(value, 45);
        }
      }
    }

    /// <summary>
    /// Field 49, offsets 507–512, 6 characters wide. It starts an address group (49–56) whose
    /// widths repeat those of the operator and owner addresses.
    /// </summary>
    public string StreetNum
    {
      get { return _streetNum; }
      set
      {
        if (value.Length > 6)
        {
          _streetNum = value.Substring(0, 6);
        }
        else
        {
          _streetNum = GetAutoTrimmedField(value, 6);
        }
      }
    }

    /// <summary>
    /// Field 50, offsets 513–537, 25 characters wide.
    /// </summary>
    public string StreetName
    {
      get { return _streetName; }
      set
      {
        if (value.Length > 25)
        {
          _streetName = value.Substring(0, 25);
        }
        else
        {
          _streetName = GetAutoTrimmedField(value, 25);
        }
      }
    }

    /// <summary>
    /// Field 51, offsets 538–541, 4 characters wide.
    /// </summary>
    public string StreetSuf
    {
      get { return _streetSuf; }
      set
      {
        if (value.Length > 4)
        {
          _streetSuf = value.Substring(0, 4);
        }
        else
        {
          _streetSuf = GetAutoTrimmedField(value, 4);
        }
      }
    }

    /// <summary>
    /// Field 52, offsets 542–546, 5 characters wide.
    /// </summary>
    public string StreetApt
    {
      get { return _streetApt; }
      set
      {
        if (value.Length > 5)
        {
          _streetApt = value.Substring(0, 5);
        }
        else
        {
          _streetApt = GetAutoTrimmedField(value, 5);
        }
      }
    }

    /// <summary>
    /// Field 53, offsets 547–549, 3 characters wide.
    /// </summary>
    public string Jur
    {
      get { return _jur; }
      set
      {
        if (value.Length > 3)
        {
          _jur = value.Substring(0, 3);
        }
        else
        {
          _jur = GetAutoTrimmedField(value, 3);
        }
      }
    }

    /// <summary>
    /// Field 54, offsets 550–574, 25 characters wide.
    /// </summary>
    public string City
    {
      get { return _city; }
      set
      {
        if (value.Length > 25)
        {
          _city = value.Substring(0, 25);
        }
        else
        {
          _city = GetAutoTrimmedField(value, 25);
        }
      }
    }

    /// <summary>
    /// Field 55, offsets 575–576, 2 characters wide.
    /// </summary>
    public string State
    {
      get { return _state; }
      set
      {
        if (value.Length > 2)
        {
          _state = value.Substring(0, 2);
        }
        else
        {
          _state = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Field 56, offsets 577–586, 10 characters wide.
    /// </summary>
    public string Zip
    {
      get { return _zip; }
      set
      {
        if (value.Length > 10)
        {
          _zip = value.Substring(0, 10);
        }
        else
        {
          _zip = GetAutoTrimmedField(value, 10);
        }
      }
    }

    /// <summary>
    /// Field 57, one character at offset 587; it starts a run of one-character fields 57–61, broken
    /// only by the two-character NumofLanes at 62.
    /// </summary>
    public string HazMat
    {
      get { return _hazMat; }
      set
      {
        if (value.Length > 1)
        {
          _hazMat = value.Substring(0, 1);
        }
        else
        {
          _hazMat = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 58, one character at offset 588.
    /// </summary>
    public string ComercialVeh
    {
      get { return _comercialVeh; }
      set
      {
        if (value.Length > 1)
        {
          _comercialVeh = value.Substring(0, 1);
        }
        else
        {
          _comercialVeh = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 59, one character at offset 589.
    /// </summary>
    public string RoadConditions
    {
      get { return _roadConditions; }
      set
      {
        if (value.Length > 1)
        {
          _roadConditions = value.Substring(0, 1);
        }
        else
        {
          _roadConditions = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 60, one character at offset 590.
    /// </summary>
    public string WeatherVisibility
    {
      get { return _weatherVisibility; }
      set
      {
        if (value.Length > 1)
        {
          _weatherVisibility = value.Substring(0, 1);
        }
        else
        {
          _weatherVisibility = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 61, one character at offset 591.
    /// </summary>
    public string TrafficConditions
    {
      get { return _trafficConditions; }
      set
      {
        if (value.Length > 1)
        {
          _trafficConditions = value.Substring(0, 1);
        }
        else
        {
          _trafficConditions = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 62, offsets 592–593, 2 characters wide. A number is kept as text, so "3" becomes "3"
    /// plus one space when trimming is off.
    /// </summary>
    public string NumofLanes
    {
      get { return _numofLanes; }
      set
      {
        if (value.Length > 2)
        {
          _numofLanes = value.Substring(0, 2);
        }
        else
        {
          _numofLanes = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Field 63, one character at offset 594.
    /// </summary>
    public string RoadDivided
    {
      get { return _roadDivided; }
      set
      {
        if (value.Length > 1)
        {
          _roadDivided = value.Substring(0, 1);
        }
        else
        {
          _roadDivided = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 64, one character at offset 595.
    /// </summary>
    public string AccidentYN
    {
      get { return _accidentYN; }
      set
      {
        if (value.Length > 1)
        {
          _accidentYN = value.Substring(0, 1);
        }
        else
        {
          _accidentYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 65, offsets 596–598, 3 characters wide; an input such as "1000" keeps only "100", with
    /// no numeric check.
    /// </summary>
    public string SpeedingMPH
    {
      get { return _speedingMPH; }
      set
      {
        if (value.Length > 3)
        {
          _speedingMPH = value.Substring(0, 3);
        }
        else
        {
          _speedingMPH = GetAutoTrimmedField(value, 3);
        }
      }
    }

    /// <summary>
    /// Field 66, offsets 599–601, 3 characters wide.
    /// </summary>
    public string InMPHZone
    {
      get { return _inMPHZone; }
      set
      {
        if (value.Length > 3)
        {
          _inMPHZone = value.Substring(0, 3);
        }
        else
        {
          _inMPHZone = GetAutoTrimmedField(value, 3);
        }
      }
    }

    /// <summary>
    /// Field 67, one character at offset 602.
    /// </summary>
    public string ClockedRadarEst
    {
      get { return _clockedRadarEst; }
      set
      {
        if (value.Length > 1)
        {
          _clockedRadarEst = value.Substring(0, 1);
        }
        else
        {
          _clockedRadarEst = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 68, one character at offset 603.
    /// </summary>
    public string Posted_PN
    {
      get { return _posted_PN; }
      set
      {
        if (value.Length > 1)
        {
          _posted_PN = value.Substring(0, 1);
        }
        else
        {
          _posted_PN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 69, offsets 604–607, 4 characters wide.
    /// </summary>
    public string Year
    {
      get { return _year; }
      set
      {
        if (value.Length > 4)
        {
          _year = value.Substring(0, 4);
        }
        else
        {
          _year = GetAutoTrimmedField(value, 4);
        }
      }
    }

    /// <summary>
    /// Field 70, offsets 608–611, 4 characters wide; a longer input keeps its first 4 characters.
    /// </summary>
    public string Make
    {
      get { return _make; }
      set
      {
        if (value.Length > 4)
        {
          _make = value.Substring(0, 4);
        }
        else
        {
          _make = GetAutoTrimmedField(value, 4);
        }
      }
    }

    /// <summary>
    /// Field 71, offsets 612–613, 2 characters wide.
    /// </summary>
    public string Style
    {
      get { return _style; }
      set
      {
        if (value.Length > 2)
        {
          _style = value.Substring(0, 2);
        }
        else
        {
          _style = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Field 72, offsets 614–643, 30 characters wide.
    /// </summary>
    public string Model
    {
      get { return _model; }
      set
      {
        if (value.Length > 30)
        {
          _model = value.Substring(0, 30);
        }
        else
        {
          _model = GetAutoTrimmedField(value, 30);
        }
      }
    }

    /// <summary>
    /// Field 73, offsets 644–646, 3 characters wide.
    /// </summary>
    public string Color1
    {
      get { return _color1; }
      set
      {
        if (value.Length > 3)
        {
          _color1 = value.Substring(0, 3);
        }
        else
        {
          _color1 = GetAutoTrimmedField(value, 3);
        }
      }
    }

    /// <summary>
    /// Field 74, offsets 647–649, 3 characters wide.
    /// </summary>
    public string Color2
    {
      get { return _color2; }
      set
      {
        if (value.Length > 3)
        {
          _color2 = value.Substring(0, 3);
        }
        else
        {
          _color2 = GetAutoTrimmedField(value, 3);
        }
      }
    }

    /// <summary>
    /// Field 75, offsets 650–666, 17 characters wide; an 18-character input loses its last
    /// character without any error.
    /// </summary>
    public string VIN
    {
      get { return _vIN; }
      set
      {
        if (value.Length > 17)
        {
          _vIN = value.Substring(0, 17);
        }
        else
        {
          _vIN = GetAutoTrimmedField(value, 17);
        }
      }
    }

    /// <summary>
    /// Field 76, offsets 667–668, 2 characters wide.
    /// </summary>
    public string RegState
    {
      get { return _regState; }
      set
      {
        if (value.Length > 2)
        {
          _regState = value.Substring(0, 2);
        }
        else
        {
          _regState = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Field 77, offsets 669–680, 12 characters wide.
    /// </summary>
    public string RegNum
    {
      get { return _regNum; }
      set
      {
        if (value.Length > 12)
        {
          _regNum = value.Substring(0, 12);
        }
        else
        {
          _regNum = GetAutoTrimmedField(value, 12);
        }
      }
    }

    /// <summary>
    /// Field 78, offsets 681–690, 10 characters wide.
    /// </summary>
    public string PlateType
    {
      get { return _plateType; }
      set
      {
        if (value.Length > 10)
        {
          _plateType = value.Substring(0, 10);
        }
        else
        {
          _plateType = GetAutoTrimmedField(value, 10);
        }
      }
    }

    /// <summary>
    /// Field 79, offsets 691–698, 8 characters wide.
    /// </summary>
    public string RegExpDate
    {
      get { return _regExpDate; }
      set
      {
        if (value.Length > 8)
        {
          _regExpDate = value.Substring(0, 8);
        }
        else
        {
          _regExpDate = GetAutoTrimmedField(value, 8);
        }
      }
    }

    /// <summary>
    /// Field 80, offsets 699–708, 10 characters wide.
    /// </summary>
    public string LicenseClass
    {
      get { return _licenseClass; }
      set
      {
        if (value.Length > 10)
        {
          _licenseClass = value.Substring(0, 10);
        }
        else
        {
          _licenseClass = GetAutoTrimmedField(value, 10);
        }
      }
    }

    /// <summary>
    /// Field 81, one character at offset 709.
    /// </summary>
    public string CDL
    {
      get { return _cDL; }
      set
      {
        if (value.Length > 1)
        {
          _cDL = value.Substring(0, 1);
        }
        else
        {
          _cDL = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 82, one character at offset 710.
    /// </summary>
    public string Sealed
    {
      get { return _sealed; }
      set
      {
        if (value.Length > 1)
        {
          _sealed = value.Substring(0, 1);
        }
        else
        {
          _sealed = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 83, one character at offset 711.
    /// </summary>
    public string AuditGenerate
    {
      get { return _auditGenerate; }
      set
      {
        if (value.Length > 1)
        {
          _auditGenerate = value.Substring(0, 1);
        }
        else
        {
          _auditGenerate = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 84, offsets 712–714, 3 characters wide.
    /// </summary>
    public string Troop
    {
      get { return _troop; }
      set
      {
        if (value.Length > 3)
        {
          _troop = value.Substring(0, 3);
        }
        else
        {
          _troop = GetAutoTrimmedField(value, 3);
        }
      }
    }

    /// <summary>
    /// Field 85, offsets 715–717, 3 characters wide.
    /// </summary>
    public string Barracks
    {
      get { return _barracks; }
      set
      {
        if (value.Length > 3)
        {
          _barracks = value.Substring(0, 3);
        }
        else
        {
          _barracks = GetAutoTrimmedField(value, 3);
        }
      }
    }

    /// <summary>
    /// Field 86, one character at offset 718. It sits far from the other operator fields, because
    /// position comes from the index, not from grouping by name.
    /// </summary>
    public string OperatorEthnicity
    {
      get { return _operatorEthnicity; }
      set
      {
        if (value.Length > 1)
        {
          _operatorEthnicity = value.Substring(0, 1);
        }
        else
        {
          _operatorEthnicity = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 87, offsets 719–720, 2 characters wide.
    /// </summary>
    public string RaceProfile
    {
      get { return _raceProfile; }
      set
      {
        if (value.Length > 2)
        {
          _raceProfile = value.Substring(0, 2);
        }
        else
        {
          _raceProfile = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Field 88, offsets 721–722, 2 characters wide.
    /// </summary>
    public string VehicleSearch
    {
      get { return _vehicleSearch; }
      set
      {
        if (value.Length > 2)
        {
          _vehicleSearch = value.Substring(0, 2);
        }
        else
        {
          _vehicleSearch = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Field 89, one character at offset 723.
    /// </summary>
    public string Cleary
    {
      get { return _cleary; }
      set
      {
        if (value.Length > 1)
        {
          _cleary = value.Substring(0, 1);
        }
        else
        {
          _cleary = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 90, one character at offset 724.
    /// </summary>
    public string AbandonedYN
    {
      get { return _abandonedYN; }
      set
      {
        if (value.Length > 1)
        {
          _abandonedYN = value.Substring(0, 1);
        }
        else
        {
          _abandonedYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 91, offsets 725–730, 6 characters wide; it starts a group (91–94) with the same widths
    /// as the other street-number to apartment groups.
    /// </summary>
    public string IntersectStreetNum
    {
      get { return _intersectStreetNum; }
      set
      {
        if (value.Length > 6)
        {
          _intersectStreetNum = value.Substring(0, 6);
        }
        else
        {
          _intersectStreetNum = GetAutoTrimmedField(value, 6);
        }
      }
    }

    /// <summary>
    /// Field 92, offsets 731–755, 25 characters wide.
    /// </summary>
    public string IntersectStreetName
    {
      get { return _intersectStreetName; }
      set
      {
        if (value.Length > 25)
        {
          _intersectStreetName = value.Substring(0, 25);
        }
        else
        {
          _intersectStreetName = GetAutoTrimmedField(value, 25);
        }
      }
    }

    /// <summary>
    /// Field 93, offsets 756–759, 4 characters wide.
    /// </summary>
    public string IntersectStreetSuf
    {
      get { return _intersectStreetSuf; }
      set
      {
        if (value.Length > 4)
        {
          _intersectStreetSuf = value.Substring(0, 4);
        }
        else
        {
          _intersectStreetSuf = GetAutoTrimmedField(value, 4);
        }
      }
    }

    /// <summary>
    /// Field 94, offsets 760–764, 5 characters wide.
    /// </summary>
    public string IntersectStreetApt
    {
      get { return _intersectStreetApt; }
      set
      {
        if (value.Length > 5)
        {
          _intersectStreetApt = value.Substring(0, 5);
        }
        else
        {
          _intersectStreetApt = GetAutoTrimmedField(value, 5);
        }
      }
    }

    /// <summary>
    /// Field 95, offsets 765–772, 8 characters wide.
    /// </summary>
    public string CreatedDate
    {
      get { return _createdDate; }
      set
      {
        if (value.Length > 8)
        {
          _createdDate = value.Substring(0, 8);
        }
        else
        {
          _createdDate = GetAutoTrimmedField(value, 8);
        }
      }
    }

    /// <summary>
    /// Field 96, offsets 773–776, 4 characters wide.
    /// </summary>
    public string CreatedTime
    {
      get { return _createdTime; }
      set
      {
        if (value.Length > 4)
        {
          _createdTime = value.Substring(0, 4);
        }
        else
        {
          _createdTime = GetAutoTrimmedField(value, 4);
        }
      }
    }

    /// <summary>
    /// Field 97, offsets 777–783, 7 characters wide, the same width as OfficerID.
    /// </summary>
    public string CreatedID
    {
      get { return _createdID; }
      set
      {
        if (value.Length > 7)
        {
          _createdID = value.Substring(0, 7);
        }
        else
        {
          _createdID = GetAutoTrimmedField(value, 7);
        }
      }
    }

    /// <summary>
    /// Field 98, offsets 784–791, 8 characters wide.
    /// </summary>
    public string ModifiedDate
    {
      get { return _modifiedDate; }
      set
      {
        if (value.Length > 8)
        {
          _modifiedDate = value.Substring(0, 8);
        }
        else
        {
          _modifiedDate = GetAutoTrimmedField(value, 8);
        }
      }
    }

    /// <summary>
    /// Field 99, offsets 792–795, 4 characters wide.
    /// </summary>
    public string ModifiedTime
    {
      get { return _modifiedTime; }
      set
      {
        if (value.Length > 4)
        {
          _modifiedTime = value.Substring(0, 4);
        }
        else
        {
          _modifiedTime = GetAutoTrimmedField(value, 4);
        }
      }
    }

    /// <summary>
    /// Field 100, offsets 796–802, 7 characters wide.
    /// </summary>
    public string ModifiedID
    {
      get { return _modifiedID; }
      set
      {
        if (value.Length > 7)
        {
          _modifiedID = value.Substring(0, 7);
        }
        else
        {
          _modifiedID = GetAutoTrimmedField(value, 7);
        }
      }
    }

    /// <summary>
    /// Field 101, offsets 803–806, 4 characters wide; it sits after the created and modified fields
    /// rather than next to ViolationDate at field 8.
    /// </summary>
    public string ViolationTime
    {
      get { return _violationTime; }
      set
      {
        if (value.Length > 4)
        {
          _violationTime = value.Substring(0, 4);
        }
        else
        {
          _violationTime = GetAutoTrimmedField(value, 4);
        }
      }
    }

    /// <summary>
    /// Field 102, one character at offset 807.
    /// </summary>
    public string ArmedForcesYN
    {
      get { return _armedForcesYN; }
      set
      {
        if (value.Length > 1)
        {
          _armedForcesYN = value.Substring(0, 1);
        }
        else
        {
          _armedForcesYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 103, offsets 808–819, 12 characters wide.
    /// </summary>
    public string ICCDOT
    {
      get { return _iCCDOT; }
      set
      {
        if (value.Length > 12)
        {
          _iCCDOT = value.Substring(0, 12);
        }
        else
        {
          _iCCDOT = GetAutoTrimmedField(value, 12);
        }
      }
    }

    /// <summary>
    /// Field 104, one character at offset 820.
    /// </summary>
    public string CdlVehYN
    {
      get { return _cdlVehYN; }
      set
      {
        if (value.Length > 1)
        {
          _cdlVehYN = value.Substring(0, 1);
        }
        else
        {
          _cdlVehYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 105, offsets 821–840, 20 characters wide. It is held as text, so no numeric parsing or
    /// rounding happens, and a longer decimal string is simply cut at 20 characters.
    /// </summary>
    public string Latitude
    {
      get { return _latitude; }
      set
      {
        if (value.Length > 20)
        {
          _latitude = value.Substring(0, 20);
        }
        else
        {
          _latitude = GetAutoTrimmedField(value, 20);
        }
      }
    }

    /// <summary>
    /// Field 106, offsets 841–860, 20 characters wide, under the same text-only rule as Latitude.
    /// </summary>
    public string Longitude
    {
      get { return _longitude; }
      set
      {
        if (value.Length > 20)
        {
          _longitude = value.Substring(0, 20);
        }
        else
        {
          _longitude = GetAutoTrimmedField(value, 20);
        }
      }
    }

    /// <summary>
    /// Field 107, one character at offset 861.
    /// </summary>
    public string SafeConstructionYN
    {
      get { return _safeConstructionYN; }
      set
      {
        if (value.Length > 1)
        {
          _safeConstructionYN = value.Substring(0, 1);
        }
        else
        {
          _safeConstructionYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 108, offsets 862–864, 3 characters wide.
    /// </summary>
    public string ActualSpeed
    {
      get { return _actualSpeed; }
      set
      {
        if (value.Length > 3)
        {
          _actualSpeed = value.Substring(0, 3);
        }
        else
        {
          _actualSpeed = GetAutoTrimmedField(value, 3);
        }
      }
    }

    /// <summary>
    /// Field 109, one character at offset 865.
    /// </summary>
    public string SchoolZoneYN
    {
      get { return _schoolZoneYN; }
      set
      {
        if (value.Length > 1)
        {
          _schoolZoneYN = value.Substring(0, 1);
        }
        else
        {
          _schoolZoneYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 110, one character at offset 866.
    /// </summary>
    public string ConstructionZoneYN
    {
      get { return _constructionZoneYN; }
      set
      {
        if (value.Length > 1)
        {
          _constructionZoneYN = value.Substring(0, 1);
        }
        else
        {
          _constructionZoneYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 111, offsets 867–869, 3 characters wide.
    /// </summary>
    public string RoadType
    {
      get { return _roadType; }
      set
      {
        if (value.Length > 3)
        {
          _roadType = value.Substring(0, 3);
        }
        else
        {
          _roadType = GetAutoTrimmedField(value, 3);
        }
      }
    }

    /// <summary>
    /// Field 112, one character at offset 870.
    /// </summary>
    public string NonMVCitation
    {
      get { return _nonMVCitation; }
      set
      {
        if (value.Length > 1)
        {
          _nonMVCitation = value.Substring(0, 1);
        }
        else
        {
          _nonMVCitation = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 113, offsets 871–890, 20 characters wide.
    /// </summary>
    public string InspectionNum
    {
      get { return _inspectionNum; }
      set
      {
        if (value.Length > 20)
        {
          _inspectionNum = value.Substring(0, 20);
        }
        else
        {
          _inspectionNum = GetAutoTrimmedField(value, 20);
        }
      }
    }

    /// <summary>
    /// Field 114, offsets 891–893, 3 characters wide.
    /// </summary>
    public string PayOption
    {
      get { return _payOption; }
      set
      {
        if (value.Length > 3)
        {
          _payOption = value.Substring(0, 3);
        }
        else
        {
          _payOption = GetAutoTrimmedField(value, 3);
        }
      }
    }

    /// <summary>
    /// Field 115, one character at offset 894.
    /// </summary>
    public string ECitationYN
    {
      get { return _eCitationYN; }
      set
      {
        if (value.Length > 1)
        {
          _eCitationYN = value.Substring(0, 1);
        }
        else
        {
          _eCitationYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 116, one character at offset 895.
    /// </summary>
    public string ECitPrintedYN
    {
      get { return _eCitPrintedYN; }
      set
      {
        if (value.Length > 1)
        {
          _eCitPrintedYN = value.Substring(0, 1);
        }
        else
        {
          _eCitPrintedYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 117, one character at offset 896.
    /// </summary>
    public string ECitInvalidYN
    {
      get { return _eCitInvalidYN; }
      set
      {
        if (value.Length > 1)
        {
          _eCitInvalidYN = value.Substring(0, 1);
        }
        else
        {
          _eCitInvalidYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 118, one character at offset 897. It is a string like the others, not a bool, and the
    /// class never sets it by itself when other values change.
    /// </summary>
    public string IsDirty
    {
      get { return _isDirty; }
      set
      {
        if (value.Length > 1)
        {
          _isDirty = value.Substring(0, 1);
        }
        else
        {
          _isDirty = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 119, offsets 898–905, 8 characters wide.
    /// </summary>
    public string ExportedDate
    {
      get { return _exportedDate; }
      set
      {
        if (value.Length > 8)
        {
          _exportedDate = value.Substring(0, 8);
        }
        else
        {
          _exportedDate = GetAutoTrimmedField(value, 8);
        }
      }
    }

    /// <summary>
    /// Field 120, offsets 906–912, 7 characters wide.
    /// </summary>
    public string ExportedID
    {
      get { return _exportedID; }
      set
      {
        if (value.Length > 7)
        {
          _exportedID = value.Substring(0, 7);
        }
        else
        {
          _exportedID = GetAutoTrimmedField(value, 7);
        }
      }
    }

    /// <summary>
    /// Field 121, one character at offset 913.
    /// </summary>
    public string VehicleType
    {
      get { return _vehicleType; }
      set
      {
        if (value.Length > 1)
        {
          _vehicleType = value.Substring(0, 1);
        }
        else
        {
          _vehicleType = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 122, offsets 914–919, 6 characters wide. It is kept as text, so "12000" is
    /// space-padded to six characters rather than zero-filled.
    /// </summary>
    public string RegisteredWeight
    {
      get { return _registeredWeight; }
      set
      {
        if (value.Length > 6)
        {
          _registeredWeight = value.Substring(0, 6);
        }
        else
        {
          _registeredWeight = GetAutoTrimmedField(value, 6);
        }
      }
    }

    /// <summary>
    /// Field 123, offsets 920–925, 6 characters wide.
    /// </summary>
    public string ActualWeight
    {
      get { return _actualWeight; }
      set
      {
        if (value.Length > 6)
        {
          _actualWeight = value.Substring(0, 6);
        }
        else
        {
          _actualWeight = GetAutoTrimmedField(value, 6);
        }
      }
    }

    /// <summary>
    /// Field 124, offsets 926–928, 3 characters wide.
    /// </summary>
    public string RegistrationType
    {
      get { return _registrationType; }
      set
      {
        if (value.Length > 3)
        {
          _registrationType = value.Substring(0, 3);
        }
        else
        {
          _registrationType = GetAutoTrimmedField(value, 3);
        }
      }
    }

    /// <summary>
    /// Field 125, one character at offset 929.
    /// </summary>
    public string ArrestTypeCode
    {
      get { return _arrestTypeCode; }
      set
      {
        if (value.Length > 1)
        {
          _arrestTypeCode = value.Substring(0, 1);
        }
        else
        {
          _arrestTypeCode = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 126, one character at offset 930.
    /// </summary>
    public string TravelDirection
    {
      get { return _travelDirection; }
      set
      {
        if (value.Length > 1)
        {
          _travelDirection = value.Substring(0, 1);
        }
        else
        {
          _travelDirection = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 127, one character at offset 931.
    /// </summary>
    public string PhotoLicenseShown
    {
      get { return _photoLicenseShown; }
      set
      {
        if (value.Length > 1)
        {
          _photoLicenseShown = value.Substring(0, 1);
        }
        else
        {
          _photoLicenseShown = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 128, offsets 932–938, 7 characters wide.
    /// </summary>
    public string AssistingID
    {
      get { return _assistingID; }
      set
      {
        if (value.Length > 7)
        {
          _assistingID = value.Substring(0, 7);
        }
        else
        {
          _assistingID = GetAutoTrimmedField(value, 7);
        }
      }
    }

    /// <summary>
    /// Field 129, offsets 939–944, 6 characters wide.
    /// </summary>
    public string HighwayNumber
    {
      get { return _highwayNumber; }
      set
      {
        if (value.Length > 6)
        {
          _highwayNumber = value.Substring(0, 6);
        }
        else
        {
          _highwayNumber = GetAutoTrimmedField(value, 6);
        }
      }
    }

    /// <summary>
    /// Field 130, one character at offset 945; an input such as "42" keeps only "4".
    /// </summary>
    public string ClientAssignedNumber
    {
      get { return _clientAssignedNumber; }
      set
      {
        if (value.Length > 1)
        {
          _clientAssignedNumber = value.Substring(0, 1);
        }
        else
        {
          _clientAssignedNumber = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 131, offsets 946–955, 10 characters wide.
    /// </summary>
    public string TrackingCategory
    {
      get { return _trackingCategory; }
      set
      {
        if (value.Length > 10)
        {
          _trackingCategory = value.Substring(0, 10);
        }
        else
        {
          _trackingCategory = GetAutoTrimmedField(value, 10);
        }
      }
    }

    /// <summary>
    /// Field 132, one character at offset 956; a longer value keeps only its first character.
    /// </summary>
    public string Signature
    {
      get { return _signature; }
      set
      {
        if (value.Length > 1)
        {
          _signature = value.Substring(0, 1);
        }
        else
        {
          _signature = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 133, one character at offset 957.
    /// </summary>
    public string OwnerNotCaptured
    {
      get { return _ownerNotCaptured; }
      set
      {
        if (value.Length > 1)
        {
          _ownerNotCaptured = value.Substring(0, 1);
        }
        else
        {
          _ownerNotCaptured = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Field 134, offsets 958–959, 2 characters wide.
    /// </summary>
    public string OwnerCountry
    {
      get { return _ownerCountry; }
      set
      {
        if (value.Length > 2)
        {
          _ownerCountry = value.Substring(0, 2);
        }
        else
        {
          _ownerCountry = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Field 135, offsets 960–961, 2 characters wide.
    /// </summary>
    public string OperatorCountry
    {
      get { return _operatorCountry; }
      set
      {
        if (value.Length > 2)
        {
          _operatorCountry = value.Substring(0, 2);
        }
        else
        {
          _operatorCountry = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Field 136, the last character of the record at offset 962. Parsing a record of 962
    /// characters or fewer leaves it empty.
    /// </summary>
    public string Filler
    {
      get { return _filler; }
      set
      {
        if (value.Length > 1)
        {
          _filler = value.Substring(0, 1);
        }
        else
        {
          _filler = GetAutoTrimmedField(value, 1);
        }
      }
    }



    #endregion

    #region Methods

    /// <summary>
    /// Public disposal entry: it runs the shared Dispose(bool) path, then tells the garbage
    /// collector not to run a finalizer for this instance.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only records that the instance is disposed; the flag check turns a second call into a no-op.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        _disposed = true;
      }
    }

    /// <summary>
    /// Maps a field index to the name of the property that holds it. The same names are accepted by
    /// tFieldByName, and the tRecBuffer accessors compare them against VarPortion to choose padding
    /// or read-to-end.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return "CitationNum";
        case 1:
          return "ArrestNum";
        case 2:
          return "AccidentNum";
        case 3:
          return "AccidentVehNum";
        case 4:
          return "CallNum";
        case 5:
          return "CallVehNum";
        case 6:
          return "CitationDate";
        case 7:
          return "CitationTime";
        case 8:
          return "ViolationDate";
        case 9:
          return "OfficerID";
        case 10:
          return "CitationAction";
        case 11:
          return "IssuedTo_Oper_oWner";
        case 12:
          return "GivenInHandMailAgent";
        case 13:
          return "OperatorLastName";
        case 14:
          return "OperatorFirstName";
        case 15:
          return "OperatorMiddleName";
        case 16:
          return "OperatorNameQual";
        case 17:
          return "OperatorStreetNum";
        case 18:
          return "OperatorStreetName";
        case 19:
          return "OperatorStreetSuf";
        case 20:
          return "OperatorStreetApt";
        case 21:
          return "OperatorJur";
        case 22:
          return "OperatorCity";
        case 23:
          return "OperatorState";
        case 24:
          return "OperatorZip";
        case 25:
          return "OperatorSSN";
        case 26:
          return "OperatorDOB";
        case 27:
          return "OperatorLicenseState";
        case 28:
          return "OperatorLicenseNum";
        case 29:
          return "OperatorSex";
        case 30:
          return "OperatorRace";
        case 31:
          return "OperatorLicenseExpDate";
        case 32:
          return "OperatorLicenseSuspendedToDate";
        case 33:
          return "OwnerBorI";
        case 34:
          return "OwnerLastName";
        case 35:
          return "OwnerFirstName";
        case 36:
          return "OwnerMiddleName";
        case 37:
          return "OwnerNameQual";
        case 38:
          return "OwnerStreetNum";
        case 39:
          return "OwnerStreetName";
        case 40:
          return "OwnerStreetSuf";
        case 41:
          return "OwnerStreetApt";
        case 42:
          return "OwnerJur";
        case 43:
          return "OwnerCity";
        case 44:
          return "OwnerState";
        case 45:
          return "OwnerZip";
        case 46:
          return "Zone";
        case 47:
          return "SiteNum";
        case 48:
          return "Location";
        case 49:
          return "StreetNum";
        case 50:
          return "StreetName";
        case 51:
          return "StreetSuf";
        case 52:
          return "StreetApt";
        case 53:
          return "Jur";
        case 54:
          return "City";
        case 55:
          return "State";
        case 56:
          return "Zip";
        case 57:
          return "HazMat";
        case 58:
          return "ComercialVeh";
        case 59:
          return "RoadConditions";
        case 60:
          return "WeatherVisibility";
        case 61:
          return "TrafficConditions";
        case 62:
          return "NumofLanes";
        case 63:
          return "RoadDivided";
        case 64:
          return "AccidentYN";
        case 65:
          return "SpeedingMPH";
        case 66:
          return "InMPHZone";
        case 67:
          return "ClockedRadarEst";
        case 68:
          return "Posted_PN";
        case 69:
          return "Year";
        case 70:
          return "Make";
        case 71:
          return "Style";
        case 72:
          return "Model";
        case 73:
          return "Color1";
        case 74:
          return "Color2";
        case 75:
          return "VIN";
        case 76:
          return "RegState";
        case 77:
          return "RegNum";
        case 78:
          return "PlateType";
        case 79:
          return "RegExpDate";
        case 80:
          return "LicenseClass";
        case 81:
          return "CDL";
        case 82:
          return "Sealed";
        case 83:
          return "AuditGenerate";
        case 84:
          return "Troop";
        case 85:
          return "Barracks";
        case 86:
          return "OperatorEthnicity";
        case 87:
          return "RaceProfile";
        case 88:
          return "VehicleSearch";
        case 89:
          return "Cleary";
        case 90:
          return "AbandonedYN";
        case 91:
          return "IntersectStreetNum";
        case 92:
          return "IntersectStreetName";
        case 93:
          return "IntersectStreetSuf";
        case 94:
          return "IntersectStreetApt";
        case 95:
          return "CreatedDate";
        case 96:
          return "CreatedTime";
        case 97:
          return "CreatedID";
        case 98:
          return "ModifiedDate";
        case 99:
          return "ModifiedTime";
        case 100:
          return "ModifiedID";
        case 101:
          return "ViolationTime";
        case 102:
          return "ArmedForcesYN";
        case 103:
          return "ICCDOT";
        case 104:
          return "CdlVehYN";
        case 105:
          return "Latitude";
        case 106:
          return "Longitude";
        case 107:
          return "SafeConstructionYN";
        case 108:
          return "ActualSpeed";
        case 109:
          return "SchoolZoneYN";
        case 110:
          return "ConstructionZoneYN";
        case 111:
          return "RoadType";
        case 112:
          return "NonMVCitation";
        case 113:
          return "InspectionNum";
        case 114:
          return "PayOption";
        case 115:
          return "ECitationYN";
        case 116:
          return "ECitPrintedYN";
        case 117:
          return "ECitInvalidYN";
        case 118:
          return "IsDirty";
        case 119:
          return "ExportedDate";
        case 120:
          return "ExportedID";
        case 121:
          return "VehicleType";
        case 122:
          return "RegisteredWeight";
        case 123:
          return "ActualWeight";
        case 124:
          return "RegistrationType";
        case 125:
          return "ArrestTypeCode";
        case 126:
          return "TravelDirection";
        case 127:
          return "PhotoLicenseShown";
        case 128:
          return "AssistingID";
        case 129:
          return "HighwayNumber";
        case 130:
          return "ClientAssignedNumber";
        case 131:
          return "TrackingCategory";
        case 132:
          return "Signature";
        case 133:
          return "OwnerNotCaptured";
        case 134:
          return "OwnerCountry";
        case 135:
          return "OperatorCountry";
        case 136:
          return "Filler";
        // Any index outside 0–136, negatives included, yields an empty string rather than an
        // exception.
        default:
          return String.Empty;
      }
    }

    /// <summary>
    /// Inverse of tFieldName. Matching is exact and case-sensitive because a C# string switch
    /// compares ordinally, so "citationnum" or " CitationNum" returns -1.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "CitationNum":
          return 0;
        case "ArrestNum":
          return 1;
        case "AccidentNum":
          return 2;
        case "AccidentVehNum":
          return 3;
        case "CallNum":
          return 4;
        case "CallVehNum":
          return 5;
        case "CitationDate":
          return 6;
        case "CitationTime":
          return 7;
        case "ViolationDate":
          return 8;
        case "OfficerID":
          return 9;
        case "CitationAction":
          return 10;
        case "IssuedTo_Oper_oWner":
          return 11;
        case "GivenInHandMailAgent":
          return 12;
        case "OperatorLastName":
          return 13;
        case "OperatorFirstName":
          return 14;
        case "OperatorMiddleName":
          return 15;
        case "OperatorNameQual":
          return 16;
        case "OperatorStreetNum":
          return 17;
        case "OperatorStreetName":
          return 18;
        case "OperatorStreetSuf":
          return 19;
        case "OperatorStreetApt":
          return 20;
        case "OperatorJur":
          return 21;
        case "OperatorCity":
          return 22;
        case "OperatorState":
          return 23;
        case "OperatorZip":
          return 24;
        case "OperatorSSN":
          return 25;
        case "OperatorDOB":
          return 26;
        case "OperatorLicenseState":
          return 27;
        case "OperatorLicenseNum":
          return 28;
        case "OperatorSex":
          return 29;
        case "OperatorRace":
          return 30;
        case "OperatorLicenseExpDate":
          return 31;
        case "OperatorLicenseSuspendedToDate":
          return 32;
        case "OwnerBorI":
          return 33;
        case "OwnerLastName":
          return 34;
        case "OwnerFirstName":
          return 35;
        case "OwnerMiddleName":
          return 36;
        case "OwnerNameQual":
          return 37;
        case "OwnerStreetNum":
          return 38;
        case "OwnerStreetName":
          return 39;
        case "OwnerStreetSuf":
          return 40;
        case "OwnerStreetApt":
          return 41;
        case "OwnerJur":
          return 42;
        case "OwnerCity":
          return 43;
        case "OwnerState":
          return 44;
        case "OwnerZip":
          return 45;
        case "Zone":
          return 46;
        case "SiteNum":
          return 47;
        case "Location":
          return 48;
        case "StreetNum":
          return 49;
        case "StreetName":
          return 50;
        case "StreetSuf":
          return 51;
        case "StreetApt":
          return 52;
        case "Jur":
          return 53;
        case "City":
          return 54;
        case "State":
          return 55;
        case "Zip":
          return 56;
        case "HazMat":
          return 57;
        case "ComercialVeh":
          return 58;
        case "RoadConditions":
          return 59;
        case "WeatherVisibility":
          return 60;
        case "TrafficConditions":
          return 61;
        case "NumofLanes":
          return 62;
        case "RoadDivided":
          return 63;
        case "AccidentYN":
          return 64;
        case "SpeedingMPH":
          return 65;
        case "InMPHZone":
          return 66;
        case "ClockedRadarEst":
          return 67;
        case "Posted_PN":
          return 68;
        case "Year":
          return 69;
        case "Make":
          return 70;
        case "Style":
          return 71;
        case "Model":
          return 72;
        case "Color1":
          return 73;
        case "Color2":
          return 74;
        case "VIN":
          return 75;
        case "RegState":
          return 76;
        case "RegNum":
          return 77;
        case "PlateType":
          return 78;
        case "RegExpDate":
          return 79;
        case "LicenseClass":
          return 80;
        case "CDL":
          return 81;
        case "Sealed":
          return 82;
        case "AuditGenerate":
          return 83;
        case "Troop":
          return 84;
        case "Barracks":
          return 85;
        case "OperatorEthnicity":
          return 86;
        case "RaceProfile":
          return 87;
        case "VehicleSearch":
          return 88;
        case "Cleary":
          return 89;
        case "AbandonedYN":
          return 90;
        case "IntersectStreetNum":
          return 91;
        case "IntersectStreetName":
          return 92;
        case "IntersectStreetSuf":
          return 93;
        case "IntersectStreetApt":
          return 94;
        case "CreatedDate":
          return 95;
        case "CreatedTime":
          return 96;
        case "CreatedID":
          return 97;
        case "ModifiedDate":
          return 98;
        case "ModifiedTime":
          return 99;
        case "ModifiedID":
          return 100;
        case "ViolationTime":
          return 101;
        case "ArmedForcesYN":
          return 102;
        case "ICCDOT":
          return 103;
        case "CdlVehYN":
          return 104;
        case "Latitude":
          return 105;
        case "Longitude":
          return 106;
        case "SafeConstructionYN":
          return 107;
        case "ActualSpeed":
          return 108;
        case "SchoolZoneYN":
          return 109;
        case "ConstructionZoneYN":
          return 110;
        case "RoadType":
          return 111;
        case "NonMVCitation":
          return 112;
        case "InspectionNum":
          return 113;
        case "PayOption":
          return 114;
        case "ECitationYN":
          return 115;
        case "ECitPrintedYN":
          return 116;
        case "ECitInvalidYN":
          return 117;
        case "IsDirty":
          return 118;
        case "ExportedDate":
          return 119;
        case "ExportedID":
          return 120;
        case "VehicleType":
          return 121;
        case "RegisteredWeight":
          return 122;
        case "ActualWeight":
          return 123;
        case "RegistrationType":
          return 124;
        case "ArrestTypeCode":
          return 125;
        case "TravelDirection":
          return 126;
        case "PhotoLicenseShown":
          return 127;
        case "AssistingID":
          return 128;
        case "HighwayNumber":
          return 129;
        case "ClientAssignedNumber":
          return 130;
        case "TrackingCategory":
          return 131;
        case "Signature":
          return 132;
        case "OwnerNotCaptured":
          return 133;
        case "OwnerCountry":
          return 134;
        case "OperatorCountry":
          return 135;
        case "Filler":
          return 136;
        // -1 signals an unknown name. Callers need to check it, because the other index methods
        // treat -1 as out of range: empty name, zero length, empty value, and a set that does
        // nothing.
        default:
          return -1;
      }
    }

    /// <summary>
    /// Returns the 0-based offset of a field within the record. Each entry equals the previous
    /// offset plus the previous width, for example AccidentVehNum at 60 = 40 + 20 and CallNum at 63
    /// = 60 + 3. The tRecBuffer accessors place fields by order alone, so this table must be kept
    /// in step by hand when widths change.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        // The record starts at offset 0, unlike the 1-based cursor that GetField uses internally.
        case 0:
          return 0;
        case 1:
          return 20;
        case 2:
          return 40;
        case 3:
          return 60;
        case 4:
          return 63;
        case 5:
          return 78;
        case 6:
          return 80;
        case 7:
          return 88;
        case 8:
          return 92;
        case 9:
          return 100;
        case 10:
          return 107;
        case 11:
          return 108;
        case 12:
          return 109;
        case 13:
          return 110;
        case 14:
          return 130;
        case 15:
          return 144;
        case 16:
          return 158;
        case 17:
          return 163;
        case 18:
          return 169;
        case 19:
          return 194;
        case 20:
          return 198;
        case 21:
          return 203;
        case 22:
          return 206;
        case 23:
          return 231;
        case 24:
          return 233;
        case 25:
          return 243;
        case 26:
          return 254;
        case 27:
          return 262;
        case 28:
          return 264;
        case 29:
          return 294;
        case 30:
          return 295;
        case 31:
          return 296;
        case 32:
          return 304;
        case 33:
          return 312;
        case 34:
          return 313;
        case 35:
          return 333;
        case 36:
          return 347;
        case 37:
          return 361;
        case 38:
          return 366;
        case 39:
          return 372;
        case 40:
          return 397;
        case 41:
          return 401;
        case 42:
          return 406;
        case 43:
          return 409;
        case 44:
          return 434;
        case 45:
          return 436;
        case 46:
          return 446;
        case 47:
          return 452;
        case 48:
          return 462;
        case 49:
          return 507;
        case 50:
          return 513;
        case 51:
          return 538;
        case 52:
          return 542;
        case 53:
          return 547;
        case 54:
          return 550;
        case 55:
          return 575;
        case 56:
          return 577;
        case 57:
          return 587;
        case 58:
          return 588;
        case 59:
          return 589;
        case 60:
          return 590;
        case 61:
          return 591;
        case 62:
          return 592;
        case 63:
          return 594;
        case 64:
          return 595;
        case 65:
          return 596;
        case 66:
          return 599;
        case 67:
          return 602;
        case 68:
          return 603;
        case 69:
          return 604;
        case 70:
          return 608;
        case 71:
          return 612;
        case 72:
          return 614;
        case 73:
          return 644;
        case 74:
          return 647;
        case 75:
          return 650;
        case 76:
          return 667;
        case 77:
          return 669;
        case 78:
          return 681;
        case 79:
          return 691;
        case 80:
          return 699;
        case 81:
          return 709;
        case 82:
          return 710;
        case 83:
          return 711;
        case 84:
          return 712;
        case 85:
          return 715;
        case 86:
          return 718;
        case 87:
          return 719;
        case 88:
          return 721;
        case 89:
          return 723;
        case 90:
          return 724;
        case 91:
          return 725;
        case 92:
          return 731;
        case 93:
          return 756;
        case 94:
          return 760;
        case 95:
          return 765;
        case 96:
          return 773;
        case 97:
          return 777;
        case 98:
          return 784;
        case 99:
          return 792;
        case 100:
          return 796;
        case 101:
          return 803;
        case 102:
          return 807;
        case 103:
          return 808;
        case 104:
          return 820;
        case 105:
          return 821;
        case 106:
          return 841;
        case 107:
          return 861;
        case 108:
          return 862;
        case 109:
          return 865;
        case 110:
          return 866;
        case 111:
          return 867;
        case 112:
          return 870;
        case 113:
          return 871;
        case 114:
          return 891;
        case 115:
          return 894;
        case 116:
          return 895;
        case 117:
          return 896;
        case 118:
          return 897;
        case 119:
          return 898;
        case 120:
          return 906;
        case 121:
          return 913;
        case 122:
          return 914;
        case 123:
          return 920;
        case 124:
          return 926;
        case 125:
          return 929;
        case 126:
          return 930;
        case 127:
          return 931;
        case 128:
          return 932;
        case 129:
          return 939;
        case 130:
          return 945;
        case 131:
          return 946;
        case 132:
          return 956;
        case 133:
          return 957;
        case 134:
          return 958;
        case 135:
          return 960;
        case 136:
          // Last start is 962; with its width of 1 the record ends at 963, which equals
          // FIXED_RECORD_LENGTH.
          return 962;
        // Out-of-range indices return 0, the same as field 0, so this result alone cannot reveal a
        // bad index.
        default:
          return 0;
      }
    }

    /// <summary>
    /// Width of each field. These values match the caps hard-coded in the property setters and
    /// drive both the padding on output and the slicing on input.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 20;
        case 1:
          return 20;
        case 2:
          return 20;
        case 3:
          return 3;
        case 4:
          return 15;
        case 5:
          return 2;
        case 6:
          return 8;
        case 7:
          return 4;
        case 8:
          return 8;
        case 9:
          return 7;
        case 10:
          return 1;
        case 11:
          return 1;
        case 12:
          return 1;
        case 13:
          return 20;
        case 14:
          return 14;
        case 15:
          return 14;
        case 16:
          return 5;
        case 17:
          return 6;
        case 18:
          return 25;
        case 19:
          return 4;
        case 20:
          return 5;
        case 21:
          return 3;
        case 22:
          return 25;
        case 23:
          return 2;
        case 24:
          return 10;
        case 25:
          return 11;
        case 26:
          return 8;
        case 27:
          return 2;
        case 28:
          return 30;
        case 29:
          return 1;
        case 30:
          return 1;
        case 31:
          return 8;
        case 32:
          return 8;
        case 33:
          return 1;
        case 34:
          return 20;
        case 35:
          return 14;
        case 36:
          return 14;
        case 37:
          return 5;
        case 38:
          return 6;
        case 39:
          return 25;
        case 40:
          return 4;
        case 41:
          return 5;
        case 42:
          return 3;
        case 43:
          return 25;
        case 44:
          return 2;
        case 45:
          return 10;
        case 46:
          return 6;
        case 47:
          return 10;
        case 48:
          // Location's 45 is the largest width; on output it takes offsets 462–506 once padded.
          return 45;
        case 49:
          return 6;
        case 50:
          return 25;
        case 51:
          return 4;
        case 52:
          return 5;
        case 53:
          return 3;
        case 54:
          return 25;
        case 55:
          return 2;
        case 56:
          return 10;
        case 57:
          return 1;
        case 58:
          return 1;
        case 59:
          return 1;
        case 60:
          return 1;
        case 61:
          return 1;
        case 62:
          return 2;
        case 63:
          return 1;
        case 64:
          return 1;
        case 65:
          return 3;
        case 66:
          return 3;
        case 67:
          return 1;
        case 68:
          return 1;
        case 69:
          return 4;
        case 70:
          return 4;
        case 71:
          return 2;
        case 72:
          return 30;
        case 73:
          return 3;
        case 74:
          return 3;
        case 75:
          return 17;
        case 76:
          return 2;
        case 77:
          return 12;
        case 78:
          return 10;
        case 79:
          return 8;
        case 80:
          return 10;
        case 81:
          return 1;
        case 82:
          return 1;
        case 83:
          return 1;
        case 84:
          return 3;
        case 85:
          return 3;
        case 86:
          return 1;
        case 87:
          return 2;
        case 88:
          return 2;
        case 89:
          return 1;
        case 90:
          return 1;
        case 91:
          return 6;
        case 92:
          return 25;
        case 93:
          return 4;
        case 94:
          return 5;
        case 95:
          return 8;
        case 96:
          return 4;
        case 97:
          return 7;
        case 98:
          return 8;
        case 99:
          return 4;
        case 100:
          return 7;
        case 101:
          return 4;
        case 102:
          return 1;
        case 103:
          return 12;
        case 104:
          return 1;
        case 105:
          return 20;
        case 106:
          return 20;
        case 107:
          return 1;
        case 108:
          return 3;
        case 109:
          return 1;
        case 110:
          return 1;
        case 111:
          return 3;
        case 112:
          return 1;
        case 113:
          return 20;
        case 114:
          return 3;
        case 115:
          return 1;
        case 116:
          return 1;
        case 117:
          return 1;
        case 118:
          return 1;
        case 119:
          return 8;
        case 120:
          return 7;
        case 121:
          return 1;
        case 122:
          return 6;
        case 123:
          return 6;
        case 124:
          return 3;
        case 125:
          return 1;
        case 126:
          return 1;
        case 127:
          return 1;
        case 128:
          return 7;
        case 129:
          return 6;
        case 130:
          return 1;
        case 131:
          return 10;
        case 132:
          return 1;
        case 133:
          return 1;
        case 134:
          return 2;
        case 135:
          return 2;
        case 136:
          return 1;
        // 0 for an unknown index. GetField treats a non-positive length as "read the rest", so a
        // zero here during parsing would swallow the remainder of the record.
        default:
          return 0;
      }
    }

    /// <summary>
    /// Reads a field's stored value by index through its property getter. The result is already
    /// capped at the field width, but it is padded only if AutoTrimFields was false when the value
    /// was set.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return CitationNum;
        case 1:
          return ArrestNum;
        case 2:
          return AccidentNum;
        case 3:
          return AccidentVehNum;
        case 4:
          return CallNum;
        case 5:
          return CallVehNum;
        case 6:
          return CitationDate;
        case 7:
          return CitationTime;
        case 8:
          return ViolationDate;
        case 9:
          return OfficerID;
        case 10:
          return CitationAction;
        case 11:
          return IssuedTo_Oper_oWner;
        case 12:
          return GivenInHandMailAgent;
        case 13:
          return OperatorLastName;
        case 14:
          return OperatorFirstName;
        case 15:
          return OperatorMiddleName;
        case 16:
          return OperatorNameQual;
        case 17:
          return OperatorStreetNum;
        case 18:
          return OperatorStreetName;
        case 19:
          return OperatorStreetSuf;
        case 20:
          return OperatorStreetApt;
        case 21:
          return OperatorJur;
        case 22:
          return OperatorCity;
        case 23:
          return OperatorState;
        case 24:
          return OperatorZip;
        case 25:
          return OperatorSSN;
        case 26:
          return OperatorDOB;
        case 27:
          return OperatorLicenseState;
        case 28:
          return OperatorLicenseNum;
        case 29:
          return OperatorSex;
        case 30:
          return OperatorRace;
        case 31:
          return OperatorLicenseExpDate;
        case 32:
          return OperatorLicenseSuspendedToDate;
        case 33:
          return OwnerBorI;
        case 34:
          return OwnerLastName;
        case 35:
          return OwnerFirstName;
        case 36:
          return OwnerMiddleName;
        case 37:
          return OwnerNameQual;
        case 38:
          return OwnerStreetNum;
        case 39:
          return OwnerStreetName;
        case 40:
          return OwnerStreetSuf;
        case 41:
          return OwnerStreetApt;
        case 42:
          return OwnerJur;
        case 43:
          return OwnerCity;
        case 44:
          return OwnerState;
        case 45:
          return OwnerZip;
        case 46:
          return Zone;
        case 47:
          return SiteNum;
        case 48:
          return Location;
        case 49:
          return StreetNum;
        case 50:
          return StreetName;
        case 51:
          return StreetSuf;
        case 52:
          return StreetApt;
        case 53:
          return Jur;
        case 54:
          return City;
        case 55:
          return State;
        case 56:
          return Zip;
        case 57:
          return HazMat;
        case 58:
          return ComercialVeh;
        case 59:
          return RoadConditions;
        case 60:
          return WeatherVisibility;
        case 61:
          return TrafficConditions;
        case 62:
          return NumofLanes;
        case 63:
          return RoadDivided;
        case 64:
          return AccidentYN;
        case 65:
          return SpeedingMPH;
        case 66:
          return InMPHZone;
        case 67:
          return ClockedRadarEst;
        case 68:
          return Posted_PN;
        case 69:
          return Year;
        case 70:
          return Make;
        case 71:
          return Style;
        case 72:
          return Model;
        case 73:
          return Color1;
        case 74:
          return Color2;
        case 75:
          return VIN;
        case 76:
          return RegState;
        case 77:
          return RegNum;
        case 78:
          return PlateType;
        case 79:
          return RegExpDate;
        case 80:
          return LicenseClass;
        case 81:
          return CDL;
        case 82:
          return Sealed;
        case 83:
          return AuditGenerate;
        case 84:
          return Troop;
        case 85:
          return Barracks;
        case 86:
          return OperatorEthnicity;
        case 87:
          return RaceProfile;
        case 88:
          return VehicleSearch;
        case 89:
          return Cleary;
        case 90:
          return AbandonedYN;
        case 91:
          return IntersectStreetNum;
        case 92:
          return IntersectStreetName;
        case 93:
          return IntersectStreetSuf;
        case 94:
          return IntersectStreetApt;
        case 95:
          return CreatedDate;
        case 96:
          return CreatedTime;
        case 97:
          return CreatedID;
        case 98:
          return ModifiedDate;
        case 99:
          return ModifiedTime;
        case 100:
          return ModifiedID;
        case 101:
          return ViolationTime;
        case 102:
          return ArmedForcesYN;
        case 103:
          return ICCDOT;
        case 104:
          return CdlVehYN;
        case 105:
          return Latitude;
        case 106:
          return Longitude;
        case 107:
          return SafeConstructionYN;
        case 108:
          return ActualSpeed;
        case 109:
          return SchoolZoneYN;
        case 110:
          return ConstructionZoneYN;
        case 111:
          return RoadType;
        case 112:
          return NonMVCitation;
        case 113:
          return InspectionNum;
        case 114:
          return PayOption;
        case 115:
          return ECitationYN;
        case 116:
          return ECitPrintedYN;
        case 117:
          return ECitInvalidYN;
        case 118:
          return IsDirty;
        case 119:
          return ExportedDate;
        case 120:
          return ExportedID;
        case 121:
          return VehicleType;
        case 122:
          return RegisteredWeight;
        case 123:
          return ActualWeight;
        case 124:
          return RegistrationType;
        case 125:
          return ArrestTypeCode;
        case 126:
          return TravelDirection;
        case 127:
          return PhotoLicenseShown;
        case 128:
          return AssistingID;
        case 129:
          return HighwayNumber;
        case 130:
          return ClientAssignedNumber;
        case 131:
          return TrackingCategory;
        case 132:
          return Signature;
        case 133:
          return OwnerNotCaptured;
        case 134:
          return OwnerCountry;
        case 135:
          return OperatorCountry;
        case 136:
          return Filler;
        // Unknown indices read as empty, which the tRecBuffer getter would then pad to a width of
        // 0.
        default:
          return String.Empty;
      }
    }

    /// <summary>
    /// Stores a value by index through the property setter, so that setter's width cap and
    /// trim-or-pad rule apply; a null value throws from the setter.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      // There is no default branch, so an out-of-range index is ignored and nothing changes.
      switch (fieldNumber)
      {
        case 0:
          CitationNum = fieldValue;
          break;
        case 1:
          ArrestNum = fieldValue;
          break;
        case 2:
          AccidentNum = fieldValue;
          break;
        case 3:
          AccidentVehNum = fieldValue;
          break;
        case 4:
          CallNum = fieldValue;
          break;
        case 5:
          CallVehNum = fieldValue;
          break;
        case 6:
          CitationDate = fieldValue;
          break;
        case 7:
          CitationTime = fieldValue;
          break;
        case 8:
          ViolationDate = fieldValue;
          break;
        case 9:
          OfficerID = fieldValue;
          break;
        case 10:
          CitationAction = fieldValue;
          break;
        case 11:
          IssuedTo_Oper_oWner = fieldValue;
          break;
        case 12:
          GivenInHandMailAgent = fieldValue;
          break;
        case 13:
          OperatorLastName = fieldValue;
          break;
        case 14:
          OperatorFirstName = fieldValue;
          break;
        case 15:
          OperatorMiddleName = fieldValue;
          break;
        case 16:
          OperatorNameQual = fieldValue;
          break;
        case 17:
          OperatorStreetNum = fieldValue;
          break;
        case 18:
          OperatorStreetName = fieldValue;
          break;
        case 19:
          OperatorStreetSuf = fieldValue;
          break;
        case 20:
          OperatorStreetApt = fieldValue;
          break;
        case 21:
          OperatorJur = fieldValue;
          break;
        case 22:
          OperatorCity = fieldValue;
          break;
        case 23:
          OperatorState = fieldValue;
          break;
        case 24:
          OperatorZip = fieldValue;
          break;
        case 25:
          OperatorSSN = fieldValue;
          break;
        case 26:
          OperatorDOB = fieldValue;
          break;
        case 27:
          OperatorLicenseState = fieldValue;
          break;
        case 28:
          OperatorLicenseNum = fieldValue;
          break;
        case 29:
          OperatorSex = fieldValue;
          break;
        case 30:
          OperatorRace = fieldValue;
          break;
        case 31:
          OperatorLicenseExpDate = fieldValue;
          break;
        case 32:
          OperatorLicenseSuspendedToDate = fieldValue;
          break;
        case 33:
          OwnerBorI = fieldValue;
          break;
        case 34:
          OwnerLastName = fieldValue;
          break;
        case 35:
          OwnerFirstName = fieldValue;
          break;
        case 36:
          OwnerMiddleName = fieldValue;
          break;
        case 37:
          OwnerNameQual = fieldValue;
          break;
        case 38:
          OwnerStreetNum = fieldValue;
          break;
        case 39:
          OwnerStreetName = fieldValue;
          break;
        case 40:
          OwnerStreetSuf = fieldValue;
          break;
        case 41:
          OwnerStreetApt = fieldValue;
          break;
        case 42:
          OwnerJur = fieldValue;
          break;
        case 43:
          OwnerCity = fieldValue;
          break;
        case 44:
          OwnerState = fieldValue;
          break;
        case 45:
          OwnerZip = fieldValue;
          break;
        case 46:
          Zone = fieldValue;
          break;
        case 47:
          SiteNum = fieldValue;
          break;
        case 48:
          Location = fieldValue;
          break;
        case 49:
          StreetNum = fieldValue;
          break;
        case 50:
          StreetName = fieldValue;
          break;
        case 51:
          StreetSuf = fieldValue;
          break;
        case 52:
          StreetApt = fieldValue;
          break;
        case 53:
          Jur = fieldValue;
          break;
        case 54:
          City = fieldValue;
          break;
        case 55:
          State = fieldValue;
          break;
        case 56:
          Zip = fieldValue;
          break;
        case 57:
          HazMat = fieldValue;
          break;
        case 58:
          ComercialVeh = fieldValue;
          break;
        case 59:
          RoadConditions = fieldValue;
          break;
        case 60:
          WeatherVisibility = fieldValue;
          break;
        case 61:
          TrafficConditions = fieldValue;
          break;
        case 62:
          NumofLanes = fieldValue;
          break;
        case 63:
          RoadDivided = fieldValue;
          break;
        case 64:
          AccidentYN = fieldValue;
          break;
        case 65:
          SpeedingMPH = fieldValue;
          break;
        case 66:
          InMPHZone = fieldValue;
          break;
        case 67:
          ClockedRadarEst = fieldValue;
          break;
        case 68:
          Posted_PN = fieldValue;
          break;
        case 69:
          Year = fieldValue;
          break;
        case 70:
          Make = fieldValue;
          break;
        case 71:
          Style = fieldValue;
          break;
        case 72:
          Model = fieldValue;
          break;
        case 73:
          Color1 = fieldValue;
          break;
        case 74:
          Color2 = fieldValue;
          break;
        case 75:
          VIN = fieldValue;
          break;
        case 76:
          RegState = fieldValue;
          break;
        case 77:
          RegNum = fieldValue;
          break;
        case 78:
          PlateType = fieldValue;
          break;
        case 79:
          RegExpDate = fieldValue;
          break;
        case 80:
          LicenseClass = fieldValue;
          break;
        case 81:
          CDL = fieldValue;
          break;
        case 82:
          Sealed = fieldValue;
          break;
        case 83:
          AuditGenerate = fieldValue;
          break;
        case 84:
          Troop = fieldValue;
          break;
        case 85:
          Barracks = fieldValue;
          break;
        case 86:
          OperatorEthnicity = fieldValue;
          break;
        case 87:
          RaceProfile = fieldValue;
          break;
        case 88:
          VehicleSearch = fieldValue;
          break;
        case 89:
          Cleary = fieldValue;
          break;
        case 90:
          AbandonedYN = fieldValue;
          break;
        case 91:
          IntersectStreetNum = fieldValue;
          break;
        case 92:
          IntersectStreetName = fieldValue;
          break;
        case 93:
          IntersectStreetSuf = fieldValue;
          break;
        case 94:
          IntersectStreetApt = fieldValue;
          break;
        case 95:
          CreatedDate = fieldValue;
          break;
        case 96:
          CreatedTime = fieldValue;
          break;
        case 97:
          CreatedID = fieldValue;
          break;
        case 98:
          ModifiedDate = fieldValue;
          break;
        case 99:
          ModifiedTime = fieldValue;
          break;
        case 100:
          ModifiedID = fieldValue;
          break;
        case 101:
          ViolationTime = fieldValue;
          break;
        case 102:
          ArmedForcesYN = fieldValue;
          break;
        case 103:
          ICCDOT = fieldValue;
          break;
        case 104:
          CdlVehYN = fieldValue;
          break;
        case 105:
          Latitude = fieldValue;
          break;
        case 106:
          Longitude = fieldValue;
          break;
        case 107:
          SafeConstructionYN = fieldValue;
          break;
        case 108:
          ActualSpeed = fieldValue;
          break;
        case 109:
          SchoolZoneYN = fieldValue;
          break;
        case 110:
          ConstructionZoneYN = fieldValue;
          break;
        case 111:
          RoadType = fieldValue;
          break;
        case 112:
          NonMVCitation = fieldValue;
          break;
        case 113:
          InspectionNum = fieldValue;
          break;
        case 114:
          PayOption = fieldValue;
          break;
        case 115:
          ECitationYN = fieldValue;
          break;
        case 116:
          ECitPrintedYN = fieldValue;
          break;
        case 117:
          ECitInvalidYN = fieldValue;
          break;
        case 118:
          IsDirty = fieldValue;
          break;
        case 119:
          ExportedDate = fieldValue;
          break;
        case 120:
          ExportedID = fieldValue;
          break;
        case 121:
          VehicleType = fieldValue;
          break;
        case 122:
          RegisteredWeight = fieldValue;
          break;
        case 123:
          ActualWeight = fieldValue;
          break;
        case 124:
          RegistrationType = fieldValue;
          break;
        case 125:
          ArrestTypeCode = fieldValue;
          break;
        case 126:
          TravelDirection = fieldValue;
          break;
        case 127:
          PhotoLicenseShown = fieldValue;
          break;
        case 128:
          AssistingID = fieldValue;
          break;
        case 129:
          HighwayNumber = fieldValue;
          break;
        case 130:
          ClientAssignedNumber = fieldValue;
          break;
        case 131:
          TrackingCategory = fieldValue;
          break;
        case 132:
          Signature = fieldValue;
          break;
        case 133:
          OwnerNotCaptured = fieldValue;
          break;
        case 134:
          OwnerCountry = fieldValue;
          break;
        case 135:
          OperatorCountry = fieldValue;
          break;
        case 136:
          Filler = fieldValue;
          break;
      }
    }

    /// <summary>
    /// Resets all 137 fields by assigning an empty string through the setters. With AutoTrimFields
    /// false each field becomes spaces of its width; with it true each becomes empty. Either way
    /// tRecBuffer then yields 963 spaces.
    /// </summary>
    public void tClearRec()
    {
      for (short i = 0; i <= tFieldCount - 1; i++)
      {
        tSetFieldValue(i, String.Empty);
      }
    }

    /// <summary>
    /// Copies another instance's values through its serialized record, so the fields are re-parsed
    /// under this instance's AutoTrimFields; the source's own AutoTrimFields flag is not copied.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Only short type names are compared. A type with the same name in another namespace
          // passes this check; the reflection read then throws because the source is not a
          // Cithead, and the catch clears this record.
          if (sourceRecObj.GetType().Name == GetType().Name)
          {
            // Reflection invokes the source's tRecBuffer getter, which rebuilds its full
            // 963-character string from its current values.
            tRecBuffer =
              (string) (GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
          }
          else
          {
            // A source of a different type clears this record instead of leaving the old values.
            tRecBuffer = String.Empty;
          }
        }
        else
        {
          // A null source also clears every field.
          tRecBuffer = String.Empty;
        }
      }
      catch
      {
        // Any exception during the copy leaves the record cleared rather than half-copied, because
        // assigning tRecBuffer sets all 137 fields.
        tRecBuffer = String.Empty;
      }
    }

    /// <summary>
    /// Applies AutoTrimFields to a value that already fits its width. Trim removes leading and
    /// trailing whitespace, and PadRight extends to fieldLength with spaces and never shortens.
    /// Example: " 7 " with width 3 becomes "7" when trimming and stays " 7 " when not, since it is
    /// already 3 long.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      if (_autoTrimFields)
      {
        return fieldValue.Trim();
      }
      else
      {
        return fieldValue.PadRight(fieldLength);
      }
    }

    /// <summary>
    /// Parse state shared by PrepGetField and GetField: the record being sliced and a 1-based
    /// cursor to the next unread character, where -1 means the record is exhausted. Because the
    /// state lives on the instance, PrepGetField must run before the first GetField of each parse.
    /// </summary>
    private string _recordToSplit = String.Empty;
    private short _nextStartField = 1;

    /// <summary>
    /// Starts a new parse by storing the record and resetting the cursor to position 1, so slicing
    /// begins at the first character.
    /// </summary>
    private void PrepGetField(string entireRecord)
    {
      _recordToSplit = entireRecord;
      _nextStartField = 1;
    }

    /// <summary>
    /// Returns the next fieldLength characters and advances the cursor; a non-positive length
    /// returns the remainder and ends the parse.
    /// </summary>
    private string GetField(short fieldLength)
    {
      string returnValue = string.Empty;
      try
      {
        // Once the cursor is -1, every later call returns an empty string without touching the
        // record.
        if (_nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            // The cursor is 1-based, hence the -1 to get a 0-based Substring index: at the start,
            // position 1 reads from index 0.
            returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            _nextStartField += fieldLength;
            // Moving past the end marks the record exhausted. With exactly 963 characters, reading
            // Filler moves the cursor from 963 to 964, which exceeds the length, so it becomes -1.
            if (_nextStartField > _recordToSplit.Length)
            {
              _nextStartField = -1;
            }
          }
          else
          {
            // Takes everything from the cursor to the end of the record.
            returnValue = _recordToSplit.Substring(_nextStartField - 1);
            _nextStartField = -1;
          }
        }
      }
      catch
      {
        // Substring throws when a slice runs past the end or when the record is null. The partial
        // slice is discarded, this field reads as empty, and all later fields do too.
        _nextStartField = -1;
        return String.Empty;
      }
      return returnValue;
    }

    /// <summary>
    /// Output accumulator shared by PrepAddToRecord, AddToRecord and GetRecord; each read of
    /// tRecBuffer rebuilds it from scratch.
    /// </summary>
    private string _recordToBuild = String.Empty;

    /// <summary>
    /// Empties the accumulator; it must run before the AddToRecord calls for one record.
    /// </summary>
    private void PrepAddToRecord()
    {
      _recordToBuild = String.Empty;
    }

    /// <summary>
    /// Appends one field. A positive length pads it to that width first, while 0 or a negative
    /// length appends it unchanged, which is how the tRecBuffer getter calls it after padding the
    /// value itself.
    /// </summary>
    private void AddToRecord(string field, short fieldLength)
    {
      if (fieldLength > 0)
      {
        _recordToBuild += field.PadRight(fieldLength);
      }
      else
      {
        _recordToBuild += field;
      }
    }

    /// <summary>
    /// Returns the built record, right-padded with spaces to at least smallestLength. A record
    /// already at or over that length is returned unchanged and never cut. Example: a 950-character
    /// build with smallestLength 963 gains 13 spaces.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
      string returnValue;
      if (_recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
        {
          // After PadRight the string is exactly smallestLength long, so the Substring keeps all
          // of it.
          returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        }
        else
        {
          returnValue = _recordToBuild;
        }
      }
      else
      {
        // At or above the minimum length, the accumulated text is returned as built.
        returnValue = _recordToBuild;
      }
      return returnValue;
    }

    #endregion
  }
}
