/*
 * Holds a 155-character fixed-width settings record of fifteen text fields and converts between
 * that text and one string property per field. Reading tRecBuffer builds the text by visiting
 * fields 0 to 14 in order and padding each value to the width from tFieldLength. Writing it slices
 * the text left to right with a one-based cursor kept in _nextStartField and hands each slice to
 * tSetFieldValue. Each property setter truncates over-long input to its width, then pads or trims
 * shorter input according to AutoTrimFields. Because the loops work only by index, tFieldName,
 * tFieldLength, tGetFieldValue and tSetFieldValue must keep the same order.
 */
using System;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
  [Serializable()]
  public class RepAgencySettingsString : IDisposable, IZalveroCommonObject
  {
    bool _disposed = false;
    /// <summary>
    /// Decides whether setters store values padded to full width (false) or trimmed (true); it does
    /// not change the layout of the built record.
    /// </summary>
    bool _autoTrimFields = false;

    /// <summary>
    /// Must equal the sum of the widths in tFieldLength: 2+2+2+75+50+1+14+2 plus seven
    /// one-character fields gives 155.
    /// </summary>
    short _fixedRecordLength = 155;
    int _fieldCount = 15;

    /// <summary>
    /// Starts as an empty string, not as padded blanks, so until something is assigned each
    /// property reads back as empty.
    /// </summary>
    string _exportType = string.Empty;
    string _outputType = string.Empty;
    string _outputStyle = string.Empty;
    string _outputPath = string.Empty;
    string _emailAddress = string.Empty;
    string _attachmentYN = string.Empty;
    string _faxNumber = string.Empty;
    string _printerType = string.Empty;
    string _useDefaultsYN = string.Empty;
    string _autoActiveYN = string.Empty;
    string _useEDSYN = string.Empty;
    string _useLEOKARevisionYN = string.Empty;
    string _requireEthnicityYN = string.Empty;
    string _requireResidencyYN = string.Empty;
    string _requireMonthOrderYN = string.Empty;

    public bool AutoTrimFields
    {
      get { return _autoTrimFields; }
      set
      {
        // Stored before the round trip so the setters reached through tRecBuffer use the new mode.
        // Turning it on trims every stored value, and turning it off pads them back to full width.
        _autoTrimFields = value;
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
          // The name test is the only thing that picks a branch, and no field in this record is
          // named VarPortion. Each value is therefore padded to its width here and appended as is.
          if (this.tFieldName(s) != "VarPortion")
            AddToRecord(this.tGetFieldValue(s).PadRight(this.tFieldLength(s)),-1);
          else if (this.tFieldName(s) == "VarPortion")
            AddToRecord(this.tGetFieldValue(s), -1);
        }
        // All fifteen widths add up to 155 and setters never store more than a field's width, so
        // the text returned here always has exactly 155 characters.
        return GetRecord(this.tFixedRecLen);
      }
      set
      {
        // The cursor must be reset before the loop; otherwise slicing would continue from wherever
        // an earlier split stopped.
        PrepGetField(value);
        for (short s = 0; s <= tFieldCount - 1; s++)
        {
          // A 150-character buffer fills fields 0–9. Reading AutoActiveYN at cursor 150 moves the
          // cursor to 151, past the end, so fields 10–14 receive empty strings without any
          // exception.
          if (this.tFieldName(s) != "VarPortion")
            this.tSetFieldValue(s, GetField(this.tFieldLength(s)));
          else if (this.tFieldName(s) == "VarPortion")
            this.tSetFieldValue(s, GetField(-1));
        }
      }
    }

    public string ExportType
    {
      get { return _exportType; }
      set
      {
        // Longer input keeps its first two characters as is; only input of two characters or fewer
        // is padded or trimmed.
        if (value.Length > 2)
          _exportType = value.Substring(0, 2);
        else
          _exportType = GetAutoTrimmedField(value, 2);
      }
    }
    public string OutputType
    {
      get { return _outputType; }
      set
      {
        if (value.Length > 2)
          _outputType = value.Substring(0, 2);
        else
          _outputType = GetAutoTrimmedField(value, 2);
      }
    }
    public string OutputStyle
    {
      get { return _outputStyle; }
      set
      {
        if (value.Length > 2)
          _outputStyle = value.Substring(0, 2);
        else
          _outputStyle = GetAutoTrimmedField(value, 2);
      }
    }
    public string OutputPath
    {
      get { return _outputPath; }
      set
      {
        // Widest field of the record: 75 characters at zero-based positions 6–80. A longer path is
        // silently cut to its first 75 characters.
        if (value.Length > 75)
          _outputPath = value.Substring(0, 75);
        else
          _outputPath = GetAutoTrimmedField(value, 75);
      }
    }
    public string EmailAddress
    {
      get { return _emailAddress; }
      set
      {
        // Holds up to 50 characters at positions 81–130; longer input is cut rather than rejected.
        if (value.Length > 50)
          _emailAddress = value.Substring(0, 50);
        else
          _emailAddress = GetAutoTrimmedField(value, 50);
      }
    }
    public string AttachmentYN
    {
      get { return _attachmentYN; }
      set
      {
        // One-character field: longer input keeps only its first character, so "Yes" is stored as
        // "Y", and empty input becomes a single space unless auto-trim is on.
        if (value.Length > 1)
          _attachmentYN = value.Substring(0, 1);
        else
          _attachmentYN = GetAutoTrimmedField(value, 1);
      }
    }
    public string FaxNumber
    {
      get { return _faxNumber; }
      set
      {
        // Fourteen characters at positions 132–145; anything beyond that is dropped.
        if (value.Length > 14)
          _faxNumber = value.Substring(0, 14);
        else
          _faxNumber = GetAutoTrimmedField(value, 14);
      }
    }
    public string PrinterType
    {
      get { return _printerType; }
      set
      {
        if (value.Length > 2)
          _printerType = value.Substring(0, 2);
        else
          _printerType = GetAutoTrimmedField(value, 2);
      }
    }
    public string UseDefaultsYN
    {
      get { return _useDefaultsYN; }
      set
      {
        if (value.Length > 1)
          _useDefaultsYN = value.Substring(0, 1);
        else
          _useDefaultsYN = GetAutoTrimmedField(value, 1);
      }
    }
    public string AutoActiveYN
    {
      get { return _autoActiveYN; }
      set
      {
        if (value.Length > 1)
          _autoActiveYN = value.Substring(0, 1);
        else
          _autoActiveYN = GetAutoTrimmedField(value, 1);
      }
    }
    public string UseEDSYN
    {
      get { return _useEDSYN; }
      set
      {
        if (value.Length > 1)
          _useEDSYN = value.Substring(0, 1);
        else
          _useEDSYN = GetAutoTrimmedField(value, 1);
      }
    }
    public string UseLEOKARevisionYN
    {
      get { return _useLEOKARevisionYN; }
      set
      {
        if (value.Length > 1)
          _useLEOKARevisionYN = value.Substring(0, 1);
        else
          _useLEOKARevisionYN = GetAutoTrimmedField(value, 1);
      }
    }
    public string RequireEthnicityYN
    {
      get { return _requireEthnicityYN; }
      set
      {
        if (value.Length > 1)
          _requireEthnicityYN = value.Substring(0, 1);
        else
          _requireEthnicityYN = GetAutoTrimmedField(value, 1);
      }
    }
    public string RequireResidencyYN
    {
      get { return _requireResidencyYN; }
      set
      {
        if (value.Length > 1)
          _requireResidencyYN = value.Substring(0, 1);
        else
          _requireResidencyYN = GetAutoTrimmedField(value, 1);
      }
    }
    public string RequireMonthOrderYN
    {
      get { return _requireMonthOrderYN; }
      set
      {
        if (value.Length > 1)
          _requireMonthOrderYN = value.Substring(0, 1);
        else
          _requireMonthOrderYN = GetAutoTrimmedField(value, 1);
      }
    }

    public RepAgencySettingsString()
    {
    }

    #region "Virtual Class Members"

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only sets the flag; the object holds nothing but strings and flags, so no other cleanup
    /// takes place.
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
        case 0: { return "ExportType"; }
        case 1: { return "OutputType"; }
        case 2: { return "OutputStyle"; }
        case 3: { return "OutputPath"; }
        case 4: { return "EmailAddress"; }
        case 5: { return "AttachmentYN"; }
        case 6: { return "FaxNumber"; }
        case 7: { return "PrinterType"; }
        case 8: { return "UseDefaultsYN"; }
        case 9: { return "AutoActiveYN"; }
        case 10: { return "UseEDSYN"; }
        case 11: { return "UseLEOKARevisionYN"; }
        case 12: { return "RequireEthnicityYN"; }
        case 13: { return "RequireResidencyYN"; }
        case 14: { return "RequireMonthOrderYN"; }

        default: { return string.Empty; }
      }
    }

    /// <summary>
    /// Inverse of tFieldName; the match is exact and case-sensitive, and any other name returns -1.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "ExportType": { return 0; }
        case "OutputType": { return 1; }
        case "OutputStyle": { return 2; }
        case "OutputPath": { return 3; }
        case "EmailAddress": { return 4; }
        case "AttachmentYN": { return 5; }
        case "FaxNumber": { return 6; }
        case "PrinterType": { return 7; }
        case "UseDefaultsYN": { return 8; }
        case "AutoActiveYN": { return 9; }
        case "UseEDSYN": { return 10; }
        case "UseLEOKARevisionYN": { return 11; }
        case "RequireEthnicityYN": { return 12; }
        case "RequireResidencyYN": { return 13; }
        case "RequireMonthOrderYN": { return 14; }
      }
      return -1; /* Invalid */
    }

    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: { return 0; }
        case 1: { return 2; }
        case 2: { return 4; }
        case 3: { return 6; }
        // Each start is the previous start plus its width, so EmailAddress begins at 6 + 75 = 81.
        // The offsets are zero-based, one less than the cursor value GetField uses for the same
        // field.
        case 4: { return 81; }
        case 5: { return 131; }
        case 6: { return 132; }
        case 7: { return 146; }
        case 8: { return 148; }
        case 9: { return 149; }
        case 10: { return 150; }
        case 11: { return 151; }
        case 12: { return 152; }
        case 13: { return 153; }
        case 14: { return 154; }

        default: { return 0; }
      }
    }

    /// <summary>
    /// The split and build loops take every width from here, so a change must be matched in
    /// tFieldStartPosition, _fixedRecordLength and the matching property setter.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: { return 2; }
        case 1: { return 2; }
        case 2: { return 2; }
        case 3: { return 75; }
        case 4: { return 50; }
        case 5: { return 1; }
        case 6: { return 14; }
        case 7: { return 2; }
        case 8: { return 1; }
        case 9: { return 1; }
        case 10: { return 1; }
        case 11: { return 1; }
        case 12: { return 1; }
        case 13: { return 1; }
        case 14: { return 1; }

        default: { return 0; }
      }
    }

    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: { return this.ExportType; }
        case 1: { return this.OutputType; }
        case 2: { return this.OutputStyle; }
        case 3: { return this.OutputPath; }
        case 4: { return this.EmailAddress; }
        case 5: { return this.AttachmentYN; }
        case 6: { return this.FaxNumber; }
        case 7: { return this.PrinterType; }
        case 8: { return this.UseDefaultsYN; }
        case 9: { return this.AutoActiveYN; }
        case 10: { return this.UseEDSYN; }
        case 11: { return this.UseLEOKARevisionYN; }
        case 12: { return this.RequireEthnicityYN; }
        case 13: { return this.RequireResidencyYN; }
        case 14: { return this.RequireMonthOrderYN; }

        default: { return string.Empty; }
      }
    }

    /// <summary>
    /// Assigning through the properties applies their truncation and padding; an index outside 0–14
    /// matches no case and changes nothing.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0: { this.ExportType = fieldValue; break; }
        case 1: { this.OutputType = fieldValue; break; }
        case 2: { this.OutputStyle = fieldValue; break; }
        case 3: { this.OutputPath = fieldValue; break; }
        case 4: { this.EmailAddress = fieldValue; break; }
        case 5: { this.AttachmentYN = fieldValue; break; }
        case 6: { this.FaxNumber = fieldValue; break; }
        case 7: { this.PrinterType = fieldValue; break; }
        case 8: { this.UseDefaultsYN = fieldValue; break; }
        case 9: { this.AutoActiveYN = fieldValue; break; }
        case 10: { this.UseEDSYN = fieldValue; break; }
        case 11: { this.UseLEOKARevisionYN = fieldValue; break; }
        case 12: { this.RequireEthnicityYN = fieldValue; break; }
        case 13: { this.RequireResidencyYN = fieldValue; break; }
        case 14: { this.RequireMonthOrderYN = fieldValue; break; }
      }
    }

    /// <summary>
    /// Clearing goes through the setters, so each field ends up as blanks of its full width, or as
    /// an empty string when AutoTrimFields is true.
    /// </summary>
    public void tClearRec()
    {
      for (short s = 0; s <= tFieldCount - 1; s++)
        this.tSetFieldValue(s, string.Empty);
    }

    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Only the simple type name is compared. The reflected tRecBuffer read returns the
          // source's 155-character text, which this object's setter then splits.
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
        // Any failure during the copy leaves this record cleared, the same as a null or
        // non-matching source.
        this.tRecBuffer = string.Empty;
      }
    }

    #endregion

    #region "Class Private Helper Functions"

    // If "AutoTrimFields" is false (default), this function will pad the value to the specified fieldLength. If it is true, this function will simply return the trimmed value.
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      // In auto-trim mode short values lose both leading and trailing blanks; otherwise a value
      // such as "N" is stored as "N" padded to the field width.
      if (_autoTrimFields)
        return fieldValue.Trim();
      else
        return fieldValue.PadRight(fieldLength);
    }

    /// <summary>
    /// One-based position of the next slice; -1 means the end was passed or a slice failed, and
    /// later reads then return empty.
    /// </summary>
    string _recordToSplit;
    short _nextStartField;

    /// <summary>
    /// Rebuilt from scratch on every read of tRecBuffer, starting from PrepAddToRecord.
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
      // Any width of zero or less, including the -1 passed by tRecBuffer, appends the text
      // unchanged.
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
      // Position 1 is the first character; GetField subtracts one before calling Substring.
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
            // For example, OutputPath is read at cursor 7 as Substring(6, 75), and the cursor then
            // moves to 82 for EmailAddress.
            fieldValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
            this._nextStartField = (short)(this._nextStartField + fieldLength);
            // After the final one-character field of a full 155-character record the cursor
            // reaches 156, which is past the end, so splitting stops.
            if (this._nextStartField > this._recordToSplit.Length)
              this._nextStartField = -1;
          }
          else  // If fieldLength is zero or less, this is the last GetField in the record -- GetField to the end of the string.
          {
            // Takes everything from the cursor to the end and stops any further splitting.
            fieldValue = this._recordToSplit.Substring(this._nextStartField - 1);
            this._nextStartField = -1;
          }
        }
      }
      catch
      {
        // A slice that runs past the end, or a null record, throws; the field gets an empty string
        // and all later fields do too.
        this._nextStartField = -1;
        return string.Empty;
      }

      return fieldValue;
    }

    // Size check for short messages.
    private string GetRecord(short smallestLength)
    {
      string finalRecord = string.Empty;
      if (this._recordToBuild.Length < smallestLength)
      {
        // Short text is padded with spaces up to smallestLength; text already that long or longer
        // is returned whole, never cut.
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
