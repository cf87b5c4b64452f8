/*
 * Converts between one 220-character fixed-width text record of 45 named fields and a set of
 * string properties. Assigning tRecBuffer cuts fields off the front of the text in index order,
 * using the widths from tFieldLength, and hands each one to its property through tSetFieldValue.
 * Reading tRecBuffer joins the property values, each padded to its width, into one string. Every
 * property setter cuts input longer than its width and otherwise trims or right-pads it according
 * to AutoTrimFields. The parse and build state sits in shared private fields, so one conversion
 * must finish before the next begins.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// As a serializable type, an instance carries the field values and also the trim flag and the
  /// scratch parse and build fields declared near the end of the class.
  /// </summary>
  [Serializable]
  public class Mpscodes : IDisposable, IZalveroCommonObject
  {
  #region Constructors and Destructors

    /// <summary>
    /// Nothing is set here, so every field starts as an empty string rather than a padded one.
    /// Reading tRecBuffer straight after construction still gives 220 spaces, because the getter
    /// pads each value to its width.
    /// </summary>
    public Mpscodes()
    {
    }

  #endregion

  #region Public Methods

    public void Dispose()
    {
      // Only marks the object as disposed through the private overload. No field is cleared and no
      // resource is released.
      Dispose(true);
      // Tells the runtime that no finalizer call is needed for this instance.
      GC.SuppressFinalize(this);
    }

  #endregion

  #region Protected/Private Methods

    private void Dispose(bool disposing)
    {
      // Repeated calls do nothing further, because the flag is already true after the first call.
      if (!_disposed)
      {
        _disposed = true;
      }
    }

  #endregion

  #region IZalveroCommonObject Members

    // Required
    private bool _disposed;

    // Outside accessible variables used for interacting with the object.
    public bool AutoTrimFields
    {
      get { return _autoTrimFields; }
      set
      {
        // The flag must be stored before the round trip below, because the property setters read
        // it while the record is parsed again.
        _autoTrimFields = value;
        // Assigning tRecBuffer its own current value rebuilds the record from the present fields
        // and parses it back. Every field therefore passes through its setter again under the new
        // trim mode. For example, Desc holding "abc" padded to 30 becomes "abc" once trimming is
        // switched on, and switching it off pads it back to 30 characters.
        tRecBuffer = this.tRecBuffer;
      }
    }
    /// <summary>
    /// Fixed at 45, matching cases 0 to 44 in every index switch. Loops in this class run from 0 to
    /// tFieldCount - 1.
    /// </summary>
    public int tFieldCount
    {
      get { return _fieldCount; }
    }
    /// <summary>
    /// The full record width of 220 equals the start of the last field, 216, plus its length, 4.
    /// The buffer getter pads any shorter result up to this width.
    /// </summary>
    public short tFixedRecLen
    {
      get { return _fixedRecordLength; }
    }
    public string tRecBuffer
    {
      // Assigning a record overwrites all 45 fields and keeps no earlier value. Fields the text
      // does not reach are set to empty, which becomes spaces when trimming is off.
      set
      {
        // PrepGetField stores the text and points a 1-based cursor at its first character. Each
        // GetField call below takes the next slice and moves the cursor on, so fields must be read
        // strictly in index order.
        this.PrepGetField(value);
        for (short i = 0; i <= tFieldCount - 1; i++)
        {
          if (this.tFieldName(i) != "VarPortion")
          {
            // Each field takes exactly tFieldLength characters. A short record makes GetField
            // return empty strings from the first field that no longer fits onward. With a
            // 50-character input, Table through Troop fill normally, since Troop ends at offset
            // 49. Barracks needs offsets 49 to 51 and fails, so it and every later field get empty
            // input.
            this.tSetFieldValue(i, this.GetField(tFieldLength(i)));
          }
          else if (this.tFieldName(i) == "VarPortion")
          {
            this.tSetFieldValue(i, this.GetField(-1));
          }
        }
      }
      // Each read builds a new string from the current property values, not from the text last
      // assigned.
      get
      {
        // PrepAddToRecord empties the shared build string. The loop then appends fields in index
        // order, so each lands at the offset tFieldStartPosition reports.
        this.PrepAddToRecord();
        for (short i = 0; i <= this.tFieldCount - 1; i++)
        {
          if (this.tFieldName(i) != "VarPortion")
          {
            // The value is padded to its width here, and AddToRecord receives -1 so it appends
            // without padding again. Setters already limit values to their width, so each field
            // fills exactly its width; Table holding "A" adds "A" and one space.
            this.AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
          }
          else if (this.tFieldName(i) == "VarPortion")
          {
            this.AddToRecord(this.tGetFieldValue(i), -1);
          }
        }
        // GetRecord pads the joined text to 220 characters if it is shorter and returns it whole
        // if it is longer. Because the widths sum to 220, the result is normally exactly that
        // long.
        return (this.GetRecord(tFixedRecLen));
      }
    }

    // These variables define the length and fields of our record.
    private short _fixedRecordLength = 220;
    /// <summary>
    /// Must equal the number of cases in the index switches. Indexes without a case give an empty
    /// name, a zero width and ignored writes.
    /// </summary>
    private int _fieldCount = 45;

    // Define each field that makes this recordtype.
    private string _table = string.Empty;
    /// <summary>
    /// Backing fields start empty, not padded. They reach their padded form only after a setter
    /// runs, for example through tClearRec or a tRecBuffer assignment.
    /// </summary>
    private string _keyCode = string.Empty;
    private string _desc = string.Empty;
    private string _aorI = string.Empty;
    private string _jur = string.Empty;
    private string _troop = string.Empty;
    private string _barracks = string.Empty;
    private string _a10 = string.Empty;
    private string _a1 = string.Empty;
    private string _b1 = string.Empty;
    private string _c1 = string.Empty;
    private string _a2 = string.Empty;
    private string _b2 = string.Empty;
    private string _a6 = string.Empty;
    private string _d = string.Empty;
    private string _e1 = string.Empty;
    private string _f = string.Empty;
    private string _g = string.Empty;
    private string _mobileID = string.Empty;
    private string _h = string.Empty;
    private string _i = string.Empty;
    private string _cost = string.Empty;
    private string _defDeputy = string.Empty;
    private string _modifiedDate = string.Empty;
    private string _modifiedTime = string.Empty;
    private string _modifiedID = string.Empty;
    private string _modifiedInSystem = string.Empty;
    private string _cat1 = string.Empty;
    private string _cat2 = string.Empty;
    private string _cat3 = string.Empty;
    private string _cat4 = string.Empty;
    private string _cat5 = string.Empty;
    private string _a5 = string.Empty;
    private string _b5 = string.Empty;
    private string _c5 = string.Empty;
    private string _deviceMnemonic = string.Empty;
    private string _createdDate = string.Empty;
    private string _createdTime = string.Empty;
    private string _createdID = string.Empty;
    private string _fireStationAlertingUnitNum = string.Empty;
    private string _f1 = string.Empty;
    private string _lastIBRerror = string.Empty;
    private string _lastIBRgen = string.Empty;
    private string _googleIncBEV = string.Empty;
    private string _filler = string.Empty;

    // Define the properties for each field that makes this recordtype.
    public string Table
    {
      get { return _table; }
      // Every field setter follows this pattern. Input longer than the width, here 2, is cut to
      // its first 2 characters with no trimming, even when AutoTrimFields is on. Shorter or equal
      // input goes through GetAutoTrimmedField. "ABC" becomes "AB", while " A" becomes "A" with
      // trimming and stays " A" without it. A null value throws NullReferenceException at the
      // Length check.
      set
      {
        if (value.Length > 2)
        {
          _table = value.Substring(0, 2);
        }
        else
        {
          _table = this.GetAutoTrimmedField(value, 2);
        }
      }
    }
    public string KeyCode
    {
      get { return _keyCode; }
      // Same rule with a width of 10. A 12-character code keeps its first 10 characters.
      set
      {
        if (value.Length > 10)
        {
          _keyCode = value.Substring(0, 10);
        }
        else
        {
          _keyCode = this.GetAutoTrimmedField(value, 10);
        }
      }
    }
    public string Desc
    {
      get { return _desc; }
      set
      {
        // With trimming off, "abc" is stored as "abc" and 27 spaces. With trimming on, a
        // 35-character value is still cut to 30, and any spaces inside those 30 are kept.
        if (value.Length > 30)
        {
          _desc = value.Substring(0, 30);
        }
        else
        {
          _desc = this.GetAutoTrimmedField(value, 30);
        }
      }
    }
    public string AorI
    {
      get { return _aorI; }
      set
      {
        if (value.Length > 1)
        {
          _aorI = value.Substring(0, 1);
        }
        else
        {
          _aorI = this.GetAutoTrimmedField(value, 1);
        }
      }
    }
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
          _jur = this.GetAutoTrimmedField(value, 3);
        }
      }
    }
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
          _troop = this.GetAutoTrimmedField(value, 3);
        }
      }
    }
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
          _barracks = this.GetAutoTrimmedField(value, 3);
        }
      }
    }
    public string A10
    {
      get { return _a10; }
      set
      {
        if (value.Length > 10)
        {
          _a10 = value.Substring(0, 10);
        }
        else
        {
          _a10 = this.GetAutoTrimmedField(value, 10);
        }
      }
    }
    public string A1
    {
      get { return _a1; }
      set
      {
        if (value.Length > 1)
        {
          _a1 = value.Substring(0, 1);
        }
        else
        {
          _a1 = this.GetAutoTrimmedField(value, 1);
        }
      }
    }
    public string B1
    {
      get { return _b1; }
      set
      {
        if (value.Length > 1)
        {
          _b1 = value.Substring(0, 1);
        }
        else
        {
          _b1 = this.GetAutoTrimmedField(value, 1);
        }
      }
    }
    public string C1
    {
      get { return _c1; }
      set
      {
        if (value.Length > 1)
        {
          _c1 = value.Substring(0, 1);
        }
        else
        {
          _c1 = this.GetAutoTrimmedField(value, 1);
        }
      }
    }
    public string A2
    {
      get { return _a2; }
      set
      {
        if (value.Length > 2)
        {
          _a2 = value.Substring(0, 2);
        }
        else
        {
          _a2 = this.GetAutoTrimmedField(value, 2);
        }
      }
    }
    public string B2
    {
      get { return _b2; }
      set
      {
        if (value.Length > 2)
        {
          _b2 = value.Substring(0, 2);
        }
        else
        {
          _b2 = this.GetAutoTrimmedField(value, 2);
        }
      }
    }
    public string A6
    {
      get { return _a6; }
      set
      {
        if (value.Length > 6)
        {
          _a6 = value.Substring(0, 6);
        }
        else
        {
          _a6 = this.GetAutoTrimmedField(value, 6);
        }
      }
    }
    public string D
    {
      get { return _d; }
      set
      {
        if (value.Length > 1)
        {
          _d = value.Substring(0, 1);
        }
        else
        {
          _d = this.GetAutoTrimmedField(value, 1);
        }
      }
    }
    public string E1
    {
      get { return _e1; }
      set
      {
        if (value.Length > 1)
        {
          _e1 = value.Substring(0, 1);
        }
        else
        {
          _e1 = this.GetAutoTrimmedField(value, 1);
        }
      }
    }
    public string F
    {
      get { return _f; }
      set
      {
        if (value.Length > 1)
        {
          _f = value.Substring(0, 1);
        }
        else
        {
          _f = this.GetAutoTrimmedField(value, 1);
        }
      }
    }
    public string G
    {
      get { return _g; }
      set
      {
        if (value.Length > 1)
        {
          _g = value.Substring(0, 1);
        }
        else
        {
          _g = this.GetAutoTrimmedField(value, 1);
        }
      }
    }
    public string MobileID
    {
      get { return _mobileID; }
      // A value of exactly 15 characters is not cut. It still passes through GetAutoTrimmedField,
      // so trimming can shorten it if it has leading or trailing spaces.
      set
      {
        if (value.Length > 15)
        {
          _mobileID = value.Substring(0, 15);
        }
        else
        {
          _mobileID = this.GetAutoTrimmedField(value, 15);
        }
      }
    }
    public string H
    {
      get { return _h; }
      set
      {
        if (value.Length > 1)
        {
          _h = value.Substring(0, 1);
        }
        else
        {
          _h = this.GetAutoTrimmedField(value, 1);
        }
      }
    }
    public string I
    {
      get { return _i; }
      set
      {
        if (value.Length > 1)
        {
          _i = value.Substring(0, 1);
        }
        else
        {
          _i = this.GetAutoTrimmedField(value, 1);
        }
      }
    }
    public string Cost
    {
      get { return _cost; }
      // Held as text like every other field; no numeric check or formatting is applied.
      set
      {
        if (value.Length > 7)
        {
          _cost = value.Substring(0, 7);
        }
        else
        {
          _cost = this.GetAutoTrimmedField(value, 7);
        }
      }
    }
    public string DefDeputy
    {
      get { return _defDeputy; }
      set
      {
        if (value.Length > 7)
        {
          _defDeputy = value.Substring(0, 7);
        }
        else
        {
          _defDeputy = this.GetAutoTrimmedField(value, 7);
        }
      }
    }
    public string ModifiedDate
    {
      get { return _modifiedDate; }
      // Dates and times are stored as plain text of 8 and 4 characters. Nothing here parses or
      // validates them.
      set
      {
        if (value.Length > 8)
        {
          _modifiedDate = value.Substring(0, 8);
        }
        else
        {
          _modifiedDate = this.GetAutoTrimmedField(value, 8);
        }
      }
    }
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
          _modifiedTime = this.GetAutoTrimmedField(value, 4);
        }
      }
    }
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
          _modifiedID = this.GetAutoTrimmedField(value, 7);
        }
      }
    }
    public string ModifiedInSystem
    {
      get { return _modifiedInSystem; }
      set
      {
        if (value.Length > 3)
        {
          _modifiedInSystem = value.Substring(0, 3);
        }
        else
        {
          _modifiedInSystem = this.GetAutoTrimmedField(value, 3);
        }
      }
    }
    public string Cat1
    {
      get { return _cat1; }
      set
      {
        if (value.Length > 2)
        {
          _cat1 = value.Substring(0, 2);
        }
        else
        {
          _cat1 = this.GetAutoTrimmedField(value, 2);
        }
      }
    }
    public string Cat2
    {
      get { return _cat2; }
      set
      {
        if (value.Length > 2)
        {
          _cat2 = value.Substring(0, 2);
        }
        else
        {
          _cat2 = this.GetAutoTrimmedField(value, 2);
        }
      }
    }
    public string Cat3
    {
      get { return _cat3; }
      set
      {
        if (value.Length > 2)
        {
          _cat3 = value.Substring(0, 2);
        }
        else
        {
          _cat3 = this.GetAutoTrimmedField(value, 2);
        }
      }
    }
    public string Cat4
    {
      get { return _cat4; }
      set
      {
        if (value.Length > 2)
        {
          _cat4 = value.Substring(0, 2);
        }
        else
        {
          _cat4 = this.GetAutoTrimmedField(value, 2);
        }
      }
    }
    public string Cat5
    {
      get { return _cat5; }
      set
      {
        if (value.Length > 2)
        {
          _cat5 = value.Substring(0, 2);
        }
        else
        {
          _cat5 = this.GetAutoTrimmedField(value, 2);
        }
      }
    }
    public string A5
    {
      get { return _a5; }
      set
      {
        if (value.Length > 5)
        {
          _a5 = value.Substring(0, 5);
        }
        else
        {
          _a5 = this.GetAutoTrimmedField(value, 5);
        }
      }
    }
    public string B5
    {
      get { return _b5; }
      set
      {
        if (value.Length > 5)
        {
          _b5 = value.Substring(0, 5);
        }
        else
        {
          _b5 = this.GetAutoTrimmedField(value, 5);
        }
      }
    }
    public string C5
    {
      get { return _c5; }
      set
      {
        if (value.Length > 5)
        {
          _c5 = value.Substring(0, 5);
        }
        else
        {
          _c5 = this.GetAutoTrimmedField(value, 5);
        }
      }
    }
    public string DeviceMnemonic
    {
      get { return _deviceMnemonic; }
      set
      {
        if (value.Length > 20)
        {
          _deviceMnemonic = value.Substring(0, 20);
        }
        else
        {
          _deviceMnemonic = this.GetAutoTrimmedField(value, 20);
        }
      }
    }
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
          _createdDate = this.GetAutoTrimmedField(value, 8);
        }
      }
    }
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
          _createdTime = this.GetAutoTrimmedField(value, 4);
        }
      }
    }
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
          _createdID = this.GetAutoTrimmedField(value, 7);
        }
      }
    }
    public string FireStationAlertingUnitNum
    {
      get { return _fireStationAlertingUnitNum; }
      set
      {
        if (value.Length > 2)
        {
          _fireStationAlertingUnitNum = value.Substring(0, 2);
        }
        else
        {
          _fireStationAlertingUnitNum = this.GetAutoTrimmedField(value, 2);
        }
      }
    }
    public string F1
    {
      get { return _f1; }
      set
      {
        if (value.Length > 1)
        {
          _f1 = value.Substring(0, 1);
        }
        else
        {
          _f1 = this.GetAutoTrimmedField(value, 1);
        }
      }
    }
    public string LastIBRerror
    {
      get { return _lastIBRerror; }
      set
      {
        if (value.Length > 8)
        {
          _lastIBRerror = value.Substring(0, 8);
        }
        else
        {
          _lastIBRerror = this.GetAutoTrimmedField(value, 8);
        }
      }
    }
    public string LastIBRgen
    {
      get { return _lastIBRgen; }
      set
      {
        if (value.Length > 8)
        {
          _lastIBRgen = value.Substring(0, 8);
        }
        else
        {
          _lastIBRgen = this.GetAutoTrimmedField(value, 8);
        }
      }
    }
    public string GoogleIncBEV
    {
      get { return _googleIncBEV; }
      set
      {
        if (value.Length > 1)
        {
          _googleIncBEV = value.Substring(0, 1);
        }
        else
        {
          _googleIncBEV = this.GetAutoTrimmedField(value, 1);
        }
      }
    }
    public string Filler
    {
      get { return _filler; }
      // Text set here is written into the last four characters of the record like any other field,
      // not dropped.
      set
      {
        if (value.Length > 4)
        {
          _filler = value.Substring(0, 4);
        }
        else
        {
          _filler = this.GetAutoTrimmedField(value, 4);
        }
      }
    }

    // Field manipulating methods
    public string tFieldName(short fieldNumber)
    {
      // Returns the property name for an index, or an empty string for any index outside 0 to 44.
      // tFieldByName maps these same strings back to the same indexes.
      string retValue = string.Empty;
      switch (fieldNumber)
      {
        case 0:
          retValue = "Table";
          break;
        case 1:
          retValue = "KeyCode";
          break;
        case 2:
          retValue = "Desc";
          break;
        case 3:
          retValue = "AorI";
          break;
        case 4:
          retValue = "Jur";
          break;
        case 5:
          retValue = "Troop";
          break;
        case 6:
          retValue = "Barracks";
          break;
        case 7:
          retValue = "A10";
          break;
        case 8:
          retValue = "A1";
          break;
        case 9:
          retValue = "B1";
          break;
        case 10:
          retValue = "C1";
          break;
        case 11:
          retValue = "A2";
          break;
        case 12:
          retValue = "B2";
          break;
        case 13:
          retValue = "A6";
          break;
        case 14:
          retValue = "D";
          break;
        case 15:
          retValue = "E1";
          break;
        case 16:
          retValue = "F";
          break;
        case 17:
          retValue = "G";
          break;
        case 18:
          retValue = "MobileID";
          break;
        case 19:
          retValue = "H";
          break;
        case 20:
          retValue = "I";
          break;
        case 21:
          retValue = "Cost";
          break;
        case 22:
          retValue = "DefDeputy";
          break;
        case 23:
          retValue = "ModifiedDate";
          break;
        case 24:
          retValue = "ModifiedTime";
          break;
        case 25:
          retValue = "ModifiedID";
          break;
        case 26:
          retValue = "ModifiedInSystem";
          break;
        case 27:
          retValue = "Cat1";
          break;
        case 28:
          retValue = "Cat2";
          break;
        case 29:
          retValue = "Cat3";
          break;
        case 30:
          retValue = "Cat4";
          break;
        case 31:
          retValue = "Cat5";
          break;
        case 32:
          retValue = "A5";
          break;
        case 33:
          retValue = "B5";
          break;
        case 34:
          retValue = "C5";
          break;
        case 35:
          retValue = "DeviceMnemonic";
          break;
        case 36:
          retValue = "CreatedDate";
          break;
        case 37:
          retValue = "CreatedTime";
          break;
        case 38:
          retValue = "CreatedID";
          break;
        case 39:
          retValue = "FireStationAlertingUnitNum";
          break;
        case 40:
          retValue = "F1";
          break;
        case 41:
          retValue = "LastIBRerror";
          break;
        case 42:
          retValue = "LastIBRgen";
          break;
        case 43:
          retValue = "GoogleIncBEV";
          break;
        case 44:
          retValue = "Filler";
          break;
      }
      return (retValue);
    }
    public short tFieldByName(string fieldName)
    {
      // Unknown names give -1. The switch compares strings exactly, so a name that differs only in
      // letter case is also unknown.
      short retValue = -1;
      switch (fieldName)
      {
        case "Table":
          retValue = 0;
          break;
        case "KeyCode":
          retValue = 1;
          break;
        case "Desc":
          retValue = 2;
          break;
        case "AorI":
          retValue = 3;
          break;
        case "Jur":
          retValue = 4;
          break;
        case "Troop":
          retValue = 5;
          break;
        case "Barracks":
          retValue = 6;
          break;
        case "A10":
          retValue = 7;
          break;
        case "A1":
          retValue = 8;
          break;
        case "B1":
          retValue = 9;
          break;
        case "C1":
          retValue = 10;
          break;
        case "A2":
          retValue = 11;
          break;
        case "B2":
          retValue = 12;
          break;
        case "A6":
          retValue = 13;
          break;
        case "D":
          retValue = 14;
          break;
        case "E1":
          retValue = 15;
          break;
        case "F":
          retValue = 16;
          break;
        case "G":
          retValue = 17;
          break;
        case "MobileID":
          retValue = 18;
          break;
        case "H":
          retValue = 19;
          break;
        case "I":
          retValue = 20;
          break;
        case "Cost":
          retValue = 21;
          break;
        case "DefDeputy":
          retValue = 22;
          break;
        case "ModifiedDate":
          retValue = 23;
          break;
        case "ModifiedTime":
          retValue = 24;
          break;
        case "ModifiedID":
          retValue = 25;
          break;
        case "ModifiedInSystem":
          retValue = 26;
          break;
        case "Cat1":
          retValue = 27;
          break;
        case "Cat2":
          retValue = 28;
          break;
        case "Cat3":
          retValue = 29;
          break;
        case "Cat4":
          retValue = 30;
          break;
        case "Cat5":
          retValue = 31;
          break;
        case "A5":
          retValue = 32;
          break;
        case "B5":
          retValue = 33;
          break;
        case "C5":
          retValue = 34;
          break;
        case "DeviceMnemonic":
          retValue = 35;
          break;
        case "CreatedDate":
          retValue = 36;
          break;
        case "CreatedTime":
          retValue = 37;
          break;
        case "CreatedID":
          retValue = 38;
          break;
        case "FireStationAlertingUnitNum":
          retValue = 39;
          break;
        case "F1":
          retValue = 40;
          break;
        case "LastIBRerror":
          retValue = 41;
          break;
        case "LastIBRgen":
          retValue = 42;
          break;
        case "GoogleIncBEV":
          retValue = 43;
          break;
        case "Filler":
          retValue = 44;
          break;
      }
      return (retValue);
    }
    public short tFieldStartPosition(short fieldNumber)
    {
      // Offsets are 0-based, and each equals the previous offset plus the previous width; Desc
      // starts at 12, which is 2 + 10. An out-of-range index also returns 0, the same as Table.
      // The parser does not read this table and walks widths in order instead, so changing a width
      // means changing this table and tFieldLength together.
      short retValue = 0;
      switch (fieldNumber)
      {
        case 0:
          retValue = 0;
          break;
        case 1:
          retValue = 2;
          break;
        case 2:
          retValue = 12;
          break;
        case 3:
          retValue = 42;
          break;
        case 4:
          retValue = 43;
          break;
        case 5:
          retValue = 46;
          break;
        case 6:
          retValue = 49;
          break;
        case 7:
          retValue = 52;
          break;
        case 8:
          retValue = 62;
          break;
        case 9:
          retValue = 63;
          break;
        case 10:
          retValue = 64;
          break;
        case 11:
          retValue = 65;
          break;
        case 12:
          retValue = 67;
          break;
        case 13:
          retValue = 69;
          break;
        case 14:
          retValue = 75;
          break;
        case 15:
          retValue = 76;
          break;
        case 16:
          retValue = 77;
          break;
        case 17:
          retValue = 78;
          break;
        case 18:
          retValue = 79;
          break;
        case 19:
          retValue = 94;
          break;
        case 20:
          retValue = 95;
          break;
        case 21:
          retValue = 96;
          break;
        case 22:
          retValue = 103;
          break;
        case 23:
          retValue = 110;
          break;
        case 24:
          retValue = 118;
          break;
        case 25:
          retValue = 122;
          break;
        case 26:
          retValue = 129;
          break;
        case 27:
          retValue = 132;
          break;
        case 28:
          retValue = 134;
          break;
        case 29:
          retValue = 136;
          break;
        case 30:
          retValue = 138;
          break;
        case 31:
          retValue = 140;
          break;
        case 32:
          retValue = 142;
          break;
        case 33:
          retValue = 147;
          break;
        case 34:
          retValue = 152;
          break;
        case 35:
          retValue = 157;
          break;
        case 36:
          retValue = 177;
          break;
        case 37:
          retValue = 185;
          break;
        case 38:
          retValue = 189;
          break;
        case 39:
          retValue = 196;
          break;
        case 40:
          retValue = 198;
          break;
        case 41:
          retValue = 199;
          break;
        case 42:
          retValue = 207;
          break;
        case 43:
          retValue = 215;
          break;
        case 44:
          retValue = 216;
          break;
      }
      return (retValue);
    }
    public short tFieldLength(short fieldNumber)
    {
      // The widths sum to 220, tFixedRecLen. An index outside 0 to 44 gives 0.
      short retValue = 0;
      switch (fieldNumber)
      {
        case 0:
          retValue = 2;
          break;
        case 1:
          retValue = 10;
          break;
        case 2:
          retValue = 30;
          break;
        case 3:
          retValue = 1;
          break;
        case 4:
          retValue = 3;
          break;
        case 5:
          retValue = 3;
          break;
        case 6:
          retValue = 3;
          break;
        case 7:
          retValue = 10;
          break;
        case 8:
          retValue = 1;
          break;
        case 9:
          retValue = 1;
          break;
        case 10:
          retValue = 1;
          break;
        case 11:
          retValue = 2;
          break;
        case 12:
          retValue = 2;
          break;
        case 13:
          retValue = 6;
          break;
        case 14:
          retValue = 1;
          break;
        case 15:
          retValue = 1;
          break;
        case 16:
          retValue = 1;
          break;
        case 17:
          retValue = 1;
          break;
        case 18:
          retValue = 15;
          break;
        case 19:
          retValue = 1;
          break;
        case 20:
          retValue = 1;
          break;
        case 21:
          retValue = 7;
          break;
        case 22:
          retValue = 7;
          break;
        case 23:
          retValue = 8;
          break;
        case 24:
          retValue = 4;
          break;
        case 25:
          retValue = 7;
          break;
        case 26:
          retValue = 3;
          break;
        case 27:
          retValue = 2;
          break;
        case 28:
          retValue = 2;
          break;
        case 29:
          retValue = 2;
          break;
        case 30:
          retValue = 2;
          break;
        case 31:
          retValue = 2;
          break;
        case 32:
          retValue = 5;
          break;
        case 33:
          retValue = 5;
          break;
        case 34:
          retValue = 5;
          break;
        case 35:
          retValue = 20;
          break;
        case 36:
          retValue = 8;
          break;
        case 37:
          retValue = 4;
          break;
        case 38:
          retValue = 7;
          break;
        case 39:
          retValue = 2;
          break;
        case 40:
          retValue = 1;
          break;
        case 41:
          retValue = 8;
          break;
        case 42:
          retValue = 8;
          break;
        case 43:
          retValue = 1;
          break;
        case 44:
          retValue = 4;
          break;
      }
      return (retValue);
    }
    public string tGetFieldValue(short fieldNumber)
    {
      // Reads through the property, so with trimming off the padded form is returned. An unknown
      // index returns an empty string.
      string retValue = string.Empty;
      switch (fieldNumber)
      {
        case 0:
          retValue = Table;
          break;
        case 1:
          retValue = KeyCode;
          break;
        case 2:
          retValue = Desc;
          break;
        case 3:
          retValue = AorI;
          break;
        case 4:
          retValue = Jur;
          break;
        case 5:
          retValue = Troop;
          break;
        case 6:
          retValue = Barracks;
          break;
        case 7:
          retValue = A10;
          break;
        case 8:
          retValue = A1;
          break;
        case 9:
          retValue = B1;
          break;
        case 10:
          retValue = C1;
          break;
        case 11:
          retValue = A2;
          break;
        case 12:
          retValue = B2;
          break;
        case 13:
          retValue = A6;
          break;
        case 14:
          retValue = D;
          break;
        case 15:
          retValue = E1;
          break;
        case 16:
          retValue = F;
          break;
        case 17:
          retValue = G;
          break;
        case 18:
          retValue = MobileID;
          break;
        case 19:
          retValue = H;
          break;
        case 20:
          retValue = I;
          break;
        case 21:
          retValue = Cost;
          break;
        case 22:
          retValue = DefDeputy;
          break;
        case 23:
          retValue = ModifiedDate;
          break;
        case 24:
          retValue = ModifiedTime;
          break;
        case 25:
          retValue = ModifiedID;
          break;
        case 26:
          retValue = ModifiedInSystem;
          break;
        case 27:
          retValue = Cat1;
          break;
        case 28:
          retValue = Cat2;
          break;
        case 29:
          retValue = Cat3;
          break;
        case 30:
          retValue = Cat4;
          break;
        case 31:
          retValue = Cat5;
          break;
        case 32:
          retValue = A5;
          break;
        case 33:
          retValue = B5;
          break;
        case 34:
          retValue = C5;
          break;
        case 35:
          retValue = DeviceMnemonic;
          break;
        case 36:
          retValue = CreatedDate;
          break;
        case 37:
          retValue = CreatedTime;
          break;
        case 38:
          retValue = CreatedID;
          break;
        case 39:
          retValue = FireStationAlertingUnitNum;
          break;
        case 40:
          retValue = F1;
          break;
        case 41:
          retValue = LastIBRerror;
          break;
        case 42:
          retValue = LastIBRgen;
          break;
        case 43:
          retValue = GoogleIncBEV;
          break;
        case 44:
          retValue = Filler;
          break;
      }
      return (retValue);
    }
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      // Writes go through the property setters, so each value is cut, trimmed or padded as a
      // direct assignment would be. An unknown index changes nothing.
      switch (fieldNumber)
      {
        case 0:
          Table = fieldValue;
          break;
        case 1:
          KeyCode = fieldValue;
          break;
        case 2:
          Desc = fieldValue;
          break;
        case 3:
          AorI = fieldValue;
          break;
        case 4:
          Jur = fieldValue;
          break;
        case 5:
          Troop = fieldValue;
          break;
        case 6:
          Barracks = fieldValue;
          break;
        case 7:
          A10 = fieldValue;
          break;
        case 8:
          A1 = fieldValue;
          break;
        case 9:
          B1 = fieldValue;
          break;
        case 10:
          C1 = fieldValue;
          break;
        case 11:
          A2 = fieldValue;
          break;
        case 12:
          B2 = fieldValue;
          break;
        case 13:
          A6 = fieldValue;
          break;
        case 14:
          D = fieldValue;
          break;
        case 15:
          E1 = fieldValue;
          break;
        case 16:
          F = fieldValue;
          break;
        case 17:
          G = fieldValue;
          break;
        case 18:
          MobileID = fieldValue;
          break;
        case 19:
          H = fieldValue;
          break;
        case 20:
          I = fieldValue;
          break;
        case 21:
          Cost = fieldValue;
          break;
        case 22:
          DefDeputy = fieldValue;
          break;
        case 23:
          ModifiedDate = fieldValue;
          break;
        case 24:
          ModifiedTime = fieldValue;
          break;
        case 25:
          ModifiedID = fieldValue;
          break;
        case 26:
          ModifiedInSystem = fieldValue;
          break;
        case 27:
          Cat1 = fieldValue;
          break;
        case 28:
          Cat2 = fieldValue;
          break;
        case 29:
          Cat3 = fieldValue;
          break;
        case 30:
          Cat4 = fieldValue;
          break;
        case 31:
          Cat5 = fieldValue;
          break;
        case 32:
          A5 = fieldValue;
          break;
        case 33:
          B5 = fieldValue;
          break;
        case 34:
          C5 = fieldValue;
          break;
        case 35:
          DeviceMnemonic = fieldValue;
          break;
        case 36:
          CreatedDate = fieldValue;
          break;
        case 37:
          CreatedTime = fieldValue;
          break;
        case 38:
          CreatedID = fieldValue;
          break;
        case 39:
          FireStationAlertingUnitNum = fieldValue;
          break;
        case 40:
          F1 = fieldValue;
          break;
        case 41:
          LastIBRerror = fieldValue;
          break;
        case 42:
          LastIBRgen = fieldValue;
          break;
        case 43:
          GoogleIncBEV = fieldValue;
          break;
        case 44:
          Filler = fieldValue;
          break;
      }
    }
    public void tClearRec()
    {
      for (short i = 0; i <= tFieldCount - 1; i++)
      {
        // Passing empty strings through the setters leaves each field empty when AutoTrimFields is
        // on, and spaces of its width when it is off. tRecBuffer reads back as 220 spaces either
        // way.
        this.tSetFieldValue(i, string.Empty);
      }
    }
    public void tClone(object sourceRecObj)
    {
      try
      {
        // A null source clears the record instead of throwing.
        if (sourceRecObj != null)
        {
          // Only short type names are compared. On a match, the source's record is read as its
          // tRecBuffer string and parsed. Each copied value passes through this object's setters
          // and so takes this object's trim mode.
          if (sourceRecObj.GetType().Name == GetType().Name)
          {
            this.tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
          }
          else
          {
            // Parsing an empty string makes the first GetField call fail, so every field receives
            // empty input and the record is cleared.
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
        // Any exception while reading the source, such as one from the reflection call, clears the
        // record just like a null source.
        this.tRecBuffer = string.Empty;
      }
    }

    // Used within the record manipulation methods.
    private bool _autoTrimFields;
    /// <summary>
    /// Holds the text being parsed by GetField. It is shared across calls, so overlapping parse
    /// operations on one instance would mix their state.
    /// </summary>
    private string _recordToSplit;
    /// <summary>
    /// A 1-based cursor into _recordToSplit. A value of -1 means parsing has ended, and every
    /// further GetField call returns an empty string.
    /// </summary>
    private short _nextStartField;
    /// <summary>
    /// Collects the text the buffer getter produces, one field at a time.
    /// </summary>
    private string _recordToBuild;

    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      string retValue;
      // Within this class, only setters call this, and only with values no longer than
      // fieldLength. Trimming strips white space from both ends and may leave the value shorter
      // than its width. Without trimming, the value is right-padded to exactly fieldLength, so
      // "AB" with width 3 becomes "AB ".
      if (this._autoTrimFields)
      {
        retValue = fieldValue.Trim();
      }
      else
      {
        retValue = fieldValue.PadRight(fieldLength);
      }
      return (retValue);
    }
    private void PrepAddToRecord()
    {
      // Must run before each build, or the appended fields would follow the text of the previous
      // build.
      this._recordToBuild = string.Empty;
    }
    private void AddToRecord(string field, short fieldLength)
    {
      // A positive fieldLength pads the piece to that width first. Zero or a negative value, which
      // the buffer getter passes, appends the piece unchanged. PadRight never shortens, so a
      // longer piece is appended whole.
      if (fieldLength > 0)
        this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
      else
        this._recordToBuild = this._recordToBuild + field;
    }
    private void PrepGetField(string entireRecord)
    {
      this._recordToSplit = entireRecord;
      // The cursor starts at 1, not 0; GetField subtracts 1 to get the Substring index. Resetting
      // both fields keeps a new parse from continuing where the last one stopped.
      this._nextStartField = 1;
    }
    private string GetField(short fieldLength)
    {
      string retValue = string.Empty;
      try
      {
        // A cursor of -1 from an earlier read means the text is used up, so the result stays empty
        // and the string is not touched.
        if (this._nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            // Substring throws if fewer than fieldLength characters remain or if the text is null.
            // The catch below turns that into an empty result and ends parsing. In a 220-character
            // record, Filler is read at cursor 217 as offsets 216 to 219.
            retValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
            this._nextStartField = (short)(this._nextStartField + fieldLength);
            // Once the cursor moves past the end, it is set to -1 so later calls return empty
            // instead of throwing. After Filler the cursor becomes 221, which exceeds 220 and ends
            // parsing.
            if (this._nextStartField > this._recordToSplit.Length)
            {
              this._nextStartField = -1;
            }
          }
          else
          {
            // A length of zero or less takes everything from the cursor to the end and ends
            // parsing.
            retValue = this._recordToSplit.Substring(this._nextStartField - 1);
            this._nextStartField = -1;
          }
        }
      }
      catch
      {
        // The cursor stays at -1 after a failure, so one field that does not fit empties every
        // field after it as well.
        this._nextStartField = -1;
        retValue = string.Empty;
      }
      return (retValue);
    }
    private string GetRecord(short smallestLength)
    {
      string retValue = string.Empty;
      // smallestLength is a minimum, not a maximum. Shorter text is padded to it with spaces, and
      // the Substring keeps exactly smallestLength characters.
      if (this._recordToBuild.Length < smallestLength)
      {
        // A minimum of zero or less returns the built text unchanged.
        if (smallestLength > 0)
          retValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        else
          retValue = this._recordToBuild;
      }
      else
      {
        // Text at or above the minimum is returned whole and is never cut to fit.
        retValue = this._recordToBuild;
      }
      return (retValue);
    }

  #endregion
  }
}
