using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// One record of 39 fixed-width text fields, 318 characters in all. The field index fixes both a
  /// field's place in the record text and its case in every lookup below. tFieldName, tFieldByName,
  /// tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue must all agree on it.
  /// </summary>
  [Serializable()]
  public class PersnLst : IDisposable, IZalveroCommonObject
  {
    private bool _disposed = false;

    /// <summary>
    /// Off by default, so values are kept padded to their field width.
    /// </summary>
    private bool _autoTrimFields = false;
    /// <summary>
    /// If true, allows property values to be set without padding
    /// the new value with spaces.  This property will affect 
    /// subsequent Property Sets that specify an Auto Pad value.
    /// (Defaults to False.)
    ///</summary>
    public bool AutoTrimFields { 
      get { return this._autoTrimFields; }
      // Assigning the buffer to itself packs every field at full width and unpacks it again
      // through the property setters. Flipping this flag therefore reshapes the values already
      // held: turning it on trims them, and turning it off pads them back to width. The flag must
      // be stored before this round trip, because the setters read it.
      set { 
        // Tag value
        this._autoTrimFields = value;
        // If we are turning this value ON, trim all the existing values
        tRecBuffer = tRecBuffer;
      }
     }
    ///<summary>
    ///A string containing the data in the record.
    ///</summary>
    public string tRecBuffer
    {
      get
      {
        // The build text lives in a field of the instance, so it must be reset first; otherwise
        // each read would append to the previous result.
        PrepAddToRecord();
              for (short intField = 0; intField <= this.tFieldCount - 1; intField++)
              {
                  if (this.tFieldName(intField) != "VarPortion")
                  {
                      // Each value is padded to its field width so that a trimmed value still
                      // fills its slot and the next field starts at its offset. The setters
                      // already cap values at that width, so nothing here is ever wider. Example:
                      // with AutoTrimFields on, a PersonNum of "7" is written as "7" and three
                      // spaces.
                      AddToRecord(this.tGetFieldValue(intField).PadRight(tFieldLength(intField)), -1);
                  }
                  else if (this.tFieldName(intField) == "VarPortion")
                  {
                      AddToRecord(this.tGetFieldValue(intField), -1);
                  }
              }

        // With all 39 fields at full width the build is already 318 characters, so this only pads
        // if the width table sums to less than tFixedRecLen. A longer build is returned uncut.
        return GetRecord(tFixedRecLen);
      }
      set
      {
        // The text is read back in field-index order, and each field takes its width from the
        // cursor. tFieldStartPosition is not consulted, so index order and widths alone decide the
        // layout. If the text is too short for a field, GetField returns empty for that field and
        // for every later one, and the setters then pad or trim those empty values. Example: a
        // 100-character text fills PersonNum through StreetNum, which ends at offset 92.
        // StreetName needs offsets 92 to 117, so StreetName and the 25 fields after it come back
        // empty. Characters past offset 318 are ignored. A null or empty text leaves every field
        // empty.
        PrepGetField(value);
              for (short intField = 0; intField <= this.tFieldCount - 1; intField++)
              {
                  if (this.tFieldName(intField) != "VarPortion")
                  {
                      this.tSetFieldValue(intField, GetField(tFieldLength(intField)));
                  }
                  else if (this.tFieldName(intField) == "VarPortion")
                  {
                      this.tSetFieldValue(intField, GetField(-1));
                  }
              }
      }
    }
    /// <summary>
    /// Equals the last start plus the last width: Filler starts at 305 and is 13 wide, and 305 + 13
    /// = 318. Change this together with the start and width tables.
    /// </summary>
    private short _fixedRecordLength = 318;
    ///<summary>
    ///Returns the fixed length of the record.
    ///</summary>
    public short tFixedRecLen
    {
      get { return _fixedRecordLength; }
    }
    /// <summary>
    /// Indices run from 0 through 38. Every switch below must cover exactly this range, since the
    /// pack, unpack and clear loops walk 0 to tFieldCount - 1.
    /// </summary>
    private int _fieldCount = 39;
    ///<summary>
    ///Returns the field count of the record.
    ///</summary>
    public int tFieldCount
    {
      get { return _fieldCount; }
    }
    private string _personNum = string.Empty;
    ///<summary>
    ///Gets/sets the PersonNum field.
    ///</summary>
    public string PersonNum
    {
      get { return _personNum; }
      // Every field property follows this pattern. A value up to the width is padded to the width,
      // or trimmed when AutoTrimFields is on. A longer value is cut to the width and is not
      // trimmed, even with AutoTrimFields on. A null value throws on the Length check, so callers
      // must pass a string; this includes tSetFieldValue and tClearRec.
      set
      {
        // Example for this 4-wide field: "123456" is cut to "1234", while "12" becomes "12  ", or
        // stays "12" when trimming.
        if (value.Length <= 4)
        {
          _personNum = this.GetAutoTrimmedField(value, 4);
        }
        else
        {
          _personNum = value.Substring(0, 4);
        }

      }
    }
    private string _forSSN = string.Empty;
    ///<summary>
    ///Gets/sets the ForSSN field.
    ///</summary>
    public string ForSSN
    {
      get { return _forSSN; }
      set
      {
        if (value.Length <= 11)
        {
          _forSSN = this.GetAutoTrimmedField(value, 11);
        }
        else
        {
          _forSSN = value.Substring(0, 11);
        }

      }
    }
    private string _modifiedDate = string.Empty;
    ///<summary>
    ///Gets/sets the ModifiedDate field.
    ///</summary>
    public string ModifiedDate
    {
      get { return _modifiedDate; }
      set
      {
        if (value.Length <= 8)
        {
          _modifiedDate = this.GetAutoTrimmedField(value, 8);
        }
        else
        {
          _modifiedDate = value.Substring(0, 8);
        }

      }
    }
    private string _modifiedID = string.Empty;
    ///<summary>
    ///Gets/sets the ModifiedID field.
    ///</summary>
    public string ModifiedID
    {
      get { return _modifiedID; }
      set
      {
        if (value.Length <= 7)
        {
          _modifiedID = this.GetAutoTrimmedField(value, 7);
        }
        else
        {
          _modifiedID = value.Substring(0, 7);
        }

      }
    }
    private string _canVisitYN = string.Empty;
    ///<summary>
    ///Gets/sets the CanVisitYN field.
    ///</summary>
    public string CanVisitYN
    {
      get { return _canVisitYN; }
      set
      {
        if (value.Length <= 1)
        {
          _canVisitYN = this.GetAutoTrimmedField(value, 1);
        }
        else
        {
          _canVisitYN = value.Substring(0, 1);
        }

      }
    }
    private string _notifyOnReleaseYN = string.Empty;
    ///<summary>
    ///Gets/sets the NotifyOnReleaseYN field.
    ///</summary>
    public string NotifyOnReleaseYN
    {
      get { return _notifyOnReleaseYN; }
      set
      {
        if (value.Length <= 1)
        {
          _notifyOnReleaseYN = this.GetAutoTrimmedField(value, 1);
        }
        else
        {
          _notifyOnReleaseYN = value.Substring(0, 1);
        }

      }
    }
    private string _canCallYN = string.Empty;
    ///<summary>
    ///Gets/sets the CanCallYN field.
    ///</summary>
    public string CanCallYN
    {
      get { return _canCallYN; }
      set
      {
        if (value.Length <= 1)
        {
          _canCallYN = this.GetAutoTrimmedField(value, 1);
        }
        else
        {
          _canCallYN = value.Substring(0, 1);
        }

      }
    }
    private string _forbidenToContactYN = string.Empty;
    ///<summary>
    ///Gets/sets the ForbidenToContactYN field.
    ///</summary>
    public string ForbidenToContactYN
    {
      get { return _forbidenToContactYN; }
      set
      {
        if (value.Length <= 1)
        {
          _forbidenToContactYN = this.GetAutoTrimmedField(value, 1);
        }
        else
        {
          _forbidenToContactYN = value.Substring(0, 1);
        }

      }
    }
    private string _lastName = string.Empty;
    ///<summary>
    ///Gets/sets the LastName field.
    ///</summary>
    public string LastName
    {
      get { return _lastName; }
      set
      {
        if (value.Length <= 20)
        {
          _lastName = this.GetAutoTrimmedField(value, 20);
        }
        else
        {
          _lastName = value.Substring(0, 20);
        }

      }
    }
    private string _firstName = string.Empty;
    ///<summary>
    ///Gets/sets the FirstName field.
    ///</summary>
    public string FirstName
    {
      get { return _firstName; }
      set
      {
        if (value.Length <= 14)
        {
          _firstName = this.GetAutoTrimmedField(value, 14);
        }
        else
        {
          _firstName = value.Substring(0, 14);
        }

      }
    }
    private string _middleName = string.Empty;
    ///<summary>
    ///Gets/sets the MiddleName field.
    ///</summary>
    public string MiddleName
    {
      get { return _middleName; }
      set
      {
        if (value.Length <= 14)
        {
          _middleName = this.GetAutoTrimmedField(value, 14);
        }
        else
        {
          _middleName = value.Substring(0, 14);
        }

      }
    }
    private string _nameQual = string.Empty;
    ///<summary>
    ///Gets/sets the NameQual field.
    ///</summary>
    public string NameQual
    {
      get { return _nameQual; }
      set
      {
        if (value.Length <= 4)
        {
          _nameQual = this.GetAutoTrimmedField(value, 4);
        }
        else
        {
          _nameQual = value.Substring(0, 4);
        }

      }
    }
    private string _streetNum = string.Empty;
    ///<summary>
    ///Gets/sets the StreetNum field.
    ///</summary>
    public string StreetNum
    {
      get { return _streetNum; }
      set
      {
        if (value.Length <= 6)
        {
          _streetNum = this.GetAutoTrimmedField(value, 6);
        }
        else
        {
          _streetNum = value.Substring(0, 6);
        }

      }
    }
    private string _streetName = string.Empty;
    ///<summary>
    ///Gets/sets the StreetName field.
    ///</summary>
    public string StreetName
    {
      get { return _streetName; }
      set
      {
        if (value.Length <= 25)
        {
          _streetName = this.GetAutoTrimmedField(value, 25);
        }
        else
        {
          _streetName = value.Substring(0, 25);
        }

      }
    }
    private string _streetSuf = string.Empty;
    ///<summary>
    ///Gets/sets the StreetSuf field.
    ///</summary>
    public string StreetSuf
    {
      get { return _streetSuf; }
      set
      {
        if (value.Length <= 4)
        {
          _streetSuf = this.GetAutoTrimmedField(value, 4);
        }
        else
        {
          _streetSuf = value.Substring(0, 4);
        }

      }
    }
    private string _streetApt = string.Empty;
    ///<summary>
    ///Gets/sets the StreetApt field.
    ///</summary>
    public string StreetApt
    {
      get { return _streetApt; }
      set
      {
        if (value.Length <= 5)
        {
          _streetApt = this.GetAutoTrimmedField(value, 5);
        }
        else
        {
          _streetApt = value.Substring(0, 5);
        }

      }
    }
    private string _jur = string.Empty;
    ///<summary>
    ///Gets/sets the Jur field.
    ///</summary>
    public string Jur
    {
      get { return _jur; }
      set
      {
        if (value.Length <= 3)
        {
          _jur = this.GetAutoTrimmedField(value, 3);
        }
        else
        {
          _jur = value.Substring(0, 3);
        }

      }
    }
    private string _city = string.Empty;
    ///<summary>
    ///Gets/sets the City field.
    ///</summary>
    public string City
    {
      get { return _city; }
      set
      {
        if (value.Length <= 25)
        {
          _city = this.GetAutoTrimmedField(value, 25);
        }
        else
        {
          _city = value.Substring(0, 25);
        }

      }
    }
    private string _state = string.Empty;
    ///<summary>
    ///Gets/sets the State field.
    ///</summary>
    public string State
    {
      get { return _state; }
      set
      {
        if (value.Length <= 2)
        {
          _state = this.GetAutoTrimmedField(value, 2);
        }
        else
        {
          _state = value.Substring(0, 2);
        }

      }
    }
    private string _zip = string.Empty;
    ///<summary>
    ///Gets/sets the Zip field.
    ///</summary>
    public string Zip
    {
      get { return _zip; }
      set
      {
        if (value.Length <= 10)
        {
          _zip = this.GetAutoTrimmedField(value, 10);
        }
        else
        {
          _zip = value.Substring(0, 10);
        }

      }
    }
    private string _homeTel = string.Empty;
    ///<summary>
    ///Gets/sets the HomeTel field.
    ///</summary>
    public string HomeTel
    {
      get { return _homeTel; }
      set
      {
        if (value.Length <= 14)
        {
          _homeTel = this.GetAutoTrimmedField(value, 14);
        }
        else
        {
          _homeTel = value.Substring(0, 14);
        }

      }
    }
    private string _sSN = string.Empty;
    ///<summary>
    ///Gets/sets the SSN field.
    ///</summary>
    public string SSN
    {
      get { return _sSN; }
      set
      {
        if (value.Length <= 11)
        {
          _sSN = this.GetAutoTrimmedField(value, 11);
        }
        else
        {
          _sSN = value.Substring(0, 11);
        }

      }
    }
    private string _dOB = string.Empty;
    ///<summary>
    ///Gets/sets the DOB field.
    ///</summary>
    public string DOB
    {
      get { return _dOB; }
      set
      {
        if (value.Length <= 8)
        {
          _dOB = this.GetAutoTrimmedField(value, 8);
        }
        else
        {
          _dOB = value.Substring(0, 8);
        }

      }
    }
    private string _age = string.Empty;
    ///<summary>
    ///Gets/sets the Age field.
    ///</summary>
    public string Age
    {
      get { return _age; }
      set
      {
        if (value.Length <= 4)
        {
          _age = this.GetAutoTrimmedField(value, 4);
        }
        else
        {
          _age = value.Substring(0, 4);
        }

      }
    }
    private string _juvenile = string.Empty;
    ///<summary>
    ///Gets/sets the Juvenile field.
    ///</summary>
    public string Juvenile
    {
      get { return _juvenile; }
      set
      {
        if (value.Length <= 1)
        {
          _juvenile = this.GetAutoTrimmedField(value, 1);
        }
        else
        {
          _juvenile = value.Substring(0, 1);
        }

      }
    }
    private string _sex = string.Empty;
    ///<summary>
    ///Gets/sets the Sex field.
    ///</summary>
    public string Sex
    {
      get { return _sex; }
      set
      {
        if (value.Length <= 1)
        {
          _sex = this.GetAutoTrimmedField(value, 1);
        }
        else
        {
          _sex = value.Substring(0, 1);
        }

      }
    }
    private string _race = string.Empty;
    ///<summary>
    ///Gets/sets the Race field.
    ///</summary>
    public string Race
    {
      get { return _race; }
      set
      {
        if (value.Length <= 1)
        {
          _race = this.GetAutoTrimmedField(value, 1);
        }
        else
        {
          _race = value.Substring(0, 1);
        }

      }
    }
    private string _ethnicity = string.Empty;
    ///<summary>
    ///Gets/sets the Ethnicity field.
    ///</summary>
    public string Ethnicity
    {
      get { return _ethnicity; }
      set
      {
        if (value.Length <= 1)
        {
          _ethnicity = this.GetAutoTrimmedField(value, 1);
        }
        else
        {
          _ethnicity = value.Substring(0, 1);
        }

      }
    }
    private string _comments = string.Empty;
    ///<summary>
    ///Gets/sets the Comments field.
    ///</summary>
    public string Comments
    {
      get { return _comments; }
      set
      {
        if (value.Length <= 60)
        {
          _comments = this.GetAutoTrimmedField(value, 60);
        }
        else
        {
          _comments = value.Substring(0, 60);
        }

      }
    }
    private string _personEnteredDate = string.Empty;
    ///<summary>
    ///Gets/sets the PersonEnteredDate field.
    ///</summary>
    public string PersonEnteredDate
    {
      get { return _personEnteredDate; }
      set
      {
        if (value.Length <= 8)
        {
          _personEnteredDate = this.GetAutoTrimmedField(value, 8);
        }
        else
        {
          _personEnteredDate = value.Substring(0, 8);
        }

      }
    }
    private string _emergencyContactYN = string.Empty;
    ///<summary>
    ///Gets/sets the EmergencyContactYN field.
    ///</summary>
    public string EmergencyContactYN
    {
      get { return _emergencyContactYN; }
      set
      {
        if (value.Length <= 1)
        {
          _emergencyContactYN = this.GetAutoTrimmedField(value, 1);
        }
        else
        {
          _emergencyContactYN = value.Substring(0, 1);
        }

      }
    }
    private string _personType = string.Empty;
    ///<summary>
    ///Gets/sets the PersonType field.
    ///</summary>
    public string PersonType
    {
      get { return _personType; }
      set
      {
        if (value.Length <= 2)
        {
          _personType = this.GetAutoTrimmedField(value, 2);
        }
        else
        {
          _personType = value.Substring(0, 2);
        }

      }
    }
    private string _createdTime = string.Empty;
    ///<summary>
    ///Gets/sets the CreatedTime field.
    ///</summary>
    public string CreatedTime
    {
      get { return _createdTime; }
      set
      {
        if (value.Length <= 4)
        {
          _createdTime = this.GetAutoTrimmedField(value, 4);
        }
        else
        {
          _createdTime = value.Substring(0, 4);
        }

      }
    }
    private string _createdID = string.Empty;
    ///<summary>
    ///Gets/sets the CreatedID field.
    ///</summary>
    public string CreatedID
    {
      get { return _createdID; }
      set
      {
        if (value.Length <= 7)
        {
          _createdID = this.GetAutoTrimmedField(value, 7);
        }
        else
        {
          _createdID = value.Substring(0, 7);
        }

      }
    }
    private string _modifiedTime = string.Empty;
    ///<summary>
    ///Gets/sets the ModifiedTime field.
    ///</summary>
    public string ModifiedTime
    {
      get { return _modifiedTime; }
      set
      {
        if (value.Length <= 4)
        {
          _modifiedTime = this.GetAutoTrimmedField(value, 4);
        }
        else
        {
          _modifiedTime = value.Substring(0, 4);
        }

      }
    }
    private string _createDate = string.Empty;
    ///<summary>
    ///Gets/sets the CreateDate field.
    ///</summary>
    public string CreateDate
    {
      get { return _createDate; }
      set
      {
        if (value.Length <= 8)
        {
          _createDate = this.GetAutoTrimmedField(value, 8);
        }
        else
        {
          _createDate = value.Substring(0, 8);
        }

      }
    }
    private string _streetPreDir = string.Empty;
    ///<summary>
    ///Gets/sets the StreetPreDir field.
    ///</summary>
    public string StreetPreDir
    {
      get { return _streetPreDir; }
      set
      {
        if (value.Length <= 2)
        {
          _streetPreDir = this.GetAutoTrimmedField(value, 2);
        }
        else
        {
          _streetPreDir = value.Substring(0, 2);
        }

      }
    }
    private string _streetPostDir = string.Empty;
    ///<summary>
    ///Gets/sets the StreetPostDir field.
    ///</summary>
    public string StreetPostDir
    {
      get { return _streetPostDir; }
      set
      {
        if (value.Length <= 2)
        {
          _streetPostDir = this.GetAutoTrimmedField(value, 2);
        }
        else
        {
          _streetPostDir = value.Substring(0, 2);
        }

      }
    }
    private string _filler = string.Empty;
    ///<summary>
    ///Gets/sets the Filler field.
    ///</summary>
    public string Filler
    {
      get { return _filler; }
      set
      {
        if (value.Length <= 13)
        {
          _filler = this.GetAutoTrimmedField(value, 13);
        }
        else
        {
          _filler = value.Substring(0, 13);
        }

      }
    }

    ///<summary>
    ///Empty instance variables.
    ///</summary>
    public PersnLst()
    {
    }
    ///<summary>
    ///Cleans up any allocated memory.
    ///</summary>
    public void Dispose()
    {
      // Disposal only sets a flag. No member reads it, so the object stays fully usable
      // afterwards.
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
    ///<summary>
    ///Cleans up any allocated memory.
    ///</summary>
    ///<param name="disposing">
    ///Whether or not the object is currently being disposed.
    ///</param>
    private void Dispose(bool disposing)
    {
      if (!(_disposed))
      {
        _disposed = true;
      }
    }
    /// <summary>
    /// Names here must be spelled exactly as in tFieldByName so that the two lookups stay inverse.
    /// An unknown index gives an empty string.
    /// </summary>
    public string tFieldName(short fieldNumber)
      //
      // This function returns the name of the field at the specified index.
      //
    {
      switch (fieldNumber)
      {
        case 0:
          return "PersonNum";

        case 1:
          return "ForSSN";

        case 2:
          return "ModifiedDate";

        case 3:
          return "ModifiedID";

        case 4:
          return "CanVisitYN";

        case 5:
          return "NotifyOnReleaseYN";

        case 6:
          return "CanCallYN";

        case 7:
          return "ForbidenToContactYN";

        case 8:
          return "LastName";

        case 9:
          return "FirstName";

        case 10:
          return "MiddleName";

        case 11:
          return "NameQual";

        case 12:
          return "StreetNum";

        case 13:
          return "StreetName";

        case 14:
          return "StreetSuf";

        case 15:
          return "StreetApt";

        case 16:
          return "Jur";

        case 17:
          return "City";

        case 18:
          return "State";

        case 19:
          return "Zip";

        case 20:
          return "HomeTel";

        case 21:
          return "SSN";

        case 22:
          return "DOB";

        case 23:
          return "Age";

        case 24:
          return "Juvenile";

        case 25:
          return "Sex";

        case 26:
          return "Race";

        case 27:
          return "Ethnicity";

        case 28:
          return "Comments";

        case 29:
          return "PersonEnteredDate";

        case 30:
          return "EmergencyContactYN";

        case 31:
          return "PersonType";

        case 32:
          return "CreatedTime";

        case 33:
          return "CreatedID";

        case 34:
          return "ModifiedTime";

        case 35:
          return "CreateDate";

        case 36:
          return "StreetPreDir";

        case 37:
          return "StreetPostDir";

        case 38:
          return "Filler";

        default:
          return string.Empty;
      }
    }
    /// <summary>
    /// The match is exact and case-sensitive. An unknown name returns -1, and passing that on
    /// yields an empty name, an empty value, a start of 0, a width of 0, and a set that does
    /// nothing.
    /// </summary>
    public Int16 tFieldByName(string fieldName)
      //
      // This function returns the index of the field with the specified name.
      //
    {
      switch (fieldName)
      {
        case "PersonNum":
          return 0;

        case "ForSSN":
          return 1;

        case "ModifiedDate":
          return 2;

        case "ModifiedID":
          return 3;

        case "CanVisitYN":
          return 4;

        case "NotifyOnReleaseYN":
          return 5;

        case "CanCallYN":
          return 6;

        case "ForbidenToContactYN":
          return 7;

        case "LastName":
          return 8;

        case "FirstName":
          return 9;

        case "MiddleName":
          return 10;

        case "NameQual":
          return 11;

        case "StreetNum":
          return 12;

        case "StreetName":
          return 13;

        case "StreetSuf":
          return 14;

        case "StreetApt":
          return 15;

        case "Jur":
          return 16;

        case "City":
          return 17;

        case "State":
          return 18;

        case "Zip":
          return 19;

        case "HomeTel":
          return 20;

        case "SSN":
          return 21;

        case "DOB":
          return 22;

        case "Age":
          return 23;

        case "Juvenile":
          return 24;

        case "Sex":
          return 25;

        case "Race":
          return 26;

        case "Ethnicity":
          return 27;

        case "Comments":
          return 28;

        case "PersonEnteredDate":
          return 29;

        case "EmergencyContactYN":
          return 30;

        case "PersonType":
          return 31;

        case "CreatedTime":
          return 32;

        case "CreatedID":
          return 33;

        case "ModifiedTime":
          return 34;

        case "CreateDate":
          return 35;

        case "StreetPreDir":
          return 36;

        case "StreetPostDir":
          return 37;

        case "Filler":
          return 38;

        default:
          return -1;
      }
    }
    /// <summary>
    /// Offsets are zero-based, and each start is the previous start plus the previous width: for
    /// example, ModifiedDate at 15 is ForSSN at 4 plus 11. The packing code never reads this table,
    /// so it has to be kept in step with tFieldLength by hand. An unknown index returns 0, the same
    /// as PersonNum; tFieldLength returns 0 for such an index, which tells the two apart.
    /// </summary>
    public Int16 tFieldStartPosition(short fieldNumber)
      //
      // This function returns the starting position of the field 
      // with the spercified index.
      //
    {
      switch (fieldNumber)
      {
        case 0:
          return 0;

        case 1:
          return 4;

        case 2:
          return 15;

        case 3:
          return 23;

        case 4:
          return 30;

        case 5:
          return 31;

        case 6:
          return 32;

        case 7:
          return 33;

        case 8:
          return 34;

        case 9:
          return 54;

        case 10:
          return 68;

        case 11:
          return 82;

        case 12:
          return 86;

        case 13:
          return 92;

        case 14:
          return 117;

        case 15:
          return 121;

        case 16:
          return 126;

        case 17:
          return 129;

        case 18:
          return 154;

        case 19:
          return 156;

        case 20:
          return 166;

        case 21:
          return 180;

        case 22:
          return 191;

        case 23:
          return 199;

        case 24:
          return 203;

        case 25:
          return 204;

        case 26:
          return 205;

        case 27:
          return 206;

        case 28:
          return 207;

        case 29:
          return 267;

        case 30:
          return 275;

        case 31:
          return 276;

        case 32:
          return 278;

        case 33:
          return 282;

        case 34:
          return 289;

        case 35:
          return 293;

        case 36:
          return 301;

        case 37:
          return 303;

        case 38:
          return 305;

        default:
          return 0;
      }
    }
    /// <summary>
    /// The widths sum to 318, the value of tFixedRecLen. Each must also match the limit hard-coded
    /// in its property setter.
    /// </summary>
    public Int16 tFieldLength(short fieldNumber)
      //
      // This function returns the length of the field with the specified index.
      //
    {
      switch (fieldNumber)
      {
        case 0:
          return 4;

        case 1:
          return 11;

        case 2:
          return 8;

        case 3:
          return 7;

        case 4:
          return 1;

        case 5:
          return 1;

        case 6:
          return 1;

        case 7:
          return 1;

        case 8:
          return 20;

        case 9:
          return 14;

        case 10:
          return 14;

        case 11:
          return 4;

        case 12:
          return 6;

        case 13:
          return 25;

        case 14:
          return 4;

        case 15:
          return 5;

        case 16:
          return 3;

        case 17:
          return 25;

        case 18:
          return 2;

        case 19:
          return 10;

        case 20:
          return 14;

        case 21:
          return 11;

        case 22:
          return 8;

        case 23:
          return 4;

        case 24:
          return 1;

        case 25:
          return 1;

        case 26:
          return 1;

        case 27:
          return 1;

        case 28:
          return 60;

        case 29:
          return 8;

        case 30:
          return 1;

        case 31:
          return 2;

        case 32:
          return 4;

        case 33:
          return 7;

        case 34:
          return 4;

        case 35:
          return 8;

        case 36:
          return 2;

        case 37:
          return 2;

        case 38:
          return 13;

        default:
          return 0;
      }
    }
    /// <summary>
    /// Values come back exactly as stored: padded to width unless AutoTrimFields was on when they
    /// were set.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
      //
      // This function returns the value stored in the field 
      // with the specified index.
      //
    {
      switch (fieldNumber)
      {
        case 0:
          return this.PersonNum;

        case 1:
          return this.ForSSN;

        case 2:
          return this.ModifiedDate;

        case 3:
          return this.ModifiedID;

        case 4:
          return this.CanVisitYN;

        case 5:
          return this.NotifyOnReleaseYN;

        case 6:
          return this.CanCallYN;

        case 7:
          return this.ForbidenToContactYN;

        case 8:
          return this.LastName;

        case 9:
          return this.FirstName;

        case 10:
          return this.MiddleName;

        case 11:
          return this.NameQual;

        case 12:
          return this.StreetNum;

        case 13:
          return this.StreetName;

        case 14:
          return this.StreetSuf;

        case 15:
          return this.StreetApt;

        case 16:
          return this.Jur;

        case 17:
          return this.City;

        case 18:
          return this.State;

        case 19:
          return this.Zip;

        case 20:
          return this.HomeTel;

        case 21:
          return this.SSN;

        case 22:
          return this.DOB;

        case 23:
          return this.Age;

        case 24:
          return this.Juvenile;

        case 25:
          return this.Sex;

        case 26:
          return this.Race;

        case 27:
          return this.Ethnicity;

        case 28:
          return this.Comments;

        case 29:
          return this.PersonEnteredDate;

        case 30:
          return this.EmergencyContactYN;

        case 31:
          return this.PersonType;

        case 32:
          return this.CreatedTime;

        case 33:
          return this.CreatedID;

        case 34:
          return this.ModifiedTime;

        case 35:
          return this.CreateDate;

        case 36:
          return this.StreetPreDir;

        case 37:
          return this.StreetPostDir;

        case 38:
          return this.Filler;

        default:
          return string.Empty;
      }
    }
    /// <summary>
    /// An index outside 0 to 38 is ignored without error. The value goes through the property
    /// setter, so it is cut, padded or trimmed just like a direct assignment.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
      //
      // This function sets the value of the field with the specified index.
      //
    {
      switch (fieldNumber)
      {
        case 0:
          this.PersonNum = fieldValue;
          break;

        case 1:
          this.ForSSN = fieldValue;
          break;

        case 2:
          this.ModifiedDate = fieldValue;
          break;

        case 3:
          this.ModifiedID = fieldValue;
          break;

        case 4:
          this.CanVisitYN = fieldValue;
          break;

        case 5:
          this.NotifyOnReleaseYN = fieldValue;
          break;

        case 6:
          this.CanCallYN = fieldValue;
          break;

        case 7:
          this.ForbidenToContactYN = fieldValue;
          break;

        case 8:
          this.LastName = fieldValue;
          break;

        case 9:
          this.FirstName = fieldValue;
          break;

        case 10:
          this.MiddleName = fieldValue;
          break;

        case 11:
          this.NameQual = fieldValue;
          break;

        case 12:
          this.StreetNum = fieldValue;
          break;

        case 13:
          this.StreetName = fieldValue;
          break;

        case 14:
          this.StreetSuf = fieldValue;
          break;

        case 15:
          this.StreetApt = fieldValue;
          break;

        case 16:
          this.Jur = fieldValue;
          break;

        case 17:
          this.City = fieldValue;
          break;

        case 18:
          this.State = fieldValue;
          break;

        case 19:
          this.Zip = fieldValue;
          break;

        case 20:
          this.HomeTel = fieldValue;
          break;

        case 21:
          this.SSN = fieldValue;
          break;

        case 22:
          this.DOB = fieldValue;
          break;

        case 23:
          this.Age = fieldValue;
          break;

        case 24:
          this.Juvenile = fieldValue;
          break;

        case 25:
          this.Sex = fieldValue;
          break;

        case 26:
          this.Race = fieldValue;
          break;

        case 27:
          this.Ethnicity = fieldValue;
          break;

        case 28:
          this.Comments = fieldValue;
          break;

        case 29:
          this.PersonEnteredDate = fieldValue;
          break;

        case 30:
          this.EmergencyContactYN = fieldValue;
          break;

        case 31:
          this.PersonType = fieldValue;
          break;

        case 32:
          this.CreatedTime = fieldValue;
          break;

        case 33:
          this.CreatedID = fieldValue;
          break;

        case 34:
          this.ModifiedTime = fieldValue;
          break;

        case 35:
          this.CreateDate = fieldValue;
          break;

        case 36:
          this.StreetPreDir = fieldValue;
          break;

        case 37:
          this.StreetPostDir = fieldValue;
          break;

        case 38:
          this.Filler = fieldValue;
          break;
      }
    }
    /// <summary>
    /// With AutoTrimFields off, each field ends up as spaces of its own width rather than an empty
    /// string.
    /// </summary>
    public void tClearRec()
      //
      // This function clears all values in the record.
      //
    {

      for (short intField = 0; intField <= this.tFieldCount - 1; intField++)
      {
        this.tSetFieldValue(intField, String.Empty);
      }
    }
    public void tClone(object sourceRecObj)
      //
      // This function clones a similar object.
      //
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Only the short type name is compared, not the namespace. The text is read through
          // reflection and re-parsed under this instance's AutoTrimFields setting, not the
          // source's. A null source, a different type, or any exception while reading leaves every
          // field empty: padded to width, or trimmed to nothing when trimming is on.
          if (sourceRecObj.GetType().Name == this.GetType().Name)
          {
            this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
        this.tRecBuffer = string.Empty;
      }
    }
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      if ((_autoTrimFields))
      {
        // Trim removes leading as well as trailing whitespace. In this mode a right-aligned value
        // such as "  12" is stored as "12" and is packed back left-aligned as "12  ".
        return fieldValue.Trim();
      }
      else
      {
        // PadRight never shortens, which is why each setter cuts longer values itself before
        // calling here.
        return fieldValue.PadRight(fieldLength);
      }
    }
    //===========================================================
    // Private data for reading/writing the record as one string.
    //-----------------------------------------------------------
    private string _recordToBuild = string.Empty;
    private void PrepAddToRecord()
      //
      // This should be called once at the beginning of reading the entire record.
      //
    {
      _recordToBuild = string.Empty;
    }
    private void AddToRecord(string field, short fieldLength)
      //
      // This function is used to build the entire record up field by field.
      //
      // If a field length is supplied (a value > 0), then the field 
      // will be pad appropriately before being added to the underlying
      // buffer.  A field length of 0 or less means the the field will not have any
      // padding added.
      //
    {
      // The record getter passes -1, so its padding is done before this call and none is added
      // here.
      if (fieldLength > 0)
      {
        _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
      }
      else
      {
        _recordToBuild = _recordToBuild + field;
      }
    }
    private string _recordToSplit = string.Empty;
    private short _nextStartField = 0;
    private void PrepGetField(string entireRecord)
      //
      // This should be called once at the beginning of splitting up the record.
      //
    {
      _recordToSplit = entireRecord;
      // The cursor is one-based, hence the - 1 in each Substring in GetField. A value of -1 marks
      // the split as finished or failed.
      _nextStartField = 1;
    }
    private string GetField(short fieldLength)
      //
      // This function is used to extract the next field from the record.
      //
      // If a field length is supplied (a value > 0), it will be used
      // to extract the field.
      //
      // A field length of 0 or less means the everything to the end of the buffer
      // will be returned.
      //
    {
      string _myRet = string.Empty;

      // Once the cursor is -1, every further call returns an empty string until PrepGetField runs
      // again.
      try
      {
        // Basic assumption checking ...
        if (_nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            // Substring throws when fewer than fieldLength characters remain, and the catch below
            // then ends the split.
            _myRet = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            _nextStartField = (short)(_nextStartField + fieldLength);
            // After Filler is read from a 318-character text, the cursor is 306 + 13 = 319, past
            // the end, so it is set to -1.
            if (_nextStartField > _recordToSplit.Length)
            {
              _nextStartField = -1;
            }

          }
          else
          {
            // Takes everything that is left, however long.
            _myRet = _recordToSplit.Substring(_nextStartField - 1);
            _nextStartField = -1;
          }
        }

      }
      catch
      {
        // Error(s) encountered, reset for next split
        _nextStartField = -1;
        return String.Empty;
      }
      return _myRet;
    }
    // The following routines aren't related to building or
    // dividing a string buffer.  However, they are often needed when
    // using the routines above (e.g., when the entire string buffer
    // should be of a defined length.)
    //
    // These routines should be used judiciously because they may mask errors
    // in the underlying data layout (i.e., it wouldn't be a good idea
    // to call these routines until after the data had been placed/retrieved to/
    // from the buffer.  The data integrity could very well be comprimised if 
    // these routines are used.)
    private string GetRecord(short smallestLength)
      //
      // Used to get a string containing the record padded out
      // to at least a certain minimum length.  (i.e., the returned
      // record always will have a length of at least the specified
      // minimum record length).
      //
    {
      string _myRet = string.Empty;

      // A shorter build is padded with spaces. A build at or above the length comes back
      // unchanged, not cut.
      if (_recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
        {
          _myRet = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        }
        else
        {
          _myRet = _recordToBuild;
        }
      }
      else // built record is bigger
      {
        _myRet = _recordToBuild;
      }
      return _myRet;
    }
  }
}
