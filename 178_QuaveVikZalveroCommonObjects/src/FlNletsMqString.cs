using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// Fixed-width hazardous-materials query record of 17 characters in three fields. For each field,
  /// the number, name, start, length and property must stay in step across the switch methods
  /// below.
  /// </summary>
  [Serializable]
  public class FlNletsMqString : IDisposable, IZalveroCommonObject
  {
    private bool _disposed;

    /// <summary>
    /// Sum of the field lengths: 4+9+4 = 17. Changing a length means changing this value and the
    /// later start positions.
    /// </summary>
    private short _fixedRecordLength = 17;
    /// <summary>
    /// Must match the number of cases in the switch methods, which the field loops rely on.
    /// </summary>
    private int _fieldCount = 3;
    private bool _autoTrimFields = false;
    private string _msgKey = string.Empty;
    private string _senderOri = string.Empty;
    private string _unitedNationsNumber = string.Empty;
    private string _recordToSplit;
    /// <summary>
    /// One-based read position into _recordToSplit. -1 means nothing more can be read.
    /// </summary>
    private short _nextStartField;
    private string _recordToBuild;

    public FlNletsMqString()
    {

    }

    public bool AutoTrimFields
    {
      get
      {
        return _autoTrimFields;
      }
      set
      {
        // Set before the reassignment below, because the re-parse runs every field through setters
        // that read this flag.
        _autoTrimFields = value;
        // When a value is specified, need to make sure the Entire
        // record is reloaded in accordance to the field length changes.
        this.tRecBuffer = this.tRecBuffer;
      }
    }

    /// <summary>
    /// The number of fields for the FlNletsMqString object
    /// </summary>
    public int tFieldCount
    {
      get
      {
        return _fieldCount;
      }
    }

    /// <summary>
    /// The minimum number of characters the entire record must have
    /// </summary>
    public short tFixedRecLen
    {
      get
      {
        return _fixedRecordLength;
      }
    }

    /// <summary>
    /// Get or Set the entire record for this record structure
    /// </summary>
    public string tRecBuffer
    {
      get
      {
        string returnValue = string.Empty;
        // Each value is padded to its width before being appended as-is, so positions stay fixed
        // even for trimmed values.
        PrepAddToRecord();
        for (short i = 0; i <= this.tFieldCount - 1; i++)
        {
          if (tFieldName(i) != "VarPortion")
          {
            AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
          }
          else if (tFieldName(i) == "VarPortion")
          {
            AddToRecord(this.tGetFieldValue(i), -1);
          }
        }
        // Pads short records to 17. Longer ones come back unchanged.
        return GetRecord(this.tFixedRecLen);
      }
      set
      {
        // Fields are read in order by length only. Characters past position 17 are ignored.
        PrepGetField(value);
        for (short i = 0; i <= this.tFieldCount - 1; i++)
        {
          if (tFieldName(i) != "VarPortion")
          {
            this.tSetFieldValue(i, GetField(tFieldLength(i)));
          }
          else if (tFieldName(i) == "VarPortion")
          {
            this.tSetFieldValue(i, GetField(-1));
          }
        }
      }
    }

    /// <summary>
    /// Four byte Nlets message key
    /// </summary>
    public string MsgKey
    {
      get
      {
        return this._msgKey;
      }

      set
      {
        // Over-length values are cut to width untrimmed. Shorter ones are trimmed or padded. A
        // null value throws. The other setters follow the same rule.
        if (value.Length > 4)
        {
          this._msgKey = value.Substring(0, 4);
        }
        else
        {
          this._msgKey = GetAutoTrimmedField(value, 4);
        }
      }
    }

    /// <summary>
    /// Nine digit originating (source) address
    /// </summary>
    public string SenderOri
    {
      get
      {
        return this._senderOri;
      }

      set
      {
        if (value.Length > 9)
        {
          this._senderOri = value.Substring(0, 9);
        }
        else
        {
          this._senderOri = GetAutoTrimmedField(value, 9);
        }
      }
    }

    /// <summary>
    /// Hazardous materials identification number
    /// </summary>
    public string UnitedNationsNumber
    {
      get
      {
        return this._unitedNationsNumber;
      }

      set
      {
        if (value.Length > 4)
        {
          this._unitedNationsNumber = value.Substring(0, 4);
        }
        else
        {
          this._unitedNationsNumber = GetAutoTrimmedField(value, 4);
        }
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        this._disposed = true;
      }
    }

    /// <summary>
    /// Gets the name of the field for the specified field number.
    /// </summary>
    /// <param name="fieldNumber">The ordinal position of the field
    /// in the record starting at zero based at the beginning of the record.</param>
    /// <returns>Name of the field</returns>
    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return "MsgKey";
        case 1:
          return "SenderOri";
        case 2:
          return "UnitedNationsNumber";
        default:
          return string.Empty;
      }
    }


    /// <summary>
    /// Get field number by field name
    /// </summary>
    /// <param name="fieldName">Name of the field</param>
    /// <returns>Field number.  Zero based</returns>
    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "MsgKey":
          return 0;
        case "SenderOri":
          return 1;
        case "UnitedNationsNumber":
          return 2;
        default:
          return -1;
      }
    }

    /// <summary>
    /// Get the zero based start position of the field
    /// </summary>
    /// <param name="fieldNumber">The zero based position of the field</param>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 0;
        case 1:
          return 4;
        case 2:
          return 13;
        default:
          // Unknown numbers return 0, the same as field 0.
          return 0;
      }
    }

    /// <summary>
    /// Get the field length
    /// </summary>
    /// <param name="fieldNumber">Field number zero based</param>
    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 4;
        case 1:
          return 9;
        case 2:
          return 4;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Gets the field value for the specified field name
    /// </summary>
    /// <param name="fieldNumber">Zero based field number</param>
    /// <returns>Value of the field</returns>
    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return this.MsgKey;
        case 1:
          return this.SenderOri;
        case 2:
          return this.UnitedNationsNumber;
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Set the field value for the specified field number.
    /// </summary>
    /// <param name="fieldNumber">Zero based field number</param>
    /// <param name="fieldValue">New value of the field specified</param>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      // Unknown field numbers are ignored.
      switch (fieldNumber)
      {
        case 0:
          this.MsgKey = fieldValue;
          break;
        case 1:
          this.SenderOri = fieldValue;
          break;
        case 2:
          this.UnitedNationsNumber = fieldValue;
          break;
      }
    }

    /// <summary>
    /// Clears the entire contents in this object
    ///	Used to reset the contents prior to
    ///	assigning a new set of values
    /// </summary>
    public void tClearRec()
    {
      // Fields become spaces of their width, or empty strings when AutoTrimFields is on.
      for (short i = 0; i <= this.tFieldCount - 1; i++)
      {
        this.tSetFieldValue(i, string.Empty);
      }
    }

    /// <summary>
    /// Clones the record
    /// </summary>
    /// <param name="sourceRecObj">Source FlNletsMqString object</param>
    public void tClone(object sourceRecObj)
    {
      try
      {
        // A null source, a differently named type, or any failure clears every field.
        if (sourceRecObj != null)
        {
          // Compared by simple type name only. The copy goes through this object's setters and its
          // AutoTrimFields.
          if (sourceRecObj.GetType().Name == this.GetType().Name)
          {
            this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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
      if (this.AutoTrimFields)
      {
        // Trim also removes leading spaces, so content shifts left in the rebuilt record.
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
      // -1 denotes remaining portion of record

      // Add the padded field to the record.

      if (fieldLength > 0)
      {
        _recordToBuild = string.Concat(_recordToBuild, field.PadRight(fieldLength));
      }
      else// Add the field as is to the record
      {
        _recordToBuild = string.Concat(_recordToBuild, field);
      }
    }

    private void PrepGetField(string entireRecord)
    {
      this._recordToSplit = entireRecord;
      // One-based, because GetField subtracts one before Substring.
      this._nextStartField = 1;
    }

    private string GetField(short fieldLength)
    {
      string returnValue = string.Empty;

      try
      {

        if ((System.Convert.ToInt32(this._nextStartField) > 0))
        {
          if (fieldLength > 0)
          {
            // Get qualified portion of the record
            returnValue = System.Convert.ToString(this._recordToSplit.Substring((System.Convert.ToInt32(this._nextStartField) - 1), fieldLength));

            // Set pointer to the next character to read
            this._nextStartField = System.Convert.ToInt16((this._nextStartField + fieldLength));
            // For a full record, the position after UnitedNationsNumber is 1+17 = 18, which is
            // past the length, so reading stops.
            if (System.Convert.ToInt32(this._nextStartField) > this._recordToSplit.Length)
            {
              // Don't try to get anymore
              // We've reached the end of the entire record.
              this._nextStartField = -1;
            }
          }
          else
          {
            // Get the remaining portion of the record from the point
            // it was last read
            returnValue = System.Convert.ToString(this._recordToSplit.Substring((System.Convert.ToInt32(this._nextStartField) - 1)));
            this._nextStartField = -1;
          }
        }
      }
      catch (Exception)
      {
        // The field that overruns the record comes back empty, not partial, and every later field
        // is empty too. A 15-character record leaves UnitedNationsNumber empty because it needs
        // indexes 13 to 16.
        this._nextStartField = -1;
        return string.Empty;
      }

      return returnValue;
    }

    private string GetRecord(short smallestLength)
    {
      string returnValue = string.Empty;
      // Make sure entire record has the minimum length
      if (System.Convert.ToInt64(this._recordToBuild.Length) < System.Convert.ToInt64(smallestLength))
      {
        if (System.Convert.ToInt32(smallestLength) > 0)
        {
          // Pads to 17. The Substring cuts nothing.
          returnValue = System.Convert.ToString(this._recordToBuild.PadRight(Convert.ToInt32(smallestLength)).Substring(0,Convert.ToInt32(smallestLength)));
        }
        else
        {
          returnValue = this._recordToBuild;
        }
      }
      else
      {
        returnValue = this._recordToBuild;
      }

      return returnValue;
    }

  }
}
