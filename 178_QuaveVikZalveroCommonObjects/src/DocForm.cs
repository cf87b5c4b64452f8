namespace QuaveVik.Zalvero.Common.Objects
{
  using System;

  /// <summary>
  /// One document-form definition: thirteen fixed fields laid end to end in exactly 509 characters.
  /// It has no VarPortion, so nothing past position 509 survives a round trip through tRecBuffer.
  /// </summary>
  [Serializable]
	public class DocForm : IDisposable, IZalveroCommonObject
  {
    private bool _disposed = false;

    /// <summary>
    /// 509 is the sum of all thirteen widths (32+255+8+4+7+8+4+7+1+1+3+1+178), i.e. Filler's start
    /// of 331 plus its 178; changing any width means moving this, the later start positions and the
    /// Filler literal with it.
    /// </summary>
    private short     _fixedRecordLength = 509;
    /// <summary>
    /// Field numbers run 0 to 12; the tRecBuffer loops and every lookup switch depend on this count
    /// matching their cases.
    /// </summary>
    private int       _fieldCount        = 13;

    private string    _docFormGUID       = string.Empty;
    private string    _description       = string.Empty;
    private string    _createdDate       = string.Empty;
    private string    _createdTime       = string.Empty;
    private string    _createdID         = string.Empty;
    private string    _modifiedDate      = string.Empty;
    private string    _modifiedTime      = string.Empty;
    private string    _modifiedID        = string.Empty;
    private string    _attachByDefaultYN = string.Empty;
    private string    _activeYN          = string.Empty;
    private string    _docType           = string.Empty;
    private string    _exportToMobile    = string.Empty;
    private string    _filler            = string.Empty;

    private bool      _autoTrimFields    = false;

    /// <summary>
    /// Scratch state for one build or split pass; both halves of tRecBuffer overwrite it, so two
    /// passes on the same object must not run at once.
    /// </summary>
    private string    _recordToSplit,
                      _recordToBuild;
    /// <summary>
    /// 1-based position of the next unread character, or -1 once the record is used up or a read
    /// has failed.
    /// </summary>
    private short     _nextStartField;

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" 
    /// 
    /// Constructor
    /// </summary>
    public DocForm()
    {
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" 
    /// 
    /// Dispose Method - Needed to Implement the "IDisposable" Interface
    /// </summary>
    #region Implementation of IDisposable
    public void Dispose()
    {
      Dispose(true);

      GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
      // Only the flag changes; nothing in this class reads _disposed, so the object keeps working
      // after Dispose.
      if ( !this._disposed )
      {
        this._disposed = true;
      }
    }
    #endregion

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" 
    /// 
    /// AutoTrimFields Property - Supports Whether the Field Values are Auto Trimmed or Not When the tRecBuffer is Built
    /// </summary>
    public bool AutoTrimFields
    {
      get { return _autoTrimFields; }
      set
      {
        // The flag must be set before the round trip below, because the setters apply the new mode
        // as they re-store each field.
        _autoTrimFields = value;
        this.tRecBuffer = this.tRecBuffer;        // This Re-Builds the FieldValues so that any Auto-Trimmed Characters are Truly Reflected in the Object
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" 
    /// 
    /// tFieldCount Property - Indicates How Many Fields are in the Object
    /// </summary>
    public int tFieldCount
    {
      get { return _fieldCount; }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" 
    /// 
    /// tRecBuffer Property - Get/Set the Record that the Defines the Object's Behavior with a Data Layer for Interaction
    /// </summary>
    public string tRecBuffer
    {
      get
      {
        string lEntireRecord = string.Empty;

        this.PrepAddToRecord();

        for (short lFieldNumber = 0 ; lFieldNumber <= this.tFieldCount - 1 ; lFieldNumber++)
        {
          if ( this.tFieldName(lFieldNumber) != "VarPortion" )
          {
            // No field here is named VarPortion, so every field takes this padded branch and the
            // built record is exactly 509 characters; setters have already cut each value to its
            // width.
            this.AddToRecord(this.tGetFieldValue(lFieldNumber).PadRight(this.tFieldLength(lFieldNumber)), -1);
          }
          else if ( this.tFieldName(lFieldNumber) == "VarPortion" )
          {
            this.AddToRecord(this.tGetFieldValue(lFieldNumber), -1);
          }
        }

        // The built text is already 509 long, so this returns it unchanged.
        return GetRecord(this.tFixedRecLen);
      }
      set
      {
        // An empty, null or short value does not throw: failed reads come back as empty strings,
        // and each field is then stored through its property under the current trim mode.
        this.PrepGetField(value);

        for (short lFieldNumber = 0 ; lFieldNumber <= this.tFieldCount - 1 ; lFieldNumber++)
        {
          if ( this.tFieldName(lFieldNumber) != "VarPortion" )
          {
            // Characters after position 509 are never read. Example: a 400-character record fills
            // fields 0 to 11 (ending at 331), Filler then needs 178 more, the read fails and
            // Filler comes back empty.
            tSetFieldValue(lFieldNumber, GetField(this.tFieldLength(lFieldNumber)));
          }
          else if ( this.tFieldName(lFieldNumber) == "VarPortion" )
          {
            tSetFieldValue(lFieldNumber, GetField(-1));                           // Go Grab the Rest of the String
          }
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" - Fixed-Length Portion of the Object
    /// 
    /// DocFormGUID Property
    /// </summary>
    public string DocFormGUID
    {
      get { return _docFormGUID; }
      set
      {
        // value must not be null, since its Length is read first. A longer value is cut to the
        // width without trimming even when AutoTrimFields is on; e.g. a 40-character value keeps
        // its first 32 characters as they are.
        if (value.Length > this.tFieldLength(0))
        {
          _docFormGUID = value.Substring(0, this.tFieldLength(0));
        }
        else
        {
          _docFormGUID = GetAutoTrimmedField(value, this.tFieldLength(0));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" - Fixed-Length Portion of the Object
    /// 
    /// Description Property
    /// </summary>
    public string Description
    {
      get { return _description; }
      set
      {
        if (value.Length > this.tFieldLength(1))
        {
          _description = value.Substring(0, this.tFieldLength(1));
        }
        else
        {
          _description = GetAutoTrimmedField(value, this.tFieldLength(1));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" - Fixed-Length Portion of the Object
    /// 
    /// CreatedDate Property
    /// </summary>
    public string CreatedDate
    {
      get { return _createdDate; }
      set
      {
        if (value.Length > this.tFieldLength(2))
        {
          _createdDate = value.Substring(0, this.tFieldLength(2));
        }
        else
        {
          _createdDate = GetAutoTrimmedField(value, this.tFieldLength(2));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" - Fixed-Length Portion of the Object
    /// 
    /// CreatedTime Property
    /// </summary>
    public string CreatedTime
    {
      get { return _createdTime; }
      set
      {
        if (value.Length > this.tFieldLength(3))
        {
          _createdTime = value.Substring(0, this.tFieldLength(3));
        }
        else
        {
          _createdTime = GetAutoTrimmedField(value, this.tFieldLength(3));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" - Fixed-Length Portion of the Object
    /// 
    /// CreatedID Property
    /// </summary>
    public string CreatedID
    {
      get { return _createdID; }
      set
      {
        if (value.Length > this.tFieldLength(4))
        {
          _createdID = value.Substring(0, this.tFieldLength(4));
        }
        else
        {
          _createdID = GetAutoTrimmedField(value, this.tFieldLength(4));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" - Fixed-Length Portion of the Object
    /// 
    /// ModifiedDate Property
    /// </summary>
    public string ModifiedDate
    {
      get { return _modifiedDate; }
      set
      {
        if (value.Length > this.tFieldLength(5))
        {
          _modifiedDate = value.Substring(0, this.tFieldLength(5));
        }
        else
        {
          _modifiedDate = GetAutoTrimmedField(value, this.tFieldLength(5));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" - Fixed-Length Portion of the Object
    /// 
    /// ModifiedTime Property
    /// </summary>
    public string ModifiedTime
    {
      get { return _modifiedTime; }
      set
      {
        if (value.Length > this.tFieldLength(6))
        {
          _modifiedTime = value.Substring(0, this.tFieldLength(6));
        }
        else
        {
          _modifiedTime = GetAutoTrimmedField(value, this.tFieldLength(6));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" - Fixed-Length Portion of the Object
    /// 
    /// ModifiedID Property
    /// </summary>
    public string ModifiedID
    {
      get { return _modifiedID; }
      set
      {
        if (value.Length > this.tFieldLength(7))
        {
          _modifiedID = value.Substring(0, this.tFieldLength(7));
        }
        else
        {
          _modifiedID = GetAutoTrimmedField(value, this.tFieldLength(7));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" - Fixed-Length Portion of the Object
    /// 
    /// AttachByDefaultYN Property
    /// </summary>
    public string AttachByDefaultYN
    {
      get { return _attachByDefaultYN; }
      set
      {
        if (value.Length > this.tFieldLength(8))
        {
          _attachByDefaultYN = value.Substring(0, this.tFieldLength(8));
        }
        else
        {
          _attachByDefaultYN = GetAutoTrimmedField(value, this.tFieldLength(8));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" - Fixed-Length Portion of the Object
    /// 
    /// ActiveYN Property
    /// </summary>
    public string ActiveYN
    {
      get { return _activeYN; }
      set
      {
        if (value.Length > this.tFieldLength(9))
        {
          _activeYN = value.Substring(0, this.tFieldLength(9));
        }
        else
        {
          _activeYN = GetAutoTrimmedField(value, this.tFieldLength(9));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" - Fixed-Length Portion of the Object
    /// 
    /// DocType Property
    /// </summary>
    public string DocType
    {
      get { return _docType; }
      set
      {
        if (value.Length > this.tFieldLength(10))
        {
          _docType = value.Substring(0, this.tFieldLength(10));
        }
        else
        {
          _docType = GetAutoTrimmedField(value, this.tFieldLength(10));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" - Fixed-Length Portion of the Object
    /// 
    /// ExportToMobile Property
    /// </summary>
    public string ExportToMobile
    {
      get { return _exportToMobile; }
      set
      {
        if (value.Length > this.tFieldLength(11))
        {
          _exportToMobile = value.Substring(0, this.tFieldLength(11));
        }
        else
        {
          _exportToMobile = GetAutoTrimmedField(value, this.tFieldLength(11));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" - Fixed-Length Portion of the Object
    /// 
    /// Filler Property
    /// </summary>
    public string Filler
    {
      get { return _filler; }
      set
      {
        // 178 must stay equal to tFieldLength(12); this setter does not read the table.
        if (value.Length > 178)
        {
          _filler = value.Substring(0, 178);
        }
        else
        {
          _filler = GetAutoTrimmedField(value, 178);
        }
      }
    }

    #region IZalveroCommonObject Members

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" 
    /// 
    /// tFieldName Method
    /// </summary>
    /// <param name="fieldNumber"></param>
    /// <returns></returns>
    public string tFieldName(short fieldNumber)
    {
      // Names must match tFieldByName and the property names; an unknown number gives an empty
      // string.
      switch (fieldNumber)
      {
        case 0 :
          return "DocFormGUID";
        case 1 :
          return "Description";
        case 2 :
          return "CreatedDate";
        case 3 :
          return "CreatedTime";
        case 4 :
          return "CreatedID";
        case 5 :
          return "ModifiedDate";
        case 6 :
          return "ModifiedTime";
        case 7 :
          return "ModifiedID";
        case 8 :
          return "AttachByDefaultYN";
        case 9 :
          return "ActiveYN";
        case 10 :
          return "DocType";
        case 11 :
          return "ExportToMobile";
        case 12 :
          return "Filler";
        default :
          return string.Empty;
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" 
    /// 
    /// tFieldByName Method
    /// </summary>
    /// <param name="fieldName"></param>
    /// <returns></returns>
    public short tFieldByName(string fieldName)
    {
      // Exact, case-sensitive match; an unknown name gives -1.
      switch (fieldName)
      {
        case "DocFormGUID" :
          return 0;
        case "Description" :
          return 1;
        case "CreatedDate" :
          return 2;
        case "CreatedTime" :
          return 3;
        case "CreatedID" :
          return 4;
        case "ModifiedDate" :
          return 5;
        case "ModifiedTime" :
          return 6;
        case "ModifiedID" :
          return 7;
        case "AttachByDefaultYN" :
          return 8;
        case "ActiveYN" :
          return 9;
        case "DocType" :
          return 10;
        case "ExportToMobile" :
          return 11;
        case "Filler" :
          return 12;
        default :
          return -1;
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" 
    /// 
    /// tFieldStartPosition Method
    /// </summary>
    /// <param name="fieldNumber"></param>
    /// <returns></returns>
    public short tFieldStartPosition(short fieldNumber)
    {
      // 0-based offsets, each the previous start plus the previous width (e.g. Description at 32 =
      // 0 + 32, Filler at 331 = 330 + 1). tRecBuffer does not read these, so they must be kept in
      // step with tFieldLength by hand; an unknown number returns 0, the same as field 0.
      switch (fieldNumber)
      {
        case 0 :
          return 0;
        case 1 :
          return 32;
        case 2 :
          return 287;
        case 3 :
          return 295;
        case 4 :
          return 299;
        case 5 :
          return 306;
        case 6 :
          return 314;
        case 7 :
          return 318;
        case 8 :
          return 325;
        case 9 :
          return 326;
        case 10 :
          return 327;
        case 11 :
          return 330;
        case 12 :
          return 331;
        default :
          return 0;
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" 
    /// 
    /// tFieldLength Method
    /// </summary>
    /// <param name="fieldNumber"></param>
    /// <returns></returns>
    public short tFieldLength(short fieldNumber)
    {
      // Widths the setters cut and pad to and tRecBuffer splits by; an unknown number gives 0.
      switch (fieldNumber)
      {
        case 0 :
          return 32;
        case 1 :
          return 255;
        case 2 :
          return 8;
        case 3 :
          return 4;
        case 4 :
          return 7;
        case 5 :
          return 8;
        case 6 :
          return 4;
        case 7 :
          return 7;
        case 8 :
          return 1;
        case 9 :
          return 1;
        case 10 :
          return 3;
        case 11 :
          return 1;
        case 12 :
          return 178;
        default :
          return 0;
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" 
    /// 
    /// tGetFieldValue Method
    /// </summary>
    /// <param name="fieldNumber"></param>
    /// <returns></returns>
    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0 :
          return this.DocFormGUID;
        case 1 :
          return this.Description;
        case 2 :
          return this.CreatedDate;
        case 3 :
          return this.CreatedTime;
        case 4 :
          return this.CreatedID;
        case 5 :
          return this.ModifiedDate;
        case 6 :
          return this.ModifiedTime;
        case 7 :
          return this.ModifiedID;
        case 8 :
          return this.AttachByDefaultYN;
        case 9 :
          return this.ActiveYN;
        case 10 :
          return this.DocType;
        case 11 :
          return this.ExportToMobile;
        case 12 :
          return this.Filler;
        default :
          return string.Empty;
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" 
    /// 
    /// tSetFieldValue Method
    /// </summary>
    /// <param name="fieldNumber"></param>
    /// <param name="fieldValue"></param>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      // Each value goes through its property, so it is cut and then padded or trimmed, and null
      // throws there; an unknown number is ignored.
      switch (fieldNumber)
      {
        case 0 :
          this.DocFormGUID = fieldValue;
          break;
        case 1 :
          this.Description = fieldValue;
          break;
        case 2 :
          this.CreatedDate = fieldValue;
          break;
        case 3 :
          this.CreatedTime = fieldValue;
          break;
        case 4 :
          this.CreatedID = fieldValue;
          break;
        case 5 :
          this.ModifiedDate = fieldValue;
          break;
        case 6 :
          this.ModifiedTime = fieldValue;
          break;
        case 7 :
          this.ModifiedID = fieldValue;
          break;
        case 8 :
          this.AttachByDefaultYN = fieldValue;
          break;
        case 9 :
          this.ActiveYN = fieldValue;
          break;
        case 10 :
          this.DocType = fieldValue;
          break;
        case 11 :
          this.ExportToMobile = fieldValue;
          break;
        case 12 :
          this.Filler = fieldValue;
          break;
        default :
          break;
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" 
    /// 
    /// tClearRec Method
    /// </summary>
    public void tClearRec()
    {
      // With AutoTrimFields off, every field ends up as full-width spaces rather than an empty
      // string.
      for (short lFieldNumber = 0 ; lFieldNumber <= this.tFieldCount - 1 ; lFieldNumber++)
      {
        this.tSetFieldValue(lFieldNumber, string.Empty);
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" 
    /// 
    /// tClone Method - Supports Creating/Assigning a Clone of Another "DocForm" Object
    /// </summary>
    /// <param name="sourceRecObj"></param>
    public void tClone(System.Object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Only the type's name is compared, not its namespace. The source's record is replayed
          // through this object's setters, so the source's AutoTrimFields setting is not copied.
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
        // A null source, another type or any failure leaves this object as if cleared, because an
        // empty buffer makes every read fail.
        this.tRecBuffer = string.Empty;
      }

    }
    #endregion

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" 
    /// 
    /// tFixedRecLen Property - Returns the Fixed-Length Portion of the Object's tRecBuffer, Typically Used to Determine if there is a Variable-Length Portion of the Object's tRecBuffer
    /// </summary>
    public short tFixedRecLen
    {
      get { return _fixedRecordLength; }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "DocForm" 
    /// 
    /// Private Support Methods
    /// </summary>
    #region Private Support Methods
    /// <summary>
    /// tFieldValue "GetAutoTrimmedField" Function - Supports the AutoTrimFields Property in Either Returning a "Trimmed" or PadRight()'ed Field Value
    /// </summary>
    /// <param name="fieldValue"></param>
    /// <returns></returns>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      // Callers only pass values no longer than fieldLength, so with trimming off the result is
      // exactly that long; Trim also drops leading spaces.
      if (_autoTrimFields)
        return fieldValue.Trim();
      else
        return fieldValue.PadRight(fieldLength);
    }

    /// <summary>
    /// tRecBuffer "Property Helper" Methods - "PrepAddToRecord", "AddToRecord", "GetRecord", "PrepGetField" and "GetField"
    /// </summary>
    #region Property Helper Methods
    /// <summary>
    /// "PrepAddToRecord" and "AddToRecord" Methods - Help to Build a tRecBuffer
    /// </summary>
    #region tRecBuffer Property Get
    /// <summary>
    /// Ready the Controlling Variable to Build a tRecBuffer
    /// </summary>
    private void PrepAddToRecord()
    {
      // Must run before the first AddToRecord, since the builder appends to whatever the last pass
      // left.
      _recordToBuild = string.Empty;
    }

    /// <summary>
    /// Add the Field to the Control Variable
    /// </summary>
    /// <param name="field"></param>
    /// <param name="fieldLength"></param>
    private void AddToRecord(string field, short fieldLength)
    {
      if (fieldLength > 0)
        _recordToBuild += field.PadRight(fieldLength);
      else
        _recordToBuild += field;
    }
    #endregion

    /// <summary>
    /// "GetRecord" Method - Helps to Make Sure that a tRecBuffer is at Least as Long as "X" 
    /// </summary>
    #region Part of tRecBuffer Property Get
    /// <summary>
    /// Returns the Finished Product as a Record of at Least a Given Length
    /// </summary>
    /// <param name="smallestLength"></param>
    /// <returns></returns>
    private string GetRecord(short smallestLength)
    {
      string lNewRec = string.Empty;

      // Only ever pads; a longer record is returned whole.
      if (_recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
          lNewRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        else
          lNewRec = _recordToBuild;
      }
      else
      {
        lNewRec = _recordToBuild;
      }

      return lNewRec;
    }
    #endregion

    /// <summary>
    /// "PrepGetField" and "GetField" Methods - Help to Split Apart a tRecBuffer 
    /// </summary>
    #region tRecBuffer Property Set
    /// <summary>
    /// Ready the Controlling Variables to Split Apart a tRecBuffer
    /// </summary>
    /// <param name="entireRecord"></param>
    private void PrepGetField(string entireRecord)
    {
      _recordToSplit = entireRecord;
      // The cursor is 1-based; GetField subtracts 1 when taking a substring.
      _nextStartField = 1;
    }

    /// <summary>
    /// Returns the Next Field the the Split String
    /// </summary>
    /// <param name="fieldLength"></param>
    /// <returns></returns>
    private string GetField(short fieldLength)
    {
      string lFieldToReturn = string.Empty;

      try
      {
        // Zero or less means an earlier read ran off the end or failed, so every later field gets
        // an empty string.
        if (_nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            // Substring throws if fewer than fieldLength characters remain, so a cut-off field is
            // dropped rather than returned in part.
            lFieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            _nextStartField += fieldLength;

            // For a 509-character record this happens right after Filler, the last field.
            if (_nextStartField > _recordToSplit.Length)
            {
              _nextStartField = -1;
            }
          }
          else
          {
            lFieldToReturn = _recordToSplit.Substring(_nextStartField - 1);
            _nextStartField = -1;
          }
        }
      }
      catch
      {
        // Also reached for a null record, since calling Substring on null throws.
        _nextStartField = -1;
        return string.Empty;
      }

      return lFieldToReturn;
    }
    #endregion
    #endregion
    #endregion
  }
}
