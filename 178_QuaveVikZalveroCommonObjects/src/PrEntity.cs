/*
 * Holds one fixed-width record of 40 string fields, 497 characters in all, and converts it to and
 * from a single flat string. Each property setter caps its value at the field's width, then either
 * trims it or pads it with spaces to that width, depending on AutoTrimFields. Parallel switch
 * tables map a field number to its name, start offset, width and property, and the tRecBuffer
 * getter and setter loop over those numbers to build or split the string. Building runs
 * PrepAddToRecord, then AddToRecord per field, then GetRecord; splitting runs PrepGetField, then
 * GetField per field, and both share read and write state held in instance fields. tClone and the
 * AutoTrimFields setter reuse this round trip to copy or re-normalize every field.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// Field numbers 0 to 39 are the shared key across all the lookup methods, so changing a width
  /// means editing the property's cap, tFieldLength and every later tFieldStartPosition together.
  /// </summary>
  [Serializable]
  public class PrEntity : IDisposable , IZalveroCommonObject
  {
    /// <summary>
    /// Set only by Dispose(bool); no other member reads it.
    /// </summary>
    private bool _disposed = false;
    
    /// <summary>
    /// Read by GetAutoTrimmedField on every property set; it defaults to false, so values are
    /// space-padded to full width unless it is changed.
    /// </summary>
    private bool _autoTrimFields = false;
    public bool AutoTrimFields
    {
      get { return _autoTrimFields; }
      set 
      {
        // The flag is stored before the round trip below so that the setters run by that round
        // trip see the new value.
        _autoTrimFields = value;
        // Builds the record string and parses it straight back, which sends every field through
        // its property setter again under the new flag. Example: LastName holding "Smith" padded
        // to 20 comes back as "Smith" once the flag is true, and setting it false again pads it
        // back to 20 characters.
        tRecBuffer = tRecBuffer;
      }
    }

    /// <summary>
    /// Bounds every loop over field numbers; it must match the 40 cases in each switch table.
    /// </summary>
    public int tFieldCount
    {
      get { return _fieldCount; }
    }
    /// <summary>
    /// 497 is the sum of all 40 widths in tFieldLength: Filler starts at 401 and is 96 wide.
    /// GetRecord pads shorter output to this length.
    /// </summary>
    private short _fixedRecordLength = 497;
    public short tFixedRecLen
    {
      get { return _fixedRecordLength; }
    }
    
    /// <summary>
    /// The serialized form is every field concatenated in field-number order, with no separators;
    /// the position of a field is its only marker.
    /// </summary>
    public string tRecBuffer
    {
      get
      {
		// Clears _recordToBuild so output from an earlier get does not pile up.
		PrepAddToRecord();
        // Field numbers run in the same order as their start offsets, which is why plain
        // concatenation yields the right layout.
        for(short s = 0; s <= tFieldCount - 1; s++)
        {
		  if (tFieldName(s) != "VarPortion")
		  {
	        // Setters already cap each value at its width, so after padding every field adds
	        // exactly tFieldLength characters; AddToRecord gets -1 so it appends without padding a
	        // second time.
	        AddToRecord(tGetFieldValue(s).PadRight(tFieldLength(s)), -1);
          }
          else if (tFieldName(s) == "VarPortion")
          {
            AddToRecord(tGetFieldValue(s), -1);
          }
        }
        
        // With every width filled, the built string is already 497 long and GetRecord returns it
        // unchanged.
        return GetRecord(this.tFixedRecLen);
      }
      set
      {
        // Stores the input and rewinds the 1-based cursor before the fields are read in order.
        PrepGetField(value);
        // GetField has no offsets, only a moving cursor, so widths must be consumed in exactly the
        // order the getter wrote them.
        for (short s = 0; s <= tFieldCount - 1; s++)
        {
		  if (tFieldName(s) != "VarPortion")
		  {
            // Each slice passes through the property setter, so trimming or padding follows the
            // current AutoTrimFields. A shorter input leaves the field that runs past its end, and
            // every later field, empty (padded to width unless trimming); characters beyond 497
            // are ignored.
            tSetFieldValue(s, GetField(tFieldLength(s)));
		  }
		  else if (tFieldName(s) == "VarPortion")
		  {
            tSetFieldValue(s, GetField(-1));
		  }
        }
      }
    }
    
    /// <summary>
    /// Number of fields, numbered 0 to 39; exposed only through tFieldCount.
    /// </summary>
    private int _fieldCount = 40;
    private string _propertyNumber = string.Empty;
    public string PropertyNumber
    {
      get { return _propertyNumber; }
      set
      {
        // Every property below follows this pattern. A value longer than the width is cut to the
        // width and stored as it is, untrimmed even when AutoTrimFields is on. A shorter or equal
        // value goes through GetAutoTrimmedField, so "A12" here becomes "A12" plus 17 spaces, or
        // just "A12" when trimming. A null value throws at value.Length.
        if (value.Length > 20)
        {
          _propertyNumber = value.Substring(0, 20);
        }
        else
        {
          _propertyNumber = GetAutoTrimmedField(value, 20);
        }
      }
    }
    private string _entityNumber = string.Empty;
    public string EntityNumber
    {
      get { return _entityNumber; }
      set
      {
        if (value.Length > 3)
        {
          _entityNumber = value.Substring(0, 3);
        }
        else
        {
          _entityNumber = GetAutoTrimmedField(value, 3);
        }
      }
    }
    private string _entityType = string.Empty;
    public string EntityType
    {
      get { return _entityType; }
      set
      {
        if (value.Length > 3)
        {
          _entityType = value.Substring(0, 3);
        }
        else
        {
          _entityType = GetAutoTrimmedField(value, 3);
        }
      }
    }
    private string _sSN = string.Empty;
    public string SSN
    {
      get { return _sSN; }
      set
      {
        if (value.Length > 11)
        {
          _sSN = value.Substring(0, 11);
        }
        else
        {
          _sSN = GetAutoTrimmedField(value, 11);
        }
      }
    }
    private string _dOB = string.Empty;
    public string DOB
    {
      get { return _dOB; }
      set
      {
        if (value.Length > 8)
        {
          _dOB = value.Substring(0, 8);
        }
        else
        {
          _dOB = GetAutoTrimmedField(value, 8);
        }
      }
    }
    private string _borI = string.Empty;
    public string BorI
    {
      get { return _borI; }
      set
      {
        if (value.Length > 1)
        {
          _borI = value.Substring(0, 1);
        }
        else
        {
          _borI = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _business = string.Empty;
    public string Business
    {
      get { return _business; }
      set
      {
        if (value.Length > 50)
        {
          _business = value.Substring(0, 50);
        }
        else
        {
          _business = GetAutoTrimmedField(value, 50);
        }
      }
    }
    private string _lastName = string.Empty;
    public string LastName
    {
      get { return _lastName; }
      set
      {
        if (value.Length > 20)
        {
          _lastName = value.Substring(0, 20);
        }
        else
        {
          _lastName = GetAutoTrimmedField(value, 20);
        }
      }
    }
    private string _firstName = string.Empty;
    public string FirstName
    {
      get { return _firstName; }
      set
      {
        if (value.Length > 14)
        {
          _firstName = value.Substring(0, 14);
        }
        else
        {
          _firstName = GetAutoTrimmedField(value, 14);
        }
      }
    }
    private string _middleName = string.Empty;
    public string MiddleName
    {
      get { return _middleName; }
      set
      {
        if (value.Length > 14)
        {
          _middleName = value.Substring(0, 14);
        }
        else
        {
          _middleName = GetAutoTrimmedField(value, 14);
        }
      }
    }
    private string _nameQual = string.Empty;
    public string NameQual
    {
      get { return _nameQual; }
      set
      {
        if (value.Length > 4)
        {
          _nameQual = value.Substring(0, 4);
        }
        else
        {
          _nameQual = GetAutoTrimmedField(value, 4);
        }
      }
    }
    private string _streetNum = string.Empty;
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
    private string _streetName = string.Empty;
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
    private string _streetSuffix = string.Empty;
    public string StreetSuffix
    {
      get { return _streetSuffix; }
      set
      {
        if (value.Length > 4)
        {
          _streetSuffix = value.Substring(0, 4);
        }
        else
        {
          _streetSuffix = GetAutoTrimmedField(value, 4);
        }
      }
    }
    private string _streetApt = string.Empty;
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
    private string _jurisdiction = string.Empty;
    public string Jurisdiction
    {
      get { return _jurisdiction; }
      set
      {
        if (value.Length > 3)
        {
          _jurisdiction = value.Substring(0, 3);
        }
        else
        {
          _jurisdiction = GetAutoTrimmedField(value, 3);
        }
      }
    }
    private string _city = string.Empty;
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
    private string _state = string.Empty;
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
    private string _zip = string.Empty;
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
    private string _zone = string.Empty;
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
    private string _homeTel = string.Empty;
    public string HomeTel
    {
      get { return _homeTel; }
      set
      {
        if (value.Length > 15)
        {
          _homeTel = value.Substring(0, 15);
        }
        else
        {
          _homeTel = GetAutoTrimmedField(value, 15);
        }
      }
    }
    private string _workTel = string.Empty;
    public string WorkTel
    {
      get { return _workTel; }
      set
      {
        if (value.Length > 15)
        {
          _workTel = value.Substring(0, 15);
        }
        else
        {
          _workTel = GetAutoTrimmedField(value, 15);
        }
      }
    }
    private string _workExt = string.Empty;
    public string WorkExt
    {
      get { return _workExt; }
      set
      {
        if (value.Length > 5)
        {
          _workExt = value.Substring(0, 5);
        }
        else
        {
          _workExt = GetAutoTrimmedField(value, 5);
        }
      }
    }
    private string _licenseState = string.Empty;
    public string LicenseState
    {
      get { return _licenseState; }
      set
      {
        if (value.Length > 2)
        {
          _licenseState = value.Substring(0, 2);
        }
        else
        {
          _licenseState = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _licenseNum = string.Empty;
    public string LicenseNum
    {
      get { return _licenseNum; }
      set
      {
        if (value.Length > 30)
        {
          _licenseNum = value.Substring(0, 30);
        }
        else
        {
          _licenseNum = GetAutoTrimmedField(value, 30);
        }
      }
    }
    private string _sex = string.Empty;
    public string Sex
    {
      get { return _sex; }
      set
      {
        if (value.Length > 1)
        {
          _sex = value.Substring(0, 1);
        }
        else
        {
          _sex = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _race = string.Empty;
    public string Race
    {
      get { return _race; }
      set
      {
        if (value.Length > 1)
        {
          _race = value.Substring(0, 1);
        }
        else
        {
          _race = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _ethnicity = string.Empty;
    public string Ethnicity
    {
      get { return _ethnicity; }
      set
      {
        if (value.Length > 1)
        {
          _ethnicity = value.Substring(0, 1);
        }
        else
        {
          _ethnicity = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _residentStatus = string.Empty;
    public string ResidentStatus
    {
      get { return _residentStatus; }
      set
      {
        if (value.Length > 1)
        {
          _residentStatus = value.Substring(0, 1);
        }
        else
        {
          _residentStatus = GetAutoTrimmedField(value, 1);
        }
      }
    }
    private string _employer = string.Empty;
    public string Employer
    {
      get { return _employer; }
      set
      {
        if (value.Length > 50)
        {
          _employer = value.Substring(0, 50);
        }
        else
        {
          _employer = GetAutoTrimmedField(value, 50);
        }
      }
    }
    private string _age = string.Empty;
    public string Age
    {
      get { return _age; }
      set
      {
        if (value.Length > 4)
        {
          _age = value.Substring(0, 4);
        }
        else
        {
          _age = GetAutoTrimmedField(value, 4);
        }
      }
    }
    private string _createdID = string.Empty;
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
    private string _createdDate = string.Empty;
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
    private string _createdTime = string.Empty;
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
    private string _modifiedID = string.Empty;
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
    private string _modifiedDate = string.Empty;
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
    private string _modifiedTime = string.Empty;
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
    private string _streetPreDir = string.Empty;
    public string StreetPreDir
    {
      get { return _streetPreDir; }
      set
      {
        if (value.Length > 2)
        {
          _streetPreDir = value.Substring(0, 2);
        }
        else
        {
          _streetPreDir = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _streetPostDir = string.Empty;
    public string StreetPostDir
    {
      get { return _streetPostDir; }
      set
      {
        if (value.Length > 2)
        {
          _streetPostDir = value.Substring(0, 2);
        }
        else
        {
          _streetPostDir = GetAutoTrimmedField(value, 2);
        }
      }
    }
    private string _filler = string.Empty;
    public string Filler
    {
      get { return _filler; }
      set
      {
        // Filler is the last and widest field and closes the 497-character record; it is read and
        // written like any other field.
        if (value.Length > 96)
        {
          _filler = value.Substring(0, 96);
        }
        else
        {
          _filler = GetAutoTrimmedField(value, 96);
        }
      }
    }

    /// <summary>
    /// Fields start as unpadded empty strings until a setter, tClearRec or tRecBuffer runs; the
    /// tRecBuffer getter still pads them to width when it builds the record.
    /// </summary>
    public PrEntity()
    {
    }
    
    /// <summary>
    /// Marks the instance disposed and releases nothing; no member checks the flag, so the object
    /// keeps working afterward.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    
    /// <summary>
    /// The disposing argument is not consulted, and repeated calls only reassign the flag.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        _disposed = true;
      }
    }

    /// <summary>
    /// Maps a field number to its property name and is the inverse of tFieldByName; numbers outside
    /// 0 to 39 return an empty string.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {

        case 0:  
          return "PropertyNumber";
        case 1:  
          return "EntityNumber";
        case 2:  
          return "EntityType";
        case 3:  
          return "SSN";
        case 4:  
          return "DOB";
        case 5:  
          return "BorI";
        case 6:  
          return "Business";
        case 7:  
          return "LastName";
        case 8:  
          return "FirstName";
        case 9:  
          return "MiddleName";
        case 10:  
          return "NameQual";
        case 11:  
          return "StreetNum";
        case 12:  
          return "StreetName";
        case 13:  
          return "StreetSuffix";
        case 14:  
          return "StreetApt";
        case 15:  
          return "Jurisdiction";
        case 16:  
          return "City";
        case 17:  
          return "State";
        case 18:  
          return "Zip";
        case 19:  
          return "Zone";
        case 20:  
          return "HomeTel";
        case 21:  
          return "WorkTel";
        case 22:  
          return "WorkExt";
        case 23:  
          return "LicenseState";
        case 24:  
          return "LicenseNum";
        case 25:  
          return "Sex";
        case 26:  
          return "Race";
        case 27:  
          return "Ethnicity";
        case 28:  
          return "ResidentStatus";
        case 29:  
          return "Employer";
        case 30:  
          return "Age";
        case 31:  
          return "CreatedID";
        case 32:  
          return "CreatedDate";
        case 33:  
          return "CreatedTime";
        case 34:  
          return "ModifiedID";
        case 35:  
          return "ModifiedDate";
        case 36:  
          return "ModifiedTime";
        case 37:  
          return "StreetPreDir";
        case 38:  
          return "StreetPostDir";
        case 39:  
          return "Filler";
        default:
          return string.Empty;
      }
    }
    
    /// <summary>
    /// Case-sensitive lookup of a field number by property name. Unknown names, names that differ
    /// only in case, and null (which the switch sends to default) all return -1.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {

        case "PropertyNumber":  
          return 0;
        case "EntityNumber":  
          return 1;
        case "EntityType":  
          return 2;
        case "SSN":  
          return 3;
        case "DOB":  
          return 4;
        case "BorI":  
          return 5;
        case "Business":  
          return 6;
        case "LastName":  
          return 7;
        case "FirstName":  
          return 8;
        case "MiddleName":  
          return 9;
        case "NameQual":  
          return 10;
        case "StreetNum":  
          return 11;
        case "StreetName":  
          return 12;
        case "StreetSuffix":  
          return 13;
        case "StreetApt":  
          return 14;
        case "Jurisdiction":  
          return 15;
        case "City":  
          return 16;
        case "State":  
          return 17;
        case "Zip":  
          return 18;
        case "Zone":  
          return 19;
        case "HomeTel":  
          return 20;
        case "WorkTel":  
          return 21;
        case "WorkExt":  
          return 22;
        case "LicenseState":  
          return 23;
        case "LicenseNum":  
          return 24;
        case "Sex":  
          return 25;
        case "Race":  
          return 26;
        case "Ethnicity":  
          return 27;
        case "ResidentStatus":  
          return 28;
        case "Employer":  
          return 29;
        case "Age":  
          return 30;
        case "CreatedID":  
          return 31;
        case "CreatedDate":  
          return 32;
        case "CreatedTime":  
          return 33;
        case "ModifiedID":  
          return 34;
        case "ModifiedDate":  
          return 35;
        case "ModifiedTime":  
          return 36;
        case "StreetPreDir":  
          return 37;
        case "StreetPostDir":  
          return 38;
        case "Filler":  
          return 39;
        default:
          return -1;
      }
    }
    
    /// <summary>
    /// Zero-based offset of each field, equal to the previous start plus the previous width; for
    /// example, EntityNumber starts at 20 because PropertyNumber is 20 wide. Out-of-range numbers
    /// return 0, the same as field 0. The tRecBuffer setter does not read these offsets; it relies
    /// only on widths taken in order.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {

        case 0:  
          return 0;
        case 1:  
          return 20;
        case 2:  
          return 23;
        case 3:  
          return 26;
        case 4:  
          return 37;
        case 5:  
          return 45;
        case 6:  
          return 46;
        case 7:  
          return 96;
        case 8:  
          return 116;
        case 9:  
          return 130;
        case 10:  
          return 144;
        case 11:  
          return 148;
        case 12:  
          return 154;
        case 13:  
          return 179;
        case 14:  
          return 183;
        case 15:  
          return 188;
        case 16:  
          return 191;
        case 17:  
          return 216;
        case 18:  
          return 218;
        case 19:  
          return 228;
        case 20:  
          return 234;
        case 21:  
          return 249;
        case 22:  
          return 264;
        case 23:  
          return 269;
        case 24:  
          return 271;
        case 25:  
          return 301;
        case 26:  
          return 302;
        case 27:  
          return 303;
        case 28:  
          return 304;
        case 29:  
          return 305;
        case 30:  
          return 355;
        case 31:  
          return 359;
        case 32:  
          return 366;
        case 33:  
          return 374;
        case 34:  
          return 378;
        case 35:  
          return 385;
        case 36:  
          return 393;
        case 37:  
          return 397;
        case 38:  
          return 399;
        case 39:  
          return 401;
        default:
          return 0;
      }
    }
    
    /// <summary>
    /// Width of each field, matching the cap in its property setter; out-of-range numbers return 0.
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
          return 11;
        case 4:  
          return 8;
        case 5:  
          return 1;
        case 6:  
          return 50;
        case 7:  
          return 20;
        case 8:  
          return 14;
        case 9:  
          return 14;
        case 10:  
          return 4;
        case 11:  
          return 6;
        case 12:  
          return 25;
        case 13:  
          return 4;
        case 14:  
          return 5;
        case 15:  
          return 3;
        case 16:  
          return 25;
        case 17:  
          return 2;
        case 18:  
          return 10;
        case 19:  
          return 6;
        case 20:  
          return 15;
        case 21:  
          return 15;
        case 22:  
          return 5;
        case 23:  
          return 2;
        case 24:  
          return 30;
        case 25:  
          return 1;
        case 26:  
          return 1;
        case 27:  
          return 1;
        case 28:  
          return 1;
        case 29:  
          return 50;
        case 30:  
          return 4;
        case 31:  
          return 7;
        case 32:  
          return 8;
        case 33:  
          return 4;
        case 34:  
          return 7;
        case 35:  
          return 8;
        case 36:  
          return 4;
        case 37:  
          return 2;
        case 38:  
          return 2;
        case 39:  
          return 96;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Returns the value as stored, which is padded or trimmed according to the flag in effect when
    /// it was set.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {

        case 0:  
          return PropertyNumber;
        case 1:  
          return EntityNumber;
        case 2:  
          return EntityType;
        case 3:  
          return SSN;
        case 4:  
          return DOB;
        case 5:  
          return BorI;
        case 6:  
          return Business;
        case 7:  
          return LastName;
        case 8:  
          return FirstName;
        case 9:  
          return MiddleName;
        case 10:  
          return NameQual;
        case 11:  
          return StreetNum;
        case 12:  
          return StreetName;
        case 13:  
          return StreetSuffix;
        case 14:  
          return StreetApt;
        case 15:  
          return Jurisdiction;
        case 16:  
          return City;
        case 17:  
          return State;
        case 18:  
          return Zip;
        case 19:  
          return Zone;
        case 20:  
          return HomeTel;
        case 21:  
          return WorkTel;
        case 22:  
          return WorkExt;
        case 23:  
          return LicenseState;
        case 24:  
          return LicenseNum;
        case 25:  
          return Sex;
        case 26:  
          return Race;
        case 27:  
          return Ethnicity;
        case 28:  
          return ResidentStatus;
        case 29:  
          return Employer;
        case 30:  
          return Age;
        case 31:  
          return CreatedID;
        case 32:  
          return CreatedDate;
        case 33:  
          return CreatedTime;
        case 34:  
          return ModifiedID;
        case 35:  
          return ModifiedDate;
        case 36:  
          return ModifiedTime;
        case 37:  
          return StreetPreDir;
        case 38:  
          return StreetPostDir;
        case 39:  
          return Filler;
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Routes through the property setter so truncation and trimming apply; numbers outside 0 to 39
    /// are ignored without error.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {

        case 0:  
          PropertyNumber = fieldValue;
          break;
        case 1:  
          EntityNumber = fieldValue;
          break;
        case 2:  
          EntityType = fieldValue;
          break;
        case 3:  
          SSN = fieldValue;
          break;
        case 4:  
          DOB = fieldValue;
          break;
        case 5:  
          BorI = fieldValue;
          break;
        case 6:  
          Business = fieldValue;
          break;
        case 7:  
          LastName = fieldValue;
          break;
        case 8:  
          FirstName = fieldValue;
          break;
        case 9:  
          MiddleName = fieldValue;
          break;
        case 10:  
          NameQual = fieldValue;
          break;
        case 11:  
          StreetNum = fieldValue;
          break;
        case 12:  
          StreetName = fieldValue;
          break;
        case 13:  
          StreetSuffix = fieldValue;
          break;
        case 14:  
          StreetApt = fieldValue;
          break;
        case 15:  
          Jurisdiction = fieldValue;
          break;
        case 16:  
          City = fieldValue;
          break;
        case 17:  
          State = fieldValue;
          break;
        case 18:  
          Zip = fieldValue;
          break;
        case 19:  
          Zone = fieldValue;
          break;
        case 20:  
          HomeTel = fieldValue;
          break;
        case 21:  
          WorkTel = fieldValue;
          break;
        case 22:  
          WorkExt = fieldValue;
          break;
        case 23:  
          LicenseState = fieldValue;
          break;
        case 24:  
          LicenseNum = fieldValue;
          break;
        case 25:  
          Sex = fieldValue;
          break;
        case 26:  
          Race = fieldValue;
          break;
        case 27:  
          Ethnicity = fieldValue;
          break;
        case 28:  
          ResidentStatus = fieldValue;
          break;
        case 29:  
          Employer = fieldValue;
          break;
        case 30:  
          Age = fieldValue;
          break;
        case 31:  
          CreatedID = fieldValue;
          break;
        case 32:  
          CreatedDate = fieldValue;
          break;
        case 33:  
          CreatedTime = fieldValue;
          break;
        case 34:  
          ModifiedID = fieldValue;
          break;
        case 35:  
          ModifiedDate = fieldValue;
          break;
        case 36:  
          ModifiedTime = fieldValue;
          break;
        case 37:  
          StreetPreDir = fieldValue;
          break;
        case 38:  
          StreetPostDir = fieldValue;
          break;
        case 39:  
          Filler = fieldValue;
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// With AutoTrimFields off, each field becomes spaces of its own width; with it on, each
    /// becomes an empty string.
    /// </summary>
    public void tClearRec()
    {
      for (short s = 0; s <= tFieldCount - 1; s++)
      {
        tSetFieldValue(s, string.Empty);
      }
    }

    /// <summary>
    /// Copies through the serialized string, so the target's AutoTrimFields, not the source's,
    /// decides whether the copied fields are trimmed or padded.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Compares only the simple type name, so a subclass instance fails this check. A
          // same-named type from another namespace passes it, but reading this type's property
          // from that object throws and lands in the catch.
          if (sourceRecObj.GetType().Name == this.GetType().Name)
          {
            // The property is read by reflection because the parameter is typed object; the
            // returned string is then parsed into this instance's fields.
            tRecBuffer  = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
          }
          else
          {
            // Null, mismatched and unreadable sources all clear the record the same way, because
            // parsing an empty string yields an empty value for every field.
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
        // Any exception while reading the source is swallowed; nothing has been copied at that
        // point, so the record simply ends up cleared.
        tRecBuffer = string.Empty;
      }
    }
    
    /// <summary>
    /// With trimming on, both leading and trailing spaces are removed, so " 12 " is stored as "12";
    /// with it off, the value is padded on the right to the width. Every property caller has
    /// already cut the value to no more than the width.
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
    /// Accumulator for the string being built by the tRecBuffer getter; reset by PrepAddToRecord.
    /// </summary>
    private string _recordToBuild = string.Empty;
    /// <summary>
    /// Input being split by the tRecBuffer setter; _nextStartField is its read cursor.
    /// </summary>
    private string _recordToSplit = string.Empty;
    
    // The received data string is parsed field by field.
    // Call PrepGetField() once, then call GetField() as many times
    // as required to parse the data string.
    //
    private short _nextStartField = 1;
    
    // This procedure accepts and saves the data string to be parsed.
    //
    private void PrepGetField(string entireRecord)
	{
	  _recordToSplit = entireRecord;
      _nextStartField = 1;              // Parsing starts at the beginning of the data string.
	}
    
    // Call this procedure once for every field in the data string (in order as they 
	// appear in the data string).  Each call returns the substring for the next field.
    //
    private string GetField(short fieldLength)
	{
      // Remains empty when the cursor is already exhausted.
      string _retVal = string.Empty;
      
      try
      {
        // The cursor is 1-based, so Substring uses _nextStartField - 1. A value of -1 marks the
        // end of input, and every later call returns an empty string.
        if(_nextStartField > 0)
        {
 		  if (fieldLength > 0)
		  {
            // Example: with the cursor at 21 and a width of 3, this takes zero-based characters 20
            // to 22 and moves the cursor to 24.
            _retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            _nextStartField += fieldLength;
            // A cursor past the end means the last character has been consumed; for a
            // 497-character record this happens after the 96-wide Filler, when the cursor reaches
            // 498.
            if ((_nextStartField) > _recordToSplit.Length)
            {
              _nextStartField = -1;
            }
          }
          else
          {
            // Remaining portion of the data string.
            _retVal = _recordToSplit.Substring(_nextStartField - 1);
            // A width of zero or less takes everything that remains and closes the cursor, so only
            // the first such read returns data.
            _nextStartField = -1;
          }
        }
      }
      catch
      {
        // A slice that runs past the end throws inside Substring. For a 25-character input,
        // PropertyNumber and EntityNumber fill, EntityType needs characters up to 26 and throws,
        // and it and every later field come back empty.
        _nextStartField = -1;
        return string.Empty;
      }
      return _retVal;
	}
 
    // ************************************************************************************
	// Procedures for building this record type
	
    // To build a record, call this procedure once.
    private void PrepAddToRecord()
	{
	  // Must run before the AddToRecord calls, because AddToRecord only appends.
	  _recordToBuild = string.Empty;
	}

    // To build a record, call this procedure once for every 
	// field in the record.
    private void AddToRecord(string field, short fieldLength)
	{
 	  // A positive width pads the piece but never cuts a longer one, so an oversized piece would
 	  // shift every field after it.
 	  if (fieldLength > 0)
	  {
        _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
      }
	  else
	  {
	    // The -1 passed by the tRecBuffer getter lands here, and the already padded value is
	    // appended as it is.
	    _recordToBuild = _recordToBuild + field;
	  }
	}
	
    // ************************************************************************************
    // Once you have called PrepAddToRecord() and called AddToRecord() for every field,
	// call this procedure to get the record string, padded to at least the given length.
    private string GetRecord(short smallestLength)
	{ 
	  string _retVal = string.Empty;
	  
	  // Only pads and never truncates: a built string longer than smallestLength comes back whole.
	  if (_recordToBuild.Length < smallestLength)
	  {
	    if (smallestLength > 0)
	    {
          // Here PadRight already gives exactly smallestLength characters, so the Substring leaves
          // the string unchanged; for example, a 490-character build gains 7 spaces to reach 497.
          _retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        }
        else
        {
          _retVal = _recordToBuild;
        }
      }
	  else
	  {
	    _retVal = _recordToBuild;
	  }

	  return _retVal;
	}
	
	}	
}
