/*
 * Holds one patient immunization record as eleven fixed-width text fields and converts it to and
 * from a flat string of 572 characters. Each field property cuts input that exceeds its width, and
 * pads or trims shorter input depending on AutoTrimFields. The tRecBuffer getter joins the padded
 * fields in number order, and its setter slices an incoming string back into fields in the same
 * order using a cursor. The switch-based lookups for name, width, start and value must keep the
 * same numbering for the two directions to line up.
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
  /// The parse cursor and build buffer are shared by all tRecBuffer calls on the same instance.
  /// </summary>
  [Serializable()]
  public class PatientU : IDisposable, IZalveroCommonObject
  {
    private bool _disposed;
    private bool _autoTrimFields;

    public bool AutoTrimFields
    {
      get { return this._autoTrimFields; }
      // Reading and rewriting tRecBuffer re-applies the new trim rule to every stored value.
      // Example: Year "99" stored as "99  " with trimming off becomes "99" once trimming is turned
      // on.
      set { this._autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
    }


    public int tFieldCount
    {
      get { return this._fieldCount; }
    }


    /// <summary>
    /// Equals the sum of the widths (20+5+5+4+8+4+7+8+4+7+500 = 572).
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
            // Padding each value to its width keeps every later field at a fixed offset even when
            // values are short or empty.
            this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
          }
          else if ((this.tFieldName(fieldNumber) == "VarPortion"))
          {
            // This class has no field named VarPortion, so tFieldName never selects this branch.
            this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
          }
        }

        // With every slot padded and no value wider than its slot, the result is normally exactly
        // 572 characters.
        return this.GetRecord(this.tFixedRecLen);
      }
      set
      {
        // Starts the cursor at the first character. The loop must run in ascending order because
        // each GetField call advances by that field's width.
        this.PrepGetField(value);
        for (short fieldNumber = 0; fieldNumber <= (this.tFieldCount - 1); fieldNumber++)
        {
          if ((this.tFieldName(fieldNumber) != "VarPortion"))
          {
            // Slices pass through the property setters, which truncate, pad or trim them.
            this.tSetFieldValue(fieldNumber, this.GetField(this.tFieldLength(fieldNumber)));
          }
          else if ((this.tFieldName(fieldNumber) == "VarPortion"))
          {
            this.tSetFieldValue(fieldNumber, this.GetField(-1));
          }
        }
      }
    }


    /// <summary>
    /// Width 20. Input longer than 20 is cut to its first 20 characters untrimmed. Shorter or equal
    /// input is padded to 20, or trimmed when AutoTrimFields is on. The other field properties
    /// apply the same rule with their own widths.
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


    public string Seq
    {
      get { return this._seq; }

      set
      {
        if ((value.Length > 5))
        {
          this._seq = value.Substring(0, 5);
        }
        else
        {
          this._seq = GetAutoTrimmedField(value, 5);
        }
      }
    }


    public string Immunization
    {
      get { return this._immunization; }

      set
      {
        if ((value.Length > 5))
        {
          this._immunization = value.Substring(0, 5);
        }
        else
        {
          this._immunization = GetAutoTrimmedField(value, 5);
        }
      }
    }


    /// <summary>
    /// Width 4, at positions 30 to 33 of the record.
    /// </summary>
    public string Year
    {
      get { return this._year; }

      set
      {
        if ((value.Length > 4))
        {
          this._year = value.Substring(0, 4);
        }
        else
        {
          this._year = GetAutoTrimmedField(value, 4);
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


    public string ModifiedDate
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


    public string ModifiedTime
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


    public string ModifiedID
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
    /// Width 500, filling positions 72 to 571.
    /// </summary>
    public string Filler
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
    /// Must match the total of the widths. If a width changes, this value and the start offsets
    /// must change with it.
    /// </summary>
    private short _fixedRecordLength = 572;
    /// <summary>
    /// Must match the number of field cases in the lookup switches.
    /// </summary>
    private int _fieldCount = 11;
    private string _patientNum = string.Empty;
    private string _seq = string.Empty;
    private string _immunization = string.Empty;
    private string _year = string.Empty;
    private string _createdDate = string.Empty;
    private string _createdTime = string.Empty;
    private string _createdID = string.Empty;
    private string _modifiedDate = string.Empty;
    private string _modifiedTime = string.Empty;
    private string _modifiedID = string.Empty;
    private string _filler = string.Empty;

    /// <summary>
    /// The string GetField is slicing.
    /// </summary>
    private string _recordToSplit;
    /// <summary>
    /// A one-based position. A value of -1 means finished or failed, after which GetField returns
    /// empty.
    /// </summary>
    private short _nextStartField;

    /// <summary>
    /// Collects record text between PrepAddToRecord and GetRecord.
    /// </summary>
    private string _recordToBuild;

    // Constructors
    public PatientU()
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
    /// Sets the flag and nothing else. Field values and methods behave the same after disposal.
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
    /// Outside 0 to 10, including -1, the result is an empty string.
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
          return "Seq";
        case 2:
          return "Immunization";
        case 3:
          return "Year";
        case 4:
          return "CreatedDate";
        case 5:
          return "CreatedTime";
        case 6:
          return "CreatedID";
        case 7:
          return "ModifiedDate";
        case 8:
          return "ModifiedTime";
        case 9:
          return "ModifiedID";
        case 10:
          return "Filler";
      }

      return string.Empty;
    }

    /// <summary>
    /// Names match exactly and with case. For example, "seq" returns -1 here because the field is
    /// "Seq".
    /// </summary>
    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "PatientNum":
          return 0;
        case "Seq":
          return 1;
        case "Immunization":
          return 2;
        case "Year":
          return 3;
        case "CreatedDate":
          return 4;
        case "CreatedTime":
          return 5;
        case "CreatedID":
          return 6;
        case "ModifiedDate":
          return 7;
        case "ModifiedTime":
          return 8;
        case "ModifiedID":
          return 9;
        case "Filler":
          return 10;
      }

      return -1;
    }

    /// <summary>
    /// Zero-based running totals of earlier widths, for example Year at 20 + 5 + 5 = 30. Building
    /// and parsing do not use these offsets.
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
          return 30;
        case 4:
          return 34;
        case 5:
          return 42;
        case 6:
          return 46;
        case 7:
          return 53;
        case 8:
          return 61;
        case 9:
          return 65;
        case 10:
          return 72;
      }

      return 0;
    }

    /// <summary>
    /// Widths drive both padding on build and slicing on parse. Unknown numbers give 0.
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
          return 5;
        case 3:
          return 4;
        case 4:
          return 8;
        case 5:
          return 4;
        case 6:
          return 7;
        case 7:
          return 8;
        case 8:
          return 4;
        case 9:
          return 7;
        case 10:
          return 500;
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
          return this.Seq;
        case 2:
          return this.Immunization;
        case 3:
          return this.Year;
        case 4:
          return this.CreatedDate;
        case 5:
          return this.CreatedTime;
        case 6:
          return this.CreatedID;
        case 7:
          return this.ModifiedDate;
        case 8:
          return this.ModifiedTime;
        case 9:
          return this.ModifiedID;
        case 10:
          return this.Filler;
      }

      return string.Empty;
    }

    /// <summary>
    /// Unknown numbers are ignored.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0:
          this.PatientNum = fieldValue;
          break;
        case 1:
          this.Seq = fieldValue;
          break;
        case 2:
          this.Immunization = fieldValue;
          break;
        case 3:
          this.Year = fieldValue;
          break;
        case 4:
          this.CreatedDate = fieldValue;
          break;
        case 5:
          this.CreatedTime = fieldValue;
          break;
        case 6:
          this.CreatedID = fieldValue;
          break;
        case 7:
          this.ModifiedDate = fieldValue;
          break;
        case 8:
          this.ModifiedTime = fieldValue;
          break;
        case 9:
          this.ModifiedID = fieldValue;
          break;
        case 10:
          this.Filler = fieldValue;
          break;
      }
    }

    public void tClearRec()
    {
      for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
      {
        // Each setter receives empty. With trimming off, that yields full-width spaces, and with
        // it on, empty strings.
        this.tSetFieldValue(fieldNumber, string.Empty);
      }
    }

    /// <summary>
    /// Copies another instance by reading its tRecBuffer through reflection and parsing it here.
    /// Only the short type name is compared.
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
            // An empty buffer resets every field, because the first slice throws and each later
            // GetField call returns empty.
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
    /// Trimming may leave a value shorter than its slot, and the tRecBuffer getter pads it back.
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
    /// Positive lengths pad before appending. Other lengths append as given.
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
    /// Example with a 40-character record: PatientNum takes 0 to 19, Seq takes 20 to 24,
    /// Immunization takes 25 to 29, Year takes 30 to 33 and CreatedDate needs 34 to 41, so
    /// Substring throws. The catch returns empty and sets the cursor to -1, leaving the six
    /// remaining fields empty.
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
            tReturnValue = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
            this._nextStartField += fieldLength;
            // For a full 572-character record, the cursor reaches 573 after Filler and is closed
            // here.
            if ((this._nextStartField > this._recordToSplit.Length))
            {
              this._nextStartField = -1;
            }
          }
          else
          {
            // A non-positive length returns the rest of the string from the cursor.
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
    /// Pads a build shorter than smallestLength. Longer builds, or any build when the minimum is
    /// not positive, are returned unchanged.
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
  } // PatientU
}

#pragma warning restore 219, 1591
