/*
 * Holds one fixed-width text record of 12 fields and converts it to and from a single
 * 238-character string. Each field lives in a private string. Its property setter cuts the value
 * to the field's width, then pads it with spaces or, when AutoTrimFields is on, trims it. The
 * index-based methods (tFieldName, tFieldLength, tGetFieldValue, tSetFieldValue) map a field
 * number 0–11 to that field. tRecBuffer walks those numbers in order: reading it joins the fields
 * into one string through _recordToBuild, and writing it slices a string back into the fields
 * through _recordToSplit and _nextStartField.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
  [Serializable]
  public class CrUnit : IDisposable, IZalveroCommonObject
  {
    #region Private variables

    bool _disposed = false;

    /// <summary>
    /// Equals the sum of all twelve tFieldLength widths (20+3+32+6+30+8+4+7+8+4+7+109 = 238), which
    /// is also the Filler start position 129 plus its width 109.
    /// </summary>
    short _fixedRecordLength = 238;
    /// <summary>
    /// Loop bound for every per-field walk; it must match the number of cases in the field switch
    /// methods, 0 through 11.
    /// </summary>
    int _fieldCount = 12;

    string _caseNum = string.Empty;
    string _stateFormUnitNumber = string.Empty;
    string _crUnitGUID = string.Empty;
    string _unitTypeCode = string.Empty;
    string _unitNameForNarrative = string.Empty;
    string _createdDate = string.Empty;
    string _createdTime = string.Empty;
    string _createdID = string.Empty;
    string _modifiedDate = string.Empty;
    string _modifiedTime = string.Empty;
    string _modifiedID = string.Empty;
    string _filler = string.Empty;

    #endregion


    #region Auto trim property and private variables

    bool _autoTrimFields = false;

    public bool AutoTrimFields
    {
      get
      {
        return _autoTrimFields;
      }

      set
      {
        // The flag is stored before the buffer round trip below, so the setters in that round trip
        // apply the new mode.
        this._autoTrimFields = value;
        // Serializes the current fields and parses them back, so values already stored are
        // re-padded or re-trimmed under the new setting. For example, turning trimming on makes a
        // stored "AB" plus 18 spaces in CaseNum become "AB".
        this.tRecBuffer = tRecBuffer;
      }
    }

    /// <summary>
    /// Parse state shared by PrepGetField and GetField while the tRecBuffer setter runs;
    /// _nextStartField is a 1-based cursor, and -1 means parsing has stopped.
    /// </summary>
    string _recordToSplit;
    short _nextStartField;
    /// <summary>
    /// Build state filled by PrepAddToRecord and AddToRecord and read by GetRecord while the
    /// tRecBuffer getter runs.
    /// </summary>
    string _recordToBuild;

    #endregion


    #region Field properties

    public int tFieldCount
    {
      get
      {
        return _fieldCount;
      }
    }

    public short tFixedRecLen
    {
      get
      {
        return _fixedRecordLength;
      }
    }

    public string tRecBuffer
    {
      get
      {
        string newRec = string.Empty;
        // Resets the build buffer so output from an earlier read does not carry over.
        PrepAddToRecord();

        for (short cnt = 0; cnt <= tFieldCount - 1; cnt++)
        {
          if (tFieldName(cnt) != "VarPortion")
          {
            // Each value is padded to its own width, so field n starts at tFieldStartPosition(n).
            // AddToRecord gets -1 so it adds no further padding.
            AddToRecord(tGetFieldValue(cnt).PadRight(tFieldLength(cnt)), -1);
          }
          else if (tFieldName(cnt) == "VarPortion")
          {
            AddToRecord(tGetFieldValue(cnt), -1);
          }
        }

        // Since the property setters cap every field at its width, the joined string is normally
        // exactly 238 characters; GetRecord only pads a shorter one.
        return GetRecord(tFixedRecLen);
      }

      set
      {
        // Parsing must start with this reset, because GetField advances the shared cursor one
        // field after another in field-number order.
        PrepGetField(value);

        for (short cnt = 0; cnt <= tFieldCount - 1; cnt++)
        {
          if (tFieldName(cnt) != "VarPortion")
          {
            // A record that is too short leaves the remaining fields empty rather than throwing.
            // For example, with a 100-character input, CreatedDate reads characters 91–98 and the
            // cursor moves to 100. CreatedTime then asks for 4 characters at index 99, that
            // Substring fails, and CreatedTime and every later field are set from an empty string.
            tSetFieldValue(cnt, GetField(tFieldLength(cnt)));
          }
          else if (tFieldName(cnt) == "VarPortion")
          {
            tSetFieldValue(cnt, GetField(-1));
          }
        }
      }
    }

    public string CaseNum
    {
      get
      {
        return this._caseNum;
      }

      set
      {
        // Input longer than the 20-character width is cut and stored as is, without trimming or
        // padding. A null value throws here on Length. The other field setters follow the same
        // pattern with their own widths.
        if (value.Length > 20)
        {
          this._caseNum = value.Substring(0, 20);
          return;
        }

        // Shorter input is padded to 20 characters, or only trimmed when AutoTrimFields is true.
        this._caseNum = GetAutoTrimmedField(value, 20);
      }
    }

    public string StateFormUnitNumber
    {
      get
      {
        return this._stateFormUnitNumber;
      }

      set
      {
        if (value.Length > 3)
        {
          this._stateFormUnitNumber = value.Substring(0, 3);
          return;
        }

        this._stateFormUnitNumber = GetAutoTrimmedField(value, 3);
      }
    }

    public string CrUnitGUID
    {
      get
      {
        return this._crUnitGUID;
      }

      set
      {
        if (value.Length > 32)
        {
          this._crUnitGUID = value.Substring(0, 32);
          return;
        }

        this._crUnitGUID = GetAutoTrimmedField(value, 32);
      }
    }

    public string UnitTypeCode
    {
      get
      {
        return this._unitTypeCode;
      }

      set
      {
        if (value.Length > 6)
        {
          this._unitTypeCode = value.Substring(0, 6);
          return;
        }

        this._unitTypeCode = GetAutoTrimmedField(value, 6);
      }
    }

    public string UnitNameForNarrative
    {
      get
      {
        return this._unitNameForNarrative;
      }

      set
      {
        if (value.Length > 30)
        {
          this._unitNameForNarrative = value.Substring(0, 30);
          return;
        }

        this._unitNameForNarrative = GetAutoTrimmedField(value, 30);
      }
    }

    /// <summary>
    /// Date record created.
    /// YYYYMMDD
    /// {UX}{Y2}{Y4}{Y2}{MD2}{DD2}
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
          return;
        }

        this._createdDate = GetAutoTrimmedField(value, 8);
      }
    }

    /// <summary>
    /// Time record created.
    /// HHMM
    /// {X4}{HR2}{MN2}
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
          return;
        }

        this._createdTime = GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// UserID that created record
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
          return;
        }

        this._createdID = GetAutoTrimmedField(value, 7);
      }
    }

    /// <summary>
    /// Date record modified.
    /// YYYYMMDD
    /// {UX}{Y2}{Y4}{Y2}{MD2}{DD2}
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
          return;
        }

        this._modifiedDate = GetAutoTrimmedField(value, 8);
      }
    }

    /// <summary>
    /// Time record modified.
    /// HHMM
    /// {X4}{HR2}{MN2}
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
          return;
        }

        this._modifiedTime = GetAutoTrimmedField(value, 4);
      }
    }

    /// <summary>
    /// UserID that modified record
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
          return;
        }

        this._modifiedID = GetAutoTrimmedField(value, 7);
      }
    }

    /// <summary>
    /// Filler for future requirements
    /// </summary>
    public string Filler
    {
      get
      {
        return this._filler;
      }

      set
      {
        if (value.Length > 109)
        {
          this._filler = value.Substring(0, 109);
          return;
        }

        this._filler = GetAutoTrimmedField(value, 109);
      }
    }

    #endregion


    #region Constructors, destructors and Dispose()

    public CrUnit()
    {
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only records that disposal ran; the disposing argument is not read and nothing else is
    /// released.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        this._disposed = true;
      }
    }

    #endregion


    #region Individual field action public methods

    /// <summary>
    /// Gives the property name for a field number; any number outside 0–11 gives an empty string.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return "CaseNum";
        case 1:
          return "StateFormUnitNumber";
        case 2:
          return "CrUnitGUID";
        case 3:
          return "UnitTypeCode";
        case 4:
          return "UnitNameForNarrative";
        case 5:
          return "CreatedDate";
        case 6:
          return "CreatedTime";
        case 7:
          return "CreatedID";
        case 8:
          return "ModifiedDate";
        case 9:
          return "ModifiedTime";
        case 10:
          return "ModifiedID";
        case 11:
          return "Filler";
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Reverse of tFieldName; names are matched case-sensitively, and an unknown name returns -1.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "CaseNum":
          return 0;
        case "StateFormUnitNumber":
          return 1;
        case "CrUnitGUID":
          return 2;
        case "UnitTypeCode":
          return 3;
        case "UnitNameForNarrative":
          return 4;
        case "CreatedDate":
          return 5;
        case "CreatedTime":
          return 6;
        case "CreatedID":
          return 7;
        case "ModifiedDate":
          return 8;
        case "ModifiedTime":
          return 9;
        case "ModifiedID":
          return 10;
        case "Filler":
          return 11;
        default:
          return -1;
      }
    }

    /// <summary>
    /// Zero-based offsets: each entry is the previous offset plus the previous field's width, e.g.
    /// 23 = 20 + 3 for CrUnitGUID. Unknown numbers return 0, the same value as field 0.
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
          return 55;
        case 4:
          return 61;
        case 5:
          return 91;
        case 6:
          return 99;
        case 7:
          return 103;
        case 8:
          return 110;
        case 9:
          return 118;
        case 10:
          return 122;
        case 11:
          return 129;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Unknown numbers return 0; the tRecBuffer getter and setter ask only for numbers 0 through
    /// tFieldCount - 1.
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
          return 32;
        case 3:
          return 6;
        case 4:
          return 30;
        case 5:
          return 8;
        case 6:
          return 4;
        case 7:
          return 7;
        case 8:
          return 8;
        case 9:
          return 4;
        case 10:
          return 7;
        case 11:
          return 109;
        default:
          return 0;
      }
    }

    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return this.CaseNum;
        case 1:
          return this.StateFormUnitNumber;
        case 2:
          return this.CrUnitGUID;
        case 3:
          return this.UnitTypeCode;
        case 4:
          return this.UnitNameForNarrative;
        case 5:
          return this.CreatedDate;
        case 6:
          return this.CreatedTime;
        case 7:
          return this.CreatedID;
        case 8:
          return this.ModifiedDate;
        case 9:
          return this.ModifiedTime;
        case 10:
          return this.ModifiedID;
        case 11:
          return this.Filler;
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Goes through the public property setters, so truncation and trimming or padding apply;
    /// unknown numbers are ignored.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0:
          this.CaseNum = fieldValue;
          break;
        case 1:
          this.StateFormUnitNumber = fieldValue;
          break;
        case 2:
          this.CrUnitGUID = fieldValue;
          break;
        case 3:
          this.UnitTypeCode = fieldValue;
          break;
        case 4:
          this.UnitNameForNarrative = fieldValue;
          break;
        case 5:
          this.CreatedDate = fieldValue;
          break;
        case 6:
          this.CreatedTime = fieldValue;
          break;
        case 7:
          this.CreatedID = fieldValue;
          break;
        case 8:
          this.ModifiedDate = fieldValue;
          break;
        case 9:
          this.ModifiedTime = fieldValue;
          break;
        case 10:
          this.ModifiedID = fieldValue;
          break;
        case 11:
          this.Filler = fieldValue;
          break;
        default:
          break;
      }
    }

    public void tClearRec()
    {
      for (short cnt = 0; cnt <= tFieldCount - 1; cnt++)
      {
        // With AutoTrimFields off, each field ends up as spaces of its full width, not as an empty
        // string.
        tSetFieldValue(cnt, string.Empty);
      }
    }

    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Types are compared only by their Name, so a same-named type from another namespace
          // also passes this check.
          if (sourceRecObj.GetType().Name == GetType().Name)
          {
            // Reads the source's tRecBuffer through reflection and parses it into this instance.
            // That copies the field values, formatted by this instance's own AutoTrimFields
            // setting.
            this.tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
        // Any failure during the copy clears this record. An empty buffer makes the first
        // Substring fail in GetField, so every field gets an empty value.
        this.tRecBuffer = string.Empty;
      }
    }

    #endregion


    #region Private methods

    /// <summary>
    /// Pads without truncating; the callers have already cut values longer than fieldLength.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      if (this._autoTrimFields)
      {
        return fieldValue.Trim();
      }
      else
      {
        return fieldValue.PadRight(fieldLength);
      }
    }

    private void PrepAddToRecord()
    {
      this._recordToBuild = string.Empty;
    }

    private void AddToRecord(string field, short fieldLength)
    {
      // Only a positive length pads; zero or -1 appends the text unchanged.
      if (fieldLength > 0)
      {
        this._recordToBuild += field.PadRight(fieldLength);
      }
      else
      {
        this._recordToBuild += field;
      }
    }

    private void PrepGetField(string entireRecord)
    {
      this._recordToSplit = entireRecord;
      // The cursor is 1-based, so GetField subtracts 1 before calling Substring.
      this._nextStartField = 1;
    }

    private string GetField(short fieldLength)
    {
      string temp = string.Empty;

      try
      {
        if (this._nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            // Throws when fewer than fieldLength characters remain; the catch below turns that
            // into an empty value and stops the cursor.
            temp = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
            this._nextStartField += fieldLength;

            // After the last byte of a 238-character record the cursor is 239, which exceeds the
            // length, so it becomes -1 and later calls return empty.
            if (this._nextStartField > this._recordToSplit.Length)
            {
              this._nextStartField = -1;
            }
          }
          else
          {
            // A zero or negative length takes everything from the cursor to the end of the record
            // and then stops parsing.
            temp = this._recordToSplit.Substring(this._nextStartField - 1);
            this._nextStartField = -1;
          }
        }
      }
      catch
      {
        this._nextStartField = -1;
        return string.Empty;
      }

      return temp;
    }

    private string GetRecord(short smallestLength)
    {
      string tempRec = string.Empty;

      // Only a shorter record is changed: it is padded with spaces to smallestLength. A record
      // that is already long enough, or longer, is returned unchanged.
      if (this._recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
        {
          tempRec = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        }
        else
        {
          tempRec = this._recordToBuild;
        }
      }
      else
      {
        tempRec = this._recordToBuild;
      }

      return tempRec;
    }

    #endregion
  }
}
