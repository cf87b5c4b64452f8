using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// Fixed-width vehicle registration query record of 67 characters in thirteen fields. For each
  /// field, the number, name, start, length and property must stay in step across the switch
  /// methods below. Each start must equal the sum of the lengths before it.
  /// </summary>
  [Serializable]
  public class FlNletsRqString : IDisposable, IZalveroCommonObject
  {
    private bool _disposed;

    /// <summary>
    /// Sum of the field lengths: 4+9+(5×2)+10+4+2+20+4+4 = 67. Changing a length means changing
    /// this value and every later start position.
    /// </summary>
    private short _fixedRecordLength = 67;
    /// <summary>
    /// Must match the number of cases in the switch methods. The loops in tRecBuffer and tClearRec
    /// run from 0 to this value minus one.
    /// </summary>
    private int _fieldCount = 13;
    /// <summary>
    /// Off by default, so stored values are padded to full width.
    /// </summary>
    private bool _autoTrimFields = false;
    private string _msgKey = string.Empty;
    private string _senderOri = string.Empty;
    private string _destination1 = string.Empty;
    private string _destination2 = string.Empty;
    private string _destination3 = string.Empty;
    private string _destination4 = string.Empty;
    private string _destination5 = string.Empty;
    private string _licPlateNumber = string.Empty;
    private string _licPlateYear = string.Empty;
    private string _licPlateType = string.Empty;
    private string _vin = string.Empty;
    private string _vehMake = string.Empty;
    private string _vehYr = string.Empty;
    private string _recordToSplit;
    /// <summary>
    /// One-based read position into _recordToSplit. -1 means nothing more can be read.
    /// </summary>
    private short _nextStartField;
    private string _recordToBuild;



    public FlNletsRqString()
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
        // The flag must be set before the reassignment below, which re-parses the record through
        // setters that read it. Turning it on strips padding from every stored value, and turning
        // it off pads each back to width.
        _autoTrimFields = value;
        // When a value is specified, need to make sure the Entire
        // record is reloaded in accordance to the field length changes.
        this.tRecBuffer = this.tRecBuffer;
      }
    }

    /// <summary>
    /// The number of fields for the FlNletsRqString object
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
        // Each value is padded to its width and then appended as-is (-1). Unused destinations and
        // trimmed values still take their full width, so later fields keep their positions.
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
        // Only pads to 67, and a longer record is returned unchanged. Setters cap every field at
        // its width, so the built record is normally exactly 67.
        return GetRecord(this.tFixedRecLen);
      }
      set
      {
        // Fields are read in field-number order by length alone, and tFieldStartPosition is not
        // consulted. The cases in tFieldLength therefore define the layout. Characters past
        // position 67 are ignored.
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
        // Over-length values are cut to width without trimming, even with AutoTrimFields on.
        // Shorter ones are trimmed or padded. A null value throws here. Every field setter below
        // follows this rule with its own width.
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
    /// Destination; two alphabetic chars only (1 of 1-5)
    /// </summary>
    public string Destination1
    {
      get
      {
        return this._destination1;
      }

      set
      {
        // Each of the five destinations is a separate two-character slot. An empty one is stored
        // as two spaces unless AutoTrimFields is on, and occupies two characters in the record
        // either way.
        if (value.Length > 2)
        {
          this._destination1 = value.Substring(0, 2);
        }
        else
        {
          this._destination1 = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Destination; two alphabetic chars only (2 of 1-5)
    /// </summary>
    public string Destination2
    {
      get
      {
        return this._destination2;
      }

      set
      {
        if (value.Length > 2)
        {
          this._destination2 = value.Substring(0, 2);
        }
        else
        {
          this._destination2 = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Destination; two alphabetic chars only (3 of 1-5)
    /// </summary>
    public string Destination3
    {
      get
      {
        return this._destination3;
      }

      set
      {
        if (value.Length > 2)
        {
          this._destination3 = value.Substring(0, 2);
        }
        else
        {
          this._destination3 = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Destination; two alphabetic chars only (4 of 1-5)
    /// </summary>
    public string Destination4
    {
      get
      {
        return this._destination4;
      }

      set
      {
        if (value.Length > 2)
        {
          this._destination4 = value.Substring(0, 2);
        }
        else
        {
          this._destination4 = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Destination; two alphabetic chars only (5 of 1-5)
    /// </summary>
    public string Destination5
    {
      get
      {
        return this._destination5;
      }

      set
      {
        if (value.Length > 2)
        {
          this._destination5 = value.Substring(0, 2);
        }
        else
        {
          this._destination5 = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// License plate number
    /// </summary>
    public string LicPlateNumber
    {
      get
      {
        return this._licPlateNumber;
      }

      set
      {
        if (value.Length > 10)
        {
          this._licPlateNumber = value.Substring(0, 10);
        }
        else
        {
          this._licPlateNumber = GetAutoTrimmedField(value, 10);
        }
      }
    }

    /// <summary>
    /// License plate year (Expiration)
    /// </summary>
    public string LicPlateYear
    {
      get
      {
        return this._licPlateYear;
      }

      set
      {
        if (value.Length > 4)
        {
          this._licPlateYear = value.Substring(0, 4);
        }
        else
        {
          this._licPlateYear = GetAutoTrimmedField(value, 4);
        }
      }
    }

    /// <summary>
    /// License plate type code
    /// </summary>
    public string LicPlateType
    {
      get
      {
        return this._licPlateType;
      }

      set
      {
        if (value.Length > 2)
        {
          this._licPlateType = value.Substring(0, 2);
        }
        else
        {
          this._licPlateType = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// Vehicle identification number
    /// </summary>
    public string Vin
    {
      get
      {
        return this._vin;
      }

      set
      {
        // A value of 21 or more characters keeps only its first 20.
        if (value.Length > 20)
        {
          this._vin = value.Substring(0, 20);
        }
        else
        {
          this._vin = GetAutoTrimmedField(value, 20);
        }
      }
    }

    /// <summary>
    /// Vehicle make (e.g., FORD, TOYT)
    /// </summary>
    public string VehMake
    {
      get
      {
        return this._vehMake;
      }

      set
      {
        if (value.Length > 4)
        {
          this._vehMake = value.Substring(0, 4);
        }
        else
        {
          this._vehMake = GetAutoTrimmedField(value, 4);
        }
      }
    }

    /// <summary>
    /// Vehicle year (e.g., 1994)
    /// </summary>
    public string VehYr
    {
      get
      {
        return this._vehYr;
      }

      set
      {
        if (value.Length > 4)
        {
          this._vehYr = value.Substring(0, 4);
        }
        else
        {
          this._vehYr = GetAutoTrimmedField(value, 4);
        }
      }
    }

    public void Dispose()
    {
      // Only sets the flag, and repeated calls change nothing further.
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
          return "Destination1";
        case 3:
          return "Destination2";
        case 4:
          return "Destination3";
        case 5:
          return "Destination4";
        case 6:
          return "Destination5";
        case 7:
          return "LicPlateNumber";
        case 8:
          return "LicPlateYear";
        case 9:
          return "LicPlateType";
        case 10:
          return "Vin";
        case 11:
          return "VehMake";
        case 12:
          return "VehYr";
        default:
          // Unknown numbers return an empty name.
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
        case "Destination1":
          return 2;
        case "Destination2":
          return 3;
        case "Destination3":
          return 4;
        case "Destination4":
          return 5;
        case "Destination5":
          return 6;
        case "LicPlateNumber":
          return 7;
        case "LicPlateYear":
          return 8;
        case "LicPlateType":
          return 9;
        case "Vin":
          return 10;
        case "VehMake":
          return 11;
        case "VehYr":
          return 12;
        default:
          // Unknown names return -1.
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
        case 3:
          return 15;
        case 4:
          return 17;
        case 5:
          return 19;
        case 6:
          return 21;
        case 7:
          return 23;
        case 8:
          return 33;
        case 9:
          return 37;
        case 10:
          return 39;
        case 11:
          return 59;
        case 12:
          return 63;

        default:
          // Unknown numbers return 0, the same as field 0, so check the range first.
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
          return 2;
        case 3:
          return 2;
        case 4:
          return 2;
        case 5:
          return 2;
        case 6:
          return 2;
        case 7:
          return 10;
        case 8:
          return 4;
        case 9:
          return 2;
        case 10:
          return 20;
        case 11:
          return 4;
        case 12:
          return 4;
        default:
          // Unknown numbers return length 0.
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
          return this.Destination1;
        case 3:
          return this.Destination2;
        case 4:
          return this.Destination3;
        case 5:
          return this.Destination4;
        case 6:
          return this.Destination5;
        case 7:
          return this.LicPlateNumber;
        case 8:
          return this.LicPlateYear;
        case 9:
          return this.LicPlateType;
        case 10:
          return this.Vin;
        case 11:
          return this.VehMake;
        case 12:
          return this.VehYr;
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
      // Unknown field numbers are ignored. A null value throws inside the property setter.
      switch (fieldNumber)
      {
        case 0:
          this.MsgKey = fieldValue;
          break;
        case 1:
          this.SenderOri = fieldValue;
          break;
        case 2:
          this.Destination1 = fieldValue;
          break;
        case 3:
          this.Destination2 = fieldValue;
          break;
        case 4:
          this.Destination3 = fieldValue;
          break;
        case 5:
          this.Destination4 = fieldValue;
          break;
        case 6:
          this.Destination5 = fieldValue;
          break;
        case 7:
          this.LicPlateNumber = fieldValue;
          break;
        case 8:
          this.LicPlateYear = fieldValue;
          break;
        case 9:
          this.LicPlateType = fieldValue;
          break;
        case 10:
          this.Vin = fieldValue;
          break;
        case 11:
          this.VehMake = fieldValue;
          break;
        case 12:
          this.VehYr = fieldValue;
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
      // With AutoTrimFields off each field becomes spaces of its width; with it on, an empty
      // string. tRecBuffer yields 67 spaces either way.
      for (short i = 0; i <= this.tFieldCount - 1; i++)
      {
        this.tSetFieldValue(i, string.Empty);
      }
    }

    /// <summary>
    /// Clones the record
    /// </summary>
    /// <param name="sourceRecObj">Source FlNletsRqString object</param>
    public void tClone(object sourceRecObj)
    {
      try
      {
        // A null source, a type with a different name, or any failure clears every field through
        // tRecBuffer = string.Empty.
        if (sourceRecObj != null)
        {
          // Types are compared by simple name only. Values pass through this object's setters, so
          // this object's AutoTrimFields decides trimming, not the source's.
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
        // Trim removes leading spaces too, so " ABC" is stored as "ABC" and rebuilt left-aligned.
        return fieldValue.Trim();
      }
      else
      {
        // For example, at width 10 a plate "ABC123" gains four trailing spaces.
        return fieldValue.PadRight(fieldLength);
      }
    }

    private void PrepAddToRecord()
    {
      this._recordToBuild = string.Empty;
    }

    /// <summary>
    /// A positive length pads the field; zero or negative appends it unchanged. tRecBuffer always
    /// passes -1 after padding the value itself.
    /// </summary>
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
      // Starts at 1 because GetField treats the position as one-based and subtracts one before
      // Substring.
      this._nextStartField = 1;
    }

    private string GetField(short fieldLength)
    {
      string returnValue = string.Empty;

      try
      {

        // Once the position is -1 every later call returns an empty string, so all fields after
        // the end of the record come out empty.
        if ((System.Convert.ToInt32(this._nextStartField) > 0))
        {
          if (fieldLength > 0)
          {
            // Get qualified portion of the record
            returnValue = System.Convert.ToString(this._recordToSplit.Substring((System.Convert.ToInt32(this._nextStartField) - 1), fieldLength));

            // Set pointer to the next character to read
            this._nextStartField = System.Convert.ToInt16((this._nextStartField + fieldLength));
            // For a full 67-character record, the position after VehYr is 1+67 = 68. That is past
            // the length, so reading stops.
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
            // A rest-of-record read consumes everything, so nothing can follow it.
            this._nextStartField = -1;
          }
        }
      }
      catch (Exception)
      {
        // Substring throws when a field runs past the end or the record is null. That field comes
        // back empty rather than partial, and so does every later one. With a 50-character record,
        // Vin needs indexes 39 to 58, so Vin, VehMake and VehYr are all empty.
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
        // A zero or negative minimum leaves the record as built.
        if (System.Convert.ToInt32(smallestLength) > 0)
        {
          // Pads up to 67. The Substring cuts nothing because the padded string is exactly that
          // long.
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
