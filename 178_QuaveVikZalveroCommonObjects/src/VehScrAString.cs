/*
 * Maps a 990-character fixed-width record onto five string fields and back. The tRecBuffer getter
 * joins the fields, each padded to its width from tFieldLength. The tRecBuffer setter slices a
 * record in order with GetField and passes each slice through the public setters, which cut it to
 * the field width and then pad or trim it. The name, number, start, length and value tables are
 * switches on the same field numbers 0 to 4, so a field change must touch all of them.
 * _recordToBuild, _recordToSplit and _nextStartField are shared cursor state, so one build or
 * split must finish before another starts.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  [System.SerializableAttribute()]

  public class VehScrAString : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
  {
    //IDisposable

    private bool _disposed;

    public void Dispose()
    {
      this.Dispose(true);

      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only records that disposal happened; the class holds only strings, so nothing is released.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
      }

      this._disposed = true;
    }

    //FIELDS:
    //   ACTUAL
    //   PROPERTY
    //   METHOD

    //FIELDS

    //ACTUAL FIELD(S) IN CLASS
    private short _fixedRecordLength = 990;
    /// <summary>
    /// Loops run field numbers 0 to _fieldCount - 1, so this must equal the cases in each field
    /// switch; the widths 5+30+5+30+920 add up to the 990 above.
    /// </summary>
    private int _fieldCount = 5;

    private string _towedToCode = string.Empty;
    private string _towedToDesc = string.Empty;
    private string _towedByCode = string.Empty;
    private string _towedByDesc = string.Empty;
    private string _variable = string.Empty;


    //PROPERTY FIELD(S) IN CLASS
    private bool _autoTrimFields = false;  //DEFAULTS TO ADD PADDING

    //METHOD FIELD(S) IN CLASS
    private string _recordToSplit;
    /// <summary>
    /// A 1-based position of the next unread character in _recordToSplit; -1 marks the record as
    /// used up, so later GetField calls return empty.
    /// </summary>
    private short _nextStartField;

    private string _recordToBuild;


    //PROPERTIES

    //PROPERTY TO SET BOTH FIXED RECORD AND PROPERTIES
    public bool AutoTrimFields { get { return _autoTrimFields; } set { _autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; } }

    //TO GET NUMBER OF FIELDS
    public int tFieldCount { get { return _fieldCount; } }

    //TO GET THE FIXED RECORD LENGTH
    public short tFixedRecLen { get { return _fixedRecordLength; } }

    //MAIN FIXED RECORD PROPERTY
    public  string tRecBuffer
    {
      get
      {
        string completeRecord = string.Empty;

        this.PrepAddToRecord();

        for (short f = 0; f <= this.tFieldCount - 1; f++)
        {
          if (this.tFieldName(f) != "VarPortion")
          {
            // No field is named VarPortion, so every field, Variable included, takes this branch
            // and is padded to full width; with the setters' caps the record comes out exactly 990
            // characters even when trimmed values are stored.
            this.AddToRecord(this.tGetFieldValue(f).PadRight(this.tFieldLength(f)), -1);
          }
          else if (this.tFieldName(f) == "VarPortion")
          {
            this.AddToRecord(this.tGetFieldValue(f), -1);
          }
        }

        return this.GetRecord(this.tFixedRecLen);
      }

      set
      {
        // Fields must be read in number order, since each GetField call advances the shared cursor
        // from position 1.
        this.PrepGetField(value);

        for (short f = 0; f <= this.tFieldCount - 1; f++)
        {
          if (this.tFieldName(f) != "Variable")
          {
            this.tSetFieldValue(f, this.GetField(this.tFieldLength(f)));
          }
          else if (this.tFieldName(f) == "Variable")
          {
            // Variable takes everything from position 71 on, and its setter cuts anything past
            // 920; a 70-character record has already set the cursor to -1, so Variable gets empty.
            this.tSetFieldValue(f, this.GetField(-1));
          }
        }
      }
    }


    //PROPERTIES (AND METHOD CALLS TO TRIM)

    public  string TowedToCode
    {
      get { return this._towedToCode; }
      // Values over 5 characters are cut to 5 without trimming, even with AutoTrimFields on;
      // shorter ones are padded or trimmed. A null value throws on value.Length.
      set { if (value.Length > 5) { this._towedToCode = value.Substring(0, 5); } else { this._towedToCode = this.GetAutoTrimmedField(value, 5); } }
    }


    public  string TowedToDesc
    {
      get { return this._towedToDesc; }
      set { if (value.Length > 30) { this._towedToDesc = value.Substring(0, 30); } else { this._towedToDesc = this.GetAutoTrimmedField(value, 30); } }
    }


    public  string TowedByCode
    {
      get { return this._towedByCode; }
      set { if (value.Length > 5) { this._towedByCode = value.Substring(0, 5); } else { this._towedByCode = this.GetAutoTrimmedField(value, 5); } }
    }


    public  string TowedByDesc
    {
      get { return this._towedByDesc; }
      set { if (value.Length > 30) { this._towedByDesc = value.Substring(0, 30); } else { this._towedByDesc = this.GetAutoTrimmedField(value, 30); } }
    }


    public  string Variable
    {
      get { return this._variable; }
      set { if (value.Length > 920) { this._variable = value.Substring(0, 920); } else { this._variable = this.GetAutoTrimmedField(value, 920); } }
    }



    //METHODS

    //GENERAL TO ALL BJECTS
    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: return "TowedToCode";
        case 1: return "TowedToDesc";
        case 2: return "TowedByCode";
        case 3: return "TowedByDesc";
        case 4: return "Variable";
        default: return string.Empty;
      }
    }


    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "TowedToCode": return 0;
        case "TowedToDesc": return 1;
        case "TowedByCode": return 2;
        case "TowedByDesc": return 3;
        case "Variable": return 4;
        default: return -1;
      }
    }

    /// <summary>
    /// Zero-based offsets, each the sum of the earlier widths (5, then 5+30 = 35); an unknown
    /// number gives 0, the same as field 0.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: return 0;
        case 1: return 5;
        case 2: return 35;
        case 3: return 40;
        case 4: return 70;
        default: return 0;
      }
    }


    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: return 5;
        case 1: return 30;
        case 2: return 5;
        case 3: return 30;
        case 4: return 920;
        default: return 0;
      }
    }


    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: return this.TowedToCode;
        case 1: return this.TowedToDesc;
        case 2: return this.TowedByCode;
        case 3: return this.TowedByDesc;
        case 4: return this.Variable;
        default: return string.Empty;
      }
    }


    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0: this.TowedToCode = fieldValue; break;
        case 1: this.TowedToDesc = fieldValue; break;
        case 2: this.TowedByCode = fieldValue; break;
        case 3: this.TowedByDesc = fieldValue; break;
        case 4: this.Variable = fieldValue; break;
      }
    }


    public void tClearRec()
    {
      for (short f = 0; f <= this.tFieldCount - 1; f++)
      {
        // Because this goes through the setters, each field ends up as spaces of its width, or
        // empty when AutoTrimFields is on.
        this.tSetFieldValue(f, string.Empty);
      }
    }

    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Only the short type name is compared, and the buffer is read by reflection on this
          // type's tRecBuffer; a null source, another type name or any exception clears the
          // record.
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



    //SPECIFIC TO THIS OBJECT

    //AUTO-CONTENT-REMOVAL
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      // Trim drops leading and trailing spaces; otherwise "AB" in a 5-wide field becomes "AB" and
      // three spaces. Setting AutoTrimFields rebuilds and re-splits tRecBuffer, so stored values
      // take the new mode.
      if (this._autoTrimFields == true)
      {
        return fieldValue.Trim();
      }
      else
      {
        return fieldValue.PadRight(fieldLength);
      }
    }


    //METHODS USED FOR RECORD CREATION
    private void PrepAddToRecord()
    {
      this._recordToBuild = string.Empty;
    }

    private void AddToRecord(string field, short fieldLength)
    {
      if (fieldLength > 0)
      {
        // The tRecBuffer getter passes -1 and pads the field itself, so this branch is not used
        // there.
        this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
      }
      else
      {
        this._recordToBuild = this._recordToBuild + field;
      }
    }


    //METHODS USED TO SPLIT OUT FIELDS

    private void PrepGetField(string entireRecord)
    {
      this._recordToSplit = entireRecord;

      this._nextStartField = 1;
    }

    private string GetField(short fieldLength)
    {
      string fieldReturned = string.Empty;

      try
      {
        if (this._nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            // Substring throws when fewer than fieldLength characters remain or the record is
            // null, and the catch returns empty and ends the split. For example, with a
            // 20-character record, TowedToCode gets 5 characters, then Substring(5, 30) fails and
            // all later fields are empty.
            fieldReturned = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);

            this._nextStartField += fieldLength;

            if (this._nextStartField > this._recordToSplit.Length)
            {
              //ASSURE EMPTY STRING FROM HERE ON
              this._nextStartField = -1;
            }
          }
          else
          {
            fieldReturned = this._recordToSplit.Substring(this._nextStartField - 1);

            //ASSURE EMPTY STRING FROM HERE ON
            this._nextStartField = -1;
          }
        }
      }
      catch
      {
        this._nextStartField = -1;

        return string.Empty;
      }

      return fieldReturned;
    }


    //METHOD USED FOR RECORD SETTING

    private string GetRecord(short smallestLength)
    {
      string portionReturned = string.Empty;

      if (this._recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
        {
          // Only pads; a record longer than smallestLength is returned uncut.
          portionReturned = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);  //PAD WITH SPACES
        }
        else
        {
          portionReturned = this._recordToBuild;
        }
      }
      else
      {
        portionReturned = this._recordToBuild;
      }

      return portionReturned;
    }



    //CONSTRUCTOR

    public VehScrAString()
    {
    }

  }
}
