/*
 * Holds one patient narrative record: ten fixed-width text fields totalling 566 characters,
 * followed by an unbounded VarPortion. The tRecBuffer getter pads each fixed field to its width,
 * appends VarPortion as is, and pads the result to at least 566 characters. The tRecBuffer setter
 * cuts the fixed fields off the front of a string with a moving cursor and gives whatever remains
 * to VarPortion. The fixed-field setters truncate to width and then pad or trim according to
 * AutoTrimFields. The numbered lookup methods drive both directions, so their numbering must
 * agree.
 */
#pragma warning disable 219, 1591, 1573, 168

namespace QuaveVik.Zalvero.Common.Objects
{
  using System;
  using System.Data;
  using System.Data.SqlClient;
  using System.Xml.Serialization;
  using QuaveVik.Zalvero.Common.Enumerations;
  
  /// <summary>
  /// The build buffer and parse cursor are per-instance state that concurrent tRecBuffer calls on
  /// one object would share.
  /// </summary>
  [Serializable()]
  public class PatientN : IDisposable, IZalveroCommonObject
  {
    private bool _disposed;
    private bool _autoTrimFields;

    public bool AutoTrimFields
    {
      get { return this._autoTrimFields; }
      // Round-trips the record so that every fixed field is re-stored under the new rule.
      // VarPortion passes through unchanged because its setter neither pads nor trims.
      set { this._autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
    }


    public int tFieldCount
    {
      get { return this._fieldCount; }
    }


    /// <summary>
    /// Equals the total fixed width (20+5+8+4+7+8+4+7+3+500 = 566) and also the start of
    /// VarPortion.
    /// </summary>
    public short tFixedRecLen
    {
      get { return this._fixedRecordLength; }
    }


    public string tRecBuffer
    {
      get
      {
        string tReturnValue = string.Empty;
        this.PrepAddToRecord();
        for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
        {
          if ((this.tFieldName(fieldNumber) != "VarPortion"))
          {
            // Fixed fields are padded to their slot width so that VarPortion always begins at
            // character 566.
            this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
          }
          else if ((this.tFieldName(fieldNumber) == "VarPortion"))
          {
            // VarPortion is appended at whatever length it holds. The width listed for it in
            // tFieldLength plays no part in building.
            this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
          }
        }

        // The result is 566 characters plus the length of VarPortion. Padding only happens if that
        // total is somehow below 566.
        return this.GetRecord(this.tFixedRecLen);
      }
      set
      {
        // Resets the cursor to the first character. Fields are read in ascending order, each read
        // advancing by its width.
        this.PrepGetField(value);
        for (short fieldNumber = 0; fieldNumber <= (this.tFieldCount - 1); fieldNumber++)
        {
          if ((this.tFieldName(fieldNumber) != "VarPortion"))
          {
            this.tSetFieldValue(fieldNumber, this.GetField(this.tFieldLength(fieldNumber)));
          }
          else if ((this.tFieldName(fieldNumber) == "VarPortion"))
          {
            // Passing -1 makes GetField return the rest of the string. For a record of exactly 566
            // characters, the cursor is already -1 after filler, so VarPortion becomes empty.
            this.tSetFieldValue(fieldNumber, this.GetField(-1));
          }
        }
      }
    }


    /// <summary>
    /// Width 20. Longer input keeps its first 20 characters untrimmed. Other input is padded to 20,
    /// or trimmed when AutoTrimFields is on. The fixed fields below share this rule with their own
    /// widths.
    /// </summary>
    public string PatientNum
    {
      get { return this._patientNum; }

      set
      {
        if ((value.Length > 20))
        {
          this._patientNum = value.Substring(0, 20);
        }
        else
        {
          this._patientNum = GetAutoTrimmedField(value, 20);
        }
      }
    }


    public string NarrType
    {
      get { return this._narrType; }

      set
      {
        if ((value.Length > 5))
        {
          this._narrType = value.Substring(0, 5);
        }
        else
        {
          this._narrType = GetAutoTrimmedField(value, 5);
        }
      }
    }


    public string CreatedDate
    {
      get { return this._createdDate; }

      set
      {
        if ((value.Length > 8))
        {
          this._createdDate = value.Substring(0, 8);
        }
        else
        {
          this._createdDate = GetAutoTrimmedField(value, 8);
        }
      }
    }


    public string CreatedTime
    {
      get { return this._createdTime; }

      set
      {
        if ((value.Length > 4))
        {
          this._createdTime = value.Substring(0, 4);
        }
        else
        {
          this._createdTime = GetAutoTrimmedField(value, 4);
        }
      }
    }


    public string CreatedID
    {
      get { return this._createdID; }

      set
      {
        if ((value.Length > 7))
        {
          this._createdID = value.Substring(0, 7);
        }
        else
        {
          this._createdID = GetAutoTrimmedField(value, 7);
        }
      }
    }


    public string modifiedDate
    {
      get { return this._modifiedDate; }

      set
      {
        if ((value.Length > 8))
        {
          this._modifiedDate = value.Substring(0, 8);
        }
        else
        {
          this._modifiedDate = GetAutoTrimmedField(value, 8);
        }
      }
    }


    public string modifiedTime
    {
      get { return this._modifiedTime; }

      set
      {
        if ((value.Length > 4))
        {
          this._modifiedTime = value.Substring(0, 4);
        }
        else
        {
          this._modifiedTime = GetAutoTrimmedField(value, 4);
        }
      }
    }


    public string modifiedID
    {
      get { return this._modifiedID; }

      set
      {
        if ((value.Length > 7))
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
    /// Width 3, the narrowest slot, at positions 63 to 65.
    /// </summary>
    public string modifiedInSystem
    {
      get { return this._modifiedInSystem; }

      set
      {
        if ((value.Length > 3))
        {
          this._modifiedInSystem = value.Substring(0, 3);
        }
        else
        {
          this._modifiedInSystem = GetAutoTrimmedField(value, 3);
        }
      }
    }


    public string filler
    {
      get { return this._filler; }

      set
      {
        if ((value.Length > 500))
        {
          this._filler = value.Substring(0, 500);
        }
        else
        {
          this._filler = GetAutoTrimmedField(value, 500);
        }
      }
    }


    /// <summary>
    /// Stored exactly as assigned: no truncation, padding or trimming.
    /// </summary>
    public string VarPortion
    {
      get { return this._varPortion; }
      set { this._varPortion = value; }
    }

    /// <summary>
    /// Must equal the sum of the fixed widths. It is also the minimum length GetRecord returns.
    /// </summary>
    private short _fixedRecordLength = 566;
    /// <summary>
    /// Counts VarPortion as field 10, so the tRecBuffer loops cover it.
    /// </summary>
    private int _fieldCount = 11;
    private string _patientNum = string.Empty;
    private string _narrType = string.Empty;
    private string _createdDate = string.Empty;
    private string _createdTime = string.Empty;
    private string _createdID = string.Empty;
    private string _modifiedDate = string.Empty;
    private string _modifiedTime = string.Empty;
    private string _modifiedID = string.Empty;
    private string _modifiedInSystem = string.Empty;
    private string _filler = string.Empty;
    private string _varPortion = string.Empty;

    /// <summary>
    /// The record currently being cut apart by GetField.
    /// </summary>
    private string _recordToSplit;
    /// <summary>
    /// The one-based read position. A value of -1 signals that the end was reached or a slice
    /// failed.
    /// </summary>
    private short _nextStartField;

    private string _recordToBuild;

    // Constructors
    public PatientN()
    {
    }

    #region IDisposable Members
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion

    /// <summary>
    /// Only records that disposal happened. No resource is released and no member checks the flag.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        this._disposed = true;
      }
    }

    #region "IZalveroCommonObject Members"

    /// <summary>
    /// tRecBuffer switches its packing on the "VarPortion" result. Unknown numbers and -1 return
    /// empty.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case -1:
          return string.Empty;
        case 0:
          return "PatientNum";
        case 1:
          return "NarrType";
        case 2:
          return "CreatedDate";
        case 3:
          return "CreatedTime";
        case 4:
          return "CreatedID";
        case 5:
          return "modifiedDate";
        case 6:
          return "modifiedTime";
        case 7:
          return "modifiedID";
        case 8:
          return "modifiedInSystem";
        case 9:
          return "filler";
        case 10:
          return "VarPortion";
      }

