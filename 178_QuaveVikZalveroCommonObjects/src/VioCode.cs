/*
 * Converts between twelve string properties and a text record made of a 203-character fixed part
 * followed by a variable-length tail. Reading tRecBuffer pads each of the eleven fixed fields to
 * its length, joins them in field-number order and appends VarPortion as-is. Writing it slices the
 * fixed fields in the same order and gives VarPortion everything after offset 203. The fixed-field
 * setters truncate and then trim or right-pad depending on AutoTrimFields. tClearRec, tClone and
 * the AutoTrimFields setter all go through those setters or the buffer, and the cursor and builder
 * fields are scratch state reused by each buffer read and write.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
  [Serializable()]
  public class VioCode : IDisposable, IZalveroCommonObject
  {
    public VioCode()
    {
    }

    // Dispose methods
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private bool _disposed;
    private void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        this._disposed = true;
      }
    }

    // AutoTrimFields property
    private bool _autoTrimFields;
    public bool AutoTrimFields
    {
      get { return _autoTrimFields; }
      // Round-tripping the buffer after storing the flag applies the new trim mode to every fixed
      // field again. For example, RegBook "A1" held as 10 characters becomes "A1" when trimming is
      // switched on, and VarPortion survives unchanged.
      set { _autoTrimFields = value; this.tRecBuffer = tRecBuffer; }
    }

    // IZalveroCommonObject implementation -- access to record definition
    public int tFieldCount
    {
      get { return _fieldCount; }
    }

    public short tFixedRecLen
    {
      get { return _fixedRecordLength; }
    }

    /// <summary>
    /// tRecBuffer recognises the variable tail by the name returned for number 11, not by its
    /// number.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: { return "ViolationNum"; }
        case 1: { return "Seq"; }
        case 2: { return "RegBook"; }
        case 3: { return "RegulationRefNum"; }
        case 4: { return "CreatedDate"; }
        case 5: { return "CreatedTime"; }
        case 6: { return "CreatedID"; }
        case 7: { return "ModifiedDate"; }
        case 8: { return "ModifiedTime"; }
        case 9: { return "ModifiedID"; }
        case 10: { return "Filler"; }
        case 11: { return "VarPortion"; }
        default: { return string.Empty; }
      }
    }

    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "ViolationNum": { return 0; }
        case "Seq": { return 1; }
        case "RegBook": { return 2; }
        case "RegulationRefNum": { return 3; }
        case "CreatedDate": { return 4; }
        case "CreatedTime": { return 5; }
        case "CreatedID": { return 6; }
        case "ModifiedDate": { return 7; }
        case "ModifiedTime": { return 8; }
        case "ModifiedID": { return 9; }
        case "Filler": { return 10; }
        case "VarPortion": { return 11; }
      default: { return -1; }
      }
    }

    /// <summary>
    /// Offsets are 0-based, and each is the previous start plus the previous length: 0, 20, 25,
    /// then RegBook 25+10=35 and RegulationRefNum 35+30=65, through Filler 103+100=203. Offset 203
    /// equals _fixedRecordLength and is where VarPortion starts.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: { return 0; }
        case 1: { return 20; }
        case 2: { return 25; }
        case 3: { return 35; }
        case 4: { return 65; }
        case 5: { return 73; }
        case 6: { return 77; }
        case 7: { return 84; }
        case 8: { return 92; }
        case 9: { return 96; }
        case 10: { return 103; }
        case 11: { return 203; }
      default: { return 0; }
      }
    }

    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: { return 20; }
        case 1: { return 5; }
        case 2: { return 10; }
        case 3:
          return 30;
        case 4:
          {
            return 8;
          }
        case 5:
          {
            return 4;
          }
        case 6:
          {
            return 7;
          }
        case 7:
          {
            return 8;
          }
        case 8:
          {
            return 4;
          }
        case 9:
          { return 7; }
        case 10:
          { return 100; }
        // This is the reported VarPortion length (203+16181=16384 overall). tRecBuffer does not
        // use it and reads the tail to the end of the buffer.
        case 11:
          { return 16181; }
      default: { return 0; }
      }
    }

    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: { return this.ViolationNum; }
        case 1: { return this.Seq; }
        case 2: { return this.RegBook; }
        case 3: { return this.RegulationRefNum; }
        case 4: { return this.CreatedDate; }
        case 5: { return this.CreatedTime; }
        case 6: { return this.CreatedID; }
        case 7: { return this.ModifiedDate; }
        case 8: { return this.ModifiedTime; }
        case 9: { return this.ModifiedID; }
        case 10: { return this.Filler; }
        case 11: { return this.VarPortion; }
      default: { return string.Empty; }
      }
    }

    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0: { this.ViolationNum = fieldValue; break; }
        case 1: { this.Seq = fieldValue; break; }
        case 2: { this.RegBook = fieldValue; break; }
        case 3: { this.RegulationRefNum = fieldValue; break; }
        case 4: { this.CreatedDate = fieldValue; break; }
        case 5: { this.CreatedTime = fieldValue; break; }
        case 6: { this.CreatedID = fieldValue; break; }
        case 7: { this.ModifiedDate = fieldValue; break; }
        case 8: { this.ModifiedTime = fieldValue; break; }
        case 9: { this.ModifiedID = fieldValue; break; }
        case 10: { this.Filler = fieldValue; break; }
        case 11: { this.VarPortion = fieldValue; break; }
      }
    }

    public void tClearRec()
    {
      // Iterates from 0 through tFieldCount inclusive, and number 12 has no case in
      // tSetFieldValue, so it does nothing. Fixed fields end up as spaces of their length with
      // AutoTrimFields off, or empty with it on.
      for (short i = 0; i <= tFieldCount; i++)
      {
        tSetFieldValue(i, string.Empty);
      }
    }

    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Matches on the simple type name only and fetches the source's buffer through
          // reflection. Otherwise, or on any exception, an empty buffer is assigned, giving the
          // same field values as tClearRec.
          if (sourceRecObj.GetType().Name == this.GetType().Name)
            tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
          else
            tRecBuffer = string.Empty;
        }
        else
          tRecBuffer = string.Empty;
      }
      catch
      {
        tRecBuffer = string.Empty;
      }
    }

    // algorithm to get record buffer | get records buffer
    public string tRecBuffer
    {
      get
      {
        // The fixed pieces always come to 203 characters, since the setters keep values within
        // their field lengths, so the result is 203 characters plus VarPortion.
        PrepAddToRecord();
        for (short i = 0; i <= tFieldCount - 1; i++)
        {
          if (tFieldName(i) != "VarPortion")
          {
            AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
          }
          else if (tFieldName(i) == "VarPortion")
          {
            AddToRecord(tGetFieldValue(i), -1);
          }
        }
        return GetRecord(tFixedRecLen);
      }
      set
      {
        // Trace: with 210 characters, the fixed fields take offsets 0-202, the cursor lands at
        // 204, and VarPortion receives the final 7 characters. With 90 characters, ModifiedDate's
        // slice (offsets 84-91) overruns, so it and every later field, VarPortion included, come
        // back empty from GetField.
        PrepGetField(value);
        for (short i = 0; i <= tFieldCount - 1; i++)
        {
          if (tFieldName(i) != "VarPortion")
          {
            tSetFieldValue(i, GetField(tFieldLength(i)));
          }
          else if (tFieldName(i) == "VarPortion")
          {
            tSetFieldValue(i, GetField(-1));
          }
        }
      }
    }

    #region Instance variables
    /// <summary>
    /// This is the sum of the eleven fixed lengths; GetRecord pads a shorter build up to it.
    /// </summary>
    short _fixedRecordLength = 203;
    /// <summary>
    /// The count covers VarPortion as well, so loops to tFieldCount-1 visit all twelve fields.
    /// </summary>
    int _fieldCount = 12;
    string _violationNum = string.Empty;
    string _seq = string.Empty;
    string _regBook = string.Empty;
    string _regulationRefNum = string.Empty;
    string _createdDate = string.Empty;
    string _createdTime = string.Empty;
    string _createdID = string.Empty;
    string _modifiedDate = string.Empty;
    string _modifiedTime = string.Empty;
    string _modifiedID = string.Empty;
    string _filler = string.Empty;
    string _varPortion = string.Empty;
    #endregion

    // ViolationNum property
    public string ViolationNum
    {
      get { return _violationNum; }
      set
      {
        // Over-long input is cut to 20 characters and kept untrimmed; anything else passes through
        // GetAutoTrimmedField. Every fixed-field setter below follows this pattern with its own
        // length, and each throws on null when reading Length.
        if (value.Length > 20)
          _violationNum = value.Substring(0, 20);
        else
          _violationNum = GetAutoTrimmedField(value, 20);
      }
    }

    // Seq property
    public string Seq
    {
      get { return _seq; }
      set
      {
        if (value.Length > 5)
          _seq = value.Substring(0, 5);
        else
          _seq = GetAutoTrimmedField(value, 5);
      }
    }

    // RegBook property
    public string RegBook
    {
      get { return _regBook; }
      set
      {
        if (value.Length > 10)
          _regBook = value.Substring(0, 10);
        else
          _regBook = GetAutoTrimmedField(value, 10);
      }
    }

    // RegulationRefNum property
    public string RegulationRefNum
    {
      get { return _regulationRefNum; }
      set
      {
        // A 35-character reference keeps its first 30 characters. A 12-character one is padded to
        // 30 or trimmed, depending on AutoTrimFields.
        if (value.Length > 30)
          _regulationRefNum = value.Substring(0, 30);
        else
          _regulationRefNum = GetAutoTrimmedField(value, 30);
      }
    }

    // CreatedDate property
    public string CreatedDate
    {
      get { return _createdDate; }
      set
      {
        if (value.Length > 8)
          _createdDate = value.Substring(0, 8);
        else
          _createdDate = GetAutoTrimmedField(value, 8);
      }
    }

    // CreatedTime property
    public string CreatedTime
    {
      get { return _createdTime; }
      set
      {
        if (value.Length > 4)
          _createdTime = value.Substring(0, 4);
        else
          _createdTime = GetAutoTrimmedField(value, 4);
      }
    }

    // CreatedID property
    public string CreatedID
    {
      get { return _createdID; }
      set
      {
        if (value.Length > 7)
          _createdID = value.Substring(0, 7);
        else
          _createdID = GetAutoTrimmedField(value, 7);
      }
    }

    // ModifiedDate property
    public string ModifiedDate
    {
      get { return _modifiedDate; }
      set
      {
        if (value.Length > 8)
          _modifiedDate = value.Substring(0, 8);
        else
          _modifiedDate = GetAutoTrimmedField(value, 8);
      }
    }

    // ModifiedTime property
    public string ModifiedTime
    {
      get { return _modifiedTime; }
      set
      {
        if (value.Length > 4)
          _modifiedTime = value.Substring(0, 4);
        else
          _modifiedTime = GetAutoTrimmedField(value, 4);
      }
    }

    // ModifiedID property
    public string ModifiedID
    {
      get { return _modifiedID; }
      set
      {
        if (value.Length > 7)
          _modifiedID = value.Substring(0, 7);
        else
          _modifiedID = GetAutoTrimmedField(value, 7);
      }
    }

    // Filler property
    public string Filler
    {
      get { return _filler; }
      set
      {
        if (value.Length > 100)
          _filler = value.Substring(0, 100);
        else
          _filler = GetAutoTrimmedField(value, 100);
        
      }
    }

    // VarPortion property
    public string VarPortion
    {
      get { return _varPortion; }
      // The value is assigned as given, with no length limit, trimming or padding.
      set { _varPortion = value; }
    }
    #region QuaveVik.CAD.Schema.VioCode common code

    /// <summary>
    /// Evaluates the field passed to it and trims or pads it based 
    /// on the AutoTrimFields setting.
    /// </summary>
    string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      // Trim works on both ends of the value, while padding adds spaces on the right up to
      // fieldLength. A value already at full length is unchanged by padding.
      if (_autoTrimFields)
        return fieldValue.Trim();
      else
        return fieldValue.PadRight(fieldLength);
    }
    #endregion

    #region QuaveVik.ZALVERO.Common.BufferUtils.dll code -- embedded in this assembly

    #region Instance variables --- the following code is common to all Inform TlV record components when embedding the tsBufferUtils logic. You can other vars / properties to this if needed...
    string _recordToSplit;
    short _nextStartField;
    string _recordToBuild;
    #endregion

    void PrepAddToRecord()
    {
      _recordToBuild = string.Empty;
    }

    void AddToRecord(string field, short fieldLength)
    {
      if (fieldLength > 0)
        _recordToBuild += field.PadRight(fieldLength);
      else
        _recordToBuild += field;
    }

    void PrepGetField(string entireRecord)
    {
      _recordToSplit = entireRecord;
      // Starts the 1-based cursor at the first character; GetField subtracts 1 to get the
      // Substring index.
      _nextStartField = 1;
    }

    /// <summary>
    /// Gives back the next slice and moves the cursor on, and a length of zero or less takes the
    /// rest of the buffer. After the cursor becomes -1, calls return empty strings.
    /// </summary>
    string GetField(short fieldLength)
    {
      string returnStr = string.Empty;
      try
      {
        if (_nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            returnStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            _nextStartField += fieldLength;
            // Reaching one past the final character ends the read, so a buffer of exactly 203
            // characters gives VarPortion an empty string.
            if (_nextStartField > _recordToSplit.Length)
              _nextStartField = -1;
          }
          else
          {
            returnStr = _recordToSplit.Substring(_nextStartField - 1);
            _nextStartField = -1;
          }
        }
      }
      catch // index out of bounds
      {
        // An out-of-range Substring lands here. The field comes back empty rather than partial,
        // and parking the cursor at -1 empties every remaining field.
        _nextStartField = -1;
        return string.Empty;
      }
      return returnStr;
    }

    string GetRecord(short smallestLength)
    {
      string returnStr = string.Empty;
      // Only a build shorter than smallestLength is padded. A longer one, as with any non-empty
      // VarPortion, is returned in full.
      if (_recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
          returnStr = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        else
          returnStr = _recordToBuild;
      }
      else
        returnStr = _recordToBuild;
    
      return returnStr;
    }
    #endregion
  }
}
