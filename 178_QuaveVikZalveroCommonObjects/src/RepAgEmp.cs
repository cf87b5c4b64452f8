/*
 * Holds one seven-field, 79-character fixed-width text record and converts between that text and
 * one string property per field. Reading tRecBuffer walks the fields in index order through
 * tGetFieldValue and tFieldLength, appending each value padded to its width. Writing tRecBuffer
 * cuts the text back into consecutive slices with a shared cursor and feeds each slice to
 * tSetFieldValue. Every property setter caps its value at the field width, then pads or trims it
 * according to AutoTrimFields. The index-keyed switch methods must agree on order and widths,
 * because the build and split loops rely on nothing else.
 */
using System;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
  [Serializable()]
  public class RepAgEmp : IDisposable, IZalveroCommonObject
  {
    bool _disposed = false;
    /// <summary>
    /// When false, stored values are space-padded to their width; when true, they are trimmed,
    /// though the built record pads them again either way.
    /// </summary>
    bool _autoTrimFields = false;

    /// <summary>
    /// Equals the sum of the seven widths in tFieldLength (9 + 4×5 + 50 = 79), so a fully populated
    /// record needs no extra padding from GetRecord.
    /// </summary>
    short _fixedRecordLength = 79;
    int _fieldCount = 7;

    /// <summary>
    /// Fields start empty rather than padded, so a fresh object reports empty strings until a
    /// setter, tClearRec or tRecBuffer runs.
    /// </summary>
    string _oRINumber = string.Empty;
    string _seqNum = string.Empty;
    string _officersMale = string.Empty;
    string _officersFemale = string.Empty;
    string _civiliansMale = string.Empty;
    string _civiliansFemale = string.Empty;
    string _minEducation = string.Empty;

    public bool AutoTrimFields
    {
      get { return _autoTrimFields; }
      set
      {
        _autoTrimFields = value;
        // The round trip works because the getter pads every value and the setter re-stores each
        // one through GetAutoTrimmedField under the mode just assigned.
        tRecBuffer = this.tRecBuffer;  // Synchronize all properties using new setting
      }
    }

    public int tFieldCount { get { return _fieldCount; } }
    public short tFixedRecLen { get { return _fixedRecordLength; } }
    public string tRecBuffer
    {
      get
      {
        PrepAddToRecord();
        for (short s = 0; s <= tFieldCount - 1; s++)
        {
          // No field here is named VarPortion, so every field takes this padded branch; the value
          // is padded here, and AddToRecord gets -1 so it appends the value unchanged.
          if (this.tFieldName(s) != "VarPortion")
            AddToRecord(this.tGetFieldValue(s).PadRight(this.tFieldLength(s)),-1);
          else if (this.tFieldName(s) == "VarPortion")
            AddToRecord(this.tGetFieldValue(s), -1);
        }
        // Because setters cap each value at its width, the built text is always exactly 79
        // characters.
        return GetRecord(this.tFixedRecLen);
      }
      set
      {
        // Resets the cursor to position 1; fields are then taken in the same index order the
        // getter writes them.
        PrepGetField(value);
        for (short s = 0; s <= tFieldCount - 1; s++)
        {
          // A buffer too short for a field leaves that field and all later ones empty before their
          // setters pad or trim them. With a 40-character buffer, for example, MinEducation needs
          // characters 30–79, Substring throws inside GetField, and the field gets an empty value
          // rather than the 11 characters present.
          if (this.tFieldName(s) != "VarPortion")
            this.tSetFieldValue(s, GetField(this.tFieldLength(s)));
          else if (this.tFieldName(s) == "VarPortion")
            this.tSetFieldValue(s, GetField(-1));
        }
      }
    }

    public string ORINumber
    {
      get { return _oRINumber; }
      set
      {
        // Over-long input is cut to 9 characters without trimming, even in auto-trim mode, so "
        // ABCDEFGHIJ" becomes "  ABCDEFG"; shorter input goes through GetAutoTrimmedField. The
        // value must not be null, since its Length is read first.
        if (value.Length > 9)
          _oRINumber = value.Substring(0, 9);
        else
          _oRINumber = GetAutoTrimmedField(value, 9);
      }
    }
    public string SeqNum
    {
      get { return _seqNum; }
      set
      {
        if (value.Length > 4)
          _seqNum = value.Substring(0, 4);
        else
          _seqNum = GetAutoTrimmedField(value, 4);
      }
    }
    public string OfficersMale
    {
      get { return _officersMale; }
      set
      {
        if (value.Length > 4)
          _officersMale = value.Substring(0, 4);
        else
          _officersMale = GetAutoTrimmedField(value, 4);
      }
    }
    public string OfficersFemale
    {
      get { return _officersFemale; }
      set
      {
        if (value.Length > 4)
          _officersFemale = value.Substring(0, 4);
        else
          _officersFemale = GetAutoTrimmedField(value, 4);
      }
    }
    public string CiviliansMale
    {
      get { return _civiliansMale; }
      set
      {
        if (value.Length > 4)
          _civiliansMale = value.Substring(0, 4);
        else
          _civiliansMale = GetAutoTrimmedField(value, 4);
      }
    }
    public string CiviliansFemale
    {
      get { return _civiliansFemale; }
      set
      {
        if (value.Length > 4)
          _civiliansFemale = value.Substring(0, 4);
        else
          _civiliansFemale = GetAutoTrimmedField(value, 4);
      }
    }
    public string MinEducation
    {
      get { return _minEducation; }
      set
      {
        // Widest field; it fills zero-based positions 29–78 and ends the record.
        if (value.Length > 50)
          _minEducation = value.Substring(0, 50);
        else
          _minEducation = GetAutoTrimmedField(value, 50);
      }
    }

    public RepAgEmp()
    {
    }

    #region "Virtual Class Members"

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only marks the object as disposed; the class holds nothing but strings and flags to release.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (!this._disposed)
        _disposed = true;
    }

    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: { return "ORINumber"; }
        case 1: { return "SeqNum"; }
        case 2: { return "OfficersMale"; }
        case 3: { return "OfficersFemale"; }
        case 4: { return "CiviliansMale"; }
        case 5: { return "CiviliansFemale"; }
        case 6: { return "MinEducation"; }

        default: { return string.Empty; }
      }
    }

    /// <summary>
    /// Inverse of tFieldName; names are matched case-sensitively, and an unknown name yields -1.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "ORINumber": { return 0; }
        case "SeqNum": { return 1; }
        case "OfficersMale": { return 2; }
        case "OfficersFemale": { return 3; }
        case "CiviliansMale": { return 4; }
        case "CiviliansFemale": { return 5; }
        case "MinEducation": { return 6; }
      }
      return -1; /* Invalid */
    }

    /// <summary>
    /// Offsets are zero-based, and each equals the previous start plus the previous width. Unknown
    /// numbers return 0, the same as field 0.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: { return 0; }
        case 1: { return 9; }
        case 2: { return 13; }
        case 3: { return 17; }
        case 4: { return 21; }
        case 5: { return 25; }
        case 6: { return 29; }

        default: { return 0; }
      }
    }

    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: { return 9; }
        case 1: { return 4; }
        case 2: { return 4; }
        case 3: { return 4; }
        case 4: { return 4; }
        case 5: { return 4; }
        case 6: { return 50; }

        // Unknown field numbers report a width of 0.
        default: { return 0; }
      }
    }

    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: { return this.ORINumber; }
        case 1: { return this.SeqNum; }
        case 2: { return this.OfficersMale; }
        case 3: { return this.OfficersFemale; }
        case 4: { return this.CiviliansMale; }
        case 5: { return this.CiviliansFemale; }
        case 6: { return this.MinEducation; }

        default: { return string.Empty; }
      }
    }

    /// <summary>
    /// Routes through the property setters, so each value is capped and then padded or trimmed;
    /// unknown numbers are ignored.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0: { this.ORINumber = fieldValue; break; }
        case 1: { this.SeqNum = fieldValue; break; }
        case 2: { this.OfficersMale = fieldValue; break; }
        case 3: { this.OfficersFemale = fieldValue; break; }
        case 4: { this.CiviliansMale = fieldValue; break; }
        case 5: { this.CiviliansFemale = fieldValue; break; }
        case 6: { this.MinEducation = fieldValue; break; }
      }
    }

    public void tClearRec()
    {
      // Each field becomes spaces of its width, or empty when AutoTrimFields is true, because the
      // setters pad empty input.
      for (short s = 0; s <= tFieldCount - 1; s++)
        this.tSetFieldValue(s, string.Empty);
    }

    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Compares only the simple type name and copies through the text buffer, so the copy
          // carries whatever the source's getter produces. A null source, a different name or any
          // exception clears this record instead.
          if (sourceRecObj.GetType().Name == this.GetType().Name)
            this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
          else
            this.tRecBuffer = string.Empty;
        }
        else
          this.tRecBuffer = string.Empty;
      }
      catch
      {
        this.tRecBuffer = string.Empty;
      }
    }

    #endregion

    #region "Class Private Helper Functions"

    // If "AutoTrimFields" is false (default), this function will pad the value to the specified fieldLength. If it is true, this function will simply return the trimmed value.
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      // Trim also removes leading spaces, so " 12" is stored as "12".
      if (_autoTrimFields)
        return fieldValue.Trim();
      else
        return fieldValue.PadRight(fieldLength);
    }

    /// <summary>
    /// Split state: the text being cut and the one-based position of the next field, or -1 once the
    /// end has been passed or a read has failed.
    /// </summary>
    string _recordToSplit;
    short _nextStartField;

    /// <summary>
    /// Accumulator for the record being built; PrepAddToRecord resets it at the start of each
    /// tRecBuffer read.
    /// </summary>
    string _recordToBuild;

    #region "Record Build Methods"

    private void PrepAddToRecord()
    {
      _recordToBuild = string.Empty;
    }

    // fieldLength is required to pad the value to the specified length. Pass zero to suppress this behavior.
    private void AddToRecord(string field, short fieldLength)
    {
      if (fieldLength > 0)
        _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
      else
        _recordToBuild = _recordToBuild + field;
    }

    #endregion

    #region "Record Field Methods"

    private void PrepGetField(string entireRecord)
    {
      this._recordToSplit = entireRecord;
      this._nextStartField = 1;
    }

    // Pass -1 for fieldLength to GetField the remainder of the entire record.
    private string GetField(short fieldLength)
    {
      string fieldValue = string.Empty;
      try
      {
        if (this._nextStartField > 0)
        {
          if (fieldLength > 0)  // If fieldLength is specified, GetField the string from the last position for the specified length.
          {
            // The cursor is one-based, hence the -1. For example, SeqNum is read with cursor 10 as
            // Substring(9, 4), which moves the cursor to 14.
            fieldValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
            this._nextStartField = (short)(this._nextStartField + fieldLength);
            // Landing exactly one past the end also counts as finished, so after the last field of
            // a 79-character record the cursor goes from 80 to -1.
            if (this._nextStartField > this._recordToSplit.Length)
              this._nextStartField = -1;
          }
          else  // If fieldLength is zero or less, this is the last GetField in the record -- GetField to the end of the string.
          {
            fieldValue = this._recordToSplit.Substring(this._nextStartField - 1);
            this._nextStartField = -1;
          }
        }
      }
      catch
      {
        // A slice past the end, or a null record, throws here; the cursor is stopped so every
        // later call returns empty too.
        this._nextStartField = -1;
        return string.Empty;
      }

      return fieldValue;
    }

    // Size check for short messages.
    private string GetRecord(short smallestLength)
    {
      string finalRecord = string.Empty;
      // Pads short text up to smallestLength; text already that long or longer is returned whole
      // and never cut.
      if (this._recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)  // Zero-length smallestLength will cause none of these functions to alter the final record.
          finalRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        else
          finalRecord = this._recordToBuild;
      }
      else
        finalRecord = this._recordToBuild;

      return finalRecord;
    }

    #endregion

    #endregion
  }
}
