using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// ZALVERO object for MSG WLT2FMS: WhenLocTOTunered Case Transfer
  /// 
  /// </summary>
  [Serializable]
  public class MSGFMSCaseTransferString : IDisposable,
     IZalveroCommonObject
  {
    #region "Member variables"

    /// <summary>
    /// Record length of the structure.
    /// </summary>
    private Int16 _fixedRecordLength = 84;

    /// <summary>
    /// Ten indexed fields: nine fixed ones totalling 84 chars (24+7+2+20+1+2+24+2+2), which equals
    /// _fixedRecordLength and VarPortion's start, then VarPortion. tRecBuffer walks indices 0 to
    /// _fieldCount-1, so this count, the switches and the length table must change together.
    /// </summary>
    private Int32 _fieldCount = 10;
    private string _fctCaseNumber = string.Empty;

    private string _fctId = string.Empty;

    private string _fctViewMode = string.Empty;

    private string _fctOrigCaseNumber = string.Empty;

    private string _fctKeepEditFlag = string.Empty;

    private string _fctCaseType = string.Empty;

    private string _fctGroupNumber = string.Empty;

    private string _fctThisNum = string.Empty;

    private string _fctTotalNum = string.Empty;

    private string _varPortion = string.Empty;

    #endregion

    #region "Constructors/Destructors"

    /// <summary>
    /// Create a new MSGFMSCaseTransferString message object.
    /// </summary>
    public MSGFMSCaseTransferString()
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
      // No resources are held; disposal only sets the flag.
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
      // as the unpadded tail, so that name must stay as spelled and stay on the last index.
      switch (fieldNumber)
      {
        case 0:
          return "fctCaseNumber";
        case 1:
          return "fctId";
        case 2:
          return "fctViewMode";
        case 3:
          return "fctOrigCaseNumber";
        case 4:
          return "fctKeepEditFlag";
        case 5:
          return "fctCaseType";
        case 6:
          return "fctGroupNumber";
        case 7:
          return "fctThisNum";
        case 8:
          return "fctTotalNum";
        case 9:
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
      // Unknown names give -1.
      switch (fieldName)
      {
        case "fctCaseNumber":
          return 0;
        case "fctId":
          return 1;
        case "fctViewMode":
          return 2;
        case "fctOrigCaseNumber":
          return 3;
        case "fctKeepEditFlag":
          return 4;
        case "fctCaseType":
          return 5;
        case "fctGroupNumber":
          return 6;
        case "fctThisNum":
          return 7;
        case "fctTotalNum":
          return 8;
        case "VarPortion":
          return 9;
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
      // Zero-based offsets, each the previous start plus the previous length, e.g.
      // fctOrigCaseNumber 33 = 31 + 2. tRecBuffer does not read these; it derives positions from
      // tFieldLength in index order, so the two tables must agree. An unknown index returns 0, the
      // same as field 0.
      if (fieldNumber == 0)
        return 0;

      if (fieldNumber == 1)
        return 24;

      if (fieldNumber == 2)
        return 31;

      if (fieldNumber == 3)
        return 33;

      if (fieldNumber == 4)
        return 53;

      if (fieldNumber == 5)
        return 54;

      if (fieldNumber == 6)
        return 56;

      if (fieldNumber == 7)
        return 80;

      if (fieldNumber == 8)
        return 82;

      if (fieldNumber == 9)
        return 84;

      return 0;
    }

    /// <summary>
    /// IZalveroCommonObject method for getting the length of any single field or the entire 
    /// message (VarPortion included).
    /// </summary>
    /// <param name="fieldNumber"></param>
    public Int16 tFieldLength(Int16 fieldNumber)
    {
      // These lengths drive both padding and splitting. VarPortion's 16300 is 16384 minus the
      // 84-char fixed part; building and reading the record do not apply it.
      if (fieldNumber == 0)
        return 24;

      if (fieldNumber == 1)
        return 7;

      if (fieldNumber == 2)
        return 2;

      if (fieldNumber == 3)
        return 20;

      if (fieldNumber == 4)
        return 1;

      if (fieldNumber == 5)
        return 2;

      if (fieldNumber == 6)
        return 24;

      if (fieldNumber == 7)
        return 2;

      if (fieldNumber == 8)
        return 2;

      if (fieldNumber == 9)
        return 16300;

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
          return this.fctCaseNumber;
        case 1:
          return this.fctId;
        case 2:
          return this.fctViewMode;
        case 3:
          return this.fctOrigCaseNumber;
        case 4:
          return this.fctKeepEditFlag;
        case 5:
          return this.fctCaseType;
        case 6:
          return this.fctGroupNumber;
        case 7:
          return this.fctThisNum;
        case 8:
          return this.fctTotalNum;
        case 9:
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
      // Values go through the property setters, so each one is cut, trimmed or padded to its
      // width. A null value for a fixed field throws on the Length check, but VarPortion accepts
      // null.
      switch (fieldNumber)
      {
        case 0:
          this.fctCaseNumber = fieldValue;
          break;
        case 1:
          this.fctId = fieldValue;
          break;
        case 2:
          this.fctViewMode = fieldValue;
          break;
        case 3:
          this.fctOrigCaseNumber = fieldValue;
          break;
        case 4:
          this.fctKeepEditFlag = fieldValue;
          break;
        case 5:
          this.fctCaseType = fieldValue;
          break;
        case 6:
          this.fctGroupNumber = fieldValue;
          break;
        case 7:
          this.fctThisNum = fieldValue;
          break;
        case 8:
          this.fctTotalNum = fieldValue;
          break;
        case 9:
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
      // Each fixed field becomes spaces of its width, or stays empty when AutoTrimFields is on.
      // VarPortion becomes empty.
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
          // Only the simple type Name is compared. The copy passes through the text record, so the
          // result follows this object's AutoTrimFields, not the source's. A null or other-typed
          // source, or any exception, clears every field.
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
      // Trim removes leading as well as trailing white space, so " 7" is stored as "7" and later
      // padded to "7 ", which moves it left in the record.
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
            // Padding alone gives each fixed field its exact width because the setters already cut
            // longer values. The fixed part is therefore always 84 chars.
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
        // GetRecord only pads a shorter record and never cuts, so a non-empty VarPortion makes the
        // result longer than tFixedRecLen.
        return GetRecord(tFixedRecLen);
      }
      set
      {
        // Fields are read in index order from one cursor. Once a read fails or reaches the end,
        // every later field, VarPortion included, comes back empty.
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
        // Round-tripping through the record re-runs every setter. Switching on trims the stored
        // values, and switching off pads them back to width. VarPortion is carried over unchanged.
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
      // The cursor is 1-based. A value of -1 means nothing more can be read.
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
            // Substring throws when a field would run past the end, so a record that stops inside
            // a field gives an empty value for that field and all later ones, not a partial value.
            // For example, a 50-char record fills fields 0 to 2 (33 chars) and leaves
            // fctOrigCaseNumber onward empty.
            strGetField = _recordToSplit.Substring(this._nextStartField - 1, fieldLength);
            this._nextStartField += fieldLength;
            // A record of exactly 84 chars ends here with cursor 85, so VarPortion reads as empty.
            if (this._nextStartField > this._recordToSplit.Length)
            {
              this._nextStartField = -1;
            }
          }
          else
          {
            // A length of zero or less takes the rest of the record from the cursor.
            strGetField = _recordToSplit.Substring(this._nextStartField - 1);
            this._nextStartField = -1;
          }
        }
      }
      catch
      {
        // A null or empty record also lands here, so setting tRecBuffer to either clears every
        // field.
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
      // tRecBuffer pads fixed fields itself and always passes -1, so pieces are appended as given.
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
    /// CaseNumber (24)
    /// </summary>
    public string fctCaseNumber
    {
      get
      {
        return this._fctCaseNumber;
      }
      // Longer values are cut to 24 and not trimmed, even with AutoTrimFields on. Shorter ones are
      // trimmed or padded to 24. Every fixed field below follows the same rule with its own width.
      set
      {
        // truncate if the value is too long
        if (value.Length > 24)
          this._fctCaseNumber = value.Substring(0, 24);
        else
          this._fctCaseNumber = GetAutoTrimmedField(value, 24);
      }
    }

    /// <summary>
    /// ID - will contain UK or UD (7)
    /// </summary>
    public string fctId
    {
      get
      {
        return this._fctId;
      }
      set
      {
        // truncate if the value is too long
        if (value.Length > 7)
          this._fctId = value.Substring(0, 7);
        else
          this._fctId = GetAutoTrimmedField(value, 7);
      }
    }

    /// <summary>
    /// ViewMode contains to disposition code (2)
    /// </summary>
    public string fctViewMode
    {
      get
      {
        return this._fctViewMode;
      }
      set
      {
        // truncate if the value is too long
        if (value.Length > 2)
          this._fctViewMode = value.Substring(0, 2);
        else
          this._fctViewMode = GetAutoTrimmedField(value, 2);
      }
    }

    /// <summary>
    /// PassedCaseNumber - original case number for the first case in the group (20)
    /// </summary>
    public string fctOrigCaseNumber
    {
      get
      {
        return this._fctOrigCaseNumber;
      }
      set
      {
        // truncate if the value is too long
        if (value.Length > 20)
          this._fctOrigCaseNumber = value.Substring(0, 20);
        else
          this._fctOrigCaseNumber = GetAutoTrimmedField(value, 20);
      }
    }

    /// <summary>
    /// KepEditFlag: K or no value - what to do with the copy (1)
    /// </summary>
    public string fctKeepEditFlag
    {
      get
      {
        return this._fctKeepEditFlag;
      }
      set
      {
        // truncate if the value is too long
        if (value.Length > 1)
          this._fctKeepEditFlag = value.Substring(0, 1);
        else
          this._fctKeepEditFlag = GetAutoTrimmedField(value, 1);
      }
    }

    /// <summary>
    /// CaseType (2)
    /// </summary>
    public string fctCaseType
    {
      get
      {
        return this._fctCaseType;
      }
      set
      {
        // truncate if the value is too long
        if (value.Length > 2)
          this._fctCaseType = value.Substring(0, 2);
        else
          this._fctCaseType = GetAutoTrimmedField(value, 2);
      }
    }

    /// <summary>
    /// GroupNumber (24)
    /// </summary>
    public string fctGroupNumber
    {
      get
      {
        return this._fctGroupNumber;
      }
      set
      {
        // truncate if the value is too long
        if (value.Length > 24)
          this._fctGroupNumber = value.Substring(0, 24);
        else
          this._fctGroupNumber = GetAutoTrimmedField(value, 24);
      }
    }

    /// <summary>
    /// Current case number when there are multiple cases with the disposition (2)
    /// </summary>
    public string fctThisNum
    {
      get
      {
        return this._fctThisNum;
      }
      set
      {
        // truncate if the value is too long
        if (value.Length > 2)
          this._fctThisNum = value.Substring(0, 2);
        else
          this._fctThisNum = GetAutoTrimmedField(value, 2);
      }
    }

    /// <summary>
    /// Total case count when there are multiple cases with the disposition (2)
    /// </summary>
    public string fctTotalNum
    {
      get
      {
        return this._fctTotalNum;
      }
      set
      {
        // truncate if the value is too long
        if (value.Length > 2)
          this._fctTotalNum = value.Substring(0, 2);
        else
          this._fctTotalNum = GetAutoTrimmedField(value, 2);
      }
    }

    /// <summary>
    /// VarPortion contains the List of Call and closed CAD Cases (16300)
    /// </summary>
    public string VarPortion
    {
      get
      {
        return this._varPortion;
      }
      set
      {
        // There is no length limit or null check here. A null VarPortion adds nothing when the
        // record is built.
        this._varPortion = value;
      }
    }

    #endregion
  }
}
