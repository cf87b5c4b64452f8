using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// Fixed-width driver query record of 155 characters in twelve fields. For each field, the
  /// number, name, start, length and property must stay in step across the switch methods below.
  /// Each start must equal the sum of the lengths before it.
  /// </summary>
  [Serializable]
  public class FlNletsKqString : IDisposable, IZalveroCommonObject
  {
    private bool _disposed;

    /// <summary>
    /// Equals the sum of all field lengths: 4+9+2+20+20+30+10+8+1+20+1+30 = 155. Changing a length
    /// means changing this value and every later start position.
    /// </summary>
    private short _fixedRecordLength = 155;
    /// <summary>
    /// Must match the number of cases in the switch methods. The loops in tRecBuffer and tClearRec
    /// run from 0 to this value minus one.
    /// </summary>
    private int _fieldCount = 12;
    /// <summary>
    /// Off by default, so stored values are padded to full field width rather than trimmed.
    /// </summary>
    private bool _autoTrimFields = false;
    private string _msgKey = string.Empty;
    private string _senderOri = string.Empty;
    private string _destination = string.Empty;
    private string _firstName = string.Empty;
    private string _middleName = string.Empty;
    private string _lastName = string.Empty;
    private string _suffixName = string.Empty;
    private string _dOB = string.Empty;
    private string _sex = string.Empty;
    private string _operatorLicNumber = string.Empty;
    private string _purpose = string.Empty;
    private string _attention = string.Empty;
    private string _recordToSplit;
    /// <summary>
    /// One-based read position into _recordToSplit. -1 means nothing more can be read.
    /// </summary>
    private short _nextStartField;
    private string _recordToBuild;



    public FlNletsKqString()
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
        // The flag must be set before the reassignment below. The re-parse sends every field
        // through setters that read it, so turning it on strips padding from each stored value and
        // turning it off pads each back to width.
        _autoTrimFields = value;
        // When a value is specified, need to make sure the Entire
        // record is reloaded in accordance to the field length changes.
        this.tRecBuffer = this.tRecBuffer;
      }
    }

    /// <summary>
    /// The number of fields for the FlNletsKqString object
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
        // Each value is padded to its width and then appended as-is (-1). Fields therefore land at
        // the positions in tFieldStartPosition even when AutoTrimFields stored them trimmed.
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
        // This call only pads: a record at or over 155 characters comes back unchanged. Setters
        // cap every field at its width, so the built record is normally exactly 155.
        return GetRecord(this.tFixedRecLen);
      }
      set
      {
        // Fields are read in field-number order by length alone, and tFieldStartPosition is not
        // consulted. The cases in tFieldLength therefore define the layout. Characters past
        // position 155 are ignored.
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
    /// Destination; two alphabetic chars only
    /// </summary>
    public string Destination
    {
      get
      {
        return this._destination;
      }

      set
      {
        if (value.Length > 2)
        {
          this._destination = value.Substring(0, 2);
        }
        else
        {
          this._destination = GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// First name of subject
    /// </summary>
    public string FirstName
    {
      get
      {
        return this._firstName;
      }

      set
      {
        if (value.Length > 20)
        {
          this._firstName = value.Substring(0, 20);
        }
        else
        {
          this._firstName = GetAutoTrimmedField(value, 20);
        }
      }
    }

    /// <summary>
    /// Middle name or initial of subject (or "NMN" if no name is available)
    /// </summary>
    public string MiddleName
    {
      get
      {
        return this._middleName;
      }

      set
      {
        if (value.Length > 20)
        {
          this._middleName = value.Substring(0, 20);
        }
        else
        {
          this._middleName = GetAutoTrimmedField(value, 20);
        }
      }
    }

    /// <summary>
    /// Last name of subject
    /// </summary>
    public string LastName
    {
      get
      {
        return this._lastName;
      }

      set
      {
        if (value.Length > 30)
        {
          this._lastName = value.Substring(0, 30);
        }
        else
        {
          this._lastName = GetAutoTrimmedField(value, 30);
        }
      }
    }

    /// <summary>
    /// Suffix of subject (military or name suffix)
    /// </summary>
    public string SuffixName
    {
      get
      {
        return this._suffixName;
      }

      set
      {
        if (value.Length > 10)
        {
          this._suffixName = value.Substring(0, 10);
        }
        else
        {
          this._suffixName = GetAutoTrimmedField(value, 10);
        }
      }
    }

    /// <summary>
    /// Subject's date of birth, in the format MMDDYYYY
    /// </summary>
    public string DOB
    {
      get
      {
        return this._dOB;
      }

      set
      {
        if (value.Length > 8)
        {
          this._dOB = value.Substring(0, 8);
        }
        else
        {
          this._dOB = GetAutoTrimmedField(value, 8);
        }
      }
    }

    /// <summary>
    /// Sex of subject (I, F, or M)
    /// </summary>
    public string Sex
    {
      get
      {
        return this._sex;
      }

      set
      {
        if (value.Length > 1)
        {
          this._sex = value.Substring(0, 1);
        }
        else
        {
          this._sex = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Driver's license number
    /// </summary>
    public string OperatorLicNumber
    {
      get
      {
        return this._operatorLicNumber;
      }

      set
      {
        if (value.Length > 20)
        {
          this._operatorLicNumber = value.Substring(0, 20);
        }
        else
        {
          this._operatorLicNumber = GetAutoTrimmedField(value, 20);
        }
      }
    }

    /// <summary>
    /// Purpose of transaction (see Security Buffer in this manual)
    /// </summary>
    public string Purpose
    {
      get
      {
        return this._purpose;
      }

      set
      {
        if (value.Length > 1)
        {
          this._purpose = value.Substring(0, 1);
        }
        else
        {
          this._purpose = GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Person requesting the record.
    /// </summary>
    public string Attention
    {
      get
      {
        return this._attention;
      }

      set
      {
        if (value.Length > 30)
        {
          this._attention = value.Substring(0, 30);
        }
        else
        {
          this._attention = GetAutoTrimmedField(value, 30);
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
          return "Destination";
        case 3:
          return "FirstName";
        case 4:
          return "MiddleName";
        case 5:
          return "LastName";
        case 6:
          return "SuffixName";
        case 7:
          return "DOB";
        case 8:
          return "Sex";
        case 9:
          return "OperatorLicNumber";
        case 10:
          return "Purpose";
        case 11:
          return "Attention";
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
        case "Destination":
          return 2;
        case "FirstName":
          return 3;
        case "MiddleName":
          return 4;
        case "LastName":
          return 5;
        case "SuffixName":
          return 6;
        case "DOB":
          return 7;
        case "Sex":
          return 8;
        case "OperatorLicNumber":
          return 9;
        case "Purpose":
          return 10;
        case "Attention":
          return 11;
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
          return 35;
        case 5:
          return 55;
        case 6:
          return 85;
        case 7:
          return 95;
        case 8:
          return 103;
        case 9:
          return 104;
        case 10:
          return 124;
        case 11:
          return 125;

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
          return 20;
        case 4:
          return 20;
        case 5:
          return 30;
        case 6:
          return 10;
        case 7:
          return 8;
        case 8:
          return 1;
        case 9:
          return 20;
        case 10:
          return 1;
        case 11:
          return 30;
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
          return this.Destination;
        case 3:
          return this.FirstName;
        case 4:
          return this.MiddleName;
        case 5:
          return this.LastName;
        case 6:
          return this.SuffixName;
        case 7:
          return this.DOB;
        case 8:
          return this.Sex;
        case 9:
          return this.OperatorLicNumber;
        case 10:
          return this.Purpose;
        case 11:
          return this.Attention;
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
          this.Destination = fieldValue;
          break;
        case 3:
          this.FirstName = fieldValue;
          break;
        case 4:
          this.MiddleName = fieldValue;
          break;
        case 5:
          this.LastName = fieldValue;
          break;
        case 6:
          this.SuffixName = fieldValue;
          break;
        case 7:
          this.DOB = fieldValue;
          break;
        case 8:
          this.Sex = fieldValue;
          break;
        case 9:
          this.OperatorLicNumber = fieldValue;
          break;
        case 10:
          this.Purpose = fieldValue;
          break;
        case 11:
          this.Attention = fieldValue;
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
      // With AutoTrimFields off each field becomes spaces of its width. With it on each becomes an
      // empty string. tRecBuffer yields 155 spaces either way.
      for (short i = 0; i <= this.tFieldCount - 1; i++)
      {
        this.tSetFieldValue(i, string.Empty);
      }
    }

    /// <summary>
    /// Clones the record
    /// </summary>
    /// <param name="sourceRecObj">Source FlNletsKqString object</param>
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
        // Trim removes leading spaces too, so " ANN" is stored as "ANN" and rebuilt left-aligned
        // in the record.
        return fieldValue.Trim();
      }
      else
      {
        // For example, at width 8 "AB" becomes "AB" plus six spaces.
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
            // For a full 155-character record, the position after Attention is 1+155 = 156. That
            // is past the length, so reading stops.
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
        // back empty rather than partial, and so does every later one. With a 100-character
        // record, DOB needs indexes 95 to 102, so DOB through Attention are all empty.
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
          // Pads up to 155. The Substring cuts nothing because the padded string is exactly that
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
