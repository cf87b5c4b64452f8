/*
 * Holds one fixed-width text record of eleven fixed fields, 115 characters in all, followed by a
 * variable-length VarPortion, and converts it to and from a single string. Field setters cut input
 * to width, then pad or trim it according to AutoTrimFields. The tRecBuffer getter joins padded
 * fixed fields and appends VarPortion. The setter slices each width in turn with a shared cursor
 * and gives the remainder to VarPortion. The lookup methods share one numbering, 0 through 11, in
 * which the modified fields come before the created fields.
 */
using System;
 
 namespace QuaveVik.Zalvero.Common.Objects
 {
  [Serializable]
  public class DIAGDATA : IDisposable, IZalveroCommonObject
  {
   #region Class Vars 

   /// <summary>
   /// Only Dispose(bool) touches this flag, so repeated Dispose calls change nothing more.
   /// </summary>
   private bool _disposed;
   /// <summary>
   /// True makes short values be trimmed of surrounding whitespace; false pads them with spaces to
   /// their field width.
   /// </summary>
   private bool _autoTrimFields;

   /// <summary>
   /// Split state for the tRecBuffer setter: the incoming string and a 1-based cursor, -1 once
   /// exhausted. It is per instance, so concurrent tRecBuffer use on one object would interleave.
   /// </summary>
   private string _recordToSplit;
   private Int16 _nextStartField;

   /// <summary>
   /// 115 is 20 + 2 + 2 + 3 + 8 + 4 + 7 + 8 + 4 + 7 + 50, the sum of the fixed widths and the start
   /// of VarPortion; the count of 12 includes VarPortion.
   /// </summary>
   private Int16 _fixedRecordLength = 115;
   private Int32 _fieldCount = 12;

   /// <summary>
   /// Build buffer for the tRecBuffer getter, reset by PrepAddToRecord.
   /// </summary>
   private string _recordToBuild;
   #endregion

   #region Fields 
   
   
   public string CaseNumber
   {
    get { return _caseNumber; }
    set 
    { 
     // More than 20 characters are cut to the first 20 without trimming; shorter input goes
     // through GetAutoTrimmedField; null throws. The fixed-field setters below repeat this pattern
     // with their own widths.
     if (value.Length > 20) _caseNumber = value.Substring(0, 20); else _caseNumber = GetAutoTrimmedField(value,20); 
    }  
   }
   private string _caseNumber = string.Empty;

   public string CaseType
   {
    get { return _caseType; }
    set 
    { 
     // Example with width 2: "A" becomes "A " with trimming off and stays "A" with it on, while
     // "ABC" is cut to "AB".
     if (value.Length > 2) _caseType = value.Substring(0, 2); else _caseType = GetAutoTrimmedField(value,2); 
    }  
   }
   private string _caseType = string.Empty;

   public string Version
   {
    get { return _version; }
    set 
    { 
     if (value.Length > 2) _version = value.Substring(0, 2); else _version = GetAutoTrimmedField(value,2); 
    }  
   }
   private string _version = string.Empty;

   public string Seq
   {
    get { return _seq; }
    set 
    { 
     if (value.Length > 3) _seq = value.Substring(0, 3); else _seq = GetAutoTrimmedField(value,3); 
    }  
   }
   private string _seq = string.Empty;

   public string ModifiedDate
   {
    get { return _modifiedDate; }
    set 
    { 
     if (value.Length > 8) _modifiedDate = value.Substring(0, 8); else _modifiedDate = GetAutoTrimmedField(value,8); 
    }  
   }
   private string _modifiedDate = string.Empty;

   public string ModifiedTime
   {
    get { return _modifiedTime; }
    set 
    { 
     if (value.Length > 4) _modifiedTime = value.Substring(0, 4); else _modifiedTime = GetAutoTrimmedField(value,4); 
    }  
   }
   private string _modifiedTime = string.Empty;

   public string ModifiedID
   {
    get { return _modifiedID; }
    set 
    { 
     if (value.Length > 7) _modifiedID = value.Substring(0, 7); else _modifiedID = GetAutoTrimmedField(value,7); 
    }  
   }
   private string _modifiedID = string.Empty;

   public string CreatedDate
   {
    get { return _createdDate; }
    set 
    { 
     if (value.Length > 8) _createdDate = value.Substring(0, 8); else _createdDate = GetAutoTrimmedField(value,8); 
    }  
   }
   private string _createdDate = string.Empty;

   public string CreatedTime
   {
    get { return _createdTime; }
    set 
    { 
     if (value.Length > 4) _createdTime = value.Substring(0, 4); else _createdTime = GetAutoTrimmedField(value,4); 
    }  
   }
   private string _createdTime = string.Empty;

   public string CreatedID
   {
    get { return _createdID; }
    set 
    { 
     if (value.Length > 7) _createdID = value.Substring(0, 7); else _createdID = GetAutoTrimmedField(value,7); 
    }  
   }
   private string _createdID = string.Empty;

   public string Filler
   {
    get { return _filler; }
    set 
    { 
     if (value.Length > 50) _filler = value.Substring(0, 50); else _filler = GetAutoTrimmedField(value,50); 
    }  
   }
   private string _filler = string.Empty;

   public string VarPortion
   {
    get { return _varPortion; }
    set 
    {
     // Stored unchanged, with no width limit or trimming, and null is accepted.
     _varPortion = value; 
    }  
   }
   private string _varPortion = string.Empty;

   public Boolean AutoTrimFields
   {
    get { return _autoTrimFields; }
    set 
    { 
     _autoTrimFields = value; 
     // Round-tripping the record through tRecBuffer re-runs every fixed field through its setter,
     // so stored values are trimmed or re-padded to match the new setting.
     this.tRecBuffer=this.tRecBuffer; 
    }
   }
   #endregion

   #region Constructors 

    /// <summary>
    /// Fields begin as unpadded empty strings; the tRecBuffer getter pads them when building.
    /// </summary>
    public DIAGDATA()
    {
    }
   #endregion

   #region Dispose 

   /// <summary>
   /// Standard Dispose() for .NET objects
   /// </summary>
   public void Dispose()
   {
    // The only effect is setting _disposed; nothing else is released.
    Dispose(true);
    GC.SuppressFinalize(this);
   }
 
   private void Dispose(bool disposing)
   {
    if (!_disposed)
    {
     _disposed = true;
    }
   }
   #endregion

   #region tFieldName 
   
   /// <summary>
   /// Given field number, returns corresponding field name
   /// </summary>
   public string tFieldName(Int16 fieldNumber)
   {
    // This numbering must match the other lookup methods, because tRecBuffer pairs them by number;
    // an unknown number returns an empty string.
    switch (fieldNumber)
    {
     case 0         : return "CaseNumber";
     case 1         : return "CaseType";
     case 2         : return "Version";
     case 3         : return "Seq";
     case 4         : return "ModifiedDate";
     case 5         : return "ModifiedTime";
     case 6         : return "ModifiedID";
     case 7         : return "CreatedDate";
     case 8         : return "CreatedTime";
     case 9         : return "CreatedID";
     case 10        : return "Filler";
     case 11        : return "VarPortion";
    
     default        : return string.Empty;     
    }
   }
   #endregion
 
   #region tFieldByName 
   
   /// <summary>
   /// Given field name, returns corresponding field number
   /// </summary>
   public Int16  tFieldByName(string fieldName)
   {
    // Case-sensitive exact match; unknown names give -1.
    switch (fieldName)
    {
     case "CaseNumber": return 0;
     case "CaseType": return 1;
     case "Version": return 2;
     case "Seq": return 3;
     case "ModifiedDate": return 4;
     case "ModifiedTime": return 5;
     case "ModifiedID": return 6;
     case "CreatedDate": return 7;
     case "CreatedTime": return 8;
     case "CreatedID": return 9;
     case "Filler": return 10;
     case "VarPortion": return 11;
    
     default        : return -1;     
    }
   }
   #endregion

   #region tFieldStartPosition 
   
   /// <summary>
   /// Given field number, find within-record starting position
   /// </summary>
   public Int16 tFieldStartPosition(Int16 fieldNumber)
   {
    // 0-based offsets built from the widths: for example, Seq starts at 24 with width 3, so
    // ModifiedDate starts at 27. tRecBuffer adds widths itself and never reads these. An unknown
    // number returns 0.
    switch (fieldNumber)
    {
      case 0         : return 0;
      case 1         : return 20;
      case 2         : return 22;
      case 3         : return 24;
      case 4         : return 27;
      case 5         : return 35;
      case 6         : return 39;
      case 7         : return 46;
      case 8         : return 54;
      case 9         : return 58;
      case 10        : return 65;
      case 11        : return 115;
     default        : return 0;     
    }
   }
   #endregion

   #region tFieldLength 
   
   /// <summary>
   /// Given field number, determines its fixed length
   /// </summary>
   public Int16 tFieldLength(Int16 fieldNumber)
   {
    // These widths control building and splitting in tRecBuffer and must match the setter limits;
    // an unknown number gives 0.
    switch (fieldNumber)
    {
      case 0         : return 20;
      case 1         : return 2;
      case 2         : return 2;
      case 3         : return 3;
      case 4         : return 8;
      case 5         : return 4;
      case 6         : return 7;
      case 7         : return 8;
      case 8         : return 4;
      case 9         : return 7;
      case 10        : return 50;
      case 11        : return 16269;
     default        : return 0;     
    }
   }
   #endregion
   
   #region tGetFieldValue 

   /// <summary>
   /// Given field number, returns corresponding field value
   /// </summary>
   public string tGetFieldValue(Int16 fieldNumber)
   {
    // Returns the values as stored; unknown numbers give an empty string.
    switch (fieldNumber)
    {
      case 0         : return CaseNumber;
      case 1         : return CaseType;
      case 2         : return Version;
      case 3         : return Seq;
      case 4         : return ModifiedDate;
      case 5         : return ModifiedTime;
      case 6         : return ModifiedID;
      case 7         : return CreatedDate;
      case 8         : return CreatedTime;
      case 9         : return CreatedID;
      case 10        : return Filler;
      case 11        : return VarPortion;
     default        : return string.Empty;     
    }
   }
   #endregion
   
   #region tSetFieldValue 

   /// <summary>
   /// Given a field number, and a field value, sets that field to the value
   /// </summary>
   public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
   {
    // Assignment goes through the property setters, so truncation and trimming apply; unknown
    // numbers do nothing.
    switch (fieldNumber)
    {
      case 0         : CaseNumber = fieldValue; break;
      case 1         : CaseType = fieldValue; break;
      case 2         : Version = fieldValue; break;
      case 3         : Seq = fieldValue; break;
      case 4         : ModifiedDate = fieldValue; break;
      case 5         : ModifiedTime = fieldValue; break;
      case 6         : ModifiedID = fieldValue; break;
      case 7         : CreatedDate = fieldValue; break;
      case 8         : CreatedTime = fieldValue; break;
      case 9         : CreatedID = fieldValue; break;
      case 10        : Filler = fieldValue; break;
      case 11        : VarPortion = fieldValue; break;
    
     default        : break;     
    }
   }
   #endregion

   #region tClearRec 

   /// <summary>
   /// Clears the record (sets all fields to empty string)
   /// </summary>
   public void tClearRec()
   {
    // Index 12, equal to tFieldCount, matches no case and is skipped. Fixed fields end up as
    // spaces to their width, or as empty strings when trimming is on.
    for (Int16 i = 0; i <= tFieldCount ; i++)
    {
     this.tSetFieldValue(i, string.Empty);
    }
   }
   #endregion
   
   #region tClone 

   /// <summary>
   /// Performs a Deep Copy from source record of same type to this record
   /// In the event that the source object is not this type and does not implement tRecBuffer,
   /// this method must fail gracefully.
   /// </summary>
   public void tClone(object sourceRecObj)
   {
    try
    {
     if (sourceRecObj != null)
     {
      // Only the simple type names are compared. Reading the property found on this type from an
      // unrelated object throws, and the catch then clears the record.
      if (sourceRecObj.GetType().Name == this.GetType().Name)
      {
       this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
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
     // Setting an empty buffer leaves every field empty, because the first slice fails and the
     // cursor stays at -1.
     this.tRecBuffer = string.Empty;
    }
   }
   #endregion
   
   #region tRecBuffer 
   
   /// <summary>
   /// Get or set the entire record from/to a single string.Also handles conversion 
   /// if AutoTrimFields = TRUE
   /// </summary>
   public string tRecBuffer
   {

    get
    {
     // Padding each fixed field to its width keeps the first 115 characters aligned even when
     // values are empty; VarPortion, found by name, is appended as is.
     PrepAddToRecord(); 
     
     for (short j = 0; j <= tFieldCount-1 ; j++)
     {
       if (this.tFieldName(j) != "VarPortion")
       {
        AddToRecord(this.tGetFieldValue(j).PadRight(this.tFieldLength(j)), -1 );
       }
       else if (this.tFieldName(j) == "VarPortion")
       {
        AddToRecord(this.tGetFieldValue(j), -1 );
       }
     }
     
     // The build is at least 115 long, so GetRecord returns it untouched.
     return GetRecord(this.tFixedRecLen);

    }

    set
    {
    
     // Example: a 200-character string fills characters 1–115 into the fixed fields and gives
     // VarPortion the last 85; at exactly 115 the cursor runs past the end and VarPortion is
     // empty.
     PrepGetField(value);
     
     for (short j = 0; j <= tFieldCount-1 ; j++)
   {
    if (this.tFieldName(j) != "VarPortion")
    {
     // With a 30-character string the cursor reaches 28 after Seq, and ModifiedDate's slice of 8
     // overruns the string: ModifiedDate and every later field, VarPortion included, are set from
     // empty strings.
     this.tSetFieldValue(j, GetField(this.tFieldLength(j)));
    }
    else if (this.tFieldName(j) == "VarPortion")
    {
     this.tSetFieldValue(j, GetField(-1));
    }
   }
    }
   }
   #endregion
   
   #region tFieldCount 
   
   /// <summary>
   /// Get number of fields in the record
   /// </summary>
   public Int32 tFieldCount{ get {return this._fieldCount;}}
   #endregion
   
   #region tFixedRecLen 
   
   /// <summary>
   /// Get fixed length of record buffer (excluding variable portion)
   /// </summary>
   public Int16 tFixedRecLen{ get {return this._fixedRecordLength;}}
   #endregion

   #region SupportingMethods 
   private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
   {
    // Reached only when the value fits its width; trimming also removes leading spaces.
    if (_autoTrimFields) return fieldValue.Trim(); else return fieldValue.PadRight(fieldLength);
   }
   
   #region ForBuilding 
   
   /// <summary>
   /// Beginning to build a record
   /// </summary>
   private void PrepAddToRecord()
   {
    _recordToBuild = string.Empty;
   }
   
   /// <summary>
   /// Appends a field to current record string in build
   /// </summary>
   private void AddToRecord(string field, Int16 fieldLength)
   {
    if (fieldLength > 0)
    {
     this._recordToBuild += field.PadRight(fieldLength);
    }
    else
    {
     this._recordToBuild += field;
    }
   }
   #endregion

   #region ForBreakingUpRecords 

   private void PrepGetField(string entireRecord)
   {
    this._recordToSplit = entireRecord;
    // Cursor 1 means the first character; GetField converts it to a 0-based index.
    this._nextStartField = 1;
   }
   
   private string GetField(Int16 fieldLength)
   {
    string _thisField = string.Empty;

    try
    {
     if (this._nextStartField > 0) // Don't return next-once we've covered the whole record
     {
      if (fieldLength > 0) // BUT, this pertains only to FIXED portion fields
      {
       // Example: at cursor 25 with width 3, Seq is Substring(24, 3) and the cursor moves to 28;
       // past the end it becomes -1.
       _thisField = this._recordToSplit.Substring((this._nextStartField-1), fieldLength);
       this._nextStartField = Convert.ToInt16(this._nextStartField + fieldLength);
       if (this._nextStartField > this._recordToSplit.Length) this._nextStartField = -1;
      }
      else 
      {
       _thisField = this._recordToSplit.Substring((this._nextStartField-1));
       this._nextStartField = -1;
      }
     }
    }
    catch 
    {
     // Any failure, such as an overrun slice or a null record, stops the split, so later fields
     // read as empty.
     this._nextStartField = -1;
     return string.Empty;
    }

    return _thisField;
   }
   

   #endregion

   #region RecordLengthConvenienceMethod 
   
   /// <summary>
   /// Returns (smallestLength), completely padded if it contains fewer characters
   /// </summary>
   private string GetRecord(Int16 smallestLength)
   {
    string _returnRec = string.Empty;

    // Only builds shorter than smallestLength are padded with spaces; longer ones, including the
    // variable tail, are returned in full.
    if (this._recordToBuild.Length < smallestLength)
    {
      if (smallestLength > 0)
      {
         _returnRec = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
      }
      else 
      {
       _returnRec = this._recordToBuild;
      }
     }
     else 
     {
      _returnRec = this._recordToBuild;
     }
     return _returnRec;
    }
    #endregion
   #endregion
  } 
  
 } 
