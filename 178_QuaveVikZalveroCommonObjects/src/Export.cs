/*
 * Converts between a 93-character fixed-width text record of ten fields and one string property
 * per field. The field tables (name, number, start, width) describe the layout. tRecBuffer ties
 * them together. Reading it pads each field to its width and joins the fields in number order.
 * Writing it walks the string left to right, cutting one width at a time through GetField and
 * passing each piece to the matching property setter, which caps the length and then trims or pads
 * according to AutoTrimFields.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
  #region Namespace Includes
  using System;
  #endregion

  [Serializable()]
  public class Export : IDisposable, IZalveroCommonObject
  {
    #region Private Data Members

    /// <summary>
    /// Set by Dispose(bool) so its body runs at most once.
    /// </summary>
    private bool _disposed;
    /// <summary>
    /// When true, setters trim short values; when false (the default), they right-pad them to the
    /// field width.
    /// </summary>
    private bool _autoTrimFields;

    /// <summary>
    /// Record being parsed by GetField, set by PrepGetField.
    /// </summary>
    private string _recordToSplit;
    /// <summary>
    /// One-based index of the next character GetField reads; -1 marks the record as exhausted, so
    /// later GetField calls return empty.
    /// </summary>
    private short _nextStartField;
    /// <summary>
    /// Accumulator filled by AddToRecord and read by GetRecord.
    /// </summary>
    private string _recordToBuild;

    /// <summary>
    /// Equals the sum of the ten widths, 3+8+4+5+5+5+8+4+1+50 = 93.
    /// </summary>
    private short _fixedRecordLength = 93;
    /// <summary>
    /// Loops run over field numbers 0 to this minus 1, so it must match the cases in the field
    /// tables.
    /// </summary>
    private int _fieldCount = 10;

    /// <summary>
    /// Fields start empty, so a new instance builds a record of 93 spaces.
    /// </summary>
    private string _jur = string.Empty;
    private string _thruDate = string.Empty;
    private string _thruTime = string.Empty;
    private string _calls = string.Empty;
    private string _logNotes = string.Empty;
    private string _weatherNotes = string.Empty;
    private string _fromDate = string.Empty;
    private string _fromTime = string.Empty;
    private string _paidYN = string.Empty;
    private string _filler = string.Empty;

    #endregion


    #region Constructor

    public Export()
    {
    }

    #endregion


    #region Dispose

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Disposal only records the flag; no other state is released.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (this._disposed == false)
      {
        this._disposed = true;
      }
    }

    #endregion


    #region IZalveroCommonObject Members

    public bool AutoTrimFields
    {
      get
      {
        return this._autoTrimFields;
      }

      set
      {
        this._autoTrimFields = value;
        // Builds the record from the current values and parses it back, so every field passes
        // through its setter under the new mode. For example, Jur "AB " becomes "AB" when trimming
        // is switched on.
        this.tRecBuffer = this.tRecBuffer;  // forces rebuild of fields.
      }
    }

    /// <summary>
    /// Names match the property names and invert tFieldByName; an unknown number gives an empty
    /// string.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return "Jur";

        case 1:
          return "ThruDate";

        case 2:
          return "ThruTime";

        case 3:
          return "Calls";

        case 4:
          return "LogNotes";

        case 5:
          return "WeatherNotes";

        case 6:
          return "FromDate";

        case 7:
          return "FromTime";

        case 8:
          return "PaidYN";

        case 9:
          return "Filler";

        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Matching is case-sensitive; an unknown name returns -1.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "Jur":
          return 0;

        case "ThruDate":
          return 1;

        case "ThruTime":
          return 2;

        case "Calls":
          return 3;

        case "LogNotes":
          return 4;

        case "WeatherNotes":
          return 5;

        case "FromDate":
          return 6;

        case "FromTime":
          return 7;

        case "PaidYN":
          return 8;

        case "Filler":
          return 9;

        default:
          return -1;
      }
    }

    /// <summary>
    /// Zero-based offsets, each the previous start plus the previous width (ThruTime: 3 + 8 = 11).
    /// Parsing walks widths only, so changing a width means changing every later start. An unknown
    /// number returns 0.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 0;

        case 1:
          return 3;

        case 2:
          return 11;

        case 3:
          return 15;

        case 4:
          return 20;

        case 5:
          return 25;

        case 6:
          return 30;

        case 7:
          return 38;

        case 8:
          return 42;

        case 9:
          return 43;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Widths must agree with the truncation limits in the property setters and with the fixed
    /// record length.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 3;

        case 1:
          return 8;

        case 2:
          return 4;

        case 3:
          return 5;

        case 4:
          return 5;

        case 5:
          return 5;

        case 6:
          return 8;

        case 7:
          return 4;

        case 8:
          return 1;

        case 9:
          return 50;
        default:
          return 0;
      }
    }

    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return this.Jur;

        case 1:
          return this.ThruDate;

        case 2:
          return this.ThruTime;

        case 3:
          return this.Calls;

        case 4:
          return this.LogNotes;

        case 5:
          return this.WeatherNotes;

        case 6:
          return this.FromDate;

        case 7:
          return this.FromTime;

        case 8:
          return this.PaidYN;

        case 9:
          return this.Filler;

        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Goes through the property setters, so capping and trim or pad apply; unknown numbers are
    /// ignored.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0:
          this.Jur = fieldValue;
          break;

        case 1:
          this.ThruDate = fieldValue;
          break;

        case 2:
          this.ThruTime = fieldValue;
          break;

        case 3:
          this.Calls = fieldValue;
          break;

        case 4:
          this.LogNotes = fieldValue;
          break;

        case 5:
          this.WeatherNotes = fieldValue;
          break;

        case 6:
          this.FromDate = fieldValue;
          break;

        case 7:
          this.FromTime = fieldValue;
          break;

        case 8:
          this.PaidYN = fieldValue;
          break;

        case 9:
          this.Filler = fieldValue;
          break;
      }
    }

    public string tRecBuffer
    {
      get
      {
        // Clears any record left by an earlier build before appending.
        this.PrepAddToRecord();
        for (short i = 0; i <= this.tFieldCount - 1; i++)
        {
          if (this.tFieldName(i) != "VarPortion")
          {
            // Setters cap each value at its width, so after padding each piece is exactly that
            // width. Passing -1 makes AddToRecord append without padding again.
            this.AddToRecord((this.tGetFieldValue(i)).PadRight(this.tFieldLength(i)), -1);
          }
          else if (this.tFieldName(i) == "VarPortion")
          {
            this.AddToRecord(this.tGetFieldValue(i), -1);
          }
        }
        // Pads the result to 93 if it is short; with the ten widths the built record is exactly 93
        // characters.
        return this.GetRecord(this.tFixedRecLen);
      }

      set
      {
        // Resets the read cursor to the first character.
        this.PrepGetField(value);
        for (short i = 0; i <= this.tFieldCount - 1; i++)
        {
          if (this.tFieldName(i) != "VarPortion")
          {
            // If the record is too short, that field and all later ones get empty values. For
            // example, a 50-character record fills fields 0 to 8 from its first 43 characters, but
            // Substring(43, 50) throws, so Filler is cleared.
            this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
          }
          else if (this.tFieldName(i) == "VarPortion")
          {
            this.tSetFieldValue(i, this.GetField(-1));
          }
        }
      }
    }

    /// <summary>
    /// Fields become spaces of their width, or empty strings when AutoTrimFields is on.
    /// </summary>
    public void tClearRec()
    {
      for (short i = 0; i <= this.tFieldCount - 1; i++)
      {
        this.tSetFieldValue(i, string.Empty);
      }
    }

    public int tFieldCount
    {
      get
      {
        return this._fieldCount;
      }
    }

    public short tFixedRecLen
    {
      get
      {
        return this._fixedRecordLength;
      }
    }

    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Compares simple type names, not full names.
          if (sourceRecObj.GetType().Name == this.GetType().Name)
          {
            // Copies the source's record text and parses it here, so this instance's
            // AutoTrimFields shapes the result. If a type with the same name is not this type,
            // GetValue throws and the catch clears the record.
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
        // Any failure leaves every field cleared, the same as parsing an empty record.
        this.tRecBuffer = string.Empty;
      }
    }

    #endregion


    #region Public Property Accessors

    public string Jur
    {
      get
      {
        return this._jur;
      }

      set
      {
        // Values longer than the width are cut and stored without trimming ("ABCD" becomes "ABC").
        // Shorter values are trimmed or padded ("A" becomes "A  " or "A"). The value must not be
        // null, since .Length is read first.
        if (value.Length > 3)
        {
          this._jur = value.Substring(0, 3);
        }
        else
        {
          this._jur = this.GetAutoTrimmedField(value, 3);
        }
      }
    }

    public string ThruDate
    {
      get
      {
        return this._thruDate;
      }

      set
      {
        // Same rule as Jur, with width 8.
        if (value.Length > 8)
        {
          this._thruDate = value.Substring(0, 8);
        }
        else
        {
          this._thruDate = this.GetAutoTrimmedField(value, 8);
        }
      }
    }

    public string ThruTime
    {
      get
      {
        return this._thruTime;
      }

      set
      {
        // Same rule, width 4.
        if (value.Length > 4)
        {
          this._thruTime = value.Substring(0, 4);
        }
        else
        {
          this._thruTime = this.GetAutoTrimmedField(value, 4);
        }
      }
    }

    public string Calls
    {
      get
      {
        return this._calls;
      }

      set
      {
        // Same rule, width 5.
        if (value.Length > 5)
        {
          this._calls = value.Substring(0, 5);
        }
        else
        {
          this._calls = this.GetAutoTrimmedField(value, 5);
        }
      }
    }

    public string LogNotes
    {
      get
      {
        return this._logNotes;
      }


      set
      {
        // Same rule, width 5.
        if (value.Length > 5)
        {
          this._logNotes = value.Substring(0, 5);
        }
        else
        {
          this._logNotes = this.GetAutoTrimmedField(value, 5);
        }
      }
    }

    public string WeatherNotes
    {
      get
      {
        return this._weatherNotes;
      }

      set
      {
        // Same rule, width 5.
        if (value.Length > 5)
        {
          this._weatherNotes = value.Substring(0, 5);
        }
        else
        {
          this._weatherNotes = this.GetAutoTrimmedField(value, 5);
        }
      }
    }

    public string FromDate
    {
      get
      {
        return this._fromDate;
      }

      set
      {
        // Same rule, width 8.
        if (value.Length > 8)
        {
          this._fromDate = value.Substring(0, 8);
        }
        else
        {
          this._fromDate = this.GetAutoTrimmedField(value, 8);
        }
      }
    }

    public string FromTime
    {
      get
      {
        return this._fromTime;
      }

      set
      {
        // Same rule, width 4.
        if (value.Length > 4)
        {
          this._fromTime = value.Substring(0, 4);
        }
        else
        {
          this._fromTime = this.GetAutoTrimmedField(value, 4);
        }
      }
    }

    public string PaidYN
    {
      get
      {
        return this._paidYN;
      }

      set
      {
        // Same rule, width 1.
        if (value.Length > 1)
        {
          this._paidYN = value.Substring(0, 1);
        }
        else
        {
          this._paidYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    public string Filler
    {
      get
      {
        return this._filler;
      }

      set
      {
        // Same rule, width 50.
        if (value.Length > 50)
        {
          this._filler = value.Substring(0, 50);
        }
        else
        {
          this._filler = this.GetAutoTrimmedField(value, 50);
        }
      }
    }

    #endregion


    #region Private Methods

    /// <summary>
    /// Trim removes both leading and trailing whitespace, so trimmed fields can be shorter than
    /// their width; tRecBuffer pads them back when building.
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

    /// <summary>
    /// A positive length pads the field; zero or negative appends it unchanged.
    /// </summary>
    private void AddToRecord(string field, short fieldLength)
    {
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
      // The cursor is one-based, which is why GetField subtracts 1 before calling Substring.
      this._nextStartField = 1;
    }

    /// <summary>
    /// Returns the next fieldLength characters and moves the cursor on, or the rest of the record
    /// when fieldLength is zero or negative. Once the cursor is -1, it returns empty.
    /// </summary>
    private string GetField(short fieldLength)
    {
      string _field = string.Empty;
      try
      {
        if (this._nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            _field = this._recordToSplit.Substring(_nextStartField - 1, fieldLength);
            this._nextStartField += fieldLength;
            // Moving past the end marks the record exhausted; after Filler in a 93-character
            // record the cursor is 94, which is greater than 93.
            if (this._nextStartField > this._recordToSplit.Length)
            {
              this._nextStartField = -1;
            }
          }
          else
          {
            _field = this._recordToSplit.Substring(_nextStartField - 1);
            this._nextStartField = -1;
          }
        }
      }
      catch
      {
        // A Substring range past the end of the record, or a null record, lands here; the cursor
        // is stopped so all later fields come back empty.
        this._nextStartField = -1;
        return string.Empty;
      }
      return _field;
    }


    /// <summary>
    /// Only pads a short record up to smallestLength; a longer record is returned whole, and a
    /// length of zero or less returns the record unchanged.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
      string _record = string.Empty;

      if (this._recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
        {
          _record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        }
        else
        {
          _record = this._recordToBuild;
        }
      }
      else
      {
        _record = this._recordToBuild;
      }
      return _record;
    }

    #endregion
  }
}
