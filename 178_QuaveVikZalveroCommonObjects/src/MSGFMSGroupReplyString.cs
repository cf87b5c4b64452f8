using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// ZALVERO object for MSG WLT2FMS: WhenLocTOTunered Group Cases Reply
  /// 
  /// </summary>
  [Serializable]
  public class MSGFMSGroupReplyString : IDisposable,
     IZalveroCommonObject
  {
    #region "Member variables"

    /// <summary>
    /// Record length of the structure.
    /// </summary>
    private Int16 _fixedRecordLength = 59;

    /// <summary>
    /// Six indexed fields: five fixed ones totalling 59 chars (7+24+2+2+24), which equals
    /// _fixedRecordLength and VarPortion's start, then VarPortion. tRecBuffer walks indices 0 to
    /// _fieldCount-1, so this count, the switches and the length table must change together.
    /// </summary>
    private Int32 _fieldCount = 6;
    private string _fgrID = string.Empty;

    private string _fgrCaseNumber = string.Empty;

    private string _fgrCaseType = string.Empty;

    private string _fgrViewMode = string.Empty;

    private string _fgrGroupNumber = string.Empty;

    private string _varPortion = string.Empty;

    #endregion

    #region "Constructors/Destructors"

    /// <summary>
    /// Create a new MSGFMSGroupReplyString message object.
    /// </summary>
    public MSGFMSGroupReplyString()
    {
    }

    #endregion

    #region "Member variables"

    private bool _disposed;
    /// <summary>
    /// Starts false, so setters pad values to their width until AutoTrimFields is switched on.
    /// </summary>
    private bool _autoTrimFields;

    #endregion

    #region "IDisposable Interface"

    /// <summary>
    /// IZalveroCommonObject Disposal of all object resources.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// IZalveroCommonObject Disposal of all object resources.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        this._disposed = true;
      }
    }

    #endregion

    #region "IZalveroObject interface"

    /// <summary>
    /// IZalveroCommonObject method for getting the Attribute Name associated with an index.
    /// </summary>
    /// <param name="fieldNumber"></param>
    public string tFieldName(Int16 fieldNumber)
    {
      // Index order is record order. tRecBuffer tests for the name "VarPortion" to treat a field
      // as the unpadded tail, so it must stay the last index.
      switch (fieldNumber)
      {
        case 0:
          return "fgrID";
        case 1:
          return "fgrCaseNumber";
        case 2:
          return "fgrCaseType";
        case 3:
          return "fgrViewMode";
        case 4:
          return "fgrGroupNumber";
        case 5:
          return "VarPortion";
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// IZalveroCommonObject method for getting the index associated with an Attribute Name.
    /// </summary>
    /// <param name="fieldName"></param>
    public Int16 tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "fgrID":
          return 0;
        case "fgrCaseNumber":
          return 1;
        case "fgrCaseType":
          return 2;
        case "fgrViewMode":
          return 3;
        case "fgrGroupNumber":
          return 4;
        case "VarPortion":
          return 5;
        default:
          return -1;
      }
    }

    /// <summary>
    /// IZalveroCommonObject method for getting the start position associated with an Attribute Name.
    /// </summary>
    /// <param name="fieldNumber"></param>
    public Int16 tFieldStartPosition(Int16 fieldNumber)
    {
      // Zero-based offsets, each the previous start plus the previous length, e.g. fgrGroupNumber
      // 35 = 33 + 2. tRecBuffer derives positions from tFieldLength instead, so the two tables
      // must agree. An unknown index returns 0, like field 0.
      if (fieldNumber == 0)
        return 0;

      if (fieldNumber == 1)
        return 7;

      if (fieldNumber == 2)
        return 31;

      if (fieldNumber == 3)
        return 33;

      if (fieldNumber == 4)
        return 35;

      if (fieldNumber == 5)
        return 59;

      return 0;
    }

    /// <summary>
    /// IZalveroCommonObject method for getting the length of any single field or the entire 
    /// message (VarPortion included).
    /// </summary>
    /// <param name="fieldNumber"></param>
    public Int16 tFieldLength(Int16 fieldNumber)
    {
      // VarPortion's 16325 is 16384 minus the 59-char fixed part. Building and reading the record
      // do not apply it.
      if (fieldNumber == 0)
        return 7;

      if (fieldNumber == 1)
        return 24;

      if (fieldNumber == 2)
        return 2;

      if (fieldNumber == 3)
        return 2;

      if (fieldNumber == 4)
        return 24;

      if (fieldNumber == 5)
        return 16325;

      return 0;
    }

    /// <summary>
    /// IZalveroCommonObject method for getting the Attribute Value associated with an index.
    /// </summary>
    /// <param name="fieldNumber"></param>
    public string tGetFieldValue(Int16 fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return this.fgrID;
        case 1:
          return this.fgrCaseNumber;
        case 2:
          return this.fgrCaseType;
        case 3:
          return this.fgrViewMode;
        case 4:
          return this.fgrGroupNumber;
        case 5:
          return this.VarPortion;
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// IZalveroCommonObject method for setting the index Attribute's Value.
    /// </summary>
    /// <param name="fieldNumber"></param>
    /// <param name="fieldValue"></param>
    public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
    {
      // A null value for a fixed field throws in its setter. VarPortion accepts null.
      switch (fieldNumber)
      {
        case 0:
          this.fgrID = fieldValue;
          break;
        case 1:
          this.fgrCaseNumber = fieldValue;
          break;
        case 2:
          this.fgrCaseType = fieldValue;
          break;
        case 3:
          this.fgrViewMode = fieldValue;
          break;
        case 4:
          this.fgrGroupNumber = fieldValue;
          break;
        case 5:
          this.VarPortion = fieldValue;
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Clear the values in this message object. Blank string or zeroes.
    /// </summary>
    public void tClearRec()
    {
      // With AutoTrimFields off, each fixed field becomes spaces of its width.
      for (Int16 i = 0; i <= tFieldCount; i++)
      {
        tSetFieldValue(i, string.Empty);
      }
    }

    /// <summary>
    /// Build this message object from a source message object
    /// </summary>
    /// <param name="sourceRecObj"></param>
    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Only the simple type Name is compared. The copy goes through the text record, so this
          // object's AutoTrimFields decides the result. Any failure clears every field.
          if (sourceRecObj.GetType().Name == this.GetType().Name)
          {
            this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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

    /// <summary>
    /// Auto Trim the end of the field value.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
    {
      // Trim also strips leading spaces, so a right-aligned value shifts left once padded back
      // into the record.
      if (this._autoTrimFields)
      {
        return fieldValue.Trim();
      }

      return fieldValue.PadRight(fieldLength);
    }

    #endregion

    #region "DataTransferObjectBase methods copied into each object"

    /// <summary>
    /// Pad the end of Fixed length fields and return the record buffer
    /// </summary>
    public string tRecBuffer
    {
      get
      {
        string strTempRec = string.Empty;
        PrepAddToRecord();
        for (Int16 i = 0; i <= (tFieldCount - 1); i++)
        {
          // Pad right everything except the VarPortion
          if (tFieldName(i) != "VarPortion")
          {
            // Setters already cap each value at its width, so padding makes the fixed part exactly
            // 59 chars.
            AddToRecord(
              tGetFieldValue(i).PadRight(tFieldLength(i)),
              -1);
          }
          else if ((tFieldName(i) == "VarPortion"))
          {
            // Don't do anything with VarPortion
            AddToRecord(tGetFieldValue(i), -1);
          }
        }
        // A longer record is returned whole, so VarPortion is never cut.
        return GetRecord(tFixedRecLen);
      }
      set
      {
        // After a failed read or the end of the record, every later field reads as empty.
        PrepGetField(value);
        for (Int16 i = 0; i <= (tFieldCount - 1); i++)
        {
          if (tFieldName(i) != "VarPortion")
          {
            tSetFieldValue(
                    i,
                    GetField(tFieldLength(i)));
          }
          else if ((tFieldName(i) == "VarPortion"))
          {
            // VarPortion takes the rest of the record
            tSetFieldValue(i, GetField(-1));
          }
        }
      }
    }

    /// <summary>
    /// The record length of the entire memory object.
    /// </summary>
    public Int16 tFixedRecLen
    {
      get
      {
        return this._fixedRecordLength;
      }
    }

    /// <summary>
    /// AutoTrimFields property.
    /// </summary>
    public bool AutoTrimFields
    {
      get
      {
        return this._autoTrimFields;
      }
      set
      {
        this._autoTrimFields = value;
        // The round trip re-runs every setter under the new mode and keeps VarPortion as it was.
        this.tRecBuffer = this.tRecBuffer;
      }
    }

    /// <summary>
    /// Number of entries in the function list.
    /// </summary>
    public Int32 tFieldCount
    {
      get
      {
        return this._fieldCount;
      }
    }

    #region "Split/Combine record methods"

    private string _recordToSplit;
    private Int16 _nextStartField;
    private string _recordToBuild;

    /// <summary>
    /// Copies a record buffer into the Data Members.
    /// </summary>
    private void PrepGetField(string entireRecord)
    {
      this._recordToSplit = entireRecord;
      // The cursor is 1-based. -1 means nothing more can be read.
      this._nextStartField = 1;
    }

    /// <summary>
    /// Returns an attribute (field length) from a record buffer
    /// </summary>
    /// <param name="fieldLength"></param>
    private string GetField(Int16 fieldLength)
    {
      string strGetField = string.Empty;

      try
      {
        if (this._nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            // A field that runs past the end throws, so it and every later field come back empty.
            // For example, a 40-char record fills fields 0 to 3 (35 chars) and loses
            // fgrGroupNumber and VarPortion.
            strGetField = _recordToSplit.Substring(this._nextStartField - 1, fieldLength);
            this._nextStartField += fieldLength;
            // A record of exactly 59 chars stops here, so VarPortion reads as empty.
            if (this._nextStartField > this._recordToSplit.Length)
            {
              this._nextStartField = -1;
            }
          }
          else
          {
            strGetField = _recordToSplit.Substring(this._nextStartField - 1);
            this._nextStartField = -1;
          }
        }
      }
      catch
      {
        // A null or empty record also lands here and clears every field.
        this._nextStartField = -1;
        return string.Empty;
      }
      return strGetField;
    }

    /// <summary>
    /// Prepare the record buffer array.
    /// </summary>
    private void PrepAddToRecord()
    {
      this._recordToBuild = string.Empty;
    }

    /// <summary>
    /// Adds the field to the array of record buffers.
    /// </summary>
    private void AddToRecord(string field, Int16 fieldLength)
    {
      // Callers pass -1, so pieces are appended as given.
      if (fieldLength > 0)
        this._recordToBuild = this._recordToBuild +
                  field.PadRight(fieldLength);
      else
        this._recordToBuild = this._recordToBuild + field;
    }

    /// <summary>
    /// Returns the record buffer based on the minimum record length.
    /// </summary>
    /// <param name="smallestLength"></param>
    private string GetRecord(Int16 smallestLength)
    {
      string strGetRec = string.Empty;

      if (this._recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
          strGetRec = this._recordToBuild.PadRight(smallestLength).Substring(
              0,
              smallestLength);
        else
          strGetRec = this._recordToBuild;
      }
      else
        strGetRec = this._recordToBuild;

      return strGetRec;
    }

    #endregion

    #endregion

    #region "Data Transfer members"

    /// <summary>
    /// ID - will contain GRP (7)
    /// </summary>
    public string fgrID
    {
      get
      {
        return this._fgrID;
      }
      // Longer values are cut to 7 and not trimmed. Shorter ones are trimmed or padded to 7. Every
      // fixed field below follows the same rule with its own width.
      set
      {
        // truncate if the value is too long
        if (value.Length > 7)
          this._fgrID = value.Substring(0, 7);
        else
          this._fgrID = GetAutoTrimmedField(value, 7);
      }
    }

    /// <summary>
    /// CaseNumber of the case used to display this group window (24)
    /// </summary>
    public string fgrCaseNumber
    {
      get
      {
        return this._fgrCaseNumber;
      }
      set
      {
        // truncate if the value is too long
        if (value.Length > 24)
          this._fgrCaseNumber = value.Substring(0, 24);
        else
          this._fgrCaseNumber = GetAutoTrimmedField(value, 24);
      }
    }

    /// <summary>
    /// Type of the case used to display this group window (2)
    /// </summary>
    public string fgrCaseType
    {
      get
      {
        return this._fgrCaseType;
      }
      set
      {
        // truncate if the value is too long
        if (value.Length > 2)
          this._fgrCaseType = value.Substring(0, 2);
        else
          this._fgrCaseType = GetAutoTrimmedField(value, 2);
      }
    }

    /// <summary>
    /// View Mode to draw the case groups (2)
    /// </summary>
    public string fgrViewMode
    {
      get
      {
        return this._fgrViewMode;
      }
      set
      {
        // truncate if the value is too long
        if (value.Length > 2)
          this._fgrViewMode = value.Substring(0, 2);
        else
          this._fgrViewMode = GetAutoTrimmedField(value, 2);
      }
    }

    /// <summary>
    /// Case or Group numbers (24)
    /// </summary>
    public string fgrGroupNumber
    {
      get
      {
        return this._fgrGroupNumber;
      }
      set
      {
        // truncate if the value is too long
        if (value.Length > 24)
          this._fgrGroupNumber = value.Substring(0, 24);
        else
          this._fgrGroupNumber = GetAutoTrimmedField(value, 24);
      }
    }

    /// <summary>
    /// VarPortion contains the CaseNumber for the (first case of each new group) (16325)
    /// </summary>
    public string VarPortion
    {
      get
      {
        return this._varPortion;
      }
      set
      {
        // There is no length limit or null check here. A null VarPortion adds nothing to the built
        // record.
        this._varPortion = value;
      }
    }

    #endregion
  }
}
