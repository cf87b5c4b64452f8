namespace QuaveVik.Zalvero.Common.Objects
{
  using System;

  /// <summary>
  /// One medication-dispensing record: sixteen fixed fields laid end to end in 1294 characters,
  /// then VarPortion, which takes whatever text follows. The field order, names and widths in the
  /// t* lookup methods must agree with each other and with _fixedRecordLength and _fieldCount.
  /// </summary>
  [Serializable]
	public class Dispense : IDisposable, IZalveroCommonObject
  {
    private bool _disposed = false;

    /// <summary>
    /// 1294 is the sum of the first sixteen widths (11+8+3+3+7+20+1+100+100+8+4+7+8+4+11+999) and
    /// equals VarPortion's start position. Changing any width means moving this, every later start
    /// position and the Filler and Variable literals with it.
    /// </summary>
    private short     _fixedRecordLength = 1294;
    /// <summary>
    /// Field numbers run 0 to 16; the tRecBuffer loops and every lookup switch depend on this count
    /// matching their cases.
    /// </summary>
    private int       _fieldCount        = 17;

    private string    _sSN               = string.Empty;
    private string    _forDate           = string.Empty;
    private string    _troop             = string.Empty;
    private string    _barracks          = string.Empty;
    private string    _modifiedID        = string.Empty;
    private string    _jailNum           = string.Empty;
    private string    _completeYN        = string.Empty;
    private string    _comments          = string.Empty;
    private string    _otherDrugsGiven   = string.Empty;
    private string    _createdDate       = string.Empty;
    private string    _createdTime       = string.Empty;
    private string    _createdID         = string.Empty;
    private string    _modifiedDate      = string.Empty;
    private string    _modifiedTime      = string.Empty;
    private string    _filler            = string.Empty;
    private string    _variable          = string.Empty;
    private string    _varPortion        = string.Empty;

    private bool      _autoTrimFields    = false;

    /// <summary>
    /// Scratch state for one build or split pass; both halves of tRecBuffer overwrite it, so two
    /// passes on the same object must not run at once.
    /// </summary>
    private string    _recordToSplit,
                      _recordToBuild;
    /// <summary>
    /// 1-based position of the next unread character in _recordToSplit, or -1 once the record is
    /// used up or a read has failed.
    /// </summary>
    private short     _nextStartField;

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" 
    /// 
    /// Constructor
    /// </summary>
    public Dispense()
    {
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" 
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
    /// Object Type - "Dispense" 
    /// 
    /// AutoTrimFields Property - Supports Whether the Field Values are Auto Trimmed or Not When the tRecBuffer is Built
    /// </summary>
    public bool AutoTrimFields
    {
      get { return _autoTrimFields; }
      set
      {
        // The flag must be set before the round trip below, because the setters apply the new mode
        // as they re-store each field: turning it on strips surrounding spaces, turning it off
        // pads every fixed field back to full width.
        _autoTrimFields = value;
        this.tRecBuffer = this.tRecBuffer;        // This Re-Builds the FieldValues so that any Auto-Trimmed Characters are Truly Reflected in the Object
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" 
    /// 
    /// tFieldCount Property - Indicates How Many Fields are in the Object
    /// </summary>
    public int tFieldCount
    {
      get { return _fieldCount; }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" 
    /// 
    /// tRecBuffer Property - Get/Set the Record that the Defines the Object's Behavior with a Data Layer for Interaction
    /// </summary>
    public string tRecBuffer
    {
      get
      {
        string lEntireRecord = string.Empty;

        // Fields are appended in field-number order; each position comes only from that order and
        // the widths before it, never from tFieldStartPosition.
        this.PrepAddToRecord();

        for (short lFieldNumber = 0 ; lFieldNumber <= this.tFieldCount - 1 ; lFieldNumber++)
        {
          if ( this.tFieldName(lFieldNumber) != "VarPortion" )
          {
            // Setters already cut values to the field width, so padding here gives exactly
            // tFieldLength characters and keeps every later field at its offset; trimmed values
            // get their spaces back here.
            this.AddToRecord(this.tGetFieldValue(lFieldNumber).PadRight(this.tFieldLength(lFieldNumber)), -1);
          }
          else if ( this.tFieldName(lFieldNumber) == "VarPortion" )
          {
            // VarPortion goes on unpadded and uncut, so the record ends wherever its text ends.
            this.AddToRecord(this.tGetFieldValue(lFieldNumber), -1);
          }
        }

        // The fixed fields alone already fill 1294 characters, so this returns the built text
        // unchanged, VarPortion included.
        return GetRecord(this.tFixedRecLen);
      }
      set
      {
        // An empty, null or short value does not throw: failed reads come back as empty strings,
        // and each field is then stored through its property, padded or trimmed by the current
        // mode.
        this.PrepGetField(value);

        for (short lFieldNumber = 0 ; lFieldNumber <= this.tFieldCount - 1 ; lFieldNumber++)
        {
          if ( this.tFieldName(lFieldNumber) != "VarPortion" )
          {
            // Example: a 300-character record fills fields 0 to 14 (ending at 295), but Variable
            // needs 999 more from there, so that read fails and Variable and VarPortion both come
            // back empty; a part-filled field is never kept.
            tSetFieldValue(lFieldNumber, GetField(this.tFieldLength(lFieldNumber)));
          }
          else if ( this.tFieldName(lFieldNumber) == "VarPortion" )
          {
            // With exactly 1294 characters the cursor is already spent here, so VarPortion becomes
            // empty.
            tSetFieldValue(lFieldNumber, GetField(-1));                           // Go Grab the Rest of the String
          }
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Fixed-Length Portion of the Object
    /// 
    /// SSN Property
    /// </summary>
    public string SSN
    {
      get { return _sSN; }
      set
      {
        // value must not be null, since its Length is read first. A longer value is cut to the
        // width without trimming, even when AutoTrimFields is on; a value that fits is trimmed, or
        // padded, e.g. "AB" becomes "AB" plus nine spaces for this 11-wide field.
        if (value.Length > this.tFieldLength(0))
        {
          _sSN = value.Substring(0, this.tFieldLength(0));
        }
        else
        {
          _sSN = GetAutoTrimmedField(value, this.tFieldLength(0));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Fixed-Length Portion of the Object
    /// 
    /// ForDate Property
    /// </summary>
    public string ForDate
    {
      get { return _forDate; }
      set
      {
        if (value.Length > this.tFieldLength(1))
        {
          _forDate = value.Substring(0, this.tFieldLength(1));
        }
        else
        {
          _forDate = GetAutoTrimmedField(value, this.tFieldLength(1));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Fixed-Length Portion of the Object
    /// 
    /// Troop Property
    /// </summary>
    public string Troop
    {
      get { return _troop; }
      set
      {
        if (value.Length > this.tFieldLength(2))
        {
          _troop = value.Substring(0, this.tFieldLength(2));
        }
        else
        {
          _troop = GetAutoTrimmedField(value, this.tFieldLength(2));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Fixed-Length Portion of the Object
    /// 
    /// Barracks Property
    /// </summary>
    public string Barracks
    {
      get { return _barracks; }
      set
      {
        if (value.Length > this.tFieldLength(3))
        {
          _barracks = value.Substring(0, this.tFieldLength(3));
        }
        else
        {
          _barracks = GetAutoTrimmedField(value, this.tFieldLength(3));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Fixed-Length Portion of the Object
    /// 
    /// ModifiedID Property
    /// </summary>
    public string ModifiedID
    {
      get { return _modifiedID; }
      set
      {
        if (value.Length > this.tFieldLength(4))
        {
          _modifiedID = value.Substring(0, this.tFieldLength(4));
        }
        else
        {
          _modifiedID = GetAutoTrimmedField(value, this.tFieldLength(4));
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Fixed-Length Portion of the Object
    /// 
    /// JailNum Property
    /// </summary>
    public string JailNum
    {
      get { return _jailNum; }
      set
      {
        if (value.Length > this.tFieldLength(5))
        {
          _jailNum = value.Substring(0, this.tFieldLength(5));
        }
        else
        {
          _jailNum = GetAutoTrimmedField(value, this.tFieldLength(5));
        }
      }
    }
    
    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Fixed-Length Portion of the Object
    /// 
    /// CompleteYN Property
    /// </summary>
    public string CompleteYN
    {
      get { return _completeYN; }
      set
      {
        if (value.Length > this.tFieldLength(6))
        {
          _completeYN = value.Substring(0, this.tFieldLength(6));
        }
        else
        {
          _completeYN = GetAutoTrimmedField(value, this.tFieldLength(6));
        }
      }
    }
    
    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Fixed-Length Portion of the Object
    /// 
    /// Comments Property
    /// </summary>
    public string Comments
    {
      get { return _comments; }
      set
      {
        if (value.Length > this.tFieldLength(7))
        {
          _comments = value.Substring(0, this.tFieldLength(7));
        }
        else
        {
          _comments = GetAutoTrimmedField(value, this.tFieldLength(7));
        }
      }
    }
    
    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Fixed-Length Portion of the Object
    /// 
    /// OtherDrugsGiven Property
    /// </summary>
    public string OtherDrugsGiven
    {
      get { return _otherDrugsGiven; }
      set
      {
        if (value.Length > this.tFieldLength(8))
        {
          _otherDrugsGiven = value.Substring(0, this.tFieldLength(8));
        }
        else
        {
          _otherDrugsGiven = GetAutoTrimmedField(value, this.tFieldLength(8));
        }
      }
    }
    
    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Fixed-Length Portion of the Object
    /// 
    /// CreatedDate Property
    /// </summary>
    public string CreatedDate
    {
      get { return _createdDate; }
      set
      {
        if (value.Length > this.tFieldLength(9))
        {
          _createdDate = value.Substring(0, this.tFieldLength(9));
        }
        else
        {
          _createdDate = GetAutoTrimmedField(value, this.tFieldLength(9));
        }
      }
    }
    
    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Fixed-Length Portion of the Object
    /// 
    /// CreatedTime Property
    /// </summary>
    public string CreatedTime
    {
      get { return _createdTime; }
      set
      {
        if (value.Length > this.tFieldLength(10))
        {
          _createdTime = value.Substring(0, this.tFieldLength(10));
        }
        else
        {
          _createdTime = GetAutoTrimmedField(value, this.tFieldLength(10));
        }
      }
    }
    
    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Fixed-Length Portion of the Object
    /// 
    /// CreatedID Property
    /// </summary>
    public string CreatedID
    {
      get { return _createdID; }
      set
      {
        if (value.Length > this.tFieldLength(11))
        {
          _createdID = value.Substring(0, this.tFieldLength(11));
        }
        else
        {
          _createdID = GetAutoTrimmedField(value, this.tFieldLength(11));
        }
      }
    }
    
    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Fixed-Length Portion of the Object
    /// 
    /// ModifiedDate Property
    /// </summary>
    public string ModifiedDate
    {
      get { return _modifiedDate; }
      set
      {
        if (value.Length > this.tFieldLength(12))
        {
          _modifiedDate = value.Substring(0, this.tFieldLength(12));
        }
        else
        {
          _modifiedDate = GetAutoTrimmedField(value, this.tFieldLength(12));
        }
      }
    }
    
    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Fixed-Length Portion of the Object
    /// 
    /// ModifiedTime Property
    /// </summary>
    public string ModifiedTime
    {
      get { return _modifiedTime; }
      set
      {
        if (value.Length > this.tFieldLength(13))
        {
          _modifiedTime = value.Substring(0, this.tFieldLength(13));
        }
        else
        {
          _modifiedTime = GetAutoTrimmedField(value, this.tFieldLength(13));
        }
      }
    }
    
    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Fixed-Length Portion of the Object
    /// 
    /// Filler Property
    /// </summary>
    public string Filler
    {
      get { return _filler; }
      set
      {
        // 11 must stay equal to tFieldLength(14); this setter does not read the table.
        if (value.Length > 11)
        {
          _filler = value.Substring(0, 11);
        }
        else
        {
          _filler = GetAutoTrimmedField(value, 11);
        }
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Fixed-Length Portion of the Object
    /// 
    /// Variable Property
    /// </summary>
    public string Variable
    {
      get { return _variable; }
      set
      {
        // 999 must stay equal to tFieldLength(15); this setter does not read the table.
        if (value.Length > 999)
        {
          _variable = value.Substring(0, 999);
        }
        else
        {
          _variable = GetAutoTrimmedField(value, 999);
        }
      }
    }
    
    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" - Variable-Length Portion of the Object (i.e. Last Field of the Object)
    /// 
    /// VarPortion Property
    /// </summary>
    public string VarPortion
    {
      get { return _varPortion; }
      // No length limit, padding or trimming: whatever is set here is written out as-is after the
      // fixed 1294 characters.
      set { _varPortion = value; }
    }
    
    #region IZalveroCommonObject Members

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" 
    /// 
    /// tFieldName Method
    /// </summary>
    /// <param name="fieldNumber"></param>
    /// <returns></returns>
    public string tFieldName(short fieldNumber)
    {
      // Names must match tFieldByName and the property names; tRecBuffer picks out the open-ended
      // field by the name "VarPortion". An unknown number gives an empty string.
      switch (fieldNumber)
      {
        case 0 :
          return "SSN";
        case 1 :
          return "ForDate";
        case 2 :
          return "Troop";
        case 3 :
          return "Barracks";
        case 4 :
          return "ModifiedID";
        case 5 :
          return "JailNum";
        case 6 :
          return "CompleteYN";
        case 7 :
          return "Comments";
        case 8 :
          return "OtherDrugsGiven";
        case 9 :
          return "CreatedDate";
        case 10 :
          return "CreatedTime";
        case 11 :
          return "CreatedID";
        case 12 :
          return "ModifiedDate";
        case 13 :
          return "ModifiedTime";
        case 14 :
          return "Filler";
        case 15 :
          return "Variable";
        case 16 :
          return "VarPortion";
        default :
          return string.Empty;
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" 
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
        case "SSN" :
          return 0;
        case "ForDate" :
          return 1;
        case "Troop" :
          return 2;
        case "Barracks" :
          return 3;
        case "ModifiedID" :
          return 4;
        case "JailNum" :
          return 5;
        case "CompleteYN" :
          return 6;
        case "Comments" :
          return 7;
        case "OtherDrugsGiven" :
          return 8;
        case "CreatedDate" :
          return 9;
        case "CreatedTime" :
          return 10;
        case "CreatedID" :
          return 11;
        case "ModifiedDate" :
          return 12;
        case "ModifiedTime" :
          return 13;
        case "Filler" :
          return 14;
        case "Variable" :
          return 15;
        case "VarPortion" :
          return 16;
        default :
          return -1;
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" 
    /// 
    /// tFieldStartPosition Method
    /// </summary>
    /// <param name="fieldNumber"></param>
    /// <returns></returns>
    public short tFieldStartPosition(short fieldNumber)
    {
      // 0-based offsets, each the previous start plus the previous width (e.g. Troop at 19 = 11 +
      // 8). tRecBuffer does not read these, so they must be kept in step with tFieldLength by
      // hand. An unknown number returns 0, the same as field 0.
      switch (fieldNumber)
      {
        case 0 :
          return 0;
        case 1 :
          return 11;
        case 2 :
          return 19;
        case 3 :
          return 22;
        case 4 :
          return 25;
        case 5 :
          return 32;
        case 6 :
          return 52;
        case 7 :
          return 53;
        case 8 :
          return 153;
        case 9 :
          return 253;
        case 10 :
          return 261;
        case 11 :
          return 265;
        case 12 :
          return 272;
        case 13 :
          return 280;
        case 14 :
          return 284;
        case 15 :
          return 295;
        case 16 :
          return 1294;
        default :
          return 0;
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" 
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
          return 11;
        case 1 :
          return 8;
        case 2 :
          return 3;
        case 3 :
          return 3;
        case 4 :
          return 7;
        case 5 :
          return 20;
        case 6 :
          return 1;
        case 7 :
          return 100;
        case 8 :
          return 100;
        case 9 :
          return 8;
        case 10 :
          return 4;
        case 11 :
          return 7;
        case 12 :
          return 8;
        case 13 :
          return 4;
        case 14 :
          return 11;
        case 15 :
          return 999;
        // tRecBuffer neither pads nor cuts VarPortion to this width; 15090 plus the 1294 fixed
        // characters makes 16384.
        case 16 :
          return 15090;
        default :
          return 0;
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" 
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
          return this.SSN;
        case 1 :
          return this.ForDate;
        case 2 :
          return this.Troop;
        case 3 :
          return this.Barracks;
        case 4 :
          return this.ModifiedID;
        case 5 :
          return this.JailNum;
        case 6 :
          return this.CompleteYN;
        case 7 :
          return this.Comments;
        case 8 :
          return this.OtherDrugsGiven;
        case 9 :
          return this.CreatedDate;
        case 10 :
          return this.CreatedTime;
        case 11 :
          return this.CreatedID;
        case 12 :
          return this.ModifiedDate;
        case 13 :
          return this.ModifiedTime;
        case 14 :
          return this.Filler;
        case 15 :
          return this.Variable;
        case 16 :
          return this.VarPortion;
        default :
          return string.Empty;
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" 
    /// 
    /// tSetFieldValue Method
    /// </summary>
    /// <param name="fieldNumber"></param>
    /// <param name="fieldValue"></param>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      // Each value goes through its property, so it is cut and then padded or trimmed; every
      // property but VarPortion reads fieldValue.Length, so null throws there. An unknown number
      // is ignored.
      switch (fieldNumber)
      {
        case 0 :
          this.SSN = fieldValue;
          break;
        case 1 :
          this.ForDate = fieldValue;
          break;
        case 2 :
          this.Troop = fieldValue;
          break;
        case 3 :
          this.Barracks = fieldValue;
          break;
        case 4 :
          this.ModifiedID = fieldValue;
          break;
        case 5 :
          this.JailNum = fieldValue;
          break;
        case 6 :
          this.CompleteYN = fieldValue;
          break;
        case 7 :
          this.Comments = fieldValue;
          break;
        case 8 :
          this.OtherDrugsGiven = fieldValue;
          break;
        case 9 :
          this.CreatedDate = fieldValue;
          break;
        case 10 :
          this.CreatedTime = fieldValue;
          break;
        case 11 :
          this.CreatedID = fieldValue;
          break;
        case 12 :
          this.ModifiedDate = fieldValue;
          break;
        case 13 :
          this.ModifiedTime = fieldValue;
          break;
        case 14 :
          this.Filler = fieldValue;
          break;
        case 15 :
          this.Variable = fieldValue;
          break;
        case 16 :
          this.VarPortion = fieldValue;
          break;
        default :
          break;
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" 
    /// 
    /// tClearRec Method
    /// </summary>
    public void tClearRec()
    {
      // With AutoTrimFields off, the fixed fields end up as full-width spaces rather than empty
      // strings; VarPortion is always emptied.
      for (short lFieldNumber = 0 ; lFieldNumber <= this.tFieldCount ; lFieldNumber++)
      {
        this.tSetFieldValue(lFieldNumber, string.Empty);
      }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" 
    /// 
    /// tClone Method - Supports Creating/Assigning a Clone of Another "Dispense" Object
    /// </summary>
    /// <param name="sourceRecObj"></param>
    public void tClone(System.Object sourceRecObj)
    {
      try
      {
        // Only the type's name is compared, not its namespace. The source's record is replayed
        // through this object's setters, so the source's AutoTrimFields setting is not copied.
        if (sourceRecObj != null)
        {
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
        // A null source, another type or any failure leaves this object as if cleared: an empty
        // buffer makes the first read fail, so every field is set from an empty string.
        this.tRecBuffer = string.Empty;
      }

    }
    #endregion

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" 
    /// 
    /// tFixedRecLen Property - Returns the Fixed-Length Portion of the Object's tRecBuffer, Typically Used to Determine if there is a Variable-Length Portion of the Object's tRecBuffer
    /// </summary>
    public short tFixedRecLen
    {
      get { return _fixedRecordLength; }
    }

    /// <summary>
    /// "QuaveVik.Zalvero.Common.Objects" Assembly
    /// Object Type - "Dispense" 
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
      // exactly that long. Trim also drops leading spaces, so text that starts with spaces changes
      // on the way in.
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
      // A width of zero or less appends the field as given.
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

      // Only ever pads; a record longer than smallestLength, such as one carrying VarPortion, is
      // returned whole.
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
            // Substring throws if fewer than fieldLength characters remain; the catch below then
            // ends the split, so a cut-off field is dropped rather than returned in part.
            lFieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            _nextStartField += fieldLength;

            // Landing one past the last character means the record is used up, so the open-ended
            // field gets an empty string instead of a read at the end.
            if (_nextStartField > _recordToSplit.Length)
            {
              _nextStartField = -1;
            }
          }
          else
          {
            // Takes everything left, trailing spaces included.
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
