/*
 * Converts one settings record between a 52-character fixed-width text line and 12 string
 * properties, six of them one character wide. Reading tRecBuffer pads each property to its width
 * and joins them in field order. Assigning tRecBuffer slices the line left to right with a 1-based
 * cursor and passes each slice through the property setter, which truncates, trims or pads it.
 * Lookups by index and by name let other code treat the fields generically, and their tables must
 * match the FixedFieldLength constants. Switching AutoTrimFields stores every field again through
 * the buffer under the new rule.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// Serializable includes the build and parse scratch state along with the twelve field values.
  /// </summary>
  [Serializable]
  public class ZENRETORInterfaceString : IDisposable, IZalveroCommonObject
  {
    #region Private Fields
    private bool _disposed;
    /// <summary>
    /// Off by default, so assigned values are padded to their widths until AutoTrimFields is set to
    /// true.
    /// </summary>
    private bool _autoTrimFields;
    /// <summary>
    /// Parse state for one tRecBuffer assignment: the line being sliced and a 1-based cursor, with
    /// -1 meaning nothing more can be read.
    /// </summary>
    private string _recordToSplit;
    private short _nextStartField;
    private string _recordToBuild;
    /// <summary>
    /// 52 is the sum of the twelve widths, which is also SaveToLogFile's start (51) plus its width
    /// (1). GetRecord pads any shorter output up to this length.
    /// </summary>
    private short _fixedRecordLength = 52;
    /// <summary>
    /// Loop bound for tRecBuffer and tClearRec, so it must equal the number of cases in the index
    /// switches.
    /// </summary>
    private int _fieldCount = 12;
    /// <summary>
    /// Empty starting values make a new object's tRecBuffer 52 spaces.
    /// </summary>
    private string _rMSVendorID = string.Empty;
    private string _iPAddress = string.Empty;
    private string _useBatchProcess = string.Empty;
    private string _startTime = string.Empty;
    private string _endTime = string.Empty;
    private string _pollingInterval = string.Empty;
    private string _submissionByTimePeriod = string.Empty;
    private string _submissionByApproval = string.Empty;
    private string _durationDays = string.Empty;
    private string _deleteFiles = string.Empty;
    private string _displayActivityMessages = string.Empty;
    private string _saveToLogFile = string.Empty;

    /// <summary>
    /// Widths the setters use. tFieldLength repeats them by index for parsing, so both lists must
    /// change together.
    /// </summary>
    private const short FixedFieldLength_RMSVendorID = 10;
    private const short FixedFieldLength_IPAddress = 15;
    private const short FixedFieldLength_UseBatchProcess = 1;
    private const short FixedFieldLength_StartTime = 8;
    private const short FixedFieldLength_EndTime = 8;
    private const short FixedFieldLength_PollingInterval = 2;
    private const short FixedFieldLength_SubmissionByTimePeriod = 1;
    private const short FixedFieldLength_SubmissionByApproval = 1;
    private const short FixedFieldLength_DurationDays = 3;
    private const short FixedFieldLength_DeleteFiles = 1;
    private const short FixedFieldLength_DisplayActivityMessages = 1;
    private const short FixedFieldLength_SaveToLogFile = 1;
    #endregion

    public ZENRETORInterfaceString()
    {
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only sets the flag. There is nothing else to release, and no member shown reads the flag.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        _disposed = true;
      }
    }

    #region Properties
    public bool AutoTrimFields
    {
      get { return _autoTrimFields; }
      set
      {
        _autoTrimFields = value;
        // now that the flag is set, reset the record buffer so that every
        // field is trimmed (or padded) according to the flag
        tRecBuffer = tRecBuffer;
      }
    }
    public int tFieldCount { get { return _fieldCount; } }
    public short tFixedRecLen { get { return _fixedRecordLength; } }
    /// <summary>
    /// Reading builds the line from the properties, and assigning fills the properties from a line.
    /// Both use tFieldLength for widths and walk fields 0 to 11 in order.
    /// </summary>
    public string tRecBuffer
    {
      get
      {
        this.PrepAddToRecord();
        for (short b = 0; b <= tFieldCount - 1; b++)
        {
          // None of these fields is named VarPortion, so each is padded to its tFieldLength and
          // appended whole. The setters already keep values within their widths, so nothing is
          // cut.
          if (tFieldName(b) != "VarPortion")
            this.AddToRecord(this.tGetFieldValue(b).PadRight(tFieldLength(b)), -1);
          else if (tFieldName(b) == "VarPortion")
            this.AddToRecord(this.tGetFieldValue(b), -1);
        }
        // The twelve padded fields come to exactly 52 characters, so GetRecord passes them through
        // unchanged.
        return this.GetRecord(tFixedRecLen);
      }
      set
      {
        // Null, empty or short lines are accepted; slices that cannot be taken become empty
        // fields, as GetField shows.
        this.PrepGetField(value);

        for (short b = 0; b <= tFieldCount - 1; b++)
        {
          // For example, from a full line StartTime is the 8 characters after offset 26, then
          // EndTime the 8 after offset 34.
          if (tFieldName(b) != "VarPortion")
            this.tSetFieldValue(b, this.GetField(tFieldLength(b)));
          else if (tFieldName(b) == "VarPortion")
            this.tSetFieldValue(b, this.GetField(-1));
        }
      }
    }
    /// <summary>
    /// All properties here share this setter pattern: longer input is cut to 10 characters, and
    /// shorter input is trimmed or padded to 10. Null input throws when Length is read.
    /// </summary>
    public string RMSVendorID
    {
      get
      {
        return _rMSVendorID;
      }

      set
      {
        if (value.Length > ZENRETORInterfaceString.FixedFieldLength_RMSVendorID)
        {
          _rMSVendorID = value.Substring(0, ZENRETORInterfaceString.FixedFieldLength_RMSVendorID);
        }
        else
        {
          _rMSVendorID = GetAutoTrimmedField(value, ZENRETORInterfaceString.FixedFieldLength_RMSVendorID);
        }
      }

    }
    public string IPAddress
    {
      get
      {
        return _iPAddress;
      }

      set
      {
        if (value.Length > ZENRETORInterfaceString.FixedFieldLength_IPAddress)
        {
          _iPAddress = value.Substring(0, ZENRETORInterfaceString.FixedFieldLength_IPAddress);
        }
        else
        {
          _iPAddress = GetAutoTrimmedField(value, ZENRETORInterfaceString.FixedFieldLength_IPAddress);
        }
      }

    }
    /// <summary>
    /// One character wide, so longer input keeps only its first character.
    /// </summary>
    public string UseBatchProcess
    {
      get
      {
        return _useBatchProcess;
      }
      set
      {
        if (value.Length > ZENRETORInterfaceString.FixedFieldLength_UseBatchProcess)
        {
          _useBatchProcess = value.Substring(0, ZENRETORInterfaceString.FixedFieldLength_UseBatchProcess);
        }
        else
        {
          _useBatchProcess = GetAutoTrimmedField(value, ZENRETORInterfaceString.FixedFieldLength_UseBatchProcess);
        }
      }
    }
    public string StartTime
    {
      get
      {
        return _startTime;
      }

      set
      {
        if (value.Length > ZENRETORInterfaceString.FixedFieldLength_StartTime)
        {
          _startTime = value.Substring(0, ZENRETORInterfaceString.FixedFieldLength_StartTime);
        }
        else
        {
          _startTime = GetAutoTrimmedField(value, ZENRETORInterfaceString.FixedFieldLength_StartTime);
        }
      }
    }
    public string EndTime
    {
      get
      {
        return _endTime;
      }
      set
      {
        if (value.Length > ZENRETORInterfaceString.FixedFieldLength_EndTime)
        {
          _endTime = value.Substring(0, ZENRETORInterfaceString.FixedFieldLength_EndTime);
        }
        else
        {
          _endTime = GetAutoTrimmedField(value, ZENRETORInterfaceString.FixedFieldLength_EndTime);
        }
      }
    }
    public string PollingInterval
    {
      get
      {
        return _pollingInterval;
      }
      set
      {
        if (value.Length > ZENRETORInterfaceString.FixedFieldLength_PollingInterval)
        {
          _pollingInterval = value.Substring(0, ZENRETORInterfaceString.FixedFieldLength_PollingInterval);
        }
        else
        {
          _pollingInterval = GetAutoTrimmedField(value, ZENRETORInterfaceString.FixedFieldLength_PollingInterval);
        }
      }
    }
    public string SubmissionByTimePeriod
    {
      get
      {
        return _submissionByTimePeriod;
      }
      set
      {
        if (value.Length > ZENRETORInterfaceString.FixedFieldLength_SubmissionByTimePeriod)
        {
          _submissionByTimePeriod = value.Substring(0, ZENRETORInterfaceString.FixedFieldLength_SubmissionByTimePeriod);
        }
        else
        {
          _submissionByTimePeriod = GetAutoTrimmedField(value, ZENRETORInterfaceString.FixedFieldLength_SubmissionByTimePeriod);
        }
      }
    }
    public string SubmissionByApproval
    {
      get
      {
        return _submissionByApproval;
      }
      set
      {
        if (value.Length > ZENRETORInterfaceString.FixedFieldLength_SubmissionByApproval)
        {
          _submissionByApproval = value.Substring(0, ZENRETORInterfaceString.FixedFieldLength_SubmissionByApproval);
        }
        else
        {
          _submissionByApproval = GetAutoTrimmedField(value, ZENRETORInterfaceString.FixedFieldLength_SubmissionByApproval);
        }
      }
    }
    /// <summary>
    /// Three characters wide, so a four-character input keeps its first three. The value is not
    /// checked in any way.
    /// </summary>
    public string DurationDays
    {
      get
      {
        return _durationDays;
      }
      set
      {
        if (value.Length > ZENRETORInterfaceString.FixedFieldLength_DurationDays)
        {
          _durationDays = value.Substring(0, ZENRETORInterfaceString.FixedFieldLength_DurationDays);
        }
        else
        {
          _durationDays = GetAutoTrimmedField(value, ZENRETORInterfaceString.FixedFieldLength_DurationDays);
        }
      }
    }
    public string DeleteFiles
    {
      get
      {
        return _deleteFiles;
      }
      set
      {
        if (value.Length > ZENRETORInterfaceString.FixedFieldLength_DeleteFiles)
        {
          _deleteFiles = value.Substring(0, ZENRETORInterfaceString.FixedFieldLength_DeleteFiles);
        }
        else
        {
          _deleteFiles = GetAutoTrimmedField(value, ZENRETORInterfaceString.FixedFieldLength_DeleteFiles);
        }
      }
    }
    public string DisplayActivityMessages
    {
      get
      {
        return _displayActivityMessages;
      }
      set
      {
        if (value.Length > ZENRETORInterfaceString.FixedFieldLength_DisplayActivityMessages)
        {
          _displayActivityMessages = value.Substring(0, ZENRETORInterfaceString.FixedFieldLength_DisplayActivityMessages);
        }
        else
        {
          _displayActivityMessages = GetAutoTrimmedField(value, ZENRETORInterfaceString.FixedFieldLength_DisplayActivityMessages);
        }
      }
    }
    /// <summary>
    /// Last field, at offset 51, so it supplies the final character of the 52-character line.
    /// </summary>
    public string SaveToLogFile
    {
      get
      {
        return _saveToLogFile;
      }
      set
      {
        if (value.Length > ZENRETORInterfaceString.FixedFieldLength_SaveToLogFile)
        {
          _saveToLogFile = value.Substring(0, ZENRETORInterfaceString.FixedFieldLength_SaveToLogFile);
        }
        else
        {
          _saveToLogFile = GetAutoTrimmedField(value, ZENRETORInterfaceString.FixedFieldLength_SaveToLogFile);
        }
      }
    }
    #endregion

    // returns the name of a field from its number
    public string tFieldName(short fieldNumber)
    {
      // lets a class that works with this class get a field by its number instead of
      // its property name. Counting starts at 0 with the first field. A "VarPortion"
      // field, when present, takes the rest of the record after the fixed fields, which
      // lets the class marshal records to/from character oriented records even when the
      // structure or length of a field has to change

      switch (fieldNumber)
      {
        case 0: return "RMSVendorID";
        case 1: return "IPAddress";
        case 2: return "UseBatchProcess";
        case 3: return "StartTime";
        case 4: return "EndTime";
        case 5: return "PollingInterval";
        case 6: return "SubmissionByTimePeriod";
        case 7: return "SubmissionByApproval";
        case 8: return "DurationDays";
        case 9: return "DeleteFiles";
        case 10: return "DisplayActivityMessages";
        case 11: return "SaveToLogFile";
        // Numbers outside 0 to 11 return an empty name instead of throwing.
        default: return string.Empty;
      }
    }

    // returns the number of a field from its name
    public short tFieldByName(string fieldName)
    {
      // lets a class that works with this class get the number of a field
      // given the name of the field

      switch (fieldName)
      {
        case "RMSVendorID": return 0;
        case "IPAddress": return 1;
        case "UseBatchProcess": return 2;
        case "StartTime": return 3;
        case "EndTime": return 4;
        case "PollingInterval": return 5;
        case "SubmissionByTimePeriod": return 6;
        case "SubmissionByApproval": return 7;
        case "DurationDays": return 8;
        case "DeleteFiles": return 9;
        case "DisplayActivityMessages": return 10;
        case "SaveToLogFile": return 11;
        // Unknown names, names in a different case, and null all reach the default and return -1.
        default: return -1;
      }
    }

    /// <summary>
    /// 0-based offsets, each the previous start plus the previous width. For example,
    /// PollingInterval starts at 42, which is EndTime's start 34 plus its width 8. An unknown
    /// number returns 0.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: return 0;
        case 1: return 10;
        case 2: return 25;
        case 3: return 26;
        case 4: return 34;
        case 5: return 42;
        case 6: return 44;
        case 7: return 45;
        case 8: return 46;
        case 9: return 49;
        case 10: return 50;
        case 11: return 51;
        default: return 0;
      }
    }

    /// <summary>
    /// The same widths as the constants, by index. An unknown number returns 0.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: return 10;
        case 1: return 15;
        case 2: return 1;
        case 3: return 8;
        case 4: return 8;
        case 5: return 2;
        case 6: return 1;
        case 7: return 1;
        case 8: return 3;
        case 9: return 1;
        case 10: return 1;
        case 11: return 1;
        default: return 0;
      }
    }

    /// <summary>
    /// Values come back as stored, trimmed or padded according to the flag at the time they were
    /// set. Unknown numbers give an empty string.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: return RMSVendorID;
        case 1: return IPAddress;
        case 2: return UseBatchProcess;
        case 3: return StartTime;
        case 4: return EndTime;
        case 5: return PollingInterval;
        case 6: return SubmissionByTimePeriod;
        case 7: return SubmissionByApproval;
        case 8: return DurationDays;
        case 9: return DeleteFiles;
        case 10: return DisplayActivityMessages;
        case 11: return SaveToLogFile;
        default: return string.Empty;
      }
    }

    /// <summary>
    /// Goes through the property setters so truncation and trimming apply. A number outside 0 to 11
    /// changes nothing.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0: RMSVendorID = fieldValue; break;
        case 1: IPAddress = fieldValue; break;
        case 2: UseBatchProcess = fieldValue; break;
        case 3: StartTime = fieldValue; break;
        case 4: EndTime = fieldValue; break;
        case 5: PollingInterval = fieldValue; break;
        case 6: SubmissionByTimePeriod = fieldValue; break;
        case 7: SubmissionByApproval = fieldValue; break;
        case 8: DurationDays = fieldValue; break;
        case 9: DeleteFiles = fieldValue; break;
        case 10: DisplayActivityMessages = fieldValue; break;
        case 11: SaveToLogFile = fieldValue; break;
      }
    }

    #region Public Members
    /// <summary>
    /// With AutoTrimFields off, each field becomes spaces of its width (RMSVendorID becomes ten
    /// spaces); with it on, each field becomes empty.
    /// </summary>
    public void tClearRec()
    {
      for (short b = 0; b <= tFieldCount - 1; b++)
        this.tSetFieldValue(b, string.Empty);
    }
    /// <summary>
    /// Copies the source by reading its tRecBuffer line and parsing it here, so this object's trim
    /// rule applies to the copied values.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Compares simple type names only. A source of another type with the same name makes
          // GetValue throw, and the catch below clears this record.
          if (sourceRecObj.GetType().Name == GetType().Name)
            tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
          else
            tRecBuffer = string.Empty;
        }
        else
        {
          // An empty line fails on the first slice, so every field ends up empty.
          tRecBuffer = string.Empty;
        }
      }
      catch
      {
        tRecBuffer = string.Empty;
      }
    }
    #endregion

    #region Private Functions
    /// <summary>
    /// Trim strips both ends, so " 5" for PollingInterval becomes "5". With the flag off, "5"
    /// becomes "5 ". Callers pass only values that fit the width, so padding never needs to cut.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      // the flag can be cleared to return string fields padded to their
      // full length instead of trimming any trailing spaces
      if (_autoTrimFields)
        return fieldValue.Trim();
      else
        return fieldValue.PadRight(fieldLength);
    }
    private void PrepAddToRecord()
    {
      _recordToBuild = string.Empty;
    }
    /// <summary>
    /// A positive width pads before appending; otherwise the text is appended as given, which is
    /// how tRecBuffer calls it.
    /// </summary>
    private void AddToRecord(string field, short fieldLength)
    {
      if (fieldLength > 0)
        _recordToBuild += field.PadRight(fieldLength);
      else
        _recordToBuild += field;
    }
    private void PrepGetField(string entireRecord)
    {
      _recordToSplit = entireRecord;
      _nextStartField = 1; // 1 is the starting index of strings in VB
    }
    /// <summary>
    /// Returns the next slice and advances the cursor by the width. For example, with a
    /// 30-character line, RMSVendorID, IPAddress and UseBatchProcess are read and the cursor
    /// reaches 27. StartTime then needs positions 27-34, so Substring throws, and StartTime and
    /// every later field come back empty.
    /// </summary>
    private string GetField(short fieldLength)
    {
      string inStr = string.Empty;
      try
      {
        // make sure _nextStartField has been initialized
        if (_nextStartField > 0)
        {
          // fixed length field
          if (fieldLength > 0)
          {
            // A null record throws here as well and is caught, so assigning null to tRecBuffer
            // empties every field.
            inStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength); // 1 is the starting index of strings in VB
            _nextStartField += fieldLength; // start position of the next field
            // make sure _nextStartField does not go past the end of the record
            if (_nextStartField > _recordToSplit.Length)
              _nextStartField = -1;
          }
          else
          {
            // take the rest of the record (VarPortion field only)
            inStr = _recordToSplit.Substring(_nextStartField - 1); // 1 is the starting index of strings in VB
            _nextStartField = -1;
          }
        }
      }
      catch
      {
        // Once the cursor is -1, later calls skip the read and return an empty string.
        _nextStartField = -1;
        return string.Empty;
      }
      return inStr;
    }
    /// <summary>
    /// Pads a line shorter than smallestLength. A line of that length or longer, or a non-positive
    /// smallestLength, is returned as is.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
      string returnValue = string.Empty;
      if (_recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
          returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        else
          returnValue = _recordToBuild;
      }
      else
        returnValue = _recordToBuild;

      return returnValue;
    }
    #endregion
  }
}
