/*
 * Holds a charge record of twenty fixed-width text fields plus a trailing VarPortion of any
 * length, and converts it to and from one string through tRecBuffer. The fixed widths add up to
 * 300 characters, which is both _fixedRecordLength and the start offset of VarPortion. Reading
 * tRecBuffer pads each fixed field to its width, appends VarPortion as is and pads the result to
 * at least 300. Writing it slices the string in field order with a one-based cursor and sends each
 * slice through the property setters, which cut or pad to width. Field numbers 0 to 20 tie names,
 * offsets, lengths and accessors together.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  [Serializable]
  public class JailChg : IDisposable, IZalveroCommonObject
  {
    public JailChg()
    {
    }

    private bool _disposed;
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
    private void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        _disposed = true;
      }
    }

    private bool _autoTrimFields;
    public bool AutoTrimFields
	  {
        get 
        { 
            return _autoTrimFields;
        }
        set 
        {
            _autoTrimFields = value;
            // Re-parses the current buffer through the setters so stored values switch to the new
            // trim rule; the VarPortion setter stores its slice unchanged either way.
            tRecBuffer = tRecBuffer;
        }
	  }

    #region Fields

    /// <summary>
    /// Width of the fixed part: 8+5+20+3+3+20+5+5+8+10+8+4+7+8+4+7+8+8+50+109 = 300.
    /// </summary>
    private short _fixedRecordLength = 300;
    /// <summary>
    /// Twenty fixed fields plus VarPortion at index 20.
    /// </summary>
    private int _fieldCount = 21;
      
    private string _postDate = string.Empty;
    private string _chargeCode = string.Empty;
    private string _jailNum = string.Empty;
    private string _troop = string.Empty;
    private string _barracks = string.Empty;
    private string _invoiceNumber = string.Empty;
    private string _customer = string.Empty;
    private string _qty = string.Empty;
    private string _amount = string.Empty;
    private string _total = string.Empty;
    private string _createdDate = string.Empty;
    private string _createdTime = string.Empty;
    private string _createdID = string.Empty;
    private string _modifiedDate = string.Empty;
    private string _modifiedTime = string.Empty;
    private string _modifiedID = string.Empty;
    private string _onOrFromDate = string.Empty;
    private string _thruDate = string.Empty;
    private string _comments = string.Empty;
    private string _filler = string.Empty;
    /// <summary>
    /// Trailing text after the fixed 300 characters; its setter puts no width limit on it.
    /// </summary>
    private string _varPortion = string.Empty;

    #endregion

    #region Properties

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
        string tempBuffer = string.Empty;
        this.PrepAddToRecord();
        // Fields 0 to 19 are padded to their widths here, since AddToRecord receives -1 and adds
        // no padding itself. VarPortion at index 20 is appended raw, so the output can run past
        // 300.
        for (short i = 0; i <= tFieldCount - 1; i++)
        {
          if (this.tFieldName(i) != "VarPortion")
          {
            this.AddToRecord(tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
          }
          else
            if (this.tFieldName(i) == "VarPortion")
            {
              this.AddToRecord(this.tGetFieldValue(i), -1);
            }
        }
        // With VarPortion empty, the fixed part is exactly 300 and comes back as is; GetRecord
        // never cuts a longer record.
        return this.GetRecord(this.tFixedRecLen);
      }
      set
      {
        // The cursor starts at 1 and stands at 301 after Filler. A 300-character input is then
        // used up, so VarPortion reads as empty, while a 305-character input gives VarPortion its
        // last 5 characters. An input that ends inside a fixed field sets that field and all later
        // ones from empty strings.
        this.PrepGetField(value);
        for (short i = 0; i <= tFieldCount - 1; i++)
        {
          if (this.tFieldName(i) != "VarPortion")
          {
            tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
          }
          else
            if (this.tFieldName(i) == "VarPortion")
            {
              // Passing -1 makes GetField take everything from the cursor to the end, so
              // tFieldLength(20) plays no part here.
              tSetFieldValue(i, this.GetField(-1));
            }
        }
      }
    }

    public string PostDate
    {
      get
      {
        return _postDate;
      }
      set
      {
              // Input over 8 characters keeps its first 8 untrimmed, e.g. "ABCDEFGHIJ" becomes
              // "ABCDEFGH"; shorter input is trimmed, or padded to 8, by GetAutoTrimmedField.
              if (value.Length > 8)
          {
          _postDate = value.Substring(0, 8);
          }
          else
              {
              _postDate = this.GetAutoTrimmedField(value, 8);
              }
      }
    }

    public string ChargeCode
    {
      get
      {
        return _chargeCode;
      }
      set
      {
              if (value.Length > 5)
          {
          _chargeCode = value.Substring(0, 5);
          }
          else
              {
              _chargeCode = this.GetAutoTrimmedField(value, 5);
              }
      }
    }

    public string JailNum
    {
      get
      {
        return _jailNum;
      }
      set
      {
              // Same rule at width 20: " X " is stored as " X " plus 17 spaces with trimming off,
              // or as "X" with trimming on.
              if (value.Length > 20)
          {
          _jailNum = value.Substring(0, 20);
          }
          else
              {
              _jailNum = this.GetAutoTrimmedField(value, 20);
              }
      }
    }

    public string Troop
    {
      get
      {
        return _troop;
      }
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
      get
      {
        return _barracks;
      }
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

    public string InvoiceNumber
    {
      get
      {
        return _invoiceNumber;
      }
      set
      {
              if (value.Length > 20)
          {
          _invoiceNumber = value.Substring(0, 20);
          }
          else
              {
              _invoiceNumber = this.GetAutoTrimmedField(value, 20);
              }
      }
    }

    public string Customer
    {
      get
      {
        return _customer;
      }
      set
      {
              if (value.Length > 5)
          {
          _customer = value.Substring(0, 5);
          }
          else
              {
              _customer = this.GetAutoTrimmedField(value, 5);
              }
      }
    }

    public string Qty
    {
      get
      {
        return _qty;
      }
      set
      {
              if (value.Length > 5)
          {
          _qty = value.Substring(0, 5);
          }
          else
              {
              _qty = this.GetAutoTrimmedField(value, 5);
              }
      }
    }

    public string Amount
    {
      get
      {
        return _amount;
      }
      set
      {
              if (value.Length > 8)
          {
          _amount = value.Substring(0, 8);
          }
          else
              {
              _amount = this.GetAutoTrimmedField(value, 8);
              }
      }
    }

    public string Total
    {
      get
      {
        return _total;
      }
      set
      {
              // Only length is checked: no field setter tests format or content.
              if (value.Length > 10)
          {
          _total = value.Substring(0, 10);
          }
          else
              {
              _total = this.GetAutoTrimmedField(value, 10);
              }
      }
    }

    public string CreatedDate
    {
      get
      {
        return _createdDate;
      }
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
      get
      {
        return _createdTime;
      }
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
      get
      {
        return _createdID;
      }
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

    public string ModifiedDate
    {
      get
      {
        return _modifiedDate;
      }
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
      get
      {
        return _modifiedTime;
      }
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
      get
      {
        return _modifiedID;
      }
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

    public string OnOrFromDate
    {
      get
      {
        return _onOrFromDate;
      }
      set
      {
              if (value.Length > 8)
          {
          _onOrFromDate = value.Substring(0, 8);
          }
          else
              {
              _onOrFromDate = this.GetAutoTrimmedField(value, 8);
              }
      }
    }

    public string ThruDate
    {
      get
      {
        return _thruDate;
      }
      set
      {
              if (value.Length > 8)
          {
          _thruDate = value.Substring(0, 8);
          }
          else
              {
              _thruDate = this.GetAutoTrimmedField(value, 8);
              }
      }
    }

    public string Comments
    {
      get
      {
        return _comments;
      }
      set
      {
              // Width 50; a 60-character comment keeps only its first 50. Because parsing slices
              // by position, this cut keeps Filler at offset 191 in the built record.
              if (value.Length > 50)
          {
          _comments = value.Substring(0, 50);
          }
          else
              {
              _comments = this.GetAutoTrimmedField(value, 50);
              }
      }
    }

    public string Filler
    {
      get
      {
        return _filler;
      }
      set
      {
              // Width 109 closes the fixed part at offset 300; parsing fills this field from
              // one-based characters 192 to 300.
              if (value.Length > 109)
          {
          _filler = value.Substring(0, 109);
          }
          else
              {
              _filler = this.GetAutoTrimmedField(value, 109);
              }
      }
    }

    public string VarPortion
    {
      get
      {
        return _varPortion;
      }
      set
      {
        // Stored unchanged, with no cut, trim or padding, whatever AutoTrimFields says.
        _varPortion = value;
      }
    }

    #endregion

    #region Member Methods

    /// <summary>
    /// Order here is record order and must match tFieldLength, tGetFieldValue and tSetFieldValue,
    /// because tRecBuffer walks indices 0 to 20 and uses the name only to spot VarPortion.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return "PostDate";
        case 1:
          return "ChargeCode";
        case 2:
          return "JailNum";
        case 3:
          return "Troop";
        case 4:
          return "Barracks";
        case 5:
          return "InvoiceNumber";
        case 6:
          return "Customer";
        case 7:
          return "Qty";
        case 8:
          return "Amount";
        case 9:
          return "Total";
        case 10:
          return "CreatedDate";
        case 11:
          return "CreatedTime";
        case 12:
          return "CreatedID";
        case 13:
          return "ModifiedDate";
        case 14:
          return "ModifiedTime";
        case 15:
          return "ModifiedID";
        case 16:
          return "OnOrFromDate";
        case 17:
          return "ThruDate";
        case 18:
          return "Comments";
        case 19:
          return "Filler";
        case 20:
          return "VarPortion";
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Case-sensitive inverse of tFieldName; unknown or null names give -1.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "PostDate":
          return 0;
        case "ChargeCode":
          return 1;
        case "JailNum":
          return 2;
        case "Troop":
          return 3;
        case "Barracks":
          return 4;
        case "InvoiceNumber":
          return 5;
        case "Customer":
          return 6;
        case "Qty":
          return 7;
        case "Amount":
          return 8;
        case "Total":
          return 9;
        case "CreatedDate":
          return 10;
        case "CreatedTime":
          return 11;
        case "CreatedID":
          return 12;
        case "ModifiedDate":
          return 13;
        case "ModifiedTime":
          return 14;
        case "ModifiedID":
          return 15;
        case "OnOrFromDate":
          return 16;
        case "ThruDate":
          return 17;
        case "Comments":
          return 18;
        case "Filler":
          return 19;
        case "VarPortion":
          return 20;
        default:
          return - 1;
      }
    }

    /// <summary>
    /// Zero-based offsets, each the previous offset plus the previous length, e.g. JailNum at 13 =
    /// 8 + 5. tRecBuffer does not consult them and moves by lengths.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 0;
        case 1:
          return 8;
        case 2:
          return 13;
        case 3:
          return 33;
        case 4:
          return 36;
        case 5:
          return 39;
        case 6:
          return 59;
        case 7:
          return 64;
        case 8:
          return 69;
        case 9:
          return 77;
        case 10:
          return 87;
        case 11:
          return 95;
        case 12:
          return 99;
        case 13:
          return 106;
        case 14:
          return 114;
        case 15:
          return 118;
        case 16:
          return 125;
        case 17:
          return 133;
        case 18:
          return 141;
        case 19:
          return 191;
        case 20:
          return 300;
        default:
          return 0;
      }
    }

    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 8;
        case 1:
          return 5;
        case 2:
          return 20;
        case 3:
          return 3;
        case 4:
          return 3;
        case 5:
          return 20;
        case 6:
          return 5;
        case 7:
          return 5;
        case 8:
          return 8;
        case 9:
          return 10;
        case 10:
          return 8;
        case 11:
          return 4;
        case 12:
          return 7;
        case 13:
          return 8;
        case 14:
          return 4;
        case 15:
          return 7;
        case 16:
          return 8;
        case 17:
          return 8;
        case 18:
          return 50;
        case 19:
          return 109;
        case 20:
          // tRecBuffer reads and writes VarPortion with -1 rather than this length, so only direct
          // callers of tFieldLength see this value.
          return 16084;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Returns values as stored: padded to width, or trimmed if set while AutoTrimFields was on.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return this.PostDate;
        case 1:
          return this.ChargeCode;
        case 2:
          return this.JailNum;
        case 3:
          return this.Troop;
        case 4:
          return this.Barracks;
        case 5:
          return this.InvoiceNumber;
        case 6:
          return this.Customer;
        case 7:
          return this.Qty;
        case 8:
          return this.Amount;
        case 9:
          return this.Total;
        case 10:
          return this.CreatedDate;
        case 11:
          return this.CreatedTime;
        case 12:
          return this.CreatedID;
        case 13:
          return this.ModifiedDate;
        case 14:
          return this.ModifiedTime;
        case 15:
          return this.ModifiedID;
        case 16:
          return this.OnOrFromDate;
        case 17:
          return this.ThruDate;
        case 18:
          return this.Comments;
        case 19:
          return this.Filler;
        case 20:
          return this.VarPortion;
        default:
          return string.Empty;

      }
    }

    /// <summary>
    /// Goes through the setters, so fields 0 to 19 are cut or padded to width; numbers outside 0 to
    /// 20 do nothing.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0:
          this.PostDate = fieldValue;
          break;
        case 1:
          this.ChargeCode = fieldValue;
          break;
        case 2:
          this.JailNum = fieldValue;
          break;
        case 3:
          this.Troop = fieldValue;
          break;
        case 4:
          this.Barracks = fieldValue;
          break;
        case 5:
          this.InvoiceNumber = fieldValue;
          break;
        case 6:
          this.Customer = fieldValue;
          break;
        case 7:
          this.Qty = fieldValue;
          break;
        case 8:
          this.Amount = fieldValue;
          break;
        case 9:
          this.Total = fieldValue;
          break;
        case 10:
          this.CreatedDate = fieldValue;
          break;
        case 11:
          this.CreatedTime = fieldValue;
          break;
        case 12:
          this.CreatedID = fieldValue;
          break;
        case 13:
          this.ModifiedDate = fieldValue;
          break;
        case 14:
          this.ModifiedTime = fieldValue;
          break;
        case 15:
          this.ModifiedID = fieldValue;
          break;
        case 16:
          this.OnOrFromDate = fieldValue;
          break;
        case 17:
          this.ThruDate = fieldValue;
          break;
        case 18:
          this.Comments = fieldValue;
          break;
        case 19:
          this.Filler = fieldValue;
          break;
        case 20:
          this.VarPortion = fieldValue;
          break;
      }
    }

    public void tClearRec()
    {
      // The loop runs up to tFieldCount itself, 21; that last number matches no case in
      // tSetFieldValue and changes nothing. Fixed fields become spaces, or empty with trimming on,
      // and VarPortion becomes empty.
      for (short i = 0; i <= tFieldCount; i++)
        tSetFieldValue(i, string.Empty);
    }

    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Only short type names are compared; the source's tRecBuffer is then read by reflection
          // and parsed here, copying all 21 fields, VarPortion included.
          if (sourceRecObj.GetType().Name == this.GetType().Name)
          {
            tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null); 
          }
          else
          {
            tRecBuffer = string.Empty;
          }
        }
        else
        {
          tRecBuffer = string.Empty;
        }
      }
      catch 
      {
        // A null source, a type mismatch or any exception all end in parsing an empty buffer: the
        // first slice fails, the cursor goes to -1, and every field is set from an empty string.
        tRecBuffer = string.Empty;
      }
    }

    #endregion

    #region Helper Functions

    /// <summary>
    /// Called only for values at most fieldLength long, so padding gives exactly fieldLength.
    /// Trimming can leave a shorter value, which tRecBuffer pads back when building.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      if (_autoTrimFields)
      {
        return fieldValue.Trim();
      }
      else
      {
        return fieldValue.PadRight(fieldLength);
      }
    }

    private string _recordToSplit = string.Empty;
    /// <summary>
    /// One-based read cursor shared by PrepGetField and GetField during one tRecBuffer set; -1
    /// means the record is used up or a slice failed.
    /// </summary>
    private short _nextStartField = 0;
    /// <summary>
    /// Built by AddToRecord during one tRecBuffer get; PrepAddToRecord must clear it first, or the
    /// previous record would stay in front.
    /// </summary>
    private string _recordToBuild = string.Empty;

    private void PrepAddToRecord()
    {
      _recordToBuild = string.Empty;
    }

    private void AddToRecord(string field, short fieldLength)
    {
      //fieldLength will = -1 if the value passed in is a var para portion of the record
      if (fieldLength > 0)
      {
        _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
      }
      else
      {
        _recordToBuild = _recordToBuild + field;
      }
    }

    private void PrepGetField(string entireRecord)
    {
      _recordToSplit = entireRecord;
      _nextStartField = 1;

    }

    /// <summary>
    /// On a 300-character record, the Filler slice moves the cursor to 301, past the end, so it
    /// becomes -1 and the VarPortion call returns empty. On a longer record, the -1 branch returns
    /// the tail from position 301 on.
    /// </summary>
    private string GetField(short fieldLength)
    {
      string output = string.Empty;
      try
      {
        if (_nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            output = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            _nextStartField += fieldLength;
            if (_nextStartField > _recordToSplit.Length)
            {
              _nextStartField = -1;
            }       
          }
          else //fieldLength will = -1 if the value passed in is a var para portion of the record
          {
            output = _recordToSplit.Substring(_nextStartField - 1);
            _nextStartField = -1;
          }
        }
      }
      catch
      {
        _nextStartField = -1;
        return string.Empty;
      }

      return output;
    }

    /// <summary>
    /// Pads with spaces up to smallestLength when shorter; PadRight already gives that length, so
    /// Substring cuts nothing. Longer records pass through whole.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
      string returnRec = string.Empty;

      if (_recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
        {
          returnRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        }
        else
        {
          returnRec = _recordToBuild;
        }
      }
      else
      {
        returnRec = _recordToBuild;
      }
      
      return returnRec;
    }

    #endregion
  }
}
