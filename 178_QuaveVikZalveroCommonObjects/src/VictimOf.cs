/*
 * Converts between an 86-character fixed-width text record and four string properties. The
 * tRecBuffer getter pads each field to its length and joins the fields in field-number order. Its
 * setter cuts consecutive slices in the same order and hands each slice to the property setter,
 * which truncates and then trims or pads according to AutoTrimFields. tClearRec, tClone and the
 * AutoTrimFields setter all work through those setters or the buffer. The cursor and builder
 * fields are scratch state reused by every buffer call.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
  [Serializable()]
  public class VictimOf : IDisposable, IZalveroCommonObject
  {
    public VictimOf()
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
      // The flag is set before the buffer is read and written back, so every field is stored again
      // under the new mode. For example, IncidentNum "AB" padded to 20 characters becomes "AB"
      // when trimming is turned on.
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

    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: { return "IncidentNum"; }
        case 1: { return "VictimSeq"; }
        case 2: { return "OffenseSeq"; }
        case 3: { return "Filler"; }
        default: { return string.Empty; }
      }
    }

    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "IncidentNum": { return 0; }
        case "VictimSeq": { return 1; }
        case "OffenseSeq": { return 2; }
        case "Filler": { return 3; }
      default: { return -1; }
      }
    }

    /// <summary>
    /// Offsets are 0-based, and each is the previous start plus the previous length: 0+20=20,
    /// 20+3=23, 23+3=26, and 26+60=86, the fixed record length. Unknown numbers return 0, as they
    /// do in tFieldLength.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: { return 0; }
        case 1: { return 20; }
        case 2: { return 23; }
        case 3: { return 26; }
      default: { return 0; }
      }
    }

    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: { return 20; }
        case 1: { return 3; }
        case 2: { return 3; }
        case 3: { return 60; }
      default: { return 0; }
      }
    }

    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: { return this.IncidentNum; }
        case 1: { return this.VictimSeq; }
        case 2: { return this.OffenseSeq; }
        case 3: { return this.Filler; }
      default: { return string.Empty; }
      }
    }

    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0: { this.IncidentNum = fieldValue; break; }
        case 1: { this.VictimSeq = fieldValue; break; }
        case 2: { this.OffenseSeq = fieldValue; break; }
        case 3: { this.Filler = fieldValue; break; }
      }
    }

    public void tClearRec()
    {
      // Each field receives an empty string through its setter. With AutoTrimFields off,
      // IncidentNum becomes 20 spaces and Filler becomes 60 spaces; with it on, every field
      // becomes empty.
      for (short i = 0; i <= tFieldCount - 1; i++)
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
          // Only the simple type name is compared. A null or differently named source, or any
          // exception, assigns an empty buffer, which leaves the fields as tClearRec would.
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
        // The setters keep each value within its field, so every padded piece is exactly its field
        // length and the record is always 86 characters.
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
        // Trace for an 86-character buffer: IncidentNum takes offsets 0-19, VictimSeq 20-22,
        // OffenseSeq 23-25 and Filler 26-85, after which the cursor reaches 87 and is set to -1.
        // In a shorter buffer, the field that would run past the end comes back empty, and so does
        // every field after it.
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
    short _fixedRecordLength = 86;
    int _fieldCount = 4;
    string _incidentNum = string.Empty;
    string _victimSeq = string.Empty;
    string _offenseSeq = string.Empty;
    string _filler = string.Empty;
    #endregion

    // IncidentNum property
    public string IncidentNum
    {
      get { return _incidentNum; }
      set
      {
        // Values longer than 20 characters are cut to 20 with no trimming or padding; shorter
        // values go through GetAutoTrimmedField. A null value throws here when Length is read.
        if (value.Length > 20)
          _incidentNum = value.Substring(0, 20);
        else
          _incidentNum = GetAutoTrimmedField(value, 20);
      }
    }

    // VictimSeq property
    public string VictimSeq
    {
      get { return _victimSeq; }
      set
      {
        if (value.Length > 3)
          _victimSeq = value.Substring(0, 3);
        else
          _victimSeq = GetAutoTrimmedField(value, 3);
      }
    }

    // OffenseSeq property
    public string OffenseSeq
    {
      get { return _offenseSeq; }
      set
      {
        if (value.Length > 3)
          _offenseSeq = value.Substring(0, 3);
        else
          _offenseSeq = GetAutoTrimmedField(value, 3);
      }
    }

    // Filler property
    public string Filler
    {
      get { return _filler; }
      set
      {
        if (value.Length > 60)
          _filler = value.Substring(0, 60);
        else
          _filler = GetAutoTrimmedField(value, 60);
        
      }
    }
    #region QuaveVik.CAD.Schema.VictimOf common code

    /// <summary>
    /// Evaluates the field passed to it and trims or pads it based 
    /// on the AutoTrimFields setting.
    /// </summary>
    string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      // Trim strips whitespace from both ends, so "  7" becomes "7". Padding turns "7" into "7"
      // plus two spaces for a 3-character field.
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
      _nextStartField = 1;
    }

    /// <summary>
    /// Returns the next slice and advances the 1-based cursor, which is one more than the 0-based
    /// tFieldStartPosition offset. A cursor of -1 means the buffer is used up, and every later call
    /// yields an empty string.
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
        // Substring throws when a slice runs past the end of the buffer. The field then comes back
        // empty rather than partial, and the cursor is parked at -1, so later fields are empty
        // too.
        _nextStartField = -1;
        return string.Empty;
      }
      return returnStr;
    }

    string GetRecord(short smallestLength)
    {
      string returnStr = string.Empty;
      // Only a result shorter than smallestLength is padded; a longer result is returned unchanged
      // and never cut.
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
