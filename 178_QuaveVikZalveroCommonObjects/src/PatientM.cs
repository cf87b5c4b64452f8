/*
 * Holds one patient record as thirteen fixed-width text fields and converts it to and from a
 * single flat string of 615 characters. Each field property truncates input longer than its width,
 * and pads or trims shorter input depending on AutoTrimFields. The tRecBuffer getter walks the
 * fields in number order, pads each to its width and joins them. Its setter walks the same order
 * and cuts the incoming string back into fields with a moving cursor. The numbered lookup methods
 * tie both directions together, so field numbering must stay identical across every switch.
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
  /// The parse cursor and build buffer are instance fields, so concurrent tRecBuffer calls on one
  /// object share them.
  /// </summary>
  [Serializable()]
  public class PatientM : IDisposable, IZalveroCommonObject
  {
    private bool _disposed;
    private bool _autoTrimFields;

    public bool AutoTrimFields
    {
      get { return this._autoTrimFields; }
      // Reading tRecBuffer and writing it straight back re-runs every stored value through its
      // setter under the new rule. Example: with trimming off, name "Ann" is stored as "Ann" plus
      // 27 spaces. Turning trimming on re-parses that 30-character slice, which is not longer than
      // 30, so GetAutoTrimmedField returns "Ann".
      set { this._autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
    }


    /// <summary>
    /// tRecBuffer and tClearRec use this count to walk field numbers 0 through 12.
    /// </summary>
    public int tFieldCount
    {
      get { return this._fieldCount; }
    }


    /// <summary>
    /// Equals the sum of all widths (20+5+30+12+5+5+8+4+7+8+4+7+500 = 615). GetRecord pads a
    /// shorter build up to this length.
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
            // Each value is padded to its slot width before it is appended, so empty values still
            // fill their slot and later fields keep their offsets. AddToRecord gets -1 so it adds
            // no further padding.
            this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
          }
          else if ((this.tFieldName(fieldNumber) == "VarPortion"))
          {
            // A field named VarPortion would be appended unpadded so it could run to any length.
            // tFieldName maps no number in this class to that name.
            this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
          }
        }

        // Because every slot is already padded and setters never store more than the width, the
        // build is normally exactly 615 characters.
        return this.GetRecord(this.tFixedRecLen);
      }
      set
      {
        // Resets the cursor to the first character. Fields must then be read in ascending number
        // order, because GetField advances by each width in turn.
        this.PrepGetField(value);
        for (short fieldNumber = 0; fieldNumber <= (this.tFieldCount - 1); fieldNumber++)
        {
          if ((this.tFieldName(fieldNumber) != "VarPortion"))
          {
            // Each slice goes through the property setter, so it is truncated, padded or trimmed
            // like any other assignment.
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
    /// Width 20. Longer input is cut to its first 20 characters without trimming. Input of 20
    /// characters or fewer is padded to 20, or trimmed when AutoTrimFields is on. Every field
    /// property below follows the same rule with its own width.
    /// </summary>
    public string PatientNum
    {
      get { return this._patientNum; }

      set
      {
        // The length check reads value.Length before anything else, so a null assignment throws
        // here.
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


    public string seq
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


    public string name
    {
      get { return this._name; }

      set
      {
        if ((value.Length > 30))
        {
          this._name = value.Substring(0, 30);
        }
        else
        {
          this._name = GetAutoTrimmedField(value, 30);
        }
      }
    }


    public string dosage
    {
      get { return this._dosage; }

      set
      {
        if ((value.Length > 12))
        {
          this._dosage = value.Substring(0, 12);
        }
        else
        {
          this._dosage = GetAutoTrimmedField(value, 12);
        }
      }
    }


    public string dosageUnit
    {
      get { return this._dosageUnit; }

      set
      {
        if ((value.Length > 5))
        {
          this._dosageUnit = value.Substring(0, 5);
        }
        else
        {
          this._dosageUnit = GetAutoTrimmedField(value, 5);
        }
      }
    }


    public string administrationRoute
    {
      get { return this._administrationRoute; }

      set
      {
        if ((value.Length > 5))
        {
          this._administrationRoute = value.Substring(0, 5);
        }
        else
        {
          this._administrationRoute = GetAutoTrimmedField(value, 5);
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
    /// The widest slot at 500 characters; it fills positions 115 to 614, the tail of the record.
    /// </summary>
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
    /// Must equal the sum of the tFieldLength values. Changing a width without updating this and
    /// the start positions shifts every later field.
    /// </summary>
    private short _fixedRecordLength = 615;
    /// <summary>
    /// Must match the number of cases in the lookup switches.
    /// </summary>
    private int _fieldCount = 13;
    private string _patientNum = string.Empty;
    private string _seq = string.Empty;
    private string _name = string.Empty;
    private string _dosage = string.Empty;
    private string _dosageUnit = string.Empty;
    private string _administrationRoute = string.Empty;
    private string _createdDate = string.Empty;
    private string _createdTime = string.Empty;
    private string _createdID = string.Empty;
    private string _modifiedDate = string.Empty;
    private string _modifiedTime = string.Empty;
    private string _modifiedID = string.Empty;
    private string _filler = string.Empty;

    /// <summary>
    /// The record that GetField is currently cutting apart.
    /// </summary>
    private string _recordToSplit;
    /// <summary>
    /// The one-based position of the next character to read. A value of -1 means the record is
    /// exhausted or a read failed, and further GetField calls return empty.
    /// </summary>
    private short _nextStartField;

    /// <summary>
    /// Accumulates record text between PrepAddToRecord and GetRecord.
    /// </summary>
    private string _recordToBuild;

    // Constructors
    public PatientM()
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
    /// Only flips the flag. There is nothing to release, and no member checks the flag, so the
    /// object stays usable after disposal.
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
    /// A value of -1 and any number outside 0 to 12 give an empty string. tRecBuffer compares this
    /// result with "VarPortion" to choose how to pack a field.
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
          return "seq";
        case 2:
          return "name";
        case 3:
          return "dosage";
        case 4:
          return "dosageUnit";
        case 5:
          return "administrationRoute";
        case 6:
          return "CreatedDate";
        case 7:
          return "CreatedTime";
        case 8:
          return "CreatedID";
        case 9:
          return "modifiedDate";
        case 10:
          return "modifiedTime";
        case 11:
          return "modifiedID";
        case 12:
          return "filler";
      }

      return string.Empty;
    }

    /// <summary>
    /// Matching is exact and case-sensitive, and unknown names return -1.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "PatientNum":
          return 0;
        case "seq":
          return 1;
        case "name":
          return 2;
        case "dosage":
          return 3;
        case "dosageUnit":
          return 4;
        case "administrationRoute":
          return 5;
        case "CreatedDate":
          return 6;
        case "CreatedTime":
          return 7;
        case "CreatedID":
          return 8;
        case "modifiedDate":
          return 9;
        case "modifiedTime":
          return 10;
        case "modifiedID":
          return 11;
        case "filler":
          return 12;
      }

      return -1;
    }

    /// <summary>
    /// Gives the zero-based offset of each slot, equal to the running sum of the preceding widths
    /// (name starts at 20 + 5 = 25). The build and parse paths rely on order and widths, not on
    /// these offsets.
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
          return 55;
        case 4:
          return 67;
        case 5:
          return 72;
        case 6:
          return 77;
        case 7:
          return 85;
        case 8:
          return 89;
        case 9:
          return 96;
        case 10:
          return 104;
        case 11:
          return 108;
        case 12:
          return 115;
      }

      return 0;
    }

    /// <summary>
    /// These widths are used to pad on build and to slice on parse. Numbers outside 0 to 12 give 0.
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
          return 30;
        case 3:
          return 12;
        case 4:
          return 5;
        case 5:
          return 5;
        case 6:
          return 8;
        case 7:
          return 4;
        case 8:
          return 7;
        case 9:
          return 8;
        case 10:
          return 4;
        case 11:
          return 7;
        case 12:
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
          return this.seq;
        case 2:
          return this.name;
        case 3:
          return this.dosage;
        case 4:
          return this.dosageUnit;
        case 5:
          return this.administrationRoute;
        case 6:
          return this.CreatedDate;
        case 7:
          return this.CreatedTime;
        case 8:
          return this.CreatedID;
        case 9:
          return this.modifiedDate;
        case 10:
          return this.modifiedTime;
        case 11:
          return this.modifiedID;
        case 12:
          return this.filler;
      }

      return string.Empty;
    }

    /// <summary>
    /// Numbers outside 0 to 12, including -1, are ignored.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0:
          this.PatientNum = fieldValue;
          break;
        case 1:
          this.seq = fieldValue;
          break;
        case 2:
          this.name = fieldValue;
          break;
        case 3:
          this.dosage = fieldValue;
          break;
        case 4:
          this.dosageUnit = fieldValue;
          break;
        case 5:
          this.administrationRoute = fieldValue;
          break;
        case 6:
          this.CreatedDate = fieldValue;
          break;
        case 7:
          this.CreatedTime = fieldValue;
          break;
        case 8:
          this.CreatedID = fieldValue;
          break;
        case 9:
          this.modifiedDate = fieldValue;
          break;
        case 10:
          this.modifiedTime = fieldValue;
          break;
        case 11:
          this.modifiedID = fieldValue;
          break;
        case 12:
          this.filler = fieldValue;
          break;
      }
    }

    public void tClearRec()
    {
      for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
      {
        // Assigning empty runs each setter. With trimming off, every field ends up as spaces of
        // its full width rather than an empty string.
        this.tSetFieldValue(fieldNumber, string.Empty);
      }
    }

    /// <summary>
    /// Copies another instance by round-tripping its flat record. Types are compared by short name
    /// only, and the tRecBuffer property is looked up on this type and then read from the source.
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
            // An empty buffer makes every GetField call return empty, so each field is reset just
            // as tClearRec would reset it.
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
    /// Trimmed values can be shorter than their slot. The tRecBuffer getter pads them back when
    /// building.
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

    private void AddToRecord(string field, short fieldLength)
    {
      if ((fieldLength > 0))
      {
        // A positive length pads the piece first. Zero or a negative length appends the piece as
        // given.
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
    /// Example with a 30-character input: field 0 reads characters 0 to 19 and moves the cursor to
    /// 21. Field 1 reads 20 to 24 and moves it to 26. Field 2 asks for 30 characters from index 25,
    /// so Substring throws. The catch returns empty and sets the cursor to -1, so all remaining
    /// fields read empty.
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
            // Moving past the end marks the record finished. A 615-character record reaches 616
            // here after the last field.
            if ((this._nextStartField > this._recordToSplit.Length))
            {
              this._nextStartField = -1;
            }
          }
          else
          {
            // A non-positive length takes everything from the cursor to the end of the record.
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
    /// Pads a short build to smallestLength. A build that is already as long or longer is returned
    /// unchanged and never cut, as is any build when the minimum is not positive.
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
  } // PatientM
}

#pragma warning restore 219, 1591