      return string.Empty;
    }

    /// <summary>
    /// Case-sensitive exact match. Unknown names return -1.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "PatientNum":
          return 0;
        case "NarrType":
          return 1;
        case "CreatedDate":
          return 2;
        case "CreatedTime":
          return 3;
        case "CreatedID":
          return 4;
        case "modifiedDate":
          return 5;
        case "modifiedTime":
          return 6;
        case "modifiedID":
          return 7;
        case "modifiedInSystem":
          return 8;
        case "filler":
          return 9;
        case "VarPortion":
          return 10;
      }

      return -1;
    }

    /// <summary>
    /// Zero-based offsets, each being the running total of earlier widths (CreatedDate at 20 + 5 =
    /// 25, VarPortion at 566).
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case -1:
          return 0;
        case 0:
          return 0;
        case 1:
          return 20;
        case 2:
          return 25;
        case 3:
          return 33;
        case 4:
          return 37;
        case 5:
          return 44;
        case 6:
          return 52;
        case 7:
          return 56;
        case 8:
          return 63;
        case 9:
          return 66;
        case 10:
          return 566;
      }

      return 0;
    }

    /// <summary>
    /// Used to pad and slice the fixed fields. The VarPortion entry is not read by tRecBuffer,
    /// which passes -1 for that field.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case -1:
          return 0;
        case 0:
          return 20;
        case 1:
          return 5;
        case 2:
          return 8;
        case 3:
          return 4;
        case 4:
          return 7;
        case 5:
          return 8;
        case 6:
          return 4;
        case 7:
          return 7;
        case 8:
          return 3;
        case 9:
          return 500;
        case 10:
          return 15818;
      }

      return 0;
    }

    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case -1:
          return string.Empty;
        case 0:
          return this.PatientNum;
        case 1:
          return this.NarrType;
        case 2:
          return this.CreatedDate;
        case 3:
          return this.CreatedTime;
        case 4:
          return this.CreatedID;
        case 5:
          return this.modifiedDate;
        case 6:
          return this.modifiedTime;
        case 7:
          return this.modifiedID;
        case 8:
          return this.modifiedInSystem;
        case 9:
          return this.filler;
        case 10:
          return this.VarPortion;
      }

      return string.Empty;
    }

    /// <summary>
    /// Numbers with no case, such as -1, leave every field untouched.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0:
          this.PatientNum = fieldValue;
          break;
        case 1:
          this.NarrType = fieldValue;
          break;
        case 2:
          this.CreatedDate = fieldValue;
          break;
        case 3:
          this.CreatedTime = fieldValue;
          break;
        case 4:
          this.CreatedID = fieldValue;
          break;
        case 5:
          this.modifiedDate = fieldValue;
          break;
        case 6:
          this.modifiedTime = fieldValue;
          break;
        case 7:
          this.modifiedID = fieldValue;
          break;
        case 8:
          this.modifiedInSystem = fieldValue;
          break;
        case 9:
          this.filler = fieldValue;
          break;
        case 10:
          this.VarPortion = fieldValue;
          break;
      }
    }

    public void tClearRec()
    {
      for (short fieldNumber = 0; fieldNumber <= this.tFieldCount; fieldNumber++)
      {
        // Fixed fields become full-width spaces when trimming is off, or empty when it is on.
        // VarPortion becomes empty.
        this.tSetFieldValue(fieldNumber, string.Empty);
      }
    }

    /// <summary>
    /// Copies another instance through its flat record, including VarPortion. The match is by short
    /// type name only, and the property is fetched by reflection from this type.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          if ((sourceRecObj.GetType().Name == this.GetType().Name))
          {
            this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
          }
          else
          {
            // An empty buffer makes the first slice throw inside GetField, so every field,
            // VarPortion included, receives empty.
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

    #endregion "IZalveroCommonObject Members"
    #region "Private Methods"

    /// <summary>
    /// A trimmed value may be shorter than its slot. The tRecBuffer getter pads it back before
    /// appending.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      if (this._autoTrimFields)
      {
        return fieldValue.Trim();
      }
      else
      {
        return (fieldValue.PadRight(fieldLength));
      }
    }

    private void PrepAddToRecord()
    {
      this._recordToBuild = string.Empty;
    }

    /// <summary>
    /// A positive length pads first. Otherwise the piece is appended unchanged.
    /// </summary>
    private void AddToRecord(string field, short fieldLength)
    {
      if ((fieldLength > 0))
      {
        this._recordToBuild += (field.PadRight(fieldLength));
      }
      else
      {
        this._recordToBuild += field;
      }
    }

    private void PrepGetField(string entireRecord)
    {
      this._recordToSplit = entireRecord;
      this._nextStartField = 1;
    }

    /// <summary>
    /// Example with a 600-character record: fixed fields consume characters 0 to 565, leaving the
    /// cursor at 567. Since 567 is not past 600, the cursor stays valid, and the final call with -1
    /// returns the last 34 characters for VarPortion.
    /// </summary>
    private string GetField(short fieldLength)
    {
      string tReturnValue = string.Empty;
      try
      {
        if (this._nextStartField > 0)
        {
          if ((fieldLength > 0))
          {
            // A slice beyond the end throws. The catch then returns empty and ends all further
            // reads.
            tReturnValue = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
            this._nextStartField += fieldLength;
            if ((this._nextStartField > this._recordToSplit.Length))
            {
              this._nextStartField = -1;
            }
          }
          else
          {
            // Takes everything from the cursor onward, then closes the record.
            tReturnValue = this._recordToSplit.Substring(this._nextStartField - 1);
            this._nextStartField = -1;
          }
        }
      }
      catch
      {
        this._nextStartField = -1;
        return string.Empty;
      }
      return tReturnValue;
    }

    /// <summary>
    /// Pads a short build to smallestLength. A longer build, such as one with a VarPortion, is
    /// returned whole.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
      string tReturnValue = string.Empty;
      if ((this._recordToBuild.Length < smallestLength))
      {
        if ((smallestLength > 0))
        {
          tReturnValue = (this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength));
        }
        else
        {
          tReturnValue = this._recordToBuild;
        }
      }
      else
      {
        tReturnValue = this._recordToBuild;
      }

      return tReturnValue;
    }

    #endregion "Private Methods"
  } // PatientN
}

#pragma warning restore 219, 1591
