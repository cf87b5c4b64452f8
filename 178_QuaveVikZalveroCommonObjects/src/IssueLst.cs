/*
 * Holds a two-field fixed-width record, CallID and IssueID, each four characters wide, and
 * converts it to and from one eight-character string through tRecBuffer. Reading tRecBuffer pads
 * each field to its width and joins the fields. Writing it walks the string with a one-based
 * cursor and passes each slice back through the property setters, which cut or pad values to
 * width. The index-based members map field numbers 0 and 1 to these properties and drive both
 * directions. AutoTrimFields decides whether setters store values trimmed or space-padded.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  [Serializable]
  public class IssueLst : IDisposable, IZalveroCommonObject
  {
    public IssueLst()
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
            // Re-parses the current record through the setters so the stored values take the new
            // trim rule at once; with trimming on, a stored "AB  " is read out padded and written
            // back as "AB".
            tRecBuffer = tRecBuffer;
        }
	  }

    #region Fields

    /// <summary>
    /// Sum of both field widths, 4 + 4; GetRecord pads a shorter built record up to this length.
    /// </summary>
    private short _fixedRecordLength = 8;
    private int _fieldCount = 2;
      
    private string _callID = string.Empty;
    private string _issueID = string.Empty;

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
        // No field in this class is named VarPortion, so every field takes the first branch and is
        // padded to its width before joining. AddToRecord gets -1 and adds no padding of its own.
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
        // The setters keep each field at four characters or fewer, and the loop pads each to four,
        // so the joined string is exactly eight and GetRecord returns it unchanged.
        return this.GetRecord(this.tFixedRecLen);
      }
      set
      {
        // Resets the read cursor to the start of the new value; GetField needs this before the
        // first slice. E.g. "AB12XY34" gives CallID "AB12" and IssueID "XY34", while "AB12XY"
        // makes the second slice fail, so IssueID is set from an empty string rather than "XY".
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
              tSetFieldValue(i, this.GetField(-1));
            }
        }
      }
    }

    public string CallID
    {
      get
      {
        return _callID;
      }
      set
      {
              // Longer input is cut to four characters without trimming, even when AutoTrimFields
              // is on; shorter input goes to GetAutoTrimmedField. A null value throws here at
              // Length.
              if (value.Length > 4)
          {
          _callID = value.Substring(0, 4);
          }
          else
              {
              _callID = this.GetAutoTrimmedField(value, 4);
              }
      }
    }

    public string IssueID
    {
      get
      {
        return _issueID;
      }
      set
      {
              if (value.Length > 4)
          {
          _issueID = value.Substring(0, 4);
          }
          else
              {
              _issueID = this.GetAutoTrimmedField(value, 4);
              }
      }
    }

    #endregion

    #region Member Methods

    /// <summary>
    /// Field numbers follow record order; anything outside 0 to 1 gives an empty name.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return "CallID";
        case 1:
          return "IssueID";
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Inverse of tFieldName; the lookup is case-sensitive, and unknown names, null included, give
    /// -1.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "CallID":
          return 0;
        case "IssueID":
          return 1;
        default:
          return - 1;
      }
    }

    /// <summary>
    /// Zero-based offsets within the record; tRecBuffer does not read them and advances through the
    /// fields by length instead.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 0;
        case 1:
          return 4;
        default:
          return 0;
      }
    }

    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 4;
        case 1:
          return 4;
        default:
          return 0;
      }
    }

    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return this.CallID;
        case 1:
          return this.IssueID;
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Routes through the property setters, so width limits and trimming apply; other numbers are
    /// ignored.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0:
          this.CallID = fieldValue;
          break;
        case 1:
          this.IssueID = fieldValue;
          break;
      }
    }

    /// <summary>
    /// Each field is set from an empty string, which the setters turn into four spaces, or keep
    /// empty when AutoTrimFields is on.
    /// </summary>
    public void tClearRec()
    {
      for (short i = 0; i <= tFieldCount - 1; i++)
        tSetFieldValue(i, string.Empty);
    }

    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Compares short type names only, then reads the source's tRecBuffer by reflection and
          // parses it into this instance, copying both fields at their widths.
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
        // A null source, a different type or any exception leaves the record cleared: parsing an
        // empty buffer fails at the first slice and every field is set from an empty string.
        tRecBuffer = string.Empty;
      }
    }

    #endregion

    #region Helper Functions

    /// <summary>
    /// Reached only for values no longer than fieldLength, so padding yields exactly fieldLength
    /// characters.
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
    /// One-based read position into _recordToSplit; -1 marks that the record is used up or a slice
    /// failed, and later GetField calls then return empty.
    /// </summary>
    private short _nextStartField = 0;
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
    /// Takes the next fieldLength characters and advances the cursor. E.g. on "ABCDEFGH" two calls
    /// with 4 give "ABCD" (cursor 5), then "EFGH" (cursor 9, past the end, so -1). A length of zero
    /// or less takes the rest of the record.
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
    /// Pads a short record with spaces up to smallestLength; a record at or above that length is
    /// returned unchanged, never cut.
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
